/*
 * Supports the purchase-edit form in four ways: it searches saved purchase bills, loads one bill's
 * item lines for editing, adds user-defined extra fields, and adjusts the layout for small
 * screens. fillGrid runs the bill search and fills dataGridViewBillDetails, then resets the
 * payment inputs through clearFormFields. fillGrid2 loads the lines of the bill picked by billNo
 * and PPId into dataGridViewBillGeneration, calling GridExtraField for each row so the label-named
 * columns exist before their cells are written. ExtraFieldVisibilty shows or hides the header
 * extra-field panels and builds the column and value fragments kept in ExtraField and
 * ExtraFieldValue. btnBack_Click clears the selection state so the next load starts clean.
 */
namespace MelraRia
{
    using DataAccessLayer;
    using MANTRA;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;

    public partial class PurchaseEdit : Form
    {
        /// <summary>
        /// Rebuilds ExtraField and ExtraFieldValue from scratch on every call and shows or hides
        /// one panel per configured field. A field counts as configured when its FieldNLabelValue
        /// is not empty. Each fragment starts with a comma, so both strings can be appended
        /// directly after another column list and another value list. Each value is quoted, and any
        /// single quote in it is doubled. Example: if label 1 is "Batch" and its text box holds
        /// B'7, the result is ExtraField ",Field1Label,Field1Value" and ExtraFieldValue
        /// ",'Batch','B''7'".
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            // Runs before any FieldNLabelValue is read below, so the checks that follow see the
            // values as they stand after this call.
            this.GetBillConfigDtls();
            // Both fragments are reset here, so a field that is now unconfigured or empty leaves
            // nothing behind from an earlier call.
            this.ExtraField = "";
            this.ExtraFieldValue = "";
            if (this.Field1LabelValue != string.Empty)
            {
                this.lblField1Label.Text = this.Field1LabelValue;
                this.pnlField1.Visible = true;
                // Field 1 assigns rather than appends, because it is always the first fragment;
                // fields 2 to 6 append.
                this.ExtraField = ",Field1Label,Field1Value";
                this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field1LabelValue.Replace("'", "''") + "','" + this.txtFieldValue1.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.pnlField1.Visible = false;
            }
            if (this.Field2LabelValue != string.Empty)
            {
                this.lblField2Label.Text = this.Field2LabelValue;
                this.pnlField2.Visible = true;
                this.ExtraField = this.ExtraField + ",Field2Label,Field2Value";
                this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field2LabelValue.Replace("'", "''") + "','" + this.txtFieldValue2.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.pnlField2.Visible = false;
            }
            if (this.Field3LabelValue != string.Empty)
            {
                this.lblField3Label.Text = this.Field3LabelValue;
                this.pnlField3.Visible = true;
                this.ExtraField = this.ExtraField + ",Field3Label,Field3Value";
                this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field3LabelValue.Replace("'", "''") + "','" + this.txtFieldValue3.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.pnlField3.Visible = false;
            }
            if (this.Field4LabelValue != string.Empty)
            {
                this.lblField4Label.Text = this.Field4LabelValue;
                this.pnlField4.Visible = true;
                this.ExtraField = this.ExtraField + ",Field4Label,Field4Value";
                this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field4LabelValue.Replace("'", "''") + "','" + this.txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.pnlField4.Visible = false;
            }
            // Field 5 takes its value from a combo box instead of a text box.
            if (this.Field5LabelValue != string.Empty)
            {
                this.lblField5Label.Text = this.Field5LabelValue;
                this.pnlField5.Visible = true;
                // The Field5 panel is still shown when nothing is chosen. Only the column/value
                // pair is left out, so "--Select--" or an empty selection never becomes a stored
                // value.
                if ((this.cbFieldValue5.Text != "--Select--") && (this.cbFieldValue5.Text != string.Empty))
                {
                    this.ExtraField = this.ExtraField + ",Field5Label,Field5Value";
                    this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field5LabelValue.Replace("'", "''") + "','" + this.cbFieldValue5.Text.Replace("'", "''") + "'";
                }
            }
            else
            {
                this.pnlField5.Visible = false;
            }
            if (this.Field6LabelValue != string.Empty)
            {
                this.lblField6Label.Text = this.Field6LabelValue;
                this.pnlField6.Visible = true;
                this.ExtraField = this.ExtraField + ",Field6Label,Field6Value";
                this.ExtraFieldValue = this.ExtraFieldValue + ",'" + this.Field6LabelValue.Replace("'", "''") + "','" + this.txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.pnlField6.Visible = false;
            }
        }

