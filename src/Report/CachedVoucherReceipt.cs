/*
 * Lets a Crystal Reports viewer obtain VoucherReceipt documents through ICachedReport, while the
 * wrapper itself is a designable component. All three settings return constants, so cached copies
 * use the default timeout and database logon info is not shared.
 */
namespace MelraRia.Report
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedVoucherReceipt : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Has no setup: every setting is a constant and the class has no fields.
        /// </summary>
        public CachedVoucherReceipt()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Constant false; whatever a caller assigns is dropped.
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
            // The viewer gets a fresh instance per call, placed on this component's Site.
            MelraRia.Report.VoucherReceipt report = new MelraRia.Report.VoucherReceipt();
            ((IComponent)report).Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, adding nothing from the request to the cache key.
            return null;
        }
    }
}
