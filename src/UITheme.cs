using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    /// <summary>
    /// The program's look (teal buttons and headers with white text, light rows) for forms built
    /// in code. Fonts are left alone: the grid font comes from BillConfig through the DAL.
    /// </summary>
    internal static class UITheme
    {
        private static readonly Color Accent = Color.Teal;
        private static readonly Color LightRow = Color.FromArgb(244, 248, 248);

        /// <summary>
        /// Buttons still in the default system colour (checked before the form colour changes, as
        /// unset button colours follow the form) get the teal flat look; colours set by a form stay.
        /// </summary>
        public static void ApplyTheme(Form form)
        {
            ApplyToControls(form.Controls);
            if (form.BackColor == SystemColors.Control)
                form.BackColor = Color.WhiteSmoke;
        }

        public static void StyleDataGridView(DataGridView grid)
        {
            if (grid == null)
                return;
            grid.EnableHeadersVisualStyles = false;
            grid.BackgroundColor = Color.White;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Accent;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = Accent;
            grid.AlternatingRowsDefaultCellStyle.BackColor = LightRow;
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 150, 136);
            grid.DefaultCellStyle.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// A form larger than the MDI parent's client area (else the screen's working area) is
        /// shrunk to it and scrolls instead.
        /// </summary>
        public static void OptimizeForScreen(Form form)
        {
            Rectangle area = form.MdiParent != null ? form.MdiParent.ClientRectangle : Screen.PrimaryScreen.WorkingArea;
            if (form.Width <= area.Width && form.Height <= area.Height)
                return;
            form.AutoScroll = true;
            form.Size = new Size(System.Math.Min(form.Width, area.Width), System.Math.Min(form.Height, area.Height));
        }

        private static void ApplyToControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                Button button = control as Button;
                if (button != null && button.BackColor == SystemColors.Control)
                {
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.BackColor = Accent;
                    button.ForeColor = Color.White;
                }
                ApplyToControls(control.Controls);
            }
        }
    }
}