        /// <summary>
        /// Repositions and resizes the form's controls and item-grid columns only when the primary
        /// screen's working area is no wider than 0x44c. On wider screens nothing here runs, and
        /// the existing layout stays as it is.
        /// </summary>
        private void Resolution()
        {
            this.screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // WorkingArea excludes the taskbar, so this compares usable width rather than full
            // screen width.
            if (this.screenWidth <= 0x44c)
            {
                this.mainPanel.Location = new Point(0, 0);
                this.pnlBillSearch.Location = new Point(20, 0x21);
                this.dataGridViewBillDetails.Location = new Point(7, 0x40);
                this.cbSearchParam.Location = new Point(0x1cb, 14);
                this.label4.Location = new Point(700, 0x15);
                this.btnSearch.Location = new Point(0x2dd, 13);
                this.dropDownSearchBy.Location = new Point(0xd6, 15);
                this.lblSearchBy.Location = new Point(0x20, 0x16);
                this.pnlCalculation.Location = new Point(14, 0x18d);
                this.txtOpeningBal.Location = new Point(0x196, 0x3f);
                this.label22.Location = new Point(0x128, 0x41);
                this.txtAdvance.Location = new Point(0x266, 60);
                this.label18.Location = new Point(0x214, 0x40);
                this.txtPrePaidAmt.Location = new Point(0x266, 0x59);
                this.label15.Location = new Point(500, 0x5d);
                this.txtOtherPlusTot.Location = new Point(0x337, 0x23);
                this.label9.Location = new Point(0x2a4, 0x29);
                this.pnlPaidAmt.Location = new Point(7, 0x1a);
                this.txtPaidamt.Location = new Point(0xa4, 4);
                this.lblAmountDue.Location = new Point(0x106, 6);
                this.lblPendingAmt.Location = new Point(0x1a2, 6);
                this.lblAmountPaid.Location = new Point(3, 6);
                this.pnlBankDetails.Location = new Point(4, 60);
                this.pnlDdlBank.Location = new Point(3, 0x7a);
                this.label16.Location = new Point(0x108, 8);
                this.txtcheque.Location = new Point(140, 8);
                this.txtBankname.Location = new Point(140, 0x20);
                this.ddlan.Location = new Point(0x8d, 4);
                this.pnlFinalAmt.Location = new Point(0x2b8, 110);
                this.lblTotalAmount.Location = new Point(8, 0x11);
                this.lblFinalamt.Location = new Point(0x8f, 0x11);
                this.txtRoundOff.Location = new Point(0x365, 0x4f);
                this.label6.Location = new Point(0x2d9, 0x53);
                this.txtOtherCharges.Location = new Point(0x7c, 2);
                this.label5.Location = new Point(10, 5);
                this.SubTotalg.Location = new Point(0x362, 2);
                this.btnUpdate.Location = new Point(0x1e6, 0x7e);
                this.btnBack.Location = new Point(0x24d, 0x7e);
                this.lblTotalIgst.Location = new Point(0x327, 2);
                this.lblTotalTaxableAmt.Location = new Point(0x2cb, 2);
                this.lblDisTot.Location = new Point(0x298, 2);
                this.lblBillTotal.Location = new Point(0x22c, 3);
                this.lblTotQty.Location = new Point(0x1a8, 2);
                this.txtNextDt.Location = new Point(0x196, 90);
                this.label11.Location = new Point(0x138, 6);
                this.lblDueDate.Location = new Point(0x138, 0x5e);
                this.btnCancel.Location = new Point(0x11d, 0x7e);
                this.pnlBillEdit.Location = new Point(20, 0xdd);
                this.label17.Location = new Point(10, 9);
                this.label10.Location = new Point(0x2b3, 13);
                this.label7.Location = new Point(0x1ca, 10);
                this.label12.Location = new Point(0x3b3, 13);
                this.cbBillType.Location = new Point(0x346, 8);
                this.label8.Location = new Point(0x2c6, 14);
                this.lblBillno.Location = new Point(0x16, 0x1b);
                this.txtCustomerName.Location = new Point(0x10f, 6);
                this.txtCustomerPhone.Location = new Point(0x231, 7);
                this.lblCustomerName.Location = new Point(0x76, 12);
                this.lblCustomerPhone.Location = new Point(0x1dc, 11);
                this.dataGridViewBillGeneration.Location = new Point(7, 0x30);
                this.panelHeader.Location = new Point(0, 0);
                // label16 is positioned twice in this block. This later assignment is the one that
                // takes effect.
                this.label16.Location = new Point(250, 8);
                this.label16.Size = new Size(0x10, 20);
                this.label13.Location = new Point(0xfb, 4);
                this.label13.Size = new Size(0x10, 20);
                this.lblBankName.Size = new Size(0x80, 20);
                this.panelHeader.Size = new Size(0x554, 0x2fe);
                this.dataGridViewBillGeneration.Size = new Size(0x3ba, 110);
                this.lblCustomerPhone.Size = new Size(0x51, 0x11);
                this.lblCustomerName.Size = new Size(0x8d, 0x12);
                this.txtCustomerPhone.Size = new Size(0x7c, 0x1d);
                this.txtCustomerName.Size = new Size(0xb5, 0x1d);
                this.lblBillno.Size = new Size(0x11, 0x12);
                this.label8.Size = new Size(0x79, 0x12);
                this.cbBillType.Size = new Size(0x6d, 0x1c);
                this.label12.Size = new Size(0x10, 20);
                this.label7.Size = new Size(0x10, 20);
                this.label10.Size = new Size(0x10, 20);
                this.label17.Size = new Size(0x68, 0x12);
                this.pnlBillEdit.Size = new Size(0x3cd, 0x260);
                this.btnCancel.Size = new Size(190, 0x23);
                this.lblDueDate.Size = new Size(0x4d, 13);
                this.label11.Size = new Size(0x2b, 13);
                this.txtNextDt.Size = new Size(0x52, 20);
                this.lblTotQty.Size = new Size(0x3f, 20);
                this.lblBillTotal.Size = new Size(0x53, 20);
                this.lblDisTot.Size = new Size(0x2f, 20);
                this.lblTotalTaxableAmt.Size = new Size(0x4c, 20);
                this.lblTotalIgst.Size = new Size(0x35, 20);
                this.btnBack.Size = new Size(0x5b, 0x23);
                this.btnUpdate.Size = new Size(0x5d, 0x23);
                this.SubTotalg.Size = new Size(0x4a, 20);
                this.label5.Size = new Size(0x9e, 15);
                this.txtOtherCharges.Size = new Size(0x33, 20);
                this.label6.Size = new Size(0x7b, 13);
                this.txtRoundOff.Size = new Size(0x41, 20);
                this.lblFinalamt.Size = new Size(0x12, 13);
                this.lblTotalAmount.Size = new Size(120, 13);
                this.pnlFinalAmt.Size = new Size(240, 0x37);
                this.txtBankname.Size = new Size(0x68, 20);
                this.ddlan.Size = new Size(0x68, 0x15);
                this.txtcheque.Size = new Size(0x68, 20);
                this.label16.Size = new Size(0x10, 20);
                this.pnlBankDetails.Size = new Size(0x113, 0x38);
                this.pnlDdlBank.Size = new Size(0x113, 0x1c);
                this.lblAmountPaid.Size = new Size(0x9e, 15);
                this.lblPendingAmt.Size = new Size(0x12, 13);
                this.lblAmountDue.Size = new Size(150, 13);
                this.txtPaidamt.Size = new Size(0x5f, 20);
                this.pnlPaidAmt.Size = new Size(0x1f1, 0x1f);
                this.label9.Size = new Size(0x61, 13);
                this.txtOtherPlusTot.Size = new Size(0x72, 20);
                this.label15.Size = new Size(0x5f, 13);
                this.txtPrePaidAmt.Size = new Size(0x4c, 20);
                this.label18.Size = new Size(0x9e, 15);
                this.txtAdvance.Size = new Size(0x4b, 20);
                this.label22.Size = new Size(0x77, 15);
                this.txtOpeningBal.Size = new Size(0x51, 20);
                this.pnlCalculation.Size = new Size(0x3ba, 0xa7);
                this.lblSearchBy.Size = new Size(0xaf, 0x12);
                this.dropDownSearchBy.Size = new Size(0xec, 0x20);
                this.btnSearch.Size = new Size(0x9b, 0x23);
                this.label4.Size = new Size(0x10, 20);
                this.cbSearchParam.Size = new Size(0xec, 0x20);
                this.dataGridViewBillDetails.Size = new Size(0x3bc, 0x67);
                this.pnlBillSearch.Size = new Size(0x3cd, 190);
                this.mainPanel.Size = new Size(0x554, 0x2dd);
                // These are grid column objects of dataGridViewBillGeneration. Narrowing them
                // keeps the item grid readable within the reduced grid width set above.
                this.SrNo.Width = 0x19;
                this.ItemName.Width = 250;
                this.Stock.Width = 0x2d;
                this.HSNcode.Width = 40;
                this.Qty.Width = 40;
                this.unit.Width = 50;
                this.Price.Width = 60;
                this.Total.Width = 70;
                this.CellDisPercent.Width = 0x2d;
                this.Discount.Width = 50;
                this.Taxableamt.Width = 60;
                this.GSTrate.Width = 0x2f;
                this.GSTamt.Width = 60;
                this.subtotal.Width = 80;
            }
        }

