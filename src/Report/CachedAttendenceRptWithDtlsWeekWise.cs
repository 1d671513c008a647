/*
 * Exposes AttendenceRptWithDtlsWeekWise to a Crystal Reports viewer through ICachedReport, as a
 * component that can sit in a designer. Its settings are constants: caching is on, logon details
 * are not shared and the cache timeout is the default; the setters ignore their input.
 */
namespace MelraRia.Report
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedAttendenceRptWithDtlsWeekWise : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedAttendenceRptWithDtlsWeekWise()
        {
        }

        /// <summary>
        /// Hidden from the property grid and left out of designer-generated code, since the value
        /// cannot be changed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new report is made per call; copying Site onto it ties the document to the same
            // container as this component.
            MelraRia.Report.AttendenceRptWithDtlsWeekWise report = new MelraRia.Report.AttendenceRptWithDtlsWeekWise();
            ((IComponent)report).Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means no custom key is built from the request.
            return null;
        }
    }
}
