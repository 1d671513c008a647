// Stand-in for Crystal Reports' viewer control: shows the report's text objects and its data tables (one grid a table); Export writes the report as plain text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly ListBox texts = new ListBox { Dock = DockStyle.Top, Height = 80 };
        private readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };
        private object source;

        public CrystalReportViewer()
        {
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add("Export...", null, Export_Click);
            Controls.Add(pages);
            Controls.Add(texts);
            Controls.Add(bar);
        }

        public int ActiveViewIndex { get; set; }
        /// <summary>
        /// Only stored: nothing here reads it, while in the real viewer None hides the side tool
        /// panel.
        /// </summary>
        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>
        /// Only a ReportDocument is shown; the real viewer also accepts a report file path here,
        /// which this stub leaves blank.
        /// </summary>
        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                texts.Items.Clear();
                pages.TabPages.Clear();
                ReportDocument doc = value as ReportDocument;
                if (doc == null)
                {
                    return;
                }
                texts.Items.Add("Report: " + doc.FileName);
                foreach (string t in doc.Texts())
                {
                    texts.Items.Add(t);
                }
                foreach (KeyValuePair<string, DataTable> t in doc.AllTables())
                {
                    TabPage page = new TabPage(t.Key + " (" + t.Value.Rows.Count + ")");
                    page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = t.Value });
                    pages.TabPages.Add(page);
                }
            }
        }

        private void Export_Click(object sender, EventArgs e)
        {
            ReportDocument doc = source as ReportDocument;
            if (doc == null)
            {
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Text (*.txt)|*.txt|All files|*.*", FileName = "Report.txt" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    doc.ExportToDisk(ExportFormatType.PortableDocFormat, dlg.FileName);
                }
            }
        }
    }
}
