// The window the report screens open with a loaded ReportDocument: it shows the report in a CrystalReportViewer.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace MelraRia
{
    public class ReportViewer : Form
    {
        private CrystalReportViewer crystalReportViewer1;

        public ReportViewer(ReportDocument report)
        {
            InitializeComponent();
            ScreenUi.EscapeCloses(this);
            // Prefixing "" turns a null FileName into an empty title part. Replacing backslashes
            // with slashes lets GetFileName cut at either separator.
            Text = "Report Viewer - " + System.IO.Path.GetFileName(("" + report.FileName).Replace('\\', '/'));
            crystalReportViewer1.ReportSource = report;
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "ReportViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
