/*
 * Keeps one stored set of caption texts for supplier fields in the SupplierLabelMaster table, plus
 * six extra-field captions. On load, every row of that table is shown in the grid and the text
 * boxes get autocomplete lists. Clicking a grid row copies its values into the boxes and switches
 * the submit button into update mode. Submitting builds one insert or update statement, queues it
 * in objdal.dtTransaction and runs it. State shared across handlers: StrQr is the query
 * DisplayData runs, dt is the last table loaded, Eid is the selected SuppId, and btnEdit.Text acts
 * as the insert/update mode flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelraRia.Properties;
using System.Linq;
using DataAccessLayer;
using System.Data.SqlClient;
using MANTRA;

namespace MelraRia
{
    public partial class SupplierLabelMaster : Form
    {
        private string checkForm = "";
        /// <summary>
        /// SuppId of the row last clicked in the grid. It goes into the WHERE clause of an update,
        /// and clearFormFields sets it back to 0.
        /// </summary>
        int Eid = 0;
        CommonUtility clscom = new CommonUtility();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Shared by DisplayData, the submit checks and the grid click, so whichever of these ran
        /// last decides what row 0 holds when a row is clicked.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// The select that DisplayData runs. Load and clearFormFields both set it to read the whole
        /// SupplierLabelMaster table.
        /// </summary>
        string StrQr = "";
        string strfilepath = "";
        /// <summary>
        /// Field1Value to Field6Value hold the stored extra-field captions, filled by
        /// GetValueFrmProductDtls and compared against the boxes before an update.
        /// </summary>
        string Field1Value = "";
        string Field2Value = "";
        string Field3Value = "";
        string Field4Value = "";
        string Field5Value = "";
        string Field6Value = "";
        DataTable dtCSV = new DataTable();

        /// <summary>
        /// Controls are built only when DataAccessClass._IsActive is the string "True". Otherwise
        /// only a message is shown, InitializeComponent is not called and the control fields stay
        /// null.
        /// </summary>
        public SupplierLabelMaster()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                objdal.SetGridViewFontSize(itemsDataGridView);
            }
            else
            {
                MessageBox.Show(MsgListClass.previousYear);
            }
        }
        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Runs on SUBMIT or UPDATE, picking the branch by the button's current text. It collects
        /// the box values, replaces empty ones with the caption shown by the matching label,
        /// escapes quotes, queues a single statement in objdal.dtTransaction and executes it. On
        /// success it reloads the grid and resets the form.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            // Empties the shared transaction table so that only the statement built by this click
            // gets executed.
            objdal.dtTransaction.Clear();
            try
            {
                string supplier = txtSuppName.Text;
                string contact = txtcontactno.Text;
                string email = txtemailid.Text;
                string address = txtadd.Text;
                string gstno = txtGstNo.Text;
                string reference = txtref.Text;
                string dob = dtpStoreDOB.Text;
                string openingbal = txtopeningbal.Text;
                string ddl = ddlAccType.Text;
                string label1 = txtFieldLabel1.Text;
                string label2 = txtFieldLabel2.Text;
                string label3 = txtFieldLabel3.Text;
                string label4 = txtFieldLabel4.Text;
                string label5 = txtFieldLabel5.Text;
                string label6 = txtFieldLabel6.Text;
                // An empty box falls back to the text of its label, so an empty name box stores
                // "SUPPLIER NAME". The six extra-field boxes have no fallback and are stored as
                // typed, even when empty.
                if (txtSuppName.Text == string.Empty || txtSuppName.Text == string.Empty)
                    supplier = lblSuppName.Text;
                if (txtcontactno.Text == string.Empty)
                    contact = lblContactno.Text;
                if (txtemailid.Text == string.Empty)
                    email = lblEmail.Text;
                if (txtadd.Text == string.Empty)
                    address = lblSuppAdd.Text;
                if (txtGstNo.Text == string.Empty)
                    gstno = lblGstno.Text;
                if (dtpStoreDOB.Text == string.Empty)
                    dob = lblDob.Text;
                if (txtopeningbal.Text == string.Empty)
                    openingbal = lblOpeningBal.Text;
                if (txtref.Text == string.Empty)
                    reference = lblRef.Text;
                if (ddlAccType.Text == string.Empty)
                    ddl = lblAccountName.Text;

                // Doubling single quotes lets each value sit inside an N'...' literal in the SQL
                // text. For example, O'Neil becomes O''Neil.
                supplier = supplier.Replace("'", "''");
                contact = contact.Replace("'", "''");
                email = email.Replace("'", "''");
                address = address.Replace("'", "''");
                gstno = gstno.Replace("'", "''");
                reference = reference.Replace("'", "''");
                dob = dob.Replace("'", "''");
                openingbal = openingbal.Replace("'", "''");
                ddl = ddl.Replace("'", "''");
                label1 = label1.Replace("'", "''");
                label2 = label2.Replace("'", "''");
                label3 = label3.Replace("'", "''");
                label4 = label4.Replace("'", "''");
                label5 = label5.Replace("'", "''");
                label6 = label6.Replace("'", "''");

                dtTransaction.Clear();
                // This local StrQr hides the field of the same name, so the insert or update text
                // never reaches DisplayData, which keeps using the select set at load or clear.
                string StrQr = "";
                // clearFormFields sets the text "&SUBMIT" and a grid click sets "&UPDATE". The
                // string comparison must match those exact texts, ampersand included.
                if (btnEdit.Text == "&SUBMIT")
                {
                    // An insert is refused whenever the table already has any row, so this form
                    // lets the table hold at most one record.
                    string strRec = "Select * from SupplierLabelMaster";
                    dt = objdal.GetDataTable(strRec);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Record Already Exit");
                        return;
                    }
                    dt = objdal.GetDataTable("Select * from SupplierLabelMaster where lblSuppname=N'" + txtSuppName.Text.Trim().Replace("'", "''") + "'");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(MsgListClass.alreadyExist);
                    }
                    else
                    {
                        // The new id is the current maximum SuppId. An empty result becomes "1",
                        // so the first record gets SuppId 1 after the identity is reseeded to that
                        // same value.
                        string strLastId = clscom.getvalue("select max(SuppId) from SupplierLabelMaster");
                        if (strLastId == string.Empty)
                            strLastId = "1";
                        objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(SupplierLabelMaster,RESEED," + strLastId + ")");
                        // The transaction date is DateTime.Now rendered with the current culture
                        // and converted with SQL Server style 103, which expects day/month/year
                        // text.
                        StrQr = "Insert into SupplierLabelMaster(SuppId,lblSuppname,lblContno,lblEmail,lblSuppadd,lblRefdtls,lblGstinnumber,lblTransdate,lblSuppDOB,lblopeningBal, lblUserId,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label,ddlAccType)" +
                            "values('" + strLastId + "',N'" + supplier + "', N'" + contact + "',N'" + email + "',N'" + address + "',N'" + reference + "',N'" + gstno + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + dob + "','" + openingbal + "',N'" + objdal.UserId + "',N'" + label1 + "',N'" + label2 + "',N'" + label3 + "',N'" + label4 + "',N'" + label5 + "',N'" + label6 + "',N'" + ddl + "')";
                        // The statement is only queued here. It runs at the InsertUpdateDeleteData
                        // call below.
                        objdal.dtTransaction.Rows.Add(StrQr);
                    }
                }
                else if (btnEdit.Text == "&UPDATE")
                {
                    // Loads the stored extra-field captions so the guard below can compare them
                    // with the boxes.
                    GetValueFrmProductDtls();

                    // Clearing an extra-field box is refused when that field already has a stored
                    // caption. For example, if Field3Label is stored as "Colour" and
                    // txtFieldLabel3 is emptied, the update stops here. Changing a caption to
                    // other non-empty text is allowed.
                    if ((txtFieldLabel1.Text == string.Empty && Field1Value != string.Empty) || (txtFieldLabel2.Text == string.Empty && Field2Value != string.Empty) ||
                        (txtFieldLabel3.Text == string.Empty && Field3Value != string.Empty) || (txtFieldLabel4.Text == string.Empty && Field4Value != string.Empty) ||
                        (txtFieldLabel5.Text == string.Empty && Field5Value != string.Empty) || (txtFieldLabel6.Text == string.Empty && Field6Value != string.Empty))
                    {
                        MessageBox.Show("You Cannot Delete Value bcz FieldValue already exist in Product");
                        return;
                    }
                  
                    // The row is chosen by Eid, which the grid click sets. The update writes the
                    // same columns as the insert except SuppId, lblTransdate and lblUserId.
                    StrQr = "update SupplierLabelMaster set lblSuppname=N'" + supplier + "', lblContno=N'" + contact + "', lblEmail=N'" + email + "', lblSuppadd=N'" + address + "'," +
                            "lblRefdtls=N'" + reference + "',lblGstinnumber=N'" + gstno + "',lblSuppDOB=N'" + dob + "',lblOpeningBal=N'" + openingbal + "', Field1Label=N'" + label1 + "',Field2Label=N'" + label2 + "',Field3Label=N'" + label3 + "',Field4Label=N'" + label4 + "',Field5Label=N'" + label5 + "',Field6Label=N'" + label6 + "',ddlAccType=N'" + ddl + "' where SuppId=" + Eid.ToString() + " ";
                    objdal.dtTransaction.Rows.Add(StrQr);
                }
                // A positive result from running the queued statements counts as success. The grid
                // is reloaded before the boxes are cleared, and focus returns to the name box.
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
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reads the six extra-field captions from the first row of the table. With no rows,
        /// Field1Value to Field6Value keep whatever they held before, which is empty on a fresh
        /// form.
        /// </summary>
        public void GetValueFrmProductDtls()
        {
            string QrCustType = "Select Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label from SupplierLabelMaster";
            DataTable dtCustType = new DataTable(QrCustType);
            dtCustType = objdal.GetDataTable(QrCustType);
            if (dtCustType.Rows.Count > 0)
            {
                Field1Value = Convert.ToString(dtCustType.Rows[0]["Field1Label"]);
                Field2Value = Convert.ToString(dtCustType.Rows[0]["Field2Label"]);
                Field3Value = Convert.ToString(dtCustType.Rows[0]["Field3Label"]);
                Field4Value = Convert.ToString(dtCustType.Rows[0]["Field4Label"]);
                Field5Value = Convert.ToString(dtCustType.Rows[0]["Field5Label"]);
                Field6Value = Convert.ToString(dtCustType.Rows[0]["Field6Label"]);

            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }
        /// <summary>
        /// Resets StrQr and reloads the grid, empties every box, sets Eid to 0 and the button back
        /// to SUBMIT, and shows the opening-balance panel. Autocomplete is rebuilt last so values
        /// saved just now appear in the suggestion lists.
        /// </summary>
        private void clearFormFields()
        {
            itemsDataGridView.Refresh();
            StrQr = "Select * from SupplierLabelMaster";
            DisplayData();
            txtSuppName.Text = string.Empty;
            txtcontactno.Text = string.Empty;
            txtadd.Text = string.Empty;
            txtemailid.Text = string.Empty;
            txtref.Text = string.Empty;
            txtGstNo.Text = string.Empty;
            dtpStoreDOB.Text = string.Empty;
            txtFieldLabel1.Text = string.Empty;
            txtFieldLabel2.Text = string.Empty;
            txtFieldLabel3.Text = string.Empty;
            txtFieldLabel4.Text = string.Empty;
            txtFieldLabel5.Text = string.Empty;
            txtFieldLabel6.Text = string.Empty;
            ddlAccType.Text = string.Empty;
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            pnlopen.Visible = true;
            txtopeningbal.Text = string.Empty;
            AutoCompleteAllFields();
        }

        /// <summary>
        /// Setting ColumnCount to 10 defines the grid's column set. The column names are what the
        /// grid click looks cells up by, and column 0 carries SuppId.
        /// </summary>
        void addGridColumns()
        {
            itemsDataGridView.ColumnCount = 10;
            itemsDataGridView.Columns[0].Name = "SR.NO";
            itemsDataGridView.Columns[1].Name = "SUPPLIER NAME";
            itemsDataGridView.Columns[2].Name = "CONTACT NO";
            itemsDataGridView.Columns[3].Name = "EMAIL-ID";
            itemsDataGridView.Columns[4].Name = "DOB";
            itemsDataGridView.Columns[5].Name = "ADDRESS";
            itemsDataGridView.Columns[6].Name = "REFERENCE BY";
            itemsDataGridView.Columns[7].Name = "GSTIN NO";
            itemsDataGridView.Columns[8].Name = "OPENING BALANCE";
            itemsDataGridView.Columns[9].Name = "ACCOUNT NAME";
        }

        /// <summary>
        /// Clears the grid, runs StrQr and adds one grid row per data row in the fixed column
        /// order. The time part is stripped from the DOB text, so "12/05/1990 00:00:00" shows as
        /// "12/05/1990 ". Any error is shown in a message box and leaves the grid empty.
        /// </summary>
        void DisplayData()
        {
            itemsDataGridView.Rows.Clear();
            itemsDataGridView.Refresh();

            try
            {
                dt = new DataTable();
                dt = objdal.GetDataTable(StrQr);
                addGridColumns();
                foreach (DataRow dr in dt.Rows)
                {
                    itemsDataGridView.Rows.Add(Convert.ToString(dr["SuppId"]), Convert.ToString(dr["lblSuppname"]), Convert.ToString(dr["lblContno"]), Convert.ToString(dr["lblEmail"]), Convert.ToString(dr["lblSuppDOB"]).Replace("00:00:00", ""), Convert.ToString(dr["lblSuppadd"]), Convert.ToString(dr["lblRefdtls"]), Convert.ToString(dr["lblGstinnumber"]), Convert.ToString(dr["lblOpeningBal"]), Convert.ToString(dr["ddlAccType"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Each box gets the distinct values of one table column as suggestions, with ISNULL
        /// turning NULLs into empty strings.
        /// </summary>
        private void AutoCompleteAllFields()
        {
            objdal.AutoComplete(txtSuppName, "SELECT DISTINCT ISNULL(lblSuppName,'') FROM SupplierLabelMaster");
            objdal.AutoComplete(txtcontactno, "SELECT DISTINCT ISNULL( lblContno,'') FROM SupplierLabelMaster");
            objdal.AutoComplete(txtemailid, "SELECT DISTINCT ISNULL(lblEmail,'') FROM SupplierLabelMaster");
            objdal.AutoComplete(txtadd, "SELECT DISTINCT   ISNULL( lblSuppadd,'' ) FROM SupplierLabelMaster");
            objdal.AutoComplete(txtref, "SELECT DISTINCT   ISNULL( lblRefdtls,'' ) FROM SupplierLabelMaster");
            objdal.AutoComplete(txtGstNo, "SELECT DISTINCT   ISNULL( lblGstinnumber,'' ) FROM SupplierLabelMaster");
            objdal.AutoComplete(ddlAccType, "SELECT DISTINCT ISNULL(lblAccountName,'') FROM SupplierLabelMaster");
            objdal.AutoComplete(txtopeningbal, "SELECT DISTINCT ISNULL(lblOpeningBal,'' ) FROM SupplierLabelMaster");
        }
        /// <summary>
        /// Repeats the main load steps (transaction tables, focus, grid, panel, autocomplete) with
        /// errors caught, but without setting the title or the grid flags.
        /// </summary>
        private void SupplierMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before any submit clears or adds rows in objdal.dtTransaction.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForImage();
                txtSuppName.Focus();
                StrQr = "Select * from SupplierLabelMaster ";
                DisplayData();
                pnlopen.Visible = true;
                AutoCompleteAllFields();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Load += SupplierMaster_Load;
            this.Close();

        }
        /// <summary>
        /// This is the load handler the designer wires. It copies the header caption into the
        /// window title, then prepares the transaction tables, fills the grid and sets up
        /// autocomplete.
        /// </summary>
        private void SupplierLabelMaster_Load(object sender, EventArgs e)
        {
            this.Text = label1.Text;
            objdal.CreateDtTransation();
            objdal.CreateDtTransationForImage();
            txtSuppName.Focus();
            StrQr = "Select * from SupplierLabelMaster ";
            DisplayData();
            pnlopen.Visible = true;
            AutoCompleteAllFields();
            // Keeps the grid read-only with no new-row line, matching the designer settings.
            objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
            objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
        }

        /// <summary>
        /// Copies the clicked row into the boxes and records its SuppId in Eid. A header click (row
        /// -1) is ignored.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                txtSuppName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["SUPPLIER NAME"].Value.ToString();
                txtcontactno.Text = itemsDataGridView.Rows[e.RowIndex].Cells["CONTACT NO"].Value.ToString();
                txtemailid.Text = itemsDataGridView.Rows[e.RowIndex].Cells["EMAIL-ID"].Value.ToString();
                dtpStoreDOB.Text = itemsDataGridView.Rows[e.RowIndex].Cells["DOB"].Value.ToString();
                txtadd.Text = itemsDataGridView.Rows[e.RowIndex].Cells["ADDRESS"].Value.ToString();
                txtref.Text = itemsDataGridView.Rows[e.RowIndex].Cells["REFERENCE BY"].Value.ToString();
                txtGstNo.Text = itemsDataGridView.Rows[e.RowIndex].Cells["GSTIN NO"].Value.ToString();
                ddlAccType.Text = itemsDataGridView.Rows[e.RowIndex].Cells["ACCOUNT NAME"].Value.ToString();
                // The extra-field captions come from row 0 of dt, not from the clicked row,
                // because the grid has no columns for them.
                txtFieldLabel1.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtFieldLabel2.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtFieldLabel3.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtFieldLabel4.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                txtFieldLabel5.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtFieldLabel6.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                txtopeningbal.Text = itemsDataGridView.Rows[e.RowIndex].Cells["OPENING BALANCE"].Value.ToString();
                // The button text is set last. If any cell above throws, for example on a null
                // Value, the exception is swallowed: the boxes are left partly filled and the mode
                // stays unchanged.
                btnEdit.Text = "&UPDATE";
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Every editable box, including the six extra-field boxes, routes its key presses to
        /// objdal.KeyPressForDashAndSinglequoteRestriction. Changing that handler changes input
        /// rules for all of them.
        /// </summary>
        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtSuppName_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtOutstandinglimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void dtpSuppDOB_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }
 

        private void txtFieldLabel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtFieldLabel3_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtFieldLabel5_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtFieldLabel2_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtFieldLabel4_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        private void txtFieldLabel6_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForDashAndSinglequoteRestriction(sender, e);
        }

        /// <summary>
        /// The First, Previous, Next and Last handlers each pass the grid and their own button to
        /// objdal.GridViewPaging, and show any error in a message box.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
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
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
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

        /// <summary>
        /// On leaving the name, address and reference boxes, objdal.WordInitialUpperCase is applied
        /// to the box text before a later submit reads it.
        /// </summary>
        private void txtSuppName_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(txtSuppName);
        }

        private void txtadd_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(txtadd);
        }

        private void txtref_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(txtref);
        }
    }
}
