/*
 * Supplies VoucherA5Format2 documents to a Crystal Reports viewer through ICachedReport. Caching
 * is fixed on, logon info is not shared and the timeout is the library default. The setters accept
 * values without storing them.
 */
namespace MelraRia.Report
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    /// <summary>
    /// The toolbox icon is the report.bmp resource looked up alongside ExportOptions in its
    /// assembly.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedVoucherA5Format2 : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedVoucherA5Format2()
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
                // Taken from the library constant; the setter below stores nothing.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call yields a separate document that shares this component's Site.
            MelraRia.Report.VoucherA5Format2 report = new MelraRia.Report.VoucherA5Format2();
            ((IComponent)report).Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No request data goes into a custom cache key.
            return null;
        }
    }
}
