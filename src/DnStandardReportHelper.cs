/*
 * Resizes and moves two named objects in a Crystal Reports footer section, turning the text object
 * into a previous-due caption and right-aligning the field next to it.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    internal static class DnStandardReportHelper
    {
        public static void ApplyPreviousDueLayout(ReportDocument reportDocument)
        {
            // A null document has nothing to lay out, so the method returns without touching
            // anything.
            if (reportDocument == null)
            {
                return;
            }

            try
            {
                // The as-cast gives null when the object exists but is another kind, so the null
                // check skips it; a missing section or object name throws instead and ends in the
                // empty catch.
                TextObject label = reportDocument.ReportDefinition.Sections["ReportFooterSection1"].ReportObjects["Text25"] as TextObject;
                if (label != null)
                {
                    label.Text = "PREVIOUS DUE AMOUNT :";
                    label.Left = 5200;
                    label.Width = 2750;
                    label.Height = 260;
                }

                FieldObject value = reportDocument.ReportDefinition.Sections["ReportFooterSection1"].ReportObjects["valpen1"] as FieldObject;
                if (value != null)
                {
                    // The label spans 5200 to 7950, so the value starts 150 units to its right and
                    // ends at 9300.
                    value.Left = 8100;
                    value.Width = 1200;
                    value.Height = 260;
                    value.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                }
            }
            catch
            {
            }
        }
    }
}
