/*
 * Maintains supplier records for the current financial year: the grid lists each supplier joined
 * to its SupplierOpening row, and the form creates, updates, searches and deletes them. StrQr
 * holds the listing query, which DisplayData runs before GridExtraField relabels the columns from
 * SupplierLabelMaster. Saves and deletes queue SQL text in objdal.dtTransaction, and
 * InsertUpdateDeleteData runs the whole queue in one call. Eid and the caption of btnEdit together
 * choose the mode: a grid click loads a row and switches to UPDATE, and clearFormFields resets to
 * SUBMIT with Eid 0. Load must copy FYearId before clearFormFields builds its query, and must show
 * or hide the extra-field panels before pnlFieldLocation packs them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataAccessLayer;
using MelraRia;

namespace MelraRia
{
    public partial class SupplierMaster : Form
    {
        /// <summary>
        /// Data-access helper shared by every method. It supplies FYearId and UserId and owns
        /// dtTransaction, the queue of statements that a save or delete fills and then runs.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Scratch table that many methods overwrite. After DisplayData binds it, GridExtraField
        /// reassigns the field to the label table while the grid keeps the earlier one, so this
        /// field does not reliably hold the grid rows.
        /// </summary>
        DataTable dt = new DataTable();
        CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Query text reused by GridExtraField, SuppMasterLableDtls and labletext.
        /// </summary>
        String str;
        /// <summary>
        /// Listing query that DisplayData runs. clearFormFields resets it to the full listing, each
        /// search box sets a filtered one on Enter, and Enter in the opening-balance box reruns
        /// whichever query was set last.
        /// </summary>
        String StrQr = "";
        /// <summary>
        /// StoreId of the supplier loaded into the form, or 0 after a clear. The update and delete
        /// statements build their WHERE clauses from it.
        /// </summary>
        int Eid;
        /// <summary>
        /// Set to 1 when an image is chosen in btnBrowse_Click.
        /// </summary>
        int flag;
        DataTable dtTransaction = new DataTable();
        string ShowStock = "";
        string ShowHsn = "";
        string ShowDiscount = "";
        string ShowUom = "";
        string GstCalculation = "";
        /// <summary>
        /// Extra-field captions read by SuppMasterLableDtls. A non-empty caption makes
        /// ExtraFieldVisibilty show that field's panel.
        /// </summary>
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        /// <summary>
        /// Built by ExtraFieldVisibilty as comma-led lists: one of label and value column names,
        /// one of quoted label and value texts, for the fields that have a caption.
        /// </summary>
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue="";
        string Field6LabelValue = "";
        string ShowBarcode = "";
        string ShowItemLocation = "";
        string ShowComName = "";
        string ShowGrpName = "";
        string ShowProductDesc = "";
        /// <summary>
        /// Grid captions read by GridExtraField. They start empty, so if the label table has no row
        /// all six FieldNValue columns are hidden.
        /// </summary>
        string Field1Label = "";
        string Field2Label = "";
        string Field3Label = "";
        string Field4Label = "";
        string Field5Label = "";
        string Field6Label = "";
        /// <summary>
        /// Copied from objdal in Load. The listing, search and save queries use these copies, so
        /// they must be set before the first clearFormFields call.
        /// </summary>
        string FYearId = "";
        string UserId = "";
        public SupplierMaster()
        {
            // The form's controls are created only while the data layer reports the year as
            // active. Otherwise the user gets a warning instead.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                UITheme.ApplyTheme(this);
                UITheme.StyleDataGridView(itemsDataGridView);
            }
            else
            {
                DataAccessClass.ShowWarning(MsgListClass.previousYear, "Access Restricted");
            }
            objdal.SetGridViewFontSize(itemsDataGridView);
        }
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. A null input returns null, which string concatenation treats as an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key still goes on to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            // Call the base class method
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Rebuilding the suggestion lists after a clear lets values saved since the last build
            // appear in them.
            clearFormFields();
            AutoCompleteAllFields();
        }
        /// <summary>
        /// Returns the form to insert mode. It empties every input, sets Eid to 0, sets the SUBMIT
        /// caption that btnEdit_Click tests for, and reloads the grid with the full listing for the
        /// current year.
        /// </summary>
        private void clearFormFields()
        {
            itemsDataGridView.Refresh();
            txtSuppName.Text = string.Empty;
            txtcontactno.Text = string.Empty;
            txtadd.Text = string.Empty;
            txtemailid.Text = string.Empty;
            txtref.Text = string.Empty;
            txtGstNo.Text = string.Empty;
            txtopeningbal.Text = string.Empty;
            txtFieldValue1.Text = string.Empty;
            txtFieldValue2.Text = string.Empty;
            txtFieldValue3.Text = string.Empty;
            txtFieldValue4.Text = string.Empty;
            cbFieldValue5.Text = string.Empty;
            txtFieldValue6.Text = String.Empty;
            txtopeningbal.Visible = true;
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            pnlopen.Visible = true;
            txtopeningbal.Text = string.Empty;
            // The inner join lists only suppliers that have a SupplierOpening row for this
            // FYearId. The constant 'Delete' column supplies the DELETE column that a cell click
            // checks, and OpenBal is hidden later by DisplayData.
            StrQr = "Select s.StoreId,StoreName,Contno,Email,StoreDOB,StoreAdd,Refdtls,Gstinnumber,OpeningBal,Advance,OpenBal,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,'Delete' AS 'DELETE' from SupplierMaster s inner join SupplierOpening so on s.StoreId=so.StoreId  where so.FYearId='" + FYearId + "'";
            DisplayData();
            txtSuppName.Focus();
        }
        /// <summary>
        /// Runs StrQr. When rows come back it binds them, hides OpenBal, shows the row count and
        /// applies captions. With zero rows it unbinds the grid and shows a warning instead.
        /// </summary>
        private void DisplayData()
        {
            itemsDataGridView.Refresh();
            dt = objdal.GetDataTable(StrQr);
            if (dt.Rows.Count > 0)
            {
                itemsDataGridView.DataSource = dt;
                string[] columnsHide = { "OpenBal" };
                objdal.GridColumnVisibleFalse(itemsDataGridView, columnsHide);
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
                GridExtraField();
            }
            else
            {
                itemsDataGridView.DataSource = null;
                DataAccessClass.ShowWarning("Record Not Found", "No Data");
            }
        }
        /// <summary>
        /// Takes the first SupplierLabelMaster row and sets each grid header and form label from
        /// it. A captionless extra field hides its column. A column name missing from the current
        /// result throws, and the catch shows and logs the error.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                str = "select * from SupplierLabelMaster ";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    // The chained assignment writes the label's text first, and the same value
                    // then becomes the header text.
                    itemsDataGridView.Columns["StoreName"].HeaderText = lblSuppName.Text = Convert.ToString(dt.Rows[0]["lblSuppname"]);
                    itemsDataGridView.Columns["Contno"].HeaderText = lblContactno.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
                    itemsDataGridView.Columns["Email"].HeaderText = lblEmail.Text = Convert.ToString(dt.Rows[0]["lblEmail"]);
                    itemsDataGridView.Columns["StoreAdd"].HeaderText = lblSuppAdd.Text = Convert.ToString(dt.Rows[0]["lblSuppadd"]);
                    itemsDataGridView.Columns["Refdtls"].HeaderText = lblRef.Text = Convert.ToString(dt.Rows[0]["lblRefdtls"]);
                    itemsDataGridView.Columns["Gstinnumber"].HeaderText = lblGstNo.Text = Convert.ToString(dt.Rows[0]["lblGstinnumber"]);
                    itemsDataGridView.Columns["StoreDOB"].HeaderText = lblSuppDob.Text = Convert.ToString(dt.Rows[0]["lblSuppDOB"]);
                    Field1Label = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2Label = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3Label = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4Label = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5Label = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6Label = Convert.ToString(dt.Rows[0]["Field6Label"]);
                }
                // Each FieldNValue column either takes its caption as header text or, when the
                // caption is empty, is hidden.
                if (Field1Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field1Value"].HeaderText = Field1Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field1Value"].Visible = false;
                }
                if (Field2Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field2Value"].HeaderText = Field2Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field2Value"].Visible = false;
                }
                if (Field3Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field3Value"].HeaderText = Field3Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field3Value"].Visible = false;
                }
                if (Field4Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field4Value"].HeaderText = Field4Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field4Value"].Visible = false;
                }
                if (Field5Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field5Value"].HeaderText = Field5Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field5Value"].Visible = false;
                }
                if (Field6Label != String.Empty)
                {
                    itemsDataGridView.Columns["Field6Value"].HeaderText = Field6Label;
                }
                else
                {
                    itemsDataGridView.Columns["Field6Value"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// Order matters here. FYearId and UserId are copied before clearFormFields builds the
        /// listing, and ExtraFieldVisibilty decides panel visibility before pnlFieldLocation packs
        /// the visible ones. Errors are shown and logged.
        /// </summary>
        private void SupplierMaster_Load(object sender, EventArgs e)
        {
            try
            {
                lblFormHeader.Text = this.Text;
                FYearId=objdal.FYearId;
                UserId= objdal.UserId;
                objdal.CreateDtTransation();
                bindAccType();
                ExtraFieldVisibilty();
                pnlFieldLocation();
                txtSuppName.Focus();
                clearFormFields();
                pnlopen.Visible = true;
                // Back is shown only when Purchase set formFlag to "Purchase". The flag is then
                // reset, so a later opening from elsewhere hides the button.
                if (Purchase.formFlag== "Purchase" && Purchase.formFlag!=string.Empty) {
                    btnBack.Visible = true;
                    Purchase.formFlag = string.Empty;
                }
                else{ btnBack.Visible = false; }
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                AutoCompleteAllFields();
                BindSupplierType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        public void BindSupplierType()
        {
            try
            {
                // Fills the type list from SUPPLIERTYPERATE. Its SelectedValue is written as
                // supplierTypeId by both the insert and the update.
                objdal.bindComboBox(cbSupplierType, "StrId", "SupplierType", "SUPPLIERTYPERATE");
            }
            catch (Exception ex)
            {
                // Errors here are shown but, unlike most handlers in this form, not logged.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        private void AutoCompleteAllFields()
        {
            // Each box gets suggestions from the distinct values of its matching SupplierMaster
            // column, with nulls mapped to an empty string by ISNULL.
            objdal.AutoComplete(txtSuppName, "SELECT DISTINCT ISNULL(StoreName,'') FROM SupplierMaster");
            objdal.AutoComplete(txtcontactno, "SELECT DISTINCT ISNULL(Contno,'') FROM SupplierMaster");
            objdal.AutoComplete(txtemailid, "SELECT DISTINCT ISNULL(Email,'') FROM SupplierMaster");
            objdal.AutoComplete(txtadd, "SELECT DISTINCT   ISNULL(StoreAdd,'' ) FROM SupplierMaster");
            objdal.AutoComplete(txtref, "SELECT DISTINCT   ISNULL(Refdtls,'' ) FROM SupplierMaster");
            objdal.AutoComplete(txtGstNo, "SELECT DISTINCT   ISNULL(Gstinnumber,'' ) FROM SupplierMaster");
        }
        private void bindAccType()
        {
            try
            {
                // Only two entries exist. "--Select--" is the sentinel btnEdit_Click rejects when
                // a balance needs an account, and index 1, "Credit", is what a grid click selects.
                ddlAccType.Items.Clear();
                ddlAccType.Items.Insert(0, "--Select--");
                ddlAccType.Items.Insert(1, "Credit");
                ddlAccType.Text = "--Select--";
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves the form. In SUBMIT mode it inserts a new supplier, and in UPDATE mode it updates
        /// the record Eid. The statements are queued in objdal.dtTransaction, and a positive result
        /// from InsertUpdateDeleteData counts as success; on success the form is cleared back to
        /// insert mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string qur = "";
                // Clearing first keeps statements left by an earlier save that returned early from
                // running again with this one.
                objdal.dtTransaction.Clear();
                // The supplier name is the only required field. A name that is blank after
                // trimming goes to the please-fill message.
                if (txtSuppName.Text.Trim() != string.Empty)
                {
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // Exact-name duplicate check. The N prefix keeps non-ASCII names as
                        // Unicode.
                        dt = objdal.GetDataTable("Select * from SupplierMaster where StoreName=N'" + SqlText(txtSuppName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0) // supplier already present
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            clscom.getvalue("select max(StoreId) from SupplierMaster");
                            string mappedCol = "";
                            string mappedVal = "";
                            // The date of birth is written only when "Is Empty" is unchecked.
                            // Because the box starts checked, a new supplier has no StoreDOB
                            // unless the user unchecks it.
                            if (!chkEmpty.Checked)
                            {
                                mappedCol = "StoreDOB,";
                                // Style 103 reads the text as day/month/year, so the picker's date
                                // is written in that order.
                                mappedVal = "convert(date,'" + dtpStoreDOB.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),"; ;
                            }
                            // Transdate is written day first, as style 103 reads it. A null
                            // SelectedValue concatenates as an empty string, giving '' for
                            // supplierTypeId.
                            qur = "Insert into SupplierMaster(StoreName,Contno,Email,StoreAdd,Refdtls,Gstinnumber,Transdate," + mappedCol + "UserId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,supplierTypeId)values(N'" + SqlText(txtSuppName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text) + "',N'" + SqlText(txtemailid.Text.Trim()) + "',N'" + SqlText(txtadd.Text.Trim()) + "',N'" + SqlText(txtref.Text.Trim()) + "',N'" + SqlText(txtGstNo.Text.Trim()) + "',convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)," + mappedVal + "'" + UserId + "','" + SqlText(txtFieldValue1.Text.Trim()) + "','" + SqlText(txtFieldValue2.Text.Trim()) + "','" + SqlText(txtFieldValue3.Text.Trim()) + "','" + SqlText(txtFieldValue4.Text.Trim()) + "','" + SqlText(cbFieldValue5.Text.Trim()) + "','" + SqlText(txtFieldValue6.Text.Trim()) + "','"+ cbSupplierType.SelectedValue?.ToString()+ "')";
                            // The supplier insert is queued first. The later statements find the
                            // new row with max(StoreId), so it must run before them.
                            objdal.dtTransaction.Rows.Add(qur);

                            //After Submission part for saving details in SupplierOpening
                            qur = "Insert into SupplierOpening(StoreId,OpeningBal,OpenBal,FYearId,UserId)values((select max(StoreId)  from SupplierMaster),'" + SqlText(txtopeningbal.Text.Trim()) + "','" + SqlText(txtopeningbal.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            // The same balance text goes into both OpeningBal and OpenBal. A later
                            // grid click compares the two to decide whether the balance may still
                            // be edited.
                            objdal.dtTransaction.Rows.Add(qur);

                            //After Submission part for saving details in DayBook
                            if (txtopeningbal.Text == string.Empty)
                            {
                                txtopeningbal.Text = "0";
                            }
                            // A DayBook entry is needed only for a positive balance. A zero
                            // balance saves without an account being chosen.
                            if (Convert.ToDouble(txtopeningbal.Text) > 0)
                            {
                                // With a positive balance an account is required. The early return
                                // leaves the queued rows in objdal.dtTransaction, and the next
                                // save or delete clears them.
                                if (ddlAccType.Text != "--Select--")
                                {
                                    // Records the balance as an 'A' flagged 'StoreDetails' entry.
                                    // The update path later finds this row by EntryType. The
                                    // supplier id is looked up by the new name, which the
                                    // duplicate check keeps unique.
                                    qur = "Insert into DayBook(Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)values((select max(StoreId) from SupplierMaster where StoreName=N'" + SqlText(txtSuppName.Text.Trim()) + "'),N'152',N'" + ddlAccType.Text + "',N'" + SqlText(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Supplier Balance','A','StoreDetails',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(qur);
                                }
                                else
                                {
                                    MessageBox.Show("Please Select AcccountDtls");
                                    return;
                                }
                            }
                            // Runs every queued statement in one call.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show(MsgListClass.saved);
                                DisplayData();
                                clearFormFields();
                                txtSuppName.Focus();
                            }
                            else
                            {
                                MessageBox.Show(MsgListClass.notSaved);
                            }
                        }
                    }
                    else
                    {
                        // The duplicate check excludes the record being edited, so keeping the
                        // same name passes.
                        dt = objdal.GetDataTable("Select * from SupplierMaster where Storeid<>'" + Eid.ToString() + "' and Storename=N'" + SqlText(txtSuppName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0) // another supplier already has this name
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);

                        }
                        else
                        {
                            string num = "";
                            // In update mode a checked "Is Empty" leaves the stored StoreDOB as it
                            // is rather than clearing it.
                            if (!chkEmpty.Checked)
                            {
                                num = ",StoreDOB=convert(date,'" + dtpStoreDOB.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)";
                            }

                            // The update and the later opening and DayBook statements are
                            // concatenated into one string, so they go into the queue as a single
                            // row.
                            qur = "update SupplierMaster set Storename=N'" + SqlText(txtSuppName.Text.Trim()) + "',Gstinnumber=N'" + SqlText(txtGstNo.Text.Trim()) + "', Contno=N'" + SqlText(txtcontactno.Text.Trim()) + "', Email=N'" + SqlText(txtemailid.Text.Trim()) + "', Storeadd=N'" + SqlText(txtadd.Text.Trim()) + "',Refdtls=N'" + SqlText(txtref.Text.Trim()) + "',Field1Value=N'" + SqlText(txtFieldValue1.Text.Trim()) + "',Field2Value=N'" + SqlText(txtFieldValue2.Text.Trim()) + "',Field3Value=N'" + SqlText(txtFieldValue3.Text.Trim()) + "',Field4Value=N'" + SqlText(txtFieldValue4.Text.Trim()) + "',Field5Value=N'" + SqlText(cbFieldValue5.Text.Trim()) + "',Field6Value=N'" + SqlText(txtFieldValue6.Text.Trim()) + "' "+num+",supplierTypeId='" + cbSupplierType.SelectedValue?.ToString() + "' where Storeid=" + Eid.ToString() + " ";

                            //After Updation part for Update details in SupplierOpening
                            if (pnlopen.Visible==true)
                            {
                                // The balance is rewritten only while pnlopen is visible, which a
                                // grid click allows only for an untouched balance, and only in the
                                // current year's SupplierOpening row.
                                qur = qur + "  UPDATE SupplierOpening SET OpeningBal='" + SqlText(txtopeningbal.Text.Trim()) + "',OpenBal='" + SqlText(txtopeningbal.Text.Trim()) + "',FYearId='" + objdal.FYearId + "',UserId='" + objdal.UserId + "' WHERE Storeid=" + Eid.ToString() + "  and FYearId='" + objdal.FYearId + "' ";

                                //After Updation part for Update details in DayBook
                                dt.Clear();
                                // While the balance panel is shown an account must be chosen, even
                                // for a zero balance. Otherwise the method returns before running
                                // anything.
                                if (ddlAccType.Text != "--Select--")
                                {
                                    // This local str hides the field of the same name inside this
                                    // block.
                                    string str = "SELECT * FROM Daybook WHERE Storeid=" + Eid.ToString() + " AND EntryType='StoreDetails'";
                                    dt = objdal.GetDataTable(str);
                                    // An existing StoreDetails entry always takes the new amount,
                                    // even zero. A new entry is inserted only when none exists and
                                    // the balance is above 0.
                                    if (dt.Rows.Count > 0)
                                    {
                                        qur = qur + "  UPDATE DayBook SET Amount=N'" + SqlText(txtopeningbal.Text.Trim()) + "' WHERE Storeid=" + Eid.ToString() + " AND EntryType='StoreDetails' ";
                                    }
                                    else if (Convert.ToDouble(txtopeningbal.Text) > 0)
                                    {
                                        // This lookup by name finds the edited supplier because
                                        // the update earlier in the same string has already
                                        // written the new name.
                                        qur = qur + "  Insert into DayBook(Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)values((select max(StoreId) from SupplierMaster where StoreName=N'" + SqlText(txtSuppName.Text.Trim()) + "'),N'152',N'" + ddlAccType.Text + "',N'" + SqlText(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Supplier Balance','A','StoreDetails',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')  ";
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please Select AccountName");
                                    return;
                                }
                            }
                            // One queue row carries the whole concatenated batch.
                            objdal.dtTransaction.Rows.Add(qur);

                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show(MsgListClass.updated);

                                DisplayData();
                                clearFormFields();
                                txtSuppName.Focus();
                            }
                            else
                            {
                                MessageBox.Show(MsgListClass.notUpdated);
                            }
                        }
                    }
                }

                else
                {
                    // Both branches show the same message.
                    if (txtcontactno.Text != "" || txtadd.Text != "" || txtSuppName.Text != "")
                    {
                        MessageBox.Show(MsgListClass.pleaseFill);
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.pleaseFill);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends here and is logged, including an opening balance that does not
                // parse.
                MessageBox.Show(ex.Message.ToString());
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// A click on a row loads that supplier into the form and switches to UPDATE mode. A click
        /// in the DELETE column instead deletes the supplier after checks and confirmation.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click has RowIndex -1, so this indexing throws and the empty catch at
                // the end ignores the click. A delete that is cancelled or carried out puts back
                // the Eid of the supplier shown in the form, so a later update still goes to it.
                int shownEid = Eid;
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["StoreId"].Value.ToString());
                // Read before branching because the delete prompt quotes it.
                string OpeningBal = itemsDataGridView.Rows[e.RowIndex].Cells["OpeningBal"].Value.ToString();
                if (itemsDataGridView.Columns[e.ColumnIndex].Name == "DELETE")
                {
                    if (!DataAccessClass.ConfirmDelete("this Supplier"))
                    {
                        Eid = shownEid;
                        return;
                    }
                    // Statements left queued by a save that stopped before running them must not
                    // run with this delete.
                    objdal.dtTransaction.Clear();
                    // A supplier with any PurchaseProduct row cannot be deleted.
                    string qur1 = "select * from PurchaseProduct where StoreId='" + Eid.ToString() + "'";
                    if (objdal.GetDataTable(qur1).Rows.Count > 0)
                    {
                        MessageBox.Show("You can not delete this Supplier because this Supplier have bill.", this.Text);
                    }
                    else
                    {
                        // A supplier with receipt rows can still be deleted after a second
                        // confirmation. The prompt shows PurPaid from the first receipt row only.
                        qur1 = "select * from PurReceiptDtls where StoreId='" + Eid.ToString() + "'";
                        DataTable dt = new DataTable();
                        dt = objdal.GetDataTable(qur1);
                        string qur;
                        if (dt.Rows.Count > 0)
                        {
                            double paid = Convert.ToDouble(dt.Rows[0]["PurPaid"]);
                            // No is the default button. Choosing No queues nothing, so the batch
                            // stays empty.
                            if (MessageBox.Show("This Supplier has already paid " + paid + "rs.Remaining Opening Balance is " + OpeningBal + ".Are you sure you want to delete?\nPress Yes to Delete.\nPress No to return.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                            {
                                // Receipt rows are removed first, then the supplier, its opening
                                // rows and its DayBook rows, all matched by StoreId.
                                qur = "delete from PurReceiptDtls where StoreId='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(qur);
                                qur = "delete from SupplierMaster where StoreId='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(qur);
                                qur = "delete from SupplierOpening where StoreId='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(qur);
                                qur = "delete from Daybook where StoreId='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(qur);
                            }
                        }
                        else
                        {
                            qur = "delete from SupplierMaster where StoreId='" + Eid.ToString() + "'";
                            objdal.dtTransaction.Rows.Add(qur);
                            qur = "delete from SupplierOpening where StoreId='" + Eid.ToString() + "'";
                            objdal.dtTransaction.Rows.Add(qur);
                            qur = "delete from Daybook where StoreId='" + Eid.ToString() + "'";
                            objdal.dtTransaction.Rows.Add(qur);
                        }
                        // The result is not checked. The grid is reloaded whatever the outcome.
                        objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        DisplayData();
                        Eid = shownEid;
                        return;
                    }
                }
                // Each input is filled from the clicked row's cell. Convert.ToString turns a
                // DBNull cell into an empty string.
                txtSuppName.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["StoreName"].Value);
                txtcontactno.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Contno"].Value);
                txtemailid.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Email"].Value);
                dtpStoreDOB.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["StoreDOB"].Value);
                txtadd.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["StoreAdd"].Value);
                txtref.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Refdtls"].Value);
                txtGstNo.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Gstinnumber"].Value);
                txtFieldValue1.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field1Value"].Value);
                txtFieldValue2.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field2Value"].Value);
                txtFieldValue3.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field3Value"].Value);
                txtFieldValue4.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field4Value"].Value);
                cbFieldValue5.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field5Value"].Value);
                txtFieldValue6.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Field6Value"].Value);
                txtopeningbal.Text = OpeningBal;
                string OpenBal = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["OpenBal"].Value);
                string Advance= Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["Advance"].Value);
                // Since && binds tighter than ||, this reads as all three zero, or OpeningBal
                // equal to OpenBal with no advance. For example "500", "500", "0" shows the panel,
                // while an OpenBal of "300" hides it. The values are compared as text.
                if ((txtopeningbal.Text == "0" && OpenBal == "0" && Advance == "0") || txtopeningbal.Text == OpenBal && Advance== "0")
                {
                    pnlopen.Visible = true;
                    // Choosing "Credit" lets an update with the balance panel shown pass the
                    // account check.
                    ddlAccType.SelectedIndex = 1;
                }
                else
                {
                    pnlopen.Visible = false;
                }
                // From now on btnEdit_Click updates the supplier Eid instead of inserting one.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception) { }
        }
        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return)
            {
                // Enter runs a contains search (%text%) within the current year. An empty box
                // matches every supplier for the year. The other search boxes follow the same
                // pattern on their own columns.
                StrQr = "SELECT * FROM SupplierMaster sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE storename LIKE N'%" + SqlText(txtSuppName.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM SupplierMaster sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE email LIKE N'%" + SqlText(txtemailid.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtcontactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM SupplierMaster  sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE contno LIKE N'%" + SqlText(txtcontactno.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtadd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM SupplierMaster sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE storeadd LIKE N'%" + SqlText(txtadd.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM SupplierMaster sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE refdtls LIKE N'%" + SqlText(txtref.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to the data helper. The name, address and reference boxes
            // pass txtSuppName as the first argument.
            objdal.KeyPressForSingleQuoteRestriction(txtSuppName, sender, e);
        }
        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the helper's integer keys are accepted, and the designer caps the box at 10
            // characters.
            objdal.KeyPress_For_Integer_Value(sender, e);
        }
        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtSuppName, sender, e);
        }
        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtSuppName, sender, e);
        }
        private void txtGstNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM SupplierMaster sm  inner join SupplierOpening so on sm.StoreId=so.StoreId WHERE gstinnumber LIKE N'%" + SqlText(txtGstNo.Text.Trim()) + "%' and so.FYearId='" + FYearId + "'";
                DisplayData();
            }
        }
        private void txtopeningbal_KeyDown(object sender, KeyEventArgs e)
        {
            // Reruns the last listing query. The balance itself is not used as a filter.
            if (e.KeyCode == Keys.Return && txtopeningbal.Text != String.Empty)
            {
                DisplayData();
            }
        }
        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the helper's decimal keys are accepted.
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box puts "0" straight back, so the save path never sees empty text from
            // typing. The reassignment raises this event once more, which then does nothing.
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Switches to whole-row selection the first time the pointer rests over the grid.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging is left to the helper, which is told which button was pressed. The other
                // three buttons follow the same pattern.
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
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
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Opens a new Purchase form under the same MDI parent and hides this form rather than
            // closing it.
            Purchase purchaseForm = new Purchase();
            purchaseForm.MdiParent = this.ParentForm;
            purchaseForm.Show();
            this.Hide();
        }

        private void txtcontactno_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtopeningbal_Leave(object sender, EventArgs e)
        {
            // Also restores "0" when focus leaves, matching the TextChanged rule.
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }
        /// <summary>
        /// Opens the label editor as a modal dialog. When it closes with any result other than OK,
        /// the extra-field captions, visibility and panel layout are applied again.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                SupplierLabelMaster ac = new SupplierLabelMaster();
                if (ac.ShowDialog() != DialogResult.OK)
                {
                    ExtraFieldVisibilty();
                    pnlFieldLocation();
                    this.Load += new System.EventHandler(this.SupplierMaster_Load);
                    this.Activate();
                }
                ac.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// Packs the visible extra-field panels. For each hidden panel, every later panel takes the
        /// slot of the one before it, starting from the current locations. With the designer slots,
        /// hiding pnlField1 moves pnlField2 to (3,2), pnlField3 to (363,2), pnlField4 to (3,36),
        /// pnlField5 to (364,36) and pnlField6 to (3,68).
        /// </summary>
        public void pnlFieldLocation()
        {
            if (pnlField1.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            // Later checks use the already shifted locations. With panels 1 and 2 both hidden,
            // pnlField3 ends at (3,2) and pnlField4 at (363,2).
            if (pnlField2.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
            }
            if (pnlField3.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
            }
            if (pnlField4.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
            }
            if (pnlField5.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
            }
        }

        public void SuppMasterLableDtls()
        {
            try
            {
                // Reads the label row whose SuppId equals the current FYearId. With no such row,
                // the captions keep their previous values.
                str = "Select * from SupplierLabelMaster where SuppId=" + objdal.FYearId + "";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex);
            }
        }
        // #---Function to Show Extra Fields that have a label---#
        public void ExtraFieldVisibilty()
        {
            // The filtered captions are read before labletext sets the fixed form labels.
            SuppMasterLableDtls();
            labletext();

            // Reset so a repeated call, such as after the settings dialog, does not append to the
            // old lists.
            ExtraField = "";
            ExtraFieldValue = "";
            // A non-empty caption shows the panel and adds its label and value pair. The value is
            // the box text at the time of the call, and the same rule repeats for fields 2 to 6.
            if (Field1LabelValue != String.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                ExtraFieldValue = ",'" + Field1LabelValue + "','" + txtFieldValue1.Text + "'";
            }
            else
            {
                pnlField1.Visible = false;
            }
            if (Field2LabelValue != String.Empty)
            {
                lblField2Label.Text = Field2LabelValue;
                pnlField2.Visible = true;
                ExtraField = ExtraField + ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue + "','" + txtFieldValue2.Text + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (Field3LabelValue != String.Empty)
            {
                lblField3Label.Text = Field3LabelValue;
                pnlField3.Visible = true;
                ExtraField = ExtraField + ",Field3Label,Field3Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue + "','" + txtFieldValue3.Text + "'";
            }
            else
            {
                pnlField3.Visible = false;
            }
            if (Field4LabelValue != String.Empty)
            {
                lblField4Label.Text = Field4LabelValue;
                pnlField4.Visible = true;
                ExtraField = ExtraField + ",Field4Label,Field4Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue + "','" + txtFieldValue4.Text + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (Field5LabelValue != String.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                ExtraField = ExtraField + ",Field5Label,Field5Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue + "','" + cbFieldValue5.Text + "'";
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (Field6LabelValue != String.Empty)
            {
                lblField6Label.Text = Field6LabelValue;
                pnlField6.Visible = true;
                ExtraField = ExtraField + ",Field6Label,Field6Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue + "','" + txtFieldValue6.Text + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
        }
        //--Function to get Label text of Labels From Database
        public void labletext()
        {
            // Unlike SuppMasterLableDtls, this query has no filter and uses the first row
            // returned.
            str = "select * from SupplierLabelMaster ";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblSuppName.Text = Convert.ToString(dt.Rows[0]["lblSuppname"]);
                lblContactno.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
                lblEmail.Text = Convert.ToString(dt.Rows[0]["lblEmail"]);
                lblSuppAdd.Text = Convert.ToString(dt.Rows[0]["lblSuppadd"]);
                lblGstNo.Text = Convert.ToString(dt.Rows[0]["lblGstinnumber"]);
                lblRef.Text = Convert.ToString(dt.Rows[0]["lblRefdtls"]);
                lblAccountName.Text = Convert.ToString(dt.Rows[0]["ddlAccType"]);
                lblOpenningBal.Text = Convert.ToString(dt.Rows[0]["lblOpeningBal"]);
                lblSuppDob.Text = Convert.ToString(dt.Rows[0]["lblSuppDOB"]);
            }
        }

        private void txtSuppName_Leave(object sender, EventArgs e)
        {
            // On leaving the box, the helper changes the casing of the name's words; the address
            // and reference boxes do the same.
            objdal.WordInitialUpperCase(txtSuppName);
        }

        private void txtadd_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtadd);
        }

        private void txtref_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtref);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The browse and clear-image buttons and the picture box start hidden in the
                // designer. Image.FromFile keeps the chosen file open for as long as the image is
                // in use.
                openFileDialog1.Filter = "png|*.png|jpeg|*.jpg|bmp|*.bmp|all files|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    pictureBox.Image = Image.FromFile(openFileDialog1.FileName);
                    flag = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                pictureBox.Image = null;
            }
            catch (Exception) { }
        }

        private void btnSupplierType_Click(object sender, EventArgs e)
        {
            try
            {
                // After the type editor closes, the list is rebound so new types appear. A result
                // other than OK rebinds it twice.
                SupplierTypeAndRate frm = new SupplierTypeAndRate();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    BindSupplierType();
                }
                frm.Dispose();
                BindSupplierType();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
