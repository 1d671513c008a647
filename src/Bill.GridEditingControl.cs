/*
 * Adds per-column input rules to the bill grid and handles the Generate Bill button. When a grid
 * cell starts editing, the editing-control handler first removes handlers from earlier edits. It
 * then looks at the current column and adds key filters, text-change handlers or a suggestion list
 * loaded from the database. Generate Bill recomputes totals with sumOfGridColumn and cal, then
 * checks the grid, customer, cheque details and subtotal before calling generateBill in print or
 * save-only mode. nextSrno builds serial numbers from the stored maximum plus a form-level
 * counter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;


namespace MelraRia
{
    public partial class Bill : Form
    {

        /// <summary>
        /// Runs when a grid cell switches into edit mode; e.Control is the editing control for that
        /// cell.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // These handlers are removed first because DataGridView can hand the same
                    // editing TextBox to a cell in another column. Without this, a Price or
                    // discount filter added on an earlier edit would keep acting here, and each
                    // edit would add one more copy.
                    tb.KeyPress -= new KeyPressEventHandler(CellPrice_KeyPress);
                    tb.KeyPress -= new KeyPressEventHandler(CellQty_KeyPress);
                    tb.KeyPress -= new KeyPressEventHandler(KeyPress_For_Float);
                    tb.TextChanged -= new EventHandler(Cell_TextChanged);
                }

                // The column comes from CurrentCell, the cell now being edited; the row index read
                // next is not used by any branch.
                int colindex = this.dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                int rwindex = this.dataGridViewBillGeneration.CurrentCell.RowIndex;

                // Columns are looked up by name, and this is an else-if chain, so only the first
                // branch that matches applies.
                if (colindex == this.dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    if (tb != null)
                    {
                        tb.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);

                        // Suggest mode shows a dropdown of matches without filling the text
                        // inline. A new collection is built from the database on every edit, so
                        // items saved since the last edit appear in it.
                        tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addItems(col, tb, "itemname");
                        tb.AutoCompleteCustomSource = col;
                    }

                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["ItemDesc"].Index)
                {
                    if (tb != null)
                    {
                        string text = tb.Text;
                        tb.KeyPress += new KeyPressEventHandler(ColItemDesc_KeyPress);

                        tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        // The column name must be "ItemDesc", because addItemsDesc reads that
                        // column by name from the result.
                        addItemsDesc(col, tb, "ItemDesc");
                        tb.AutoCompleteCustomSource = col;
                    }
                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox tb2 = e.Control as TextBox;
                    if (tb2 != null)
                    {
                        tb2.KeyPress += new KeyPressEventHandler(Uom_KeyPress);

                        tb2.AutoCompleteMode = AutoCompleteMode.Suggest;
                        tb2.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col2 = new AutoCompleteStringCollection();
                        addUom(col2, tb2, "uom");
                        tb2.AutoCompleteCustomSource = col2;
                    }

                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox tb3 = e.Control as TextBox;
                    if (tb3 != null)
                    {
                        tb3.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);

                        tb3.AutoCompleteMode = AutoCompleteMode.Suggest;
                        tb3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col3 = new AutoCompleteStringCollection();
                        addHsn(col3, tb3, "hsn");
                        tb3.AutoCompleteCustomSource = col3;
                    }
                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // The editing control is kept in a form field (tbPrice, tbQty, tbCell,
                    // tbGrdFld1) instead of a local, so the reference stays after this handler
                    // returns.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (colindex == this.dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    TextBox textbox6 = e.Control as TextBox;
                    textbox6.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                }

                else if (Field1Label != string.Empty)
                {  
                    // This branch is reached only when the column matches none of the fixed names
                    // and Field1Label is non-empty. If the column is still not Field1Label,
                    // nothing is attached, and the final else does not run either.
                    if (colindex == this.dataGridViewBillGeneration.Columns[Field1Label].Index)
                    {
                        // The setting is compared as the text "True". When it matches, the column
                        // only gets the float key filter; otherwise it gets the quote filter plus
                        // Cell_TextChanged.
                        if (DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True")
                        {
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                        }
                        else
                        {
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);
                            tbGrdFld1.TextChanged += new EventHandler(Cell_TextChanged);
                        }


                    }
                }
                else
                {
                    TextBox tb4 = e.Control as TextBox;
                    if (tb4 != null)
                    {
                        // Turns suggestions off so a list set on a name, unit or HSN edit does not
                        // follow this TextBox into an unrelated column.
                        tb4.AutoCompleteMode = AutoCompleteMode.None;

                    }

                }

                combo = e.Control as ComboBox;
                if (combo != null)
                {

                    // Removing the handler before adding it keeps a single subscription even when
                    // the same ComboBox is shown for many edits.
                    combo.SelectedIndexChanged -= new EventHandler(combo_SelectedIndexChanged);
                    combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);

            }

        }

        private void addItemsDesc(AutoCompleteStringCollection col, TextBox autoText, string param)
        {

            try
            {
                // dt is a form-level table that other queries share; it is cleared here and then
                // replaced by the query result.
                dt.Clear();
                // Only active rows (flag 'A') with a non-empty description are returned, so the
                // cast to String in the loop never sees a database null.
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where ItemDesc is not  null and ItemDesc!='' and flag='A'");
                List<String> AutoCompReferenceData =new List<String>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                 
                    col.Add((String)dr["ItemDesc"]);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Blocks the single-quote key so it never reaches the cell text; every other key passes
        /// through unchanged.
        /// </summary>
        private void ColItemDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }


        /// <summary>
        /// Applies the same single-quote block to the Field1Label column when unit-quantity
        /// calculation is off.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Convert.ToString returns an empty string rather than throwing when nothing is
            // selected.
            string sCombo = Convert.ToString((sender as ComboBox).SelectedItem);


        }

        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Accepts only control keys such as Backspace, digits and '.', one keystroke at a time.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void btnGenerateBill_Click(object sender, System.EventArgs e)
        {
            // Totals are recomputed before any check, so the subtotal test below uses the grid's
            // current figures.
            sumOfGridColumn();
            cal();
            // A grid with one row or fewer is treated as having no product to bill.
            if (dataGridViewBillGeneration.Rows.Count <= 1)
            {
                MessageBox.Show("Please fill atleast one product details...");
                return;
            }
            if (CustId == string.Empty && (cbCustName.Text.Trim() == "--Select--") || (cbCustName.Text.Trim() == string.Empty) || (cbCustName.Text.Trim() == "--Select--"))
            {
                MessageBox.Show("Please select customer name.");
                cbCustName.Focus();
                return;
            }
            // Only the CHEQUE bill type needs txtcheque filled; focus moves there so the user can
            // type it.
            if (cbBillType.SelectedItem.ToString() == "CHEQUE")
            {
                if (txtcheque.Text == "")
                {
                    MessageBox.Show("Please enter bank and cheque details.");
                    txtcheque.Select();
                    return;
                }
            }

            // The subtotal text must parse as a number; zero or a negative amount stops the save.
            if (Convert.ToDouble(txtSubTotal.Text.Trim()) <= 0)
            {
                MessageBox.Show("Your FinalAmount is zero");
                return;
            }

            // Yes saves and prints, No only saves, and Cancel or closing the box returns with
            // nothing saved.
            DialogResult result = MessageBox.Show("Are you sure you want to save and print bill?\nPress Yes to save and print.\nPress No to save.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            if (result.ToString() == "Yes")
            {
                // btnSaveOnlyCliked and BillFlag are set before generateBill runs; the No branch
                // leaves BillFlag as it was.
                btnSaveOnlyCliked = false;
                BillFlag = "ORIGINAL COPY";
                generateBill();
            }
            else if (result.ToString() == "No")
            {
                btnSaveOnlyCliked = true;
                generateBill();
            }


        }

       
        /// <summary>
        /// Each call gives the next number after the stored maximum. For example, with
        /// MAX(SERIALNO) = 40 and srCount = 1, SRN is "41" and srCount becomes 2. If nothing new is
        /// stored in between, the next call gives "42".
        /// </summary>
        public void nextSrno()
        {
            // ISNULL makes an empty PRODUCTDTLS table give 0, so numbering then starts from
            // srCount.
            SRN = objCU.getvalue("Select ISNULL( MAX(SERIALNO),0) FROM PRODUCTDTLS");
            SRN = Convert.ToString(Convert.ToDouble(SRN) + srCount);
            srCount++;
        }

    }
}
