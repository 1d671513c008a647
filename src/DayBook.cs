/*
 * Records and lists day book entries for the current financial year. The grid shows DayBook rows
 * joined to SubHead, and the form can add, edit, soft-delete and filter them. Each save builds SQL
 * text, queues it in the data layer's shared dtTransaction table, and runs the batch through
 * InsertUpdateDeleteData. The QUERY field holds the current listing query: load sets it, search
 * replaces it, and DisplayData reruns it after every save or delete, so the user's filter is kept.
 * Clicking a grid row copies it into the inputs, stores its Dayid and TxnNo in sid and TxnNo, and
 * switches the submit button to update mode. btnAddItem_Click reads that button text to choose
 * between insert and update, while the entry type and payment mode combos show or hide the
 * payment, contra and cheque panels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace MelraRia
{
    public partial class DayBook : Form
    {
        #region DECLARATION

        /// <summary>
        /// Shared data access object used here for queries, batched statement execution through its
        /// dtTransaction table, grid styling and grid paging.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Holds the last result loaded by DisplayData; it is replaced on every reload.
        /// </summary>
        DataTable dt = new DataTable();
        CommonUtility objcu = new CommonUtility();

        #endregion

        #region PRIVATE VARIBALE DECLARATION

        /// <summary>
        /// sid is the Dayid of the grid row picked for editing and is reset to 0 by
        /// clearFormFields. Fyearid and Userid are copied from objdal at load and go into every
        /// insert and listing filter.
        /// </summary>
        int sid; string Fyearid; string Userid;
        /// <summary>
        /// MaxTxnNo is read again on every save click and stamped on each row inserted by that
        /// click, so both sides of a pair share one number. TxnNo holds the selected row's number
        /// for update and delete.
        /// </summary>
        int MaxTxnNo; string TxnNo;
        #endregion

        #region protected FUNCTION
        /// <summary>
        /// Escape closes the form; the key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region FUNCTION
        public DayBook()
        {
            InitializeComponent();
            // Applies the data layer's standard font size to the grid; btnClear_Click repeats this
            // after resetting the form.
            objdal.SetGridViewFontSize(itemsDataGridView);
        }

        #region BUTTON EVENT
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets inputs, rebinds the combos and returns the form to insert mode.
            clearFormFields();
            objdal.SetGridViewFontSize(itemsDataGridView);

        }

        /// <summary>
        /// str is scratch space for SQL text shared by save, update and delete. btnSearch_Click
        /// declares its own local str instead. QUERY is the listing query that DisplayData runs.
        /// </summary>
        string str = "";
        string QUERY = "";

        /// <summary>
        /// Doubles every single quote so free text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null is returned unchanged. Only the amount, remark, bank and
        /// cheque texts are passed through it; combo texts and selected values are concatenated as
        /// they are.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Save handler for both insert and update. The button text decides the mode, the entry
        /// type and payment mode decide how many rows and which columns are written, and every
        /// statement is queued before one batch call runs them.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the shared queue first, so statements left from an earlier click or a
                // delete are not run again.
                objdal.dtTransaction.Clear();
                // Fetched before the mode is known, so update clicks also query it even though
                // only the insert branches use it.
                MaxTxnNo = objdal.GetMaxId("TxnNo", "DayBook");
                // "--Select--" is the placeholder text in the type and account combos. The two
                // amount checks test the same thing, so an empty amount stops here with a prompt.
                if (ddlacctype.Text != "--Select--" && ddlaccname.Text != "--Select--" && txtamount.Text != string.Empty && txtamount.Text != "")
                {
                    // "&SUBMIT" is set by clearFormFields and means insert mode.
                    // itemsDataGridView_CellClick changes it to "&UPDATE".
                    if (btnAddCust.Text == "&SUBMIT")
                    {
                        #region INSERT
                        // Double Entry writes two rows under the same TxnNo. The first uses the
                        // main account and type; the second uses the contra account ddlan and its
                        // type ddlat.
                        if (ddlentrytype.Text == "Double Entry")
                        {
                            // "Other" is the default payment mode, and double entry refuses it
                            // with a prompt.
                            if (ddlPaymode.Text != "Other")
                            {
                                if (ddlPaymode.Text == "By Cheque")
                                {
                                    if (ddlan.Text != "--Select--" && ddlat.Text != "--Select--")
                                    {
                                        // Cheque pair: the main row gets Flag 'A' and the contra
                                        // row gets Flag 'P'. Listings show only Flag 'A', so the
                                        // contra row stays out of the grid. The date is
                                        // DateTime.Now as text, converted by SQL style 103
                                        // (day/month/year), so it depends on the machine culture
                                        // writing the day first.
                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlaccname.SelectedValue?.ToString() + "',N'" + ddlacctype.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','" + SqlText(txtBankDtls.Text.Trim()) + "','" + SqlText(txtChequeDtls.Text.Trim()) + "','A','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        // Each statement is only queued as a row here; nothing
                                        // reaches the database until InsertUpdateDeleteData below.
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlan.SelectedValue?.ToString() + "',N'" + ddlat.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','" + SqlText(txtBankDtls.Text.Trim()) + "','" + SqlText(txtChequeDtls.Text.Trim()) + "','P','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        // After this prompt, execution still continues to the
                                        // batch call below with no statement queued by this
                                        // branch.
                                        MessageBox.Show("Select bank details.");
                                    }
                                }
                                else if (ddlPaymode.Text == "By Bank")
                                {
                                    if (ddlan.Text != "--Select--" && ddlat.Text != "--Select--")
                                    {
                                        // By Bank pair: same as the cheque pair but without
                                        // BankDtls, ChequeDtls or Flag in the column list.
                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlaccname.SelectedValue?.ToString() + "',N'" + ddlacctype.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        objdal.dtTransaction.Rows.Add(str);

                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlan.SelectedValue?.ToString() + "',N'" + ddlat.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Select bank details.");
                                    }
                                }
                                else
                                {
                                    // Reached for "By Cash", the only listed mode not handled
                                    // above, and for any other text in the combo. It writes the
                                    // same columns as By Bank.
                                    if (ddlan.Text != "--Select--" && ddlat.Text != "--Select--")
                                    {
                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlaccname.SelectedValue?.ToString() + "',N'" + ddlacctype.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        objdal.dtTransaction.Rows.Add(str);

                                        str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlan.SelectedValue?.ToString() + "',N'" + ddlat.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + ddlPaymode.Text + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Select Account Details");
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select payment mode.");
                            }
                        }
                        else if (ddlentrytype.Text == "Contra Entry")
                        {
                            // Contra Entry needs the contra account and type, and writes both rows
                            // without a Paymode column.
                            if (ddlan.Text != "--Select--" && ddlat.Text != "--Select--")
                            {
                                str = "Insert into DayBook(SubId,AccType,Amount,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlaccname.SelectedValue?.ToString() + "',N'" + ddlacctype.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into DayBook(SubId,AccType,Amount,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlan.SelectedValue?.ToString() + "',N'" + ddlat.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            else
                            {
                                MessageBox.Show("Select account details.");
                            }
                        }
                        else
                        {
                            // Any other entry type, including Single Entry (the default set at
                            // load), inserts one row for the main account only. No contra check is
                            // made.
                            str = "Insert into DayBook(SubId,AccType,Amount,Remark,EntryType,TransDt,FYearID,UserID,TxnNo)values(N'" + ddlaccname.SelectedValue?.ToString() + "',N'" + ddlacctype.Text + "',N'" + SqlText(txtamount.Text.Trim()) + "',N'" + SqlText(txtRemark.Text.Trim()) + "','Daybook',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + Fyearid + "','" + Userid + "','" + MaxTxnNo.ToString() + "')";
                            objdal.dtTransaction.Rows.Add(str);
                        }

                        // Runs the whole queue. A result above zero counts as saved, and the form
                        // then clears, reloads the grid with the current QUERY and rebinds account
                        // names.
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            clearFormFields();
                            DisplayData();
                            this.bindaccountname();
                            MessageBox.Show("Record saved successfully.");
                            return;
                        }
                        else
                        {
                            MessageBox.Show("Record not saved.");
                            return;
                        }
                        #endregion

                    }
                    else
                    {
                        #region UPDATE
                        // Update mode: reads every row of the selected TxnNo in this year, then
                        // queues an amount change for each Dayid, so both sides of a pair keep the
                        // same amount.
                        str = "SELECT * FROM DAYBOOK WHERE TxnNo='" + TxnNo + "' and FYearID='" + Fyearid + "'";
                        foreach (DataRow dr in objdal.GetDataTable(str).Rows)
                        {
                            str = str + " Update DayBook set Amount=N'" + SqlText(this.txtamount.Text.Trim()) + "'  where Dayid='" + Convert.ToString(dr["Dayid"]) + "' and FYearID='" + Fyearid + "' ";
                        }
                        // For modes other than cheque, the bank and cheque boxes are blanked, and
                        // only account, type, amount and remark of row sid change. The cheque
                        // branch also rewrites Paymode, BankDtls and ChequeDtls.
                        if (ddlPaymode.Text != "By Cheque")
                        {
                            txtBankDtls.Text = string.Empty;
                            txtChequeDtls.Text = string.Empty;
                            str = str + " Update DayBook set  SubId=N'" + this.ddlaccname.SelectedValue?.ToString() + "',AccType=N'" + this.ddlacctype.Text + "', Amount=N'" + SqlText(this.txtamount.Text.Trim()) + "', Remark=N'" + SqlText(this.txtRemark.Text.Trim()) + "'  where Dayid='" + this.sid.ToString() + "' and FYearID='" + Fyearid + "' ";
                        }
                        else
                        {
                            str = str + " Update DayBook set  SubId=N'" + this.ddlaccname.SelectedValue?.ToString() + "',AccType=N'" + this.ddlacctype.Text + "', Amount=N'" + SqlText(this.txtamount.Text.Trim()) + "', Remark=N'" + SqlText(this.txtRemark.Text.Trim()) + "', Paymode=N'" + ddlPaymode.Text + "' ,BankDtls=N'" + SqlText(txtBankDtls.Text.Trim()) + "',ChequeDtls=N'" + SqlText(txtChequeDtls.Text.Trim()) + "'  where Dayid='" + this.sid.ToString() + "' and FYearID='" + Fyearid + "' ";
                        }
                        // All the statements built above travel as one queued text and run in a
                        // single batch call.
                        objdal.dtTransaction.Rows.Add(str);
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            clearFormFields();
                            DisplayData();
                            MessageBox.Show("Record updated successfully.");
                            return;
                        }
                        else
                        {
                            MessageBox.Show("Record not updated.");
                            return;
                        }
                        #endregion
                    }
                }
                else
                {
                    MessageBox.Show("Please fill details.");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are sent to the data layer's logger and then shown to the user.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Puts the form back into insert mode with no row selected. It is called after every
        /// successful save, update or delete and by the Clear button.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                // sid 0 marks that no grid row is being edited.
                this.sid = 0;
                this.txtRemark.Text = string.Empty;
                this.txtamount.Text = string.Empty;
                this.txtBankDtls.Text = string.Empty;
                this.txtChequeDtls.Text = string.Empty;
                // Rebinding all four account combos discards any earlier selection and reloads the
                // account names from SubHead.
                this.bindaccountname();
                this.bindacctype();
                this.bindContraAccountName();
                this.bindContraAccountType();
                this.ddlaccname.Text = "--Select--";
                this.ddlPaymode.Text = "Other";
                // Switches btnAddItem_Click back to the insert branch.
                this.btnAddCust.Text = "&SUBMIT";
                this.pnlcheque.Visible = false;
                this.pnlcontra.Visible = false;
                this.pnlpaymode.Visible = true;
                // Undoes the locks that itemsDataGridView_CellClick puts on the amount box and the
                // account type.
                this.txtamount.ReadOnly = false;
                this.ddlacctype.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region ADD GRID COLUMNS
        /// <summary>
        /// Defines 14 named grid columns in the order of the values DisplayData adds per row; the
        /// two must change together. SR.NO. (the Dayid), ENTRY TYPE and AMOUNT are hidden, but
        /// itemsDataGridView_CellClick still reads them by name.
        /// </summary>
        private void addGridColumns()
        {
            try
            {
                itemsDataGridView.ColumnCount = 14;
                itemsDataGridView.Columns[0].Name = "SR.NO.";
                itemsDataGridView.Columns[1].Name = "ACCOUNT NAME";
                itemsDataGridView.Columns[2].Name = "ACCOUNT TYPE";
                itemsDataGridView.Columns[3].Name = "AMOUNT";
                itemsDataGridView.Columns[4].Name = "CREDIT AMOUNT";
                itemsDataGridView.Columns[5].Name = "DEBIT AMOUNT";
                itemsDataGridView.Columns[6].Name = "PAYMENT MODE";
                itemsDataGridView.Columns[7].Name = "REMARK";
                itemsDataGridView.Columns[8].Name = "BANK DTLS";
                itemsDataGridView.Columns[9].Name = "CHEQUE DTLS";
                itemsDataGridView.Columns[10].Name = "TRANS DATE";
                itemsDataGridView.Columns[11].Name = "ENTRY TYPE";
                itemsDataGridView.Columns[12].Name = "DELETE";
                itemsDataGridView.Columns[13].Name = "TxnNo";
                itemsDataGridView.Columns[0].Visible = false;
                itemsDataGridView.Columns[11].Visible = false;
                itemsDataGridView.Columns["AMOUNT"].Visible = false;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Reruns whatever query is in QUERY and rebuilds the grid rows from its result.
        /// </summary>
        private void DisplayData()
        {
            // The grid is emptied before the query runs, so an empty result or an error leaves it
            // blank.
            itemsDataGridView.Rows.Clear();
            itemsDataGridView.Refresh();
            try
            {
                dt.Clear();
                // QUERY must be set first; DayBook_Load does this before its own DisplayData call.
                dt = objdal.GetDataTable(QUERY);
                if (dt.Rows.Count > 0)
                {
                    // Columns are defined only when rows exist, and redefining them on each reload
                    // keeps the names the click handler relies on.
                    addGridColumns();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The DELETE value is the literal 'DELETE' from the query and serves as
                        // the clickable text for the delete column. Remove(11) keeps the first 11
                        // characters of the date text; shorter text would throw, and the catch
                        // below would show the error.
                        itemsDataGridView.Rows.Add(dr["Dayid"].ToString(), dr["Subhead"].ToString(), dr["AccType"].ToString(), dr["Amount"].ToString(), dr["CreditAmount"].ToString(), dr["DebitAmount"].ToString(), dr["Paymode"].ToString(), dr["Remark"].ToString(), dr["BankDtls"].ToString(), dr["ChequeDtls"].ToString(), dr["TransDt"].ToString().Remove(11), dr["EntryType"].ToString(), dr["DELETE"].ToString(), dr["TxnNo"].ToString());
                    }
                    // Shows the number of rows returned before any paging.
                    lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
                }
                else
                {
                    // With no rows, lblTotalRecord keeps whatever count it showed before.
                    MessageBox.Show("Record Not Found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #region FORM LOAD
        /// <summary>
        /// Reads the year and user from the data layer, sets the default query, fills the grid and
        /// combos, sets panel visibility and prepares the statement queue.
        /// </summary>
        private void DayBook_Load(object sender, EventArgs e)
        {
            try
            {
                label1.Text = this.Text;
                Fyearid = objdal.FYearId;
                Userid = objdal.UserId;
                // Default listing: active (Flag 'A') rows of this year whose SubHead has Action
                // 'ON', newest first. CreditAmount and DebitAmount split Amount by AccType; a
                // Credit row of 500 shows Credit 500 and Debit 0.
                QUERY = "select Dayid,Subhead,d.AccType,Amount,CASE WHEN d.AccType = 'Credit' THEN Amount ELSE 0 END CreditAmount,CASE WHEN d.AccType = 'Debit' THEN Amount ELSE 0 END DebitAmount,Paymode,Remark,BankDtls,ChequeDtls,d.TransDt,EntryType,'DELETE' as 'DELETE',TxnNo from DayBook d inner join Subhead s on d.Subid=s.Subid where Flag='A' AND d.FYearID='" + Fyearid + "' AND Action='ON'  order by CONVERT(date,d.TransDt,103) desc";
                DisplayData();
                bindaccountname();
                bindacctype();
                bindDdlPaymode();
                bindentrytype();
                this.pnlpaymode.Visible = true;
                this.pnlcontra.Visible = false;
                this.pnlcheque.Visible = false;
                this.pnlacctype.Visible = false;
                // Index 2 is "Single Entry" in the order set by bindentrytype.
                this.ddlentrytype.SelectedIndex = 2;
                // Creates the data layer's tables, including dtTransaction; any save or delete
                // needs them to exist, since handlers clear and fill dtTransaction.
                objdal.CreateDtTransationForDataSet();
                objdal.CreateDtTransation();
                // The grid is read-only; all edits go through the form fields.
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                // Selects the first search option.
                cbSearchCriteria.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        #endregion 

        #region BIND DDL PAYMODE
        /// <summary>
        /// Fills the four payment modes in a fixed order, with "Other" as the default that double
        /// entry rejects.
        /// </summary>
        private void bindDdlPaymode()
        {
            try
            {
                this.ddlPaymode.Items.Clear();
                this.ddlPaymode.Items.Insert(0, "Other");
                this.ddlPaymode.Items.Insert(1, "By Cash");
                this.ddlPaymode.Items.Insert(2, "By Bank");
                this.ddlPaymode.Items.Insert(3, "By Cheque");
                this.ddlPaymode.Text = "Other";
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BIND DDL ENTRYTYPE
        /// <summary>
        /// The order matters because DayBook_Load selects index 2, "Single Entry".
        /// </summary>
        private void bindentrytype()
        {
            try
            {
                this.ddlentrytype.Items.Clear();
                this.ddlentrytype.Items.Insert(0, "Double Entry");
                this.ddlentrytype.Items.Insert(1, "Contra Entry");
                this.ddlentrytype.Items.Insert(2, "Single Entry");
                ddlentrytype.SelectAll();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BIND DDL REASON
        /// <summary>
        /// Binds the contra account combo with a "--Select--" row added on top. If the query
        /// returns no rows, the combo is left as it was.
        /// </summary>
        private void bindContraAccountName()
        {
            try
            {
                // Grouping by subhead with min(SubId) gives one row per name; two "Rent" heads
                // with ids 4 and 9 become a single row with SubId 4.
                DataTable dt = objdal.GetDataTable("Select Distinct min(SubId) as SubId,subhead from SubHead WHERE Action='ON' group by Subhead ORDER BY subhead ASC");
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["subhead"] = ("--Select--");
                    // The placeholder row has no SubId, so save validation checks ddlan.Text
                    // rather than its SelectedValue.
                    dt.Rows.InsertAt(dr, 0);
                    ddlan.ValueMember = "SubId";
                    ddlan.DisplayMember = "Subhead";
                    ddlan.DataSource = dt;
                    ddlan.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Same account list for the main account combo but without a placeholder row, so binding
        /// selects the first subhead. clearFormFields then sets the text to "--Select--".
        /// </summary>
        private void bindaccountname()
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select Distinct min(SubId) as SubId,subhead from SubHead  where Action='ON' group by Subhead ORDER BY subhead ASC");
                if (dt.Rows.Count > 0)
                {
                    this.ddlaccname.ValueMember = "SubId";
                    this.ddlaccname.DisplayMember = "subhead";
                    this.ddlaccname.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
            }
        }

        #region Validation
        #region txtItemSize Validation
        /// <summary>
        /// Amount keys: only digits, backspace (code 8) and one decimal point, and the point cannot
        /// be the first character. With "12" typed, '.' is accepted; a second '.' is rejected. The
        /// quote check repeats what the digit check already blocks.
        /// </summary>
        private void txtItemSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((this.txtamount.Text.Length == 0) && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
            if (((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                if (this.txtamount.Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region ddlaccname Validation
        /// <summary>
        /// A quote key is ignored in the account name combo.
        /// </summary>
        private void ddlaccname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtRemark Validation
        /// <summary>
        /// A quote key is ignored in the remark box; SqlText also doubles quotes in the remark when
        /// it is saved.
        /// </summary>
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region KEYDOWN
        /// <summary>
        /// Enter moves focus to the next control, just as Tab would.
        /// </summary>
        private void ddlaccname_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtprice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #endregion  

        #endregion

        #region  AT
        /// <summary>
        /// Contra account types. "--Select--" is the placeholder that save validation checks for.
        /// </summary>
        private void bindContraAccountType()
        {
            try
            {
                this.ddlat.Items.Clear();
                this.ddlat.Items.Insert(0, "--Select--");
                this.ddlat.Items.Insert(1, "Debit");
                this.ddlat.Items.Insert(2, "Credit");
                this.ddlat.Text = "--Select--";
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region ACCTYPE

        /// <summary>
        /// Main account types, with the same placeholder rule as the contra list.
        /// </summary>
        private void bindacctype()
        {
            try
            {
                this.ddlacctype.Items.Clear();
                this.ddlacctype.Items.Insert(0, "--Select--");
                this.ddlacctype.Items.Insert(1, "Debit");
                this.ddlacctype.Items.Insert(2, "Credit");
                this.ddlacctype.Text = "--Select--";
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region TEXTCHANG EVENT
        /// <summary>
        /// A payment mode change rebinds the contra combos, so any contra account or type picked
        /// earlier is cleared. Cheque shows cheque and contra panels; Bank or Cash shows only
        /// contra; anything else hides both. ddlPaymode_SelectedIndexChanged runs the same logic.
        /// </summary>
        private void ddlPaymode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindContraAccountType();
                bindContraAccountName();
                if (ddlPaymode.Text == "By Cheque")
                {
                    this.pnlcheque.Visible = true;
                    this.pnlcontra.Visible = true;
                    this.pnlacctype.Visible = true;
                }
                else if (ddlPaymode.Text == "By Bank" || ddlPaymode.Text == "By Cash")
                {
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = true;
                    this.pnlacctype.Visible = true;
                }
                else
                {
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = false;
                    this.pnlacctype.Visible = true;
                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Loads the clicked row for editing, or soft-deletes its transaction when the DELETE
        /// column is clicked.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex < 0)
                {
                    return;
                }
                string EntryType = "";
                // SR.NO. holds the Dayid; sid and TxnNo are set on every click, even for a delete
                // that is then cancelled.
                sid = Convert.ToInt32(this.itemsDataGridView.Rows[e.RowIndex].Cells["SR.NO."].Value.ToString());
                TxnNo = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["TxnNo"].Value);
                EntryType = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["ENTRY TYPE"].Value);
                if (itemsDataGridView.Columns[e.ColumnIndex].Name == "DELETE")
                {
                    this.objdal.dtTransaction.Rows.Clear();
                    // Only rows entered here (EntryType 'Daybook') with a TxnNo can be deleted.
                    // Setting Flag 'D' on every row of that TxnNo in this year hides the whole
                    // pair from the Flag 'A' listings.
                    if (EntryType == "Daybook" && TxnNo != string.Empty)
                    {
                        str = "UPDATE Daybook SET Flag='D' WHERE EntryType='Daybook' AND TxnNo='" + TxnNo + "' AND FyearId='" + Fyearid + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        // The statement is queued before asking, and No is the default button.
                        DialogResult dr = (MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2));
                        // Because of the && order, the batch runs only after Yes. On No, nothing
                        // runs and the handler goes on to load the row into the form.
                        if (dr.ToString() == "Yes" && objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            DisplayData();
                            this.clearFormFields();
                            MessageBox.Show("Record Deleted Successfully.", this.Text);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("You Can not Delete this record.", this.Text);
                    }
                }
                // Fills the inputs from the row's cells. Account name is matched by its display
                // text, and the hidden AMOUNT cell is still readable.
                ddlaccname.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["ACCOUNT NAME"].Value.ToString();
                ddlacctype.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["ACCOUNT TYPE"].Value.ToString();
                txtamount.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["AMOUNT"].Value.ToString();
                ddlPaymode.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["PAYMENT MODE"].Value.ToString();
                txtRemark.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["REMARK"].Value.ToString();
                txtBankDtls.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["BANK DTLS"].Value.ToString();
                txtChequeDtls.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["CHEQUE DTLS"].Value.ToString();
                // The amount stays locked for rows from other entry types such as Purchase or Bill
                // and is unlocked just below for Daybook rows.
                txtamount.ReadOnly = true;
                // Cheque rows show the cheque details, bank rows show only the payment panel, and
                // other modes hide all three panels. The contra panel is always hidden, because
                // only row sid is edited here.
                if (ddlPaymode.Text == "By Cheque")
                {
                    this.pnlpaymode.Visible = true;
                    this.pnlcheque.Visible = true;
                    this.pnlcontra.Visible = false;
                }
                else if (ddlPaymode.Text == "By Bank")
                {
                    this.pnlpaymode.Visible = true;
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = false;
                }
                else
                {
                    this.pnlpaymode.Visible = false;
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = false;
                }
                if (EntryType == "Daybook")
                {
                    txtamount.ReadOnly = false;
                }
                // The account type is locked and the button switches to update mode, which
                // btnAddItem_Click reads.
                ddlacctype.Enabled = false;
                this.btnAddCust.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Double Entry shows the payment mode panel, and Contra Entry shows the contra panel. Any
        /// other type hides the payment, contra and cheque panels and leaves pnlacctype as it was.
        /// </summary>
        private void ddlentrytype_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ddlentrytype.Text == "Double Entry")
                {
                    this.pnlpaymode.Visible = true;
                    this.pnlcontra.Visible = false;
                    this.pnlcheque.Visible = false;
                    this.pnlacctype.Visible = true;
                }
                else if (ddlentrytype.Text == "Contra Entry")
                {
                    this.pnlpaymode.Visible = false;
                    this.pnlcontra.Visible = true;
                    this.pnlcheque.Visible = false;
                    this.pnlacctype.Visible = true;
                }
                else
                {
                    this.pnlpaymode.Visible = false;
                    this.pnlcontra.Visible = false;
                    this.pnlcheque.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Switches the grid to whole-row selection when the mouse rests on it.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the DaybookNormal form as a separate, non-modal window.
            DaybookNormal dn = new DaybookNormal();
            dn.Show();
        }

        /// <summary>
        /// Same rebinding and panel rules as ddlPaymode_TextChanged.
        /// </summary>
        private void ddlPaymode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bindContraAccountType();
                bindContraAccountName();
                if (ddlPaymode.Text == "By Cheque")
                {
                    this.pnlcheque.Visible = true;
                    this.pnlcontra.Visible = true;
                    this.pnlacctype.Visible = true;
                }
                else if (ddlPaymode.Text == "By Bank" || ddlPaymode.Text == "By Cash")
                {
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = true;
                    this.pnlacctype.Visible = true;
                }
                else
                {
                    this.pnlcheque.Visible = false;
                    this.pnlcontra.Visible = false;
                    this.pnlacctype.Visible = true;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void txtRemark_Leave(object sender, EventArgs e)
        {
            // On leaving the box, the data layer's WordInitialUpperCase is applied to the remark
            // text.
            objdal.WordInitialUpperCase(txtRemark);
        }

        private void txtBankDtls_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtBankDtls);
        }

        private void txtChequeDtls_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtChequeDtls);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // The four paging buttons make the same call and pass the clicked button as
                // sender, together with btnLast.
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lblTotalRecord_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a filtered listing query from the chosen criterion and date range, stores it in
        /// QUERY and reloads the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string str = "";
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();
                string strFromDate = dateTimePickerFromDate.Text;
                string strToDate = dateTimePickerToDate.Text;
                // The picker texts are parsed with Convert.ToDateTime, which uses the current
                // culture.
                DateTime fromDate = Convert.ToDateTime(strFromDate);
                DateTime toDate = Convert.ToDateTime(strToDate);
                // A start date later than the end date is refused, and the grid, already cleared
                // above, stays empty.
                if (fromDate > toDate)
                {
                    MessageBox.Show("Please select valid date.");
                }
                else
                {
                    // Base filter: active rows of this year. Unlike the load query, it does not
                    // require Action 'ON' on the SubHead.
                    str = "select Dayid,Subhead,d.AccType,Amount,CASE WHEN d.AccType = 'Credit' THEN Amount ELSE 0 END CreditAmount,CASE WHEN d.AccType = 'Debit' THEN Amount ELSE 0 END DebitAmount,Paymode,Remark,BankDtls,ChequeDtls,d.TransDt,EntryType,'DELETE' as 'DELETE',TxnNo from DayBook d inner join Subhead s on d.Subid=s.Subid where Flag='A' and d.FYearID='" + Fyearid + "' ";
                    if (cbSearchCriteria.Text == "DATE")
                    {
                        // BETWEEN includes both ends, and each date is converted with SQL style
                        // 103 (day/month/year).
                        QUERY = str + " and d.TransDt  between Convert(date,'" + fromDate.ToString() + "',103) and Convert(date,'" + toDate.ToString() + "',103)   order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "PURCHASE")
                    {
                        QUERY = str + " AND EntryType='Purchase' order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "SALES")
                    {
                        // SALES selects EntryType 'Bill' rows.
                        QUERY = str + " AND EntryType='Bill' order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "DAYBOOK")
                    {
                        QUERY = str + " AND EntryType='Daybook' order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "DATE AND PURCHASE")
                    {
                        QUERY = str + " AND EntryType='Purchase' AND  d.TransDt  between Convert(date,'" + fromDate.ToString() + "',103) and Convert(date,'" + toDate.ToString() + "',103) order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "DATE AND SALES")
                    {
                        QUERY = str + " AND EntryType='Bill' AND  d.TransDt  between Convert(date,'" + fromDate.ToString() + "',103) and Convert(date,'" + toDate.ToString() + "',103) order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else if (cbSearchCriteria.Text == "DATE AND DAYBOOK")
                    {
                        QUERY = str + " AND EntryType='Daybook'  AND d.TransDt  between Convert(date,'" + fromDate.ToString() + "',103) and Convert(date,'" + toDate.ToString() + "',103) order by CONVERT(date,d.TransDt,103) desc";
                    }
                    else
                    {
                        // Any other criterion, such as "--Select--", lists every active row of the
                        // year.
                        QUERY = str + "order by CONVERT(date,d.TransDt,103) desc";
                    }

                    // Because the filter is now stored in QUERY, later saves and deletes reload
                    // the grid with the same filter.
                    DisplayData();
                    bindContraAccountName();
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Date pickers and their labels are shown only for criteria that use dates: DATE
                // and the three DATE AND options.
                if (cbSearchCriteria.Text == "--Select--")
                {
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                }
                else if (cbSearchCriteria.Text == "PURCHASE")
                {
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                }
                else if (cbSearchCriteria.Text == "SALES")
                {
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                }
                else if (cbSearchCriteria.Text == "DAYBOOK")
                {
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                }
                else if (cbSearchCriteria.Text == "DATE AND PURCHASE")
                {
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                }
                else if (cbSearchCriteria.Text == "DATE AND SALES")
                {
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                }
                else if (cbSearchCriteria.Text == "DATE AND DAYBOOK")
                {
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