        /// <summary>
        /// Fills the ddlan combo through objdal.bindComboBox. The call passes the SubId and SubHead
        /// column names and a SUBHEAD table expression filtered to MainId 7 with Action ON.
        /// </summary>
        private void bindBankName()
        {
            try
            {
                this.objdal.bindComboBox(this.ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7' and Action ='ON'");
            }
            catch (Exception exception)
            {
                // Failures are logged through SendExcepToDB and then shown. The exception is not
                // rethrown, so the form stays open with whatever ddlan already held.
                DataAccessClass.SendExcepToDB(exception);
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Runs the bill search and binds the result to dataGridViewBillDetails. The SQL is a CTE
        /// named T1, filtered by status, financial year, PurchaseType 'Purchase', approval state
        /// and an optional search term. An outer SELECT then filters again on T1's own column names
        /// and sorts by PARTY_NAME. If no rows come back, the grid is unbound and a message is
        /// shown.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                string query = "";
                // dt is shared form state, and it is emptied here before being replaced by the
                // query result.
                this.dt.Clear();
                this.User = "";
                // PurchaseProductTbl supplies the table name at run time. The full outer join to
                // PurReceiptDtls is combined with WHERE conditions on pr below, so only bills with
                // a matching receipt row can pass.
                query = " WITH T1 AS ( select distinct b.InvoiceNo AS INVOICENO ,um.username as USER_NAME ,ci.StoreName AS PARTY_NAME,ci.Contno AS CONTACTNO,ci.StoreAdd AS ADDRESS,b.TotalPurAmt AS TOTAL_PURAMT,b.PurDiscount AS DISCOUNT,b.FinalPurAmt AS FINAL_PURAMT,b.PurPaid AS PURCHASE_PAID,b.PurDue AS PUCHASE_DUE,b.OtherCharges,b.RoundOffValue,b.NxtServieDt,b.PurDate AS DATE,b.Chequekdtls,b.BankName,b.Flag,ci.StoreId,b.ppid,b.StateType as [STATE TYPE],B.PaymentMode [PAYMENT MODE],b.Field1Value,b.Field2Value,b.Field3Value,b.Field4Value,b.Field5Value,b.Field6Value,ItemRateGstCalculation,b.Remark,b.ApproveType,TotalBillDiscountPer,TotalBillDiscount,TotalGstPer,TotalGstAmt,GstType AS [GST TYPE]   from " + this.PurchaseProductTbl + " b inner join SupplierMaster ci on b.StoreId=ci.StoreId full outer join PurReceiptDtls pr on pr.PPId=b.PPId INNER JOIN UserMaster um on um.Userid=b.UserId where ";
                string str2 = "";
                string str3 = "";
                // In REJECT mode bills flagged 'Reject' are searched. Every other cbApprove value
                // searches active bills flagged 'A'.
                if (this.cbApprove.Text == "REJECT")
                {
                    str2 = " b.Flag='Reject' ";
                }
                else
                {
                    str2 = " b.Flag='A' ";
                }
                // With no search term, only the status, year and purchase-type filters apply.
                if ((this.cbSearchParam.Text == "--Select--") || (this.cbSearchParam.Text == string.Empty))
                {
                    query = query + "    " + str2 + " and b.FYearId='" + this.FYearId + "' AND PurchaseType='Purchase' ";
                }
                else
                {
                    query = query + "    " + str2 + " AND b.FYearId='" + this.FYearId + "' AND PurchaseType='Purchase'";
                    // Invoice number must match exactly. Supplier name and contact use a contains
                    // match (LIKE with % on both sides). Single quotes in the term are doubled
                    // before it is embedded.
                    if (this.dropDownSearchBy.Text == "INVOICE NO")
                    {
                        query = query + "   AND InvoiceNo=N'" + this.cbSearchParam.Text.Trim().Replace("'", "''") + "'";
                    }
                    else if (this.dropDownSearchBy.Text == "SUPPLIER NAME")
                    {
                        query = query + " AND ci.StoreName like N'%" + this.cbSearchParam.Text.Trim().Replace("'", "''") + "%'";
                    }
                    else if (this.dropDownSearchBy.Text == "SUPPLIER CONTACT")
                    {
                        query = query + " AND ci.Contno like N'%" + this.cbSearchParam.Text.Trim().Replace("'", "''") + "%'";
                    }
                }
                // UNAPPROVE and REJECT both require UnApprove on the bill and its receipt row. Any
                // other cbApprove value requires Approve. str3 repeats the same approval condition
                // for the outer query.
                if ((this.cbApprove.Text == "UNAPPROVE") || (this.cbApprove.Text == "REJECT"))
                {
                    query = query + " AND b.ApproveType='UnApprove'  AND  pr.ApproveType='UnApprove' and pr.Flag='A' ";
                    str3 = " AND ApproveType='UnApprove' ";
                }
                else
                {
                    query = query + " AND b.ApproveType='Approve'  AND  pr.ApproveType='Approve' and pr.Flag='A' ";
                    str3 = " AND ApproveType='Approve' ";
                }
                // Removes the first three characters, so " b.Flag='A' " becomes "Flag='A' ". The
                // alias b is not visible outside T1, so the outer WHERE needs the bare column
                // name.
                str2 = str2.Substring(3);
                query = query + " ) SELECT * FROM T1 WHERE " + str2 + " " + str3 + " ORDER BY PARTY_NAME ";
                this.dt = this.objdal.GetDataTable(query);
                if (this.dt.Rows.Count > 0)
                {
                    this.dataGridViewBillDetails.DataSource = this.dt;
                    // Columns are looked up by the aliases set in the CTE's select list, so
                    // renaming an alias there requires the same change here.
                    this.dataGridViewBillDetails.Columns["PARTY_NAME"].Width = 120;
                    this.dataGridViewBillDetails.Columns["CONTACTNO"].Width = 0x7d;
                    this.dataGridViewBillDetails.Columns["ADDRESS"].Width = 80;
                    this.dataGridViewBillDetails.Columns["TOTAL_PURAMT"].Width = 80;
                    this.dataGridViewBillDetails.Columns["DISCOUNT"].Width = 80;
                    this.dataGridViewBillDetails.Columns["FINAL_PURAMT"].Width = 80;
                    this.dataGridViewBillDetails.Columns["PURCHASE_PAID"].Width = 80;
                    this.dataGridViewBillDetails.Columns["PUCHASE_DUE"].Width = 80;
                    this.dataGridViewBillDetails.Columns["DATE"].Width = 60;
                    // These names must match T1's column names. They are hidden because they carry
                    // data the user does not need to see in the search list.
                    string[] columnNames = new string[] { 
                        "OtherCharges", "RoundOffValue", "NxtServieDt", "Chequekdtls", "BankName", "Flag", "StoreId", "ppid", "STATE TYPE", "PAYMENT MODE", "Field1Value", "Field2Value", "Field3Value", "Field4Value", "Field5Value", "Field6Value", "ItemRateGstCalculation", "Remark", 
                        "TotalBillDiscountPer", "TotalBillDiscount", "TotalGstPer", "TotalGstAmt"
                     };
                    this.objdal.GridColumnVisibleFalse(this.dataGridViewBillDetails, columnNames);
                    // Resets the bank and bill-type selectors after each successful search.
                    this.clearFormFields();
                }
                else
                {
                    this.dataGridViewBillDetails.DataSource = null;
                    MessageBox.Show("Records not found...");
                }
            }
            catch (Exception exception)
            {
                DataAccessClass.SendExcepToDB(exception);
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Reads the six extra-field labels from the first row of ProductLabelMaster. Each
        /// non-empty label becomes a text column of dataGridViewBillGeneration, named after the
        /// label. Contains checks for an existing column first, so calling this repeatedly
        /// (fillGrid2 calls it once per row) never adds the same column twice. If the table has no
        /// rows, Field1Label to Field6Label keep their earlier values.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                DataTable table = new DataTable();
                this.str = "Select * from ProductLabelMaster";
                table = this.objdal.GetDataTable(this.str);
                if (table.Rows.Count > 0)
                {
                    // Convert.ToString turns a null database value into an empty string, and an
                    // empty string makes the checks below skip that field.
                    this.Field1Label = Convert.ToString(table.Rows[0]["Field1Label"]);
                    this.Field2Label = Convert.ToString(table.Rows[0]["Field2Label"]);
                    this.Field3Label = Convert.ToString(table.Rows[0]["Field3Label"]);
                    this.Field4Label = Convert.ToString(table.Rows[0]["Field4Label"]);
                    this.Field5Label = Convert.ToString(table.Rows[0]["Field5Label"]);
                    this.Field6Label = Convert.ToString(table.Rows[0]["Field6Label"]);
                }
                if (this.Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
                    dataGridViewColumn.Name = this.Field1Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field1Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(dataGridViewColumn);
                    }
                }
                if (this.Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
                    column2.Name = this.Field2Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field2Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(column2);
                    }
                }
                if (this.Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
                    column3.Name = this.Field3Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field3Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(column3);
                    }
                }
                if (this.Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
                    column4.Name = this.Field4Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field4Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(column4);
                    }
                }
                if (this.Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
                    column5.Name = this.Field5Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field5Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(column5);
                    }
                }
                if (this.Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
                    column6.Name = this.Field6Label;
                    if (!this.dataGridViewBillGeneration.Columns.Contains(this.Field6Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(column6);
                    }
                }
            }
            catch (Exception exception)
            {
                DataAccessClass.SendExcepToDB(exception);
                MessageBox.Show(exception.Message, this.Text);
            }
        }

        /// <summary>
        /// Loads the item lines of the current bill (PPId within FYearId) into
        /// dataGridViewBillGeneration. It adds rows by hand rather than binding a DataSource. It
        /// first queries PurchaseProductDtlsTbl joined to ProductDtls. Only if that returns nothing
        /// does it query PurchaseProductDtls joined to RawMaterial, limited to raw materials
        /// flagged 'A'.
        /// </summary>
        private void fillGrid2()
        {
            try
            {
                string query = "";
                string str3;
                this.dt.Clear();
                // Rows.Clear only works on an unbound grid. Rows are added one by one below, so
                // this grid is expected to have no DataSource here.
                this.dataGridViewBillGeneration.Rows.Clear();
                this.dataGridViewBillGeneration.Refresh();
                if (this.billNo != "")
                {
                    str3 = "";
                    // When CalculationByWholesaleUnit is the string "True", the WholesaleStock
                    // column comes from pp.WholesaleStock. Otherwise it comes from pp.BoxSize
                    // under the same alias, so the row-filling code below reads one column name
                    // either way.
                    if (this.CalculationByWholesaleUnit == "True")
                    {
                        str3 = ",pp.WholesaleStock ";
                    }
                    else
                    {
                        str3 = ",pp.BoxSize ";
                    }
                    // The Stock column is the constant expression (2-2), so it is always 0. The
                    // GROUP BY lists every selected column except that constant, so rows that are
                    // identical in all of these collapse into one.
                    query = "Select ppdid AS SrNo,pp.Itemname,rmd.LocationAddress, (2-2) as Stock,pp.HSN,qty,pp.UOM,pp.PricePerUnit,total,ISNULL (DiscountSlab,0) as dis,discount,taxableAmt,GSTrate,GSTamt,TotalAmt,pd.Itemdesc,pd.Mrp,pd.SalePrice,pgm.ProGroupName,pcm.ProComName,pp.Field1Value,pp.Field2Value ,pp.Field3Value,pp.Field4Value ,pp.Field5Value,pp.Field6Value " + str3 + " as WholesaleStock,pd.WholesaleUnit,GSTCalculator,pp.WholesalePrice,FreeQty from " + this.PurchaseProductDtlsTbl + " pp left JOIN ProductDtls pd ON pp.Itemname=pd.Itemname LEFT JOIN  ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid where PPId='" + this.PPId + "' and pp.FYearId='" + this.FYearId + "'   GROUP BY ppdid ,pp.Itemname,rmd.LocationAddress,pp.HSN,qty,pp.UOM,pp.PricePerUnit,total,DiscountSlab,discount,taxableAmt,GSTrate,GSTamt,TotalAmt,pd.Itemdesc,pd.Mrp,pd.SalePrice,pgm.ProGroupName,pcm.ProComName,pp.Field1Value,pp.Field2Value ,pp.Field3Value,pp.Field4Value ,pp.Field5Value,pp.Field6Value ,pp.BoxSize  ,pd.WholesaleUnit,GSTCalculator,pp.WholesalePrice,FreeQty";
                }
                this.dt = this.objdal.GetDataTable(query);
                if (this.dt.Rows.Count > 0)
                {
                    int num = 1;
                    foreach (DataRow row in this.dt.Rows)
                    {
                        // The order of values must match the column order of
                        // dataGridViewBillGeneration. The first value is the running number num,
                        // and the second is ppdid, aliased SrNo.
                        int index = this.dataGridViewBillGeneration.Rows.Add(new object[] { num, row["SrNo"].ToString(), row["Itemname"].ToString(), row["LocationAddress"].ToString(), row["Stock"].ToString(), row["HSN"].ToString(), row["qty"].ToString(), row["FreeQty"].ToString(), row["UOM"].ToString(), row["WholesaleStock"].ToString(), row["WholesaleUnit"].ToString(), row["PricePerUnit"].ToString(), row["total"].ToString(), row["dis"].ToString(), row["discount"].ToString(), row["taxableAmt"].ToString(), row["GSTCalculator"].ToString(),
                         row["GSTrate"].ToString(), row["GSTamt"].ToString(), row["TotalAmt"].ToString(), row["Itemdesc"].ToString(), row["SalePrice"].ToString(), row["Mrp"].ToString(), row["WholesalePrice"].ToString(), row["ProComName"].ToString(), row["ProGroupName"].ToString()
                     });
                        // Must run before the label-named cells below are written. The grid
                        // indexer by column name needs that column to exist.
                        this.GridExtraField();
                        if (this.Field1Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field1Label, index].Value = Convert.ToString(row["Field1Value"]);
                        }
                        if (this.Field2Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field2Label, index].Value = Convert.ToString(row["Field2Value"]);
                        }
                        if (this.Field3Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field3Label, index].Value = Convert.ToString(row["Field3Value"]);
                        }
                        if (this.Field4Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field4Label, index].Value = Convert.ToString(row["Field4Value"]);
                        }
                        if (this.Field5Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field5Label, index].Value = Convert.ToString(row["Field5Value"]);
                        }
                        if (this.Field6Label != string.Empty)
                        {
                            this.dataGridViewBillGeneration[this.Field6Label, index].Value = Convert.ToString(row["Field6Value"]);
                        }
                        // In ADD ITEM mode each existing line is made read-only, so only newly
                        // added rows can be edited. num advances only in this branch.
                        if (this.cbEditQty.Text == "ADD ITEM")
                        {
                            this.dataGridViewBillGeneration.Rows[num - 1].ReadOnly = true;
                            num++;
                        }
                    }
                }
                else
                {
                    // The fallback reads the fixed PurchaseProductDtls table joined to
                    // RawMaterial, with FreeQty defaulted to 0. Because of the INNER JOIN, lines
                    // without an active matching raw material are dropped.
                    query = "Select ppdid AS SrNo,pp.Itemname,rmd.LocationAddress, (2-2) as Stock,pp.HSN,qty,pp.UOM,pp.PricePerUnit,total,ISNULL (DiscountSlab,0) as dis,discount,taxableAmt,GSTrate,GSTamt,TotalAmt,pd.Itemdesc,pd.Mrp,pd.SalePrice,pgm.ProGroupName,pcm.ProComName,pp.Field1Value,pp.Field2Value ,pp.Field3Value,pp.Field4Value ,pp.Field5Value,pp.Field6Value ,pp.BoxSize  as WholesaleStock,pd.WholesaleUnit,GSTCalculator,pp.WholesalePrice,ISNULL(pp.FreeQty,0) as FreeQty from PurchaseProductDtls pp INNER JOIN RawMaterial pd ON pp.Itemname=pd.Itemname LEFT JOIN  ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where PPId='" + this.PPId + "' and pp.FYearId='" + this.FYearId + "' and pd.flag='A'";
                    DataTable table = new DataTable();
                    table = this.objdal.GetDataTable(query);
                    if (table.Rows.Count > 0)
                    {
                        int num2 = 1;
                        foreach (DataRow row2 in table.Rows)
                        {
                            // Unlike the first branch, this one writes the literal "0" into the
                            // free-quantity column instead of the FreeQty value the query
                            // returned.
                            int num3 = this.dataGridViewBillGeneration.Rows.Add(new object[] { num2, row2["SrNo"].ToString(), row2["Itemname"].ToString(), row2["LocationAddress"].ToString(), row2["Stock"].ToString(), row2["HSN"].ToString(), row2["qty"].ToString(), "0", row2["UOM"].ToString(), row2["WholesaleStock"].ToString(), row2["WholesaleUnit"].ToString(), row2["PricePerUnit"].ToString(), row2["total"].ToString(), row2["dis"].ToString(), row2["discount"].ToString(), row2["taxableAmt"].ToString(), row2["GSTCalculator"].ToString(),
                             row2["GSTrate"].ToString(), row2["GSTamt"].ToString(), row2["TotalAmt"].ToString(), row2["Itemdesc"].ToString(), row2["SalePrice"].ToString(), row2["Mrp"].ToString(), row2["WholesalePrice"].ToString(), row2["ProComName"].ToString(), row2["ProGroupName"].ToString()
                         });
                            this.GridExtraField();
                            if (this.Field1Label != string.Empty)
                            {
                                // For fields 1 to 4, a label that IsFreeQtyExtraLabel accepts gets
                                // 0 instead of the stored value. Fields 5 and 6 always take the
                                // stored value.
                                if (this.IsFreeQtyExtraLabel(this.Field1Label))
                                {
                                    this.dataGridViewBillGeneration[this.Field1Label, num3].Value = 0;
                                }
                                else
                                {
                                    this.dataGridViewBillGeneration[this.Field1Label, num3].Value = Convert.ToString(row2["Field1Value"]);
                                }
                            }
                            if (this.Field2Label != string.Empty)
                            {
                                if (this.IsFreeQtyExtraLabel(this.Field2Label))
                                {
                                    this.dataGridViewBillGeneration[this.Field2Label, num3].Value = 0;
                                }
                                else
                                {
                                    this.dataGridViewBillGeneration[this.Field2Label, num3].Value = Convert.ToString(row2["Field2Value"]);
                                }
                            }
                            if (this.Field3Label != string.Empty)
                            {
                                if (this.IsFreeQtyExtraLabel(this.Field3Label))
                                {
                                    this.dataGridViewBillGeneration[this.Field3Label, num3].Value = 0;
                                }
                                else
                                {
                                    this.dataGridViewBillGeneration[this.Field3Label, num3].Value = Convert.ToString(row2["Field3Value"]);
                                }
                            }
                            if (this.Field4Label != string.Empty)
                            {
                                if (this.IsFreeQtyExtraLabel(this.Field4Label))
                                {
                                    this.dataGridViewBillGeneration[this.Field4Label, num3].Value = 0;
                                }
                                else
                                {
                                    this.dataGridViewBillGeneration[this.Field4Label, num3].Value = Convert.ToString(row2["Field4Value"]);
                                }
                            }
                            if (this.Field5Label != string.Empty)
                            {
                                this.dataGridViewBillGeneration[this.Field5Label, num3].Value = Convert.ToString(row2["Field5Value"]);
                            }
                            if (this.Field6Label != string.Empty)
                            {
                                this.dataGridViewBillGeneration[this.Field6Label, num3].Value = Convert.ToString(row2["Field6Value"]);
                            }
                            if (this.cbEditQty.Text == "ADD ITEM")
                            {
                                this.dataGridViewBillGeneration.Rows[num2 - 1].ReadOnly = true;
                                num2++;
                            }
                        }
                    }
                    else
                    {
                        // Only reached when both queries return no rows. This clears the search
                        // grid dataGridViewBillDetails, not the item grid, which was already
                        // emptied at the start.
                        this.dataGridViewBillDetails.DataSource = null;
                        MessageBox.Show("Records not found...");
                    }
                }
            }
            catch (Exception exception)
            {
                DataAccessClass.SendExcepToDB(exception);
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Resets the bank selector, bank name, cheque text and bill type. Setting SelectedIndex to
        /// 0 needs both ddlan and cbBillType to hold at least one item, or the assignment throws.
        /// </summary>
        private void clearFormFields()
        {
            this.ddlan.SelectedIndex = 0;
            this.txtBankname.Text = string.Empty;
            this.txtcheque.Text = string.Empty;
            this.cbBillType.SelectedIndex = 0;
        }

        /// <summary>
        /// fillGrid already catches its own errors. This outer handler logs and shows anything that
        /// still escapes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.fillGrid();
            }
            catch (Exception exception)
            {
                DataAccessClass.SendExcepToDB(exception);
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns the form to the bill-search panel and clears the state for the loaded bill.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // A bound grid is emptied by unbinding it, because Rows.Clear throws on a grid that
            // has a DataSource. An unbound grid, as filled by fillGrid2, is cleared row by row.
            if (this.dataGridViewBillGeneration.DataSource != null)
            {
                this.dataGridViewBillGeneration.DataSource = null;
            }
            else
            {
                this.dataGridViewBillGeneration.Rows.Clear();
            }
            // pnlName is set before pnlVisibility is called, so that call sees "BillSearch".
            this.pnlName = "BillSearch";
            this.pnlVisibility();
            // billNo and PPId are emptied, so no bill stays selected until a new one is chosen.
            this.billNo = "";
            this.PPId = "";
            this.txtPaidamt.Text = "0";
            this.txtPrePaidAmt.Text = "0";
            this.clearFormFields();
            // SelectedIndex 0 requires cbSupplierName to hold at least one item.
            this.cbSupplierName.SelectedIndex = 0;
        }
    }
}
