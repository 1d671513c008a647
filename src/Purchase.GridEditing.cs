/*
 * Handles in-cell editing of the purchase bill grid. Each time a cell editor opens, it attaches
 * key filters and, for some columns, a suggestion list loaded from the product or unit tables. The
 * filters drop the single quote in text columns and allow only digits, backspace and one decimal
 * point in price columns. The save button checks user access, store, invoice number and cheque
 * details, asks for confirmation and then calls generateBill. Fields such as tbQty, tbPrice,
 * tbSellPrice and tbCell hold the TextBox being edited, so the key handlers can read its current
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.CSharp;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        #region GST Bills
        #region Events
        /// <summary>
        /// The grid reuses one editing TextBox for every text column, so handlers attached for an
        /// earlier column would still fire in the new one. That is why every handler is removed
        /// first and only the ones for the current column are attached again.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBox ColItemName = e.Control as TextBox;
                if (ColItemName != null)
                {
                    // Removing a delegate that was never attached does nothing, so the whole list
                    // can be removed every time without tracking what was added before.
                    ColItemName.KeyPress -= new KeyPressEventHandler(ColItemName_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Hsn_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(CellQty_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Uom_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(CellPrice_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(KeyPress_For_Float);
                    ColItemName.TextChanged -= new EventHandler(Cell_TextChanged);
                    ColItemName.KeyPress -= new KeyPressEventHandler(SellPrice_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(ColItemDesc_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field1Label_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field2Label_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field3Label_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field4Label_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field5Label_KeyPress);
                    ColItemName.KeyPress -= new KeyPressEventHandler(Field6Label_KeyPress);
                }

                // The column branches below are tested in order, and only the first one whose
                // column index matches the current cell runs.
                int index = dataGridViewBillGeneration.CurrentCell.ColumnIndex;

                #region ItemName binding in serachable perameter
                if (index == dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    if (ColItemName != null)
                    {
                        // The suggestion list is rebuilt from the database each time the editor
                        // opens, so products added since the form loaded are offered too.
                        ColItemName.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        ColItemName.AutoCompleteMode = AutoCompleteMode.Suggest;
                        ColItemName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        addItems(stringCollection, ColItemName, "itemname");
                        ColItemName.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox ColhsnCode = e.Control as TextBox;
                    if (ColhsnCode != null)
                    {
                        ColhsnCode.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        ColhsnCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                        ColhsnCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        addHsn(stringCollection, ColhsnCode, "hsn");
                        ColhsnCode.AutoCompleteCustomSource = stringCollection;
                    }
                }
                
                else if (index == dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    // Stored in a field because CellQty_KeyPress reads the text of this box and
                    // not its sender.
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);

                }

                else if (index == dataGridViewBillGeneration.Columns["Wholesaleunit"].Index)
                {
                    TextBox Coluom = e.Control as TextBox;
                    if (Coluom != null)
                    {
                        Coluom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        Coluom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        Coluom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        addUomWH(stringCollection, Coluom, "WholesaleUnit");
                        Coluom.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox Coluom = e.Control as TextBox;
                    if (Coluom != null)
                    {
                        Coluom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        Coluom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        Coluom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        addUom(stringCollection, Coluom, "uom");
                        Coluom.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // CellPrice_KeyPress checks tbPrice.Text to block a leading dot or a second
                    // dot, so this field must point at the active editor before any key arrives.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }
                else if (index == dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    // Discount-percent cells get the float key filter and also a TextChanged
                    // handler that runs as the value is typed.
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (index == dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    // Discount cells get the same quote-blocking filter as item names.
                    ColItemName.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                }
                else if (index == dataGridViewBillGeneration.Columns["GSTrate"].Index)
                {
                }
                else if (index == dataGridViewBillGeneration.Columns["sellprice"].Index)
                {
                    // The sell price and MRP columns share tbSellPrice and SellPrice_KeyPress, so
                    // both follow the same numeric input rules.
                    tbSellPrice = e.Control as TextBox;
                    tbSellPrice.KeyPress += new KeyPressEventHandler(SellPrice_KeyPress);
                }
                else if (index == dataGridViewBillGeneration.Columns["MRP"].Index)
                {
                    tbSellPrice = e.Control as TextBox;
                    tbSellPrice.KeyPress += new KeyPressEventHandler(SellPrice_KeyPress);
                }
                else if (index == dataGridViewBillGeneration.Columns["ProDesc"].Index)
                {
                    TextBox coldes = e.Control as TextBox;
                    if (coldes != null)
                    {
                        coldes.KeyPress += new KeyPressEventHandler(ColItemDesc_KeyPress);
                        coldes.AutoCompleteMode = AutoCompleteMode.Suggest;
                        coldes.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        addItemsDesc(stringCollection, coldes, "ItemDesc");
                        coldes.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else
                {
                    // The user-defined columns are named by Field1Label through Field6Label. An
                    // empty label means that field is not set up, and the && stops before the
                    // column lookup. These are separate ifs, not else-ifs, and each match
                    // reassigns tbGrdFld1.
                    if (Field1Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field1Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);
                    }
                    if (Field2Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field2Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field2Label_KeyPress);
                    }
                    if (Field3Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field3Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field3Label_KeyPress);
                    }
                    if (Field4Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field4Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field4Label_KeyPress);
                    }
                    if (Field5Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field5Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field5Label_KeyPress);
                    }
                    if (Field6Label != string.Empty && index == dataGridViewBillGeneration.Columns[Field6Label].Index)
                    {
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field6Label_KeyPress);
                    }
                    // Autocomplete is turned off so that a suggestion list left on the shared
                    // editor by an earlier column does not appear in these columns.
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and go no further than this grid event.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting Handled to true drops the typed character. Handled is reset to false first, so
        /// every key other than the single quote gets through.
        /// </summary>
        private void Field6Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same quote-only filter as the other custom field columns.
        /// </summary>
        private void Field5Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same quote-only filter as the other custom field columns.
        /// </summary>
        private void Field4Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }


        /// <summary>
        /// Reloads the shared dt field with active product descriptions and adds each one to the
        /// suggestion list. Rows are read by the "ItemDesc" column whatever param holds, so param
        /// must select that column. The "is not null" filter keeps the string cast from meeting a
        /// database null.
        /// </summary>
        private void addItemsDesc(AutoCompleteStringCollection col, TextBox autoProDesc, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where itemDesc is not null and flag='A'");

                List<string> items = new List<string>(dt.Rows.Count);

                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["ItemDesc"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The rules are applied to the text as it is before the key lands. A dot is blocked when
        /// the box is empty. Any key that is not a digit, backspace (8) or dot is blocked. A dot is
        /// blocked when one is already there. For example, with "12.5" in the box, IndexOf('.')
        /// returns 2, so a second '.' is dropped.
        /// </summary>
        private void SellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbSellPrice.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != 8 && e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbSellPrice.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same three rules as SellPrice_KeyPress, applied to tbPrice. For example, typing "." into
        /// an empty price box is blocked, while "0." can be typed.
        /// </summary>
        private void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbPrice.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != 8 && e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbPrice.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same digit, backspace and single-dot rules, read from tbDiscount, which must refer to
        /// the box being edited when this runs.
        /// </summary>
        private void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbDiscount.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != 8 && e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbDiscount.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks only the single quote in the unit columns; every other character passes.
        /// </summary>
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks only the single quote in the HSN code column.
        /// </summary>
        private void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// The custom field columns share this quote-only rule.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same quote-only filter as the other custom field columns.
        /// </summary>
        private void Field2Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same quote-only filter as the other custom field columns.
        /// </summary>
        private void Field3Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }


       /// <summary>
       /// Loads the distinct units of active products and adds them as suggestions. Values are read
       /// from the "uom" column, so param must name that column. The text box argument is not used
       /// to build the list.
       /// </summary>
       public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");
                
                List<string> items = new List<string>(dt.Rows.Count);

                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["uom"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Wholesale units come from UnitMaster with no active-flag filter. Values are read by the
        /// "WholesaleUnit" column name, which must match param.
        /// </summary>
        public void addUomWH(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from UnitMaster ");
                
                List<string> items = new List<string>(dt.Rows.Count);

                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["WholesaleUnit"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the distinct HSN codes of active products. Each row is read by the "hsn" column,
        /// matching the param passed from the editing handler.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");
                
                List<string> items = new List<string>(dt.Rows.Count);

                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["hsn"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Item name cells accept any character except the single quote.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows control keys such as backspace, plus digits and dots. Unlike the price filters,
        /// this one does not limit the number of dots.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        #endregion
        #endregion
        #region conv_photo
        void conv_photo()
        {
            if (pbFileImage.Image != null)
            {
                FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                byte[] barrImg = new byte[fs.Length];
                fs.Read(barrImg, 0, barrImg.Length);

                ms = new MemoryStream();
                pbFileImage.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                ms.Position = 0;
                barrImg = ms.ToArray();
                cmd.Parameters.AddWithValue("@photo", barrImg);
            }
        }
        #endregion
        #region btnGenerate Click
        /// <summary>
        /// The checks run in a fixed order: function access, then store, then invoice number, then
        /// cheque details. Each failure shows a message and returns before the confirmation, so
        /// generateBill runs only after all of them pass and the user answers Yes.
        /// </summary>
        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            try
            {
                FunctionName = "SAVE PURCHASE";
                // UserFunctionAccess fills DataAccessClass.FunctionName with the user's allowed
                // functions, which are then searched for "SAVE PURCHASE".
                FunAccess = objdal.UserFunctionAccess(FunAccess); // Checking User Function Access
                if (!DataAccessLayer.DataAccessClass.FunctionName.Contains(FunctionName))
                {
                    MessageBox.Show("You DoNot have Permission to Save Purchase.");
                    return;
                }
                if (cbStoreName.Text.Trim() == "--Select--" || cbStoreName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select Store Name");
                    cbStoreName.Select();
                    return;
                }
                // With no invoice number entered, the user may use the purchase number instead. It
                // is accepted only if no purchaseproduct row already has it as an invoice number,
                // and an empty lookup result counts as no match.
                if (txtinvoiceno.Text.Trim() == string.Empty)
                {
                    if (MessageBox.Show("Do you want to cotinue with random Invoice No?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        str = "select InvoiceNo from purchaseproduct where InvoiceNo='" + lblPurNo.Text + "'";
                        if (clsUti.getvalue(str) == String.Empty)
                        {
                            txtinvoiceno.Text = lblPurNo.Text;
                        }
                        else
                        {
                            MessageBox.Show("Please enter invoice no.");
                            txtinvoiceno.Select();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter invoice no.");
                        txtinvoiceno.Select();
                        return;
                    }
                }
                // Cheque bills need the cheque text filled in before saving.
                if (cbBillType.SelectedItem.ToString() == "CHEQUE" && txtcheque.Text == "")
                {
                    MessageBox.Show("Please enter bank and cheque details.");
                    txtcheque.Select();
                    return;
                }
                DialogResult result1 = MessageBox.Show("Are you sure you want to save Purchase?\nPress Yes to save.\nPress No to return.", "Save Purchase?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // The dialog result is compared by its enum name, so "Yes" matches
                // DialogResult.Yes.
                if (result1.ToString() == "Yes")
                {
                    generateBill();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are recorded through SendExcepToDB before the message is shown.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The next serial number is the current table maximum, or 0 when the table is empty, plus
        /// srCount, and srCount then goes up by one. For example, if the maximum is 40 and srCount
        /// is 1, SRN becomes "41" and srCount becomes 2. The next call with an unchanged table
        /// gives "42".
        /// </summary>
        public void nextSrno()
        {

            SRN = clsUti.getvalue("Select ISNULL( MAX(SERIALNO),0) FROM " + ProductDtlsTbl);
            SRN = Convert.ToString(Convert.ToDouble(SRN) + srCount);
            srCount++;
        }
        public void PnlPoAmtVisibilty()
        {
            try
            {
                // The panel stays hidden for the placeholder and for "System.Data.DataRowView",
                // the text a bound ComboBox can show before its display member applies.
                if (cbPoNo.Text != "--Select--" && cbPoNo.Text != "System.Data.DataRowView")
                {
                    pnlPoAmt.Visible = true;

                    // Single quotes in the PO number are doubled for the SQL literal, and the
                    // lookup is limited to the current financial year.
                    str = "Select * FROM PurchaseOrder where PpId='" + cbPoNo.Text.Replace("'", "''") + "' AND FYearId='" + FYearId + "'";
                    DataTable dtGetPoInfo = objdal.GetDataTable(str);

                    // If no order matches, the panel is still shown and the two labels keep
                    // whatever values they had before.
                    if (dtGetPoInfo.Rows.Count > 0)
                    {
                        lblTotalPoPurAmt.Text = Convert.ToString(dtGetPoInfo.Rows[0]["FinalPurAmt"]);
                        lblRemainPoAmt.Text = Convert.ToString(dtGetPoInfo.Rows[0]["PurAmtDue"]);
                    }
                }
                else
                {
                    pnlPoAmt.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }
        #endregion
    }
}
