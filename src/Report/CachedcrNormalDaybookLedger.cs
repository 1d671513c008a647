/*
 * Provides crNormalDaybookLedger documents to a Crystal Reports viewer through ICachedReport, as a
 * component that can be placed in a designer. The viewer reads constant settings (caching on, no
 * shared logon, default timeout) and calls CreateReport whenever it needs a document.
 */
namespace MelraRia.Report
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedcrNormalDaybookLedger : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedcrNormalDaybookLedger()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Ignores the value, so IsCacheable stays true.
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // No-op; ShareDBLogonInfo keeps returning false.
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
            // Each call builds a separate document, so callers do not share its state.
            MelraRia.Report.crNormalDaybookLedger report = new MelraRia.Report.crNormalDaybookLedger();
            ((IComponent)report).Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null instead of deriving a key from the request.
            return null;
        }
    }
}
