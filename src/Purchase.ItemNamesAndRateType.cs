/*
 * Reads trimmed item names from the bill grid and loads the first active product rate row for the
 * current financial year into the shared ProductTypeRate and RateType fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        private System.Collections.Generic.List<string> GetPurchaseGridItemNames()
        {
            List<string> names = new System.Collections.Generic.List<string>();

            foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
            {
                // Null and blank ItemName cells are skipped; duplicates stay, in grid order.
                if (row.Cells["ItemName"].Value != null)
                {
                    string name = Convert.ToString(row.Cells["ItemName"].Value);
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        names.Add(name.Trim());   
                    }
                }
            }
            return names;
        }

        private void SaleAndMrpcalculation()
        {
            // Single quotes in FYearId are doubled, and a null FYearId becomes empty.
            str = "Select * from CustomerTypeRate where  FyearID='" + (FYearId ?? string.Empty).Replace("'", "''") + "' AND flag='A' and Type='PRODUCT RATE' ";

            DataTable dt = objdal.GetDataTable(str);

            // With no matching row, both fields keep their earlier values.
            if (dt.Rows.Count > 0)
            {
                ProductTypeRate = dt.Rows[0]["Rate"].ToString();
                RateType = dt.Rows[0]["RateType"].ToString();
            }

        }

    }
}
