/*
 * Wraps AttendanceReportWeekWise as a component that a Crystal Reports viewer can use through
 * ICachedReport. The viewer reads three fixed settings: caching is on, the library's default
 * timeout applies and logon details are not shared. It then calls CreateReport for a new document
 * that takes this component's site.
 */
namespace MelraRia.Report
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedAttendanceReportWeekWise : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedAttendanceReportWeekWise()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Always true: the empty setter below drops any assigned value.
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Fixed at false, so logon info is not shared; setting it changes nothing.
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
            // Built fresh on each call, so no two callers get the same document.
            MelraRia.Report.AttendanceReportWeekWise report = new MelraRia.Report.AttendanceReportWeekWise();
            ((IComponent)report).Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
