// The program's report classes (normally generated from each .rpt): each names its report file.
using CrystalDecisions.CrystalReports.Engine;

namespace MelraRia.Report
{
    /// <summary>
    /// Each class here overrides only ResourceName, and ProfitLoss_BalanceSheetRpt also overrides
    /// SubreportNames. All other behaviour comes from ReportClass.
    /// </summary>
    public class AttendanceReportWeekWise : ReportClass
    {
        /// <summary>
        /// The getter returns a constant and the setter is empty, so assigning ResourceName has no
        /// effect and the name never changes.
        /// </summary>
        public override string ResourceName { get { return "AttendanceReportWeekWise.rpt"; } set { } }
    }

    public class AttendenceRptWithDtlsWeekWise : ReportClass
    {
        public override string ResourceName { get { return "AttendenceRptWithDtlsWeekWise.rpt"; } set { } }
    }

    public class VoucherA5Format2 : ReportClass
    {
        public override string ResourceName { get { return "VoucherA5Format2.rpt"; } set { } }
    }

    public class VoucherReceipt : ReportClass
    {
        public override string ResourceName { get { return "VoucherReceipt.rpt"; } set { } }
    }

    public class VoucherReportPrintWithDtls : ReportClass
    {
        public override string ResourceName { get { return "VoucherReportPrintWithDtls.rpt"; } set { } }
    }

    public class VoucherRepotWithDtls : ReportClass
    {
        public override string ResourceName { get { return "VoucherRepotWithDtls.rpt"; } set { } }
    }

    public class crNormalDaybookLedger : ReportClass
    {
        public override string ResourceName { get { return "crNormalDaybookLedger.rpt"; } set { } }
    }

    /// <summary>
    /// Unlike the others, this report also lists its two subreports, in the order P&amp;L first and
    /// balance sheet second.
    /// </summary>
    public class ProfitLoss_BalanceSheetRpt : ReportClass
    {
        public override string ResourceName { get { return "ProfitLoss_BalanceSheetRpt.rpt"; } set { } }

        // The P&L and balance sheet parts (PLBLsheet fills them by these names).
        protected override string[] SubreportNames { get { return new[] { "ProLossrpt", "Balrpt" }; } }
    }
}
