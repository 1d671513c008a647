/*
 * Runs the customer master screen. A grid lists the customers of the current financial year, and
 * clicking a row loads it into the editor. Submit inserts a new customer or updates the loaded
 * one. Each save queues its SQL statements in objdal.dtTransactionForImage and runs them together,
 * covering the opening-balance rows, the ledger head, the DayBook entry and an optional product
 * template. Field captions and panel visibility come from CustomerMasterLabel, and must be loaded
 * before the grid columns are built, because the columns are named after the caption texts. A
 * fingerprint template can be captured into pic, stored in CustImg, and matched to find a
 * customer. Eid, flagForLTI, StrQr and the shared DataTable dt carry state between handlers.
 */
using EnCryptDecrypt;
using MANTRA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace MelraRia
{
    public partial class CustomerMaster : Form
    {
        #region Declarations

        /// <summary>
        /// CustId of the record being edited. It is 0 when a new customer is being entered.
        /// CellClick and a fingerprint match set it, and clearFormFields resets it.
        /// </summary>
        private int Eid;
        /// <summary>
        /// Names the form that opened this one ("Bill", "Delivery", "Estimation" or "BillNonGST").
        /// CustomerMaster_Load sets it, and btnBack_Click reads it to open that form again.
        /// </summary>
        string checkForm = "";
        CommonUtility clscom = new CommonUtility();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Shared result table. DisplayData, labletext, CustmasterLableDtls, the load code and
        /// btnEdit_Click all replace it. A method must read it before calling another method that
        /// reloads it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Static, so it is visible without an instance. btnSetting_Click sets it to "Customer"
        /// just before it opens Config1.
        /// </summary>
        public static string FlgSearch = "";
        string str;
        string Name, ContactNo, EmailId, Address, GstNo, CustRef, OutstandingLimit, OpeningBalance;
        /// <summary>
        /// The Show* values are the text "True" or "False" read from CustomerMasterLabel. Code only
        /// ever compares them with those exact strings, so any other value, including an empty one,
        /// counts as neither.
        /// </summary>
        string CustDob, ShowEmail, ShowGst, ShowDob, ShowRef, ShowOutstanding, ShowOpening;
        int screenWidth;
        /// <summary>
        /// The last grid query. DisplayData runs whatever this holds, so each search handler writes
        /// its filtered SELECT here before refreshing. clearFormFields puts back the unfiltered
        /// query for the financial year.
        /// </summary>
        string StrQr = "";
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Copy of the captured fingerprint's ISO template. conv_photo hands it to pic for saving,
        /// and btnScanThumb_Click compares it with stored templates.
        /// </summary>
        private byte[] ISOTemplate;
        string strfilepath = "";
        DataTable dtCSV = new DataTable();
        /// <summary>
        /// Read from BillConfig at load. When it is "True", the upload and all fingerprint buttons
        /// are hidden.
        /// </summary>
        string batteryfollowup = "";
        /// <summary>
        /// Read from BillConfig at load. When it is "True", saving a customer also creates or
        /// renames a ProductTemplate row named after the customer.
        /// </summary>
        string CustWiseProductRate = "";
        int fontSize = 15;
        private MemoryStream ms;
        private byte[] photo_aray;
        /// <summary>
        /// Set to 1 once a picture has been browsed. No save reads it: CustImg holds the fingerprint
        /// template, so a browsed picture is only shown, as on the insert path.
        /// </summary>
        private int flag;
        string custid = "";
        string custId = "";
        /// <summary>
        /// Captions of the six optional fields, loaded by CustmasterLableDtls. An empty caption
        /// hides both the field's panel and its grid column. A non-empty caption becomes the label
        /// text and the column header.
        /// </summary>
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        /// <summary>
        /// Built by ExtraFieldVisibilty as comma-led column and value lists for the visible
        /// optional fields. Both strings are rebuilt from scratch on each call.
        /// </summary>
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue = "";
        string Field6LabelValue = "";
        string ShowItemLocation = "";
        // Layout positions of the six extra-field panels, taken on the first layout pass.
        private Point[] pnlFieldHome;
        #endregion Declaration

        #region Constructor/Form Load

        public CustomerMaster()
        {
            // Controls are created and themed only when DataAccessClass._IsActive is the string
            // "True". Otherwise only the restriction warning is shown.
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                UITheme.ApplyTheme(this);
                UITheme.StyleDataGridView(itemsDataGridView);
            }
            else
            {
                DataAccessLayer.DataAccessClass.ShowWarning(MsgListClass.previousYear, "Access Restricted");
            }

            objdal.SetGridViewFontSize(itemsDataGridView);
        }

        /// <summary>
        /// Process command key for escape handling
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control. The key is still passed to the base
            // class afterwards.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Constructor/Form Load

        #region Button Click Events

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// This function Clear all formentioned fields. 
        /// </summary>
        private void clearFormFields()
        {
            // Returns the screen to a blank new-customer state. The unfiltered grid is reloaded
            // and the inputs are emptied. Eid is set to 0 and the button text to "&SUBMIT", and
            // btnEdit_Click uses that text to choose insert over update. flagForLTI becomes "No",
            // so the next save does not carry a fingerprint.
            StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where jo.FYearId='" + objdal.FYearId + "'";
            DisplayData();
            txtCustName.Text = string.Empty;
            txtcontactno.Text = string.Empty;
            txtadd.Text = string.Empty;
            txtemailid.Text = string.Empty;
            txtref.Text = string.Empty;
            txtGstNo.Text = string.Empty;
            txtFieldValue1.Text = string.Empty;
            txtFieldValue2.Text = string.Empty;
            txtFieldValue3.Text = string.Empty;
            txtFieldValue4.Text = string.Empty;
            cbFieldValue5.Text = string.Empty;
            txtFieldValue6.Text = string.Empty;
            pictureBox.Image = null;
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            // CellClick may have hidden the opening-balance panel for a customer whose balance has
            // moved. Here it is shown again for new entry, but only if the configuration allows
            // it.
            if (ShowOpening == "True")
            {
                pnlopen.Visible = true;

            }
            txtopeningbal.Text = string.Empty;
            txtPendinglimit.Text = string.Empty;
            AutoCompleteAllFields();
            flagForLTI = "No";
            Lti.Image = null;
            Lti.Refresh();
        }

        #endregion Button Click Events

        #region Functions

        /// <summary>
        /// Rebuilds the 21 grid columns. Most columns are named after the current caption texts, so
        /// CellClick can later find a cell by the same label's Text. DisplayData fills the rows in
        /// exactly this index order.
        /// </summary>
        private void addGridColumns()
        {
            // Setting ColumnCount to the same value keeps the existing columns. The renaming below
            // then brings their names in line with captions that may have changed in the settings
            // dialog.
            itemsDataGridView.ColumnCount = 21;
            itemsDataGridView.Columns[0].Name = "SR.NO";
            itemsDataGridView.Columns[1].Name = lblCustname.Text;
            itemsDataGridView.Columns[2].Name = lblContactNo.Text;
            itemsDataGridView.Columns[3].Name = lblEmail.Text;
            itemsDataGridView.Columns[4].Name = lblCustDob.Text;
            itemsDataGridView.Columns[5].Name = lblAddres.Text;
            itemsDataGridView.Columns[6].Name = lblRef.Text;
            itemsDataGridView.Columns[7].Name = lblGstNo.Text;
            itemsDataGridView.Columns[8].Name = lblOpenningBal.Text;
            itemsDataGridView.Columns[9].Name = "ADVANCE AMOUNT";
            itemsDataGridView.Columns[10].Name = lblOutstandinglimit.Text;
            itemsDataGridView.Columns[11].Name = "Opening Bal";
            itemsDataGridView.Columns[12].Name = lblField1Label.Text;
            itemsDataGridView.Columns[13].Name = lblField2Label.Text;
            itemsDataGridView.Columns[14].Name = lblField3Label.Text;
            itemsDataGridView.Columns[15].Name = lblField4Label.Text;
            itemsDataGridView.Columns[16].Name = lblField5Label.Text;
            itemsDataGridView.Columns[17].Name = lblField6Label.Text;
            // Each configurable column is first made visible again and then hidden by its flag. A
            // column hidden before a setting change therefore comes back once the flag is no
            // longer "False".
            itemsDataGridView.Columns[lblEmail.Text].Visible = true;
            itemsDataGridView.Columns[lblRef.Text].Visible = true;
            itemsDataGridView.Columns[lblGstNo.Text].Visible = true;
            itemsDataGridView.Columns[lblOutstandinglimit.Text].Visible = true;
            itemsDataGridView.Columns["ADVANCE AMOUNT"].Visible = true;
            itemsDataGridView.Columns[lblCustDob.Text].Visible = true;
            itemsDataGridView.Columns[lblOpenningBal.Text].Visible = true;
            if (ShowEmail == "False")
            {
                itemsDataGridView.Columns[lblEmail.Text].Visible = false;

            }
            if (ShowRef == "False")
            {
                itemsDataGridView.Columns[lblRef.Text].Visible = false;

            }
            if (ShowGst == "False")
            {
                itemsDataGridView.Columns[lblGstNo.Text].Visible = false;

            }
            if (ShowOutstanding == "False")
            {
                itemsDataGridView.Columns[lblOutstandinglimit.Text].Visible = false;
                itemsDataGridView.Columns["ADVANCE AMOUNT"].Visible = false;
            }
            if (ShowDob == "False")
            {
                itemsDataGridView.Columns[lblCustDob.Text].Visible = false;
            }
            if (ShowOpening == "False")
            {
                itemsDataGridView.Columns[lblOpenningBal.Text].Visible = false;

            }
            // An optional field with a caption keeps its label-based name but shows the caption as
            // its header. Without a caption the column is hidden. The column name must still be
            // unique because cells are looked up by it.
            if (Field1LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField1Label.Text].HeaderText = Field1LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField1Label.Text].Visible = false;
            }
            if (Field2LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField2Label.Text].HeaderText = Field2LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField2Label.Text].Visible = false;
            }
            if (Field3LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField3Label.Text].HeaderText = Field3LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField3Label.Text].Visible = false;
            }
            if (Field4LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField4Label.Text].HeaderText = Field4LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField4Label.Text].Visible = false;
            }
            if (Field5LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField5Label.Text].HeaderText = Field5LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField5Label.Text].Visible = false;
            }
            if (Field6LabelValue != string.Empty)
            {
                itemsDataGridView.Columns[lblField6Label.Text].HeaderText = Field6LabelValue;
            }
            else
            {
                itemsDataGridView.Columns[lblField6Label.Text].Visible = false;
            }
            // Column 0 carries Custid under the header "SR.NO". Column 11 holds the
            // CustomerOpening OpeningBal value, which CellClick reads by the name "Opening Bal",
            // and column 20 holds the customer code. Both stay hidden but remain readable.
            itemsDataGridView.Columns[18].Name = "TYPE";
            itemsDataGridView.Columns[19].Name = "DELETE";
            itemsDataGridView.Columns[20].Name = lblCustomerCode.Text;
            itemsDataGridView.Columns[0].Width = 20;
            itemsDataGridView.Columns[11].Visible = false;
            itemsDataGridView.Columns[20].Visible = false;
        }

        /// <summary>
        /// This function loads data from respective table in dataflow grid view.
        /// </summary>
        private void DisplayData()
        {
            // The captions and visibility are loaded first, because addGridColumns names the
            // columns from them. This call also replaces dt, so the query result is fetched
            // afterwards.
            ExtraFieldVisibilty();
            pnlFieldLocation();
            itemsDataGridView.Rows.Clear();
            itemsDataGridView.Refresh();
            try
            {
                dt = new DataTable();
                dt = objdal.GetDataTable(StrQr);
                addGridColumns();
                foreach (DataRow dr in dt.Rows)
                {
                    // The values are added in the column order of addGridColumns. The ToString of
                    // a date-only DOB has its "00:00:00" time part removed, so only the date
                    // shows.
                    itemsDataGridView.Rows.Add(Convert.ToString(dr["Custid"]),
                        Convert.ToString(dr["Custname"]),
                        Convert.ToString(dr["Contno"]),
                        Convert.ToString(dr["Email"]),
                        Convert.ToString(dr["CustDOB"]).Replace("00:00:00",""),
                        Convert.ToString(dr["Custadd"]),
                        Convert.ToString(dr["Refdtls"]),
                        Convert.ToString(dr["Gstinnumber"]),
                        Convert.ToString(dr["OpenBal"]),
                        Convert.ToString(dr["Advance"]),
                        Convert.ToString(dr["PendingAmtlimit"]),
                        Convert.ToString(dr["OpeningBal"]),
                       Convert.ToString(dr["Field1Value"]),
                    Convert.ToString(dr["Field2Value"]),
                    Convert.ToString(dr["Field3Value"]),
                    Convert.ToString(dr["Field4Value"]),
                    Convert.ToString(dr["Field5Value"]),
                    Convert.ToString(dr["Field6Value"]),
                     Convert.ToString(dr["custTYPE"]),
                     Convert.ToString(dr["DELETE"]),
                     Convert.ToString(dr["CustCode"]));
                }
                // The record count is the number of rows the query returned, whatever page the
                // paging buttons show.
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.ShowDatabaseError(ex, "loading customer data");
            }
        }

        /// <summary>
        /// To Autocomplete all fields
        /// </summary>
        private void AutoCompleteAllFields()
        {
            // Each box gets its suggestions from the distinct values of its column. ISNULL turns
            // NULLs into '' (or 0 for the limit), so a NULL never reaches the suggestion list.
            objdal.AutoComplete(txtCustName, "SELECT DISTINCT ISNULL(Custname,'') FROM CustomerMaster");
            objdal.AutoComplete(txtcontactno, "SELECT DISTINCT ISNULL( Contno,'') FROM CustomerMaster");
            objdal.AutoComplete(txtemailid, "SELECT DISTINCT ISNULL(Email,'') FROM CustomerMaster");
            objdal.AutoComplete(txtadd, "SELECT DISTINCT   ISNULL(Custadd,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtref, "SELECT DISTINCT   ISNULL(Refdtls,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtGstNo, "SELECT DISTINCT   ISNULL(Gstinnumber,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtPendinglimit, "SELECT DISTINCT   ISNULL(PendingAmtlimit,0 ) FROM CustomerMaster");
        }
        /// <summary>
        /// Reads the first row of CustomerMasterLabel into the caption texts and Show flags, then
        /// applies the panel visibility. With no rows, the previous captions and flags stay, and
        /// AllFieldVisibilty still runs on them.
        /// </summary>
        public void labletext()
        {
            str = "select * from CustomerMasterLabel ";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblCustname.Text = Convert.ToString(dt.Rows[0]["lblCustname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
                lblEmail.Text = Convert.ToString(dt.Rows[0]["lblEmail"]);
                lblAddres.Text = Convert.ToString(dt.Rows[0]["lblCustadd"]);
                lblGstNo.Text = Convert.ToString(dt.Rows[0]["lblGstinnumber"]);
                lblRef.Text = Convert.ToString(dt.Rows[0]["lblRefdtls"]);
                lblOutstandinglimit.Text = Convert.ToString(dt.Rows[0]["lblPendingAmtlimit"]);
                lblOpenningBal.Text = Convert.ToString(dt.Rows[0]["lblOpeningBal"]);
                lblCustDob.Text = Convert.ToString(dt.Rows[0]["lblCustDOB"]);
                ShowEmail = Convert.ToString(dt.Rows[0]["lblEmailShow"]);
                ShowRef = Convert.ToString(dt.Rows[0]["lblRefdtlsShow"]);
                ShowGst = Convert.ToString(dt.Rows[0]["lblGstinnumberShow"]);
                ShowOutstanding = Convert.ToString(dt.Rows[0]["lblPendingAmtlimitShow"]);
                ShowDob = Convert.ToString(dt.Rows[0]["lblCustDOBShow"]);
                ShowOpening = Convert.ToString(dt.Rows[0]["lblOpeningBalShow"]);
            }
            AllFieldVisibilty();
        }
        //Field Visibility
        private void AllFieldVisibilty()
        {
            // All panels are made visible first and then hidden one by one by their flag, so
            // re-running after a configuration change fully recomputes the layout.
            pnlEmail.Visible = true;
            pnlRef.Visible = true;
            pnlGst.Visible = true;
            pnlOutstanding.Visible = true;
            pnlDob.Visible = true;
            pnlopen.Visible = true;
            pnlAccName.Visible = true;
            pnlType.Visible = true;
            if (ShowEmail == "False")
            {
                pnlEmail.Visible = false;

            }
            if (ShowRef == "False")
            {
                pnlRef.Visible = false;

            }
            if (ShowGst == "False")
            {
                pnlGst.Visible = false;

            }
            if (ShowOutstanding == "False")
            {
                pnlOutstanding.Visible = false;

            }
            if (ShowDob == "False")
            {
                pnlDob.Visible = false;

            }
            // The opening balance, account name and customer type are shown or hidden together by
            // the single ShowOpening flag.
            if (ShowOpening == "False")
            {
                pnlopen.Visible = false;
                pnlAccName.Visible = false;
                pnlType.Visible = false;
            }
            // Layout tweaks apply only above 1280 pixels of working width. At or below that width
            // Resolution has already placed the controls, and nothing is changed here.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth > 1280)
            {
                itemsDataGridView.Size = new System.Drawing.Size(1211, 229);
                itemsDataGridView.Location = new System.Drawing.Point(49, 201);
                pnlButton.Location = new Point(106, 150);
                // With all six optional panels hidden, the buttons move up to y 72 and the grid
                // moves from y 201 to y 127. The grid grows from 229 to 303 pixels, so its bottom
                // stays at 430 (201+229 = 127+303) above the paging row.
                if (ShowOpening == "False" && ShowDob == "False" && ShowOutstanding == "False" && ShowGst == "False" && ShowRef == "False" && ShowEmail == "False")
                {
                    pnlButton.Location = new Point(101, 72);

                    itemsDataGridView.Location = new Point(49, 127);
                    itemsDataGridView.Size = new Size(1211, 303);
                }
            }
        }
        /// <summary>
        /// Loads the optional-field captions, then the main captions and flags. It then shows a
        /// field panel only when its caption is set and builds ExtraField and ExtraFieldValue from
        /// the captions and current box texts. Example: captions only for fields 1 and 3 give
        /// ",Field1Label,Field1Value,Field3Label,Field3Value".
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            CustmasterLableDtls();
            labletext();
            ExtraField = "";
            ExtraFieldValue = "";
            // Field 1 assigns instead of appending. This gives the same result as the others
            // because both strings were just reset to "".
            if (Field1LabelValue != string.Empty)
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
            if (Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = Field2LabelValue;
                pnlField2.Visible = true;
                ExtraField += ",Field2Label,Field2Value";
                ExtraFieldValue += ",'" + Field2LabelValue + "','" + txtFieldValue2.Text + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (Field3LabelValue != string.Empty)
            {
                lblField3Label.Text = Field3LabelValue;
                pnlField3.Visible = true;
                ExtraField += ",Field3Label,Field3Value";
                ExtraFieldValue += ",'" + Field3LabelValue + "','" + txtFieldValue3.Text + "'";
            }
            else
            {
                pnlField3.Visible = false;
            }
            if (Field4LabelValue != string.Empty)
            {
                lblField4Label.Text = Field4LabelValue;
                pnlField4.Visible = true;
                ExtraField += ",Field4Label,Field4Value";
                ExtraFieldValue += ",'" + Field4LabelValue + "','" + txtFieldValue4.Text + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                ExtraField += ",Field5Label,Field5Value";
                ExtraFieldValue += ",'" + Field5LabelValue + "','" + cbFieldValue5.Text + "'";
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (Field6LabelValue != string.Empty)
            {
                lblField6Label.Text = Field6LabelValue;
                pnlField6.Visible = true;
                ExtraField += ",Field6Label,Field6Value";
                ExtraFieldValue += ",'" + Field6LabelValue + "','" + txtFieldValue6.Text + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
        }
        /// <summary>
        /// This function loads custommer form data at the time of form load.
        /// </summary>
        private void CustomerMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Resolution runs before anything else, so the panels sit in their small-screen
                // positions before the later visibility code reads or moves them.
                Resolution();
                this.label1.Text = this.Text;
                // These run before any save or delete, whose code adds SQL rows to
                // objdal.dtTransaction and objdal.dtTransactionForImage.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForImage();
                ExtraFieldVisibilty();
                pnlFieldLocation();
                txtCustName.Focus();
                bindAccType();
                // The initial list is every customer joined to its CustomerOpening row for the
                // current FYearId. A customer without an opening row for this year is not listed.
                StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();

                if (ShowOpening == "True")
                {
                    pnlopen.Visible = true;

                }
                AutoCompleteAllFields();
                // Another form signals, through its static formflag, that it opened this screen.
                // The checks run in a fixed order: Bill, Delivery, Estimation, then BillNonGST.
                // The first match is recorded in checkForm.
                if ((Bill.formflag == "Bill" && Bill.formflag != string.Empty) || (DeliveryNote.formflag == "Delivery" && DeliveryNote.formflag != string.Empty) || (Estimation.formflag == "Estimation" && Estimation.formflag != string.Empty) || (BillWithoutGST.formflag == "BillNonGST" && BillWithoutGST.formflag != string.Empty))
                {
                    if (Bill.formflag == "Bill")
                    {
                        checkForm = "Bill";
                    }
                    else if (DeliveryNote.formflag == "Delivery")
                    {
                        checkForm = "Delivery";
                    }
                    else if (Estimation.formflag == "Estimation")
                    {
                        checkForm = "Estimation";
                    }
                    else
                    {
                        checkForm = "BillNonGST";
                    }
                    btnBack.Visible = true;
                    // All four flags are cleared, so a later opening of this screen from the menu
                    // does not show the Back button or return to a stale form.
                    Bill.formflag = string.Empty;
                    DeliveryNote.formflag = string.Empty;
                    Estimation.formflag = string.Empty;
                    BillWithoutGST.formflag = string.Empty;
                }
                else
                {
                    btnBack.Visible = false;
                }

                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);

                // Index 0 is "REGULAR", the first of the two designer items.
                cbCustType.SelectedIndex = 0;
                // BillConfig is read for the current financial year. When no row exists,
                // batteryfollowup and CustWiseProductRate keep their empty defaults, which the
                // code treats like "False".
                str = "Select * from BillConfig where FYearID=" + objdal.FYearId + "";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    batteryfollowup = Convert.ToString(dt.Rows[0]["BatteryFollowup"]);
                    CustWiseProductRate = Convert.ToString(dt.Rows[0]["CustWiseProductRate"]);
                }
                // With battery follow-up on, the upload, image and all fingerprint buttons are
                // hidden. No fingerprint can be captured then, so flagForLTI cannot become "Yes".
                if (batteryfollowup == "True")
                {
                    btnUpload.Visible = false;
                    btnClearLTI.Visible = false;
                    btnClearImage.Visible = false;
                    btnScanLti.Visible = false;
                    btnVerifyLti.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.ShowDatabaseError(ex, "loading customer form");
            }
        }

        /// <summary>
        /// Relayout for working areas 1280 pixels wide or narrower. Above that width the designer
        /// positions stay in place.
        /// </summary>
        private void Resolution()
        {
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Every position and size is set explicitly, including values equal to the designer
            // ones. Changing a designer value therefore has no effect on small screens unless the
            // same value is changed here too.
            if (screenWidth <= 1280)
            {
                pnlAddr.Location = new Point(459, 13);
                lblGstNo.Location = new Point(1, 7);
                txtGstNo.Location = new Point(90, 3);
                pnlGst.Location = new Point(260, 47);
                lblRef.Location = new Point(2, 7);
                txtref.Location = new Point(152, 2);
                pnlRef.Location = new Point(459, 48);

                dtpCustoDOB.Location = new Point(110, 4);
                lblCustDob.Location = new Point(4, 5);
                chkEmpty.Location = new Point(200, 6);
                pnlDob.Location = new Point(1, 82);
                lblOutstandinglimit.Location = new Point(1, 7);
                txtPendinglimit.Location = new Point(123, 3);
                pnlOutstanding.Location = new Point(266, 82);

                label2.Location = new Point(23, 8);
                cbCustType.Location = new Point(90, 3);
                pnlType.Location = new Point(367, 111);
                btnSetting.Location = new Point(321, 6);
                btnClearLTI.Location = new Point(714, 6);
                btnScanLti.Location = new Point(975, 6);
                btnVerifyLti.Location = new Point(847, 6);
                Lti.Location = new Point(21, 0);
                btnUpload.Location = new Point(593, 6);
                btnClear.Location = new Point(215, 6);
                btnEdit.Location = new Point(81, 6);
                btnBack.Location = new Point(482, 6);
                pnlButton.Location = new Point(4, 148);
                panelItemControls.Location = new Point(1, 32);
                mainPanel.Location = new Point(0, 0);
                txtadd.Location = new Point(89, 3);
                lblAddres.Location = new Point(6, 5);
                pnlEmail.Location = new Point(1, 47);
                txtemailid.Location = new Point(110, 4);
                lblEmail.Location = new Point(4, 6);
                btnClearImage.Location = new Point(899, 377);
                pnlAuto.Location = new Point(12, 460);
                pnlField1.Location = new Point(3, 2);
                txtFieldValue1.Location = new Point(174, 3);
                lblField1Label.Location = new Point(5, 6);
                pnlField6.Location = new Point(364, 63);
                lblField6Label.Location = new Point(5, 6);
                txtFieldValue6.Location = new Point(179, 2);
                pnlField4.Location = new Point(364, 33);
                lblField4Label.Location = new Point(5, 6);
                txtFieldValue4.Location = new Point(179, 2);
                pnlField2.Location = new Point(363, 2);
                lblField2Label.Location = new Point(6, 6);
                txtFieldValue2.Location = new Point(179, 2);
                pnlField5.Location = new Point(3, 63);
                cbFieldValue5.Location = new Point(174, 4);
                lblField5Label.Location = new Point(5, 6);
                pnlField3.Location = new Point(3, 33);
                lblField3Label.Location = new Point(5, 6);
                txtFieldValue3.Location = new Point(174, 4);
                pictureBox.Location = new Point(905, 271);
                btnBrowse.Location = new Point(899, 349);
                lblTotalRecord.Location = new Point(155, 434);
                label12.Location = new Point(17, 434);
                pnlAccName.Location = new Point(12, 112);
                ddlAccType.Location = new Point(143, 3);
                label25.Location = new Point(357, 5);
                lblAccountName.Location = new Point(9, 7);
                btnFirst.Location = new Point(289, 434);
                btnLast.Location = new Point(638, 434);
                btnPrevious.Location = new Point(408, 434);
                btnNext.Location = new Point(522, 434);
                itemsDataGridView.Location = new Point(8, 201);
                label10.Location = new Point(250, 18);
                pnlopen.Location = new Point(514, 82);
                txtopeningbal.Location = new Point(113, 2);
                lblOpenningBal.Location = new Point(3, 6);
                txtCustName.Location = new Point(111, 17);
                lblCustname.Location = new Point(3, 20);
                lblContactNo.Location = new Point(264, 20);
                txtcontactno.Location = new Point(355, 16);
                panelHeader.Location = new Point(0, 0);
                label11.Location = new Point(6, 3);
                label1.Location = new Point(265, 3);
                label1.Size = new Size(249, 26);
                label11.Size = new Size(41, 13);
                panelHeader.Size = new Size(1364, 749);
                txtcontactno.Size = new Size(98, 21);
                lblContactNo.Size = new Size(77, 13);
                lblCustname.Size = new Size(102, 13);
                txtCustName.Size = new Size(138, 21);
                lblOpenningBal.Size = new Size(108, 13);
                txtopeningbal.Size = new Size(129, 21);
                pnlopen.Size = new Size(250, 28);
                label10.Size = new Size(16, 20);
                itemsDataGridView.Size = new Size(778, 229);
                btnNext.Size = new Size(86, 23);
                btnPrevious.Size = new Size(86, 23);
                btnLast.Size = new Size(86, 23);
                btnFirst.Size = new Size(86, 23);
                lblAccountName.Size = new Size(93, 13);
                label25.Size = new Size(16, 20);
                ddlAccType.Size = new Size(210, 23);
                pnlAccName.Size = new Size(375, 30);
                label12.Size = new Size(123, 15);
                lblTotalRecord.Size = new Size(15, 15);
                btnBrowse.Size = new Size(88, 26);
                pictureBox.Size = new Size(79, 70);
                txtFieldValue3.Size = new Size(179, 24);
                lblField3Label.Size = new Size(107, 18);
                pnlField3.Size = new Size(355, 30);
                lblField5Label.Size = new Size(126, 18);
                cbFieldValue5.Size = new Size(179, 24);
                pnlField5.Size = new Size(355, 30);
                txtFieldValue2.Size = new Size(179, 24);
                lblField2Label.Size = new Size(169, 18);
                pnlField2.Size = new Size(363, 30);
                txtFieldValue4.Size = new Size(179, 24);
                lblField4Label.Size = new Size(110, 18);
                pnlField4.Size = new Size(362, 30);
                txtFieldValue6.Size = new Size(179, 24);
                lblField6Label.Size = new Size(115, 18);
                pnlField6.Size = new Size(362, 30);
                lblField1Label.Size = new Size(97, 18);
                txtFieldValue1.Size = new Size(179, 24);
                pnlField1.Size = new Size(357, 30);
                pnlAuto.Size = new Size(728, 95);
                btnClearImage.Size = new Size(88, 26);
                lblEmail.Size = new Size(53, 13);
                txtemailid.Size = new Size(138, 21);
                pnlEmail.Size = new Size(258, 28);
                lblAddres.Size = new Size(59, 13);
                txtadd.Size = new Size(210, 21);
                pnlAddr.Size = new Size(305, 30);
                lblGstNo.Size = new Size(90, 13);
                txtGstNo.Size = new Size(98, 21);
                pnlGst.Size = new Size(193, 28);
                lblRef.Size = new Size(89, 13);
                txtref.Size = new Size(145, 21);
                pnlRef.Size = new Size(305, 28);

                dtpCustoDOB.Size = new Size(87, 21);
                lblCustDob.Size = new Size(89, 13);
                chkEmpty.Size = new Size(66, 17);
                pnlDob.Size = new Size(265, 28);
                lblOutstandinglimit.Size = new Size(117, 13);
                txtPendinglimit.Size = new Size(119, 21);
                pnlOutstanding.Size = new Size(247, 29);
                label2.Size = new Size(35, 13);
                cbCustType.Size = new Size(173, 23);
                pnlType.Size = new Size(265, 31);
                btnSetting.Size = new Size(155, 35);
                btnClearLTI.Size = new Size(126, 35);
                btnScanLti.Size = new Size(122, 35);
                btnVerifyLti.Size = new Size(122, 35);
                Lti.Size = new Size(56, 44);
                btnUpload.Size = new Size(115, 35);
                btnClear.Size = new Size(101, 35);
                btnEdit.Size = new Size(127, 35);
                btnBack.Size = new Size(108, 35);
                pnlButton.Size = new Size(1108, 45);
                panelItemControls.Size = new Size(1360, 625);
                mainPanel.Size = new Size(1364, 749);
                // Labels drop from 10 or 9.75 point to 8 point so the captions fit the narrower
                // panels set above.
                lblCustname.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblContactNo.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblOpenningBal.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblAccountName.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblEmail.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblAddres.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblGstNo.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblRef.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblCustDob.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblOutstandinglimit.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }
        /// <summary>
        /// Doubles every single quote so a value can sit inside an N'...' literal. Example: it's
        /// becomes it''s. A null yields an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// The list holds "--Select--" at index 0 and "Debit" at index 1. CellClick selects index
        /// 1, and the save code treats "--Select--" as no choice. Exceptions here are ignored.
        /// </summary>
        private void bindAccType()
        {
            try
            {
                ddlAccType.Items.Clear();
                ddlAccType.Items.Insert(0, ("--Select--"));
                ddlAccType.Items.Insert(1, ("Debit"));
                ddlAccType.Text = "--Select--";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This function validates data entered in id,first,last and email field of customer form.
        /// And handles entire functionlaity of updation of the record w.r.t. the id,first,last and email field entered.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Rows left over from a save that returned early (duplicate template, missing account
            // name) would otherwise run with the next save. Clearing both tables first means each
            // click starts an empty batch.
            objdal.dtTransaction.Clear();
            objdal.dtTransactionForImage.Clear();
            try
            {
                // A customer name is the only required input. Without it, no insert or update is
                // attempted.
                if (txtCustName.Text.Trim() != string.Empty)
                {
                    dtTransaction.Clear();
                    string str = "";
                    string subid = "";
                    // The button text selects the path. "&SUBMIT" inserts; anything else (set to
                    // "&UPDATE" by CellClick or a fingerprint match) updates the customer with
                    // CustId Eid.
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // The duplicate check is an exact match on the trimmed name across all
                        // customers, whatever the financial year.
                        dt = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + EscapeSql(txtCustName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // With no customers the MAX query yields an empty string, and "1" is
                            // used instead.
                            string maxID = clscom.getvalue("select max(CustId) from CustomerMaster");
                            if (maxID == string.Empty)
                            {
                                maxID = "1";
                            }

                            string dob = "";
                            string values = "";
                            // A birth date is stored only when "Is Empty" is unchecked, and it
                            // must be earlier than today. dob and values carry the column name and
                            // its style-103 (dd/mm/yyyy) conversion. Both are spliced into the
                            // INSERT together, so the two lists stay aligned.
                            if (!chkEmpty.Checked)
                            {
                                if (Convert.ToDateTime(dtpCustoDOB.Text) >= Convert.ToDateTime(clscom.todaysDate()))
                                {
                                    MessageBox.Show(MsgListClass.checkBirtdate);
                                    return;
                                }
                                else
                                {
                                    dob = "CustDOB,";
                                    values = "Convert(date,'" + dtpCustoDOB.Text + "',103),";
                                }
                            }
                            // This runs at once, outside the batch. It reseeds the CustomerMaster
                            // identity so the next insert gets maxID+1. Example: a highest CustId
                            // of 57 makes the new row 58, which the later max(CustId) subqueries
                            // then pick up.
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(CustomerMaster,RESEED," + maxID + ")");
                            //Condition to check flag for LTI method ....
                            if (flagForLTI == "Yes")
                            {
                                //convert LTI template into byte array
                                conv_photo();
                                //To perform Verification of LTI that it is already exist or not in DB, if not then send LTI data to DB ...
                                dt = objdal.CheckLTI(" * ", " custImg ", "CustId", "CustomerMaster", fingerprintData, 0);
                                // CheckLTI searches CustImg for the captured template, and the 0
                                // excludes no customer. A hit aborts the insert, clears the
                                // preview and drops the capture, so the user must scan again.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Customer Name : " + Convert.ToString(dt.Rows[0]["CustName"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                                ExtraFieldVisibilty();
                                // The LTI insert carries CustImg as @ImageData. The third value of
                                // the queued row is true only for statements that carry that
                                // parameter, and pic supplies its bytes.
                                str = "Insert into CustomerMaster(Custname,Contno,Email,Custadd,Refdtls,Gstinnumber,Transdate,PendingAmtlimit," + dob + "UserId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,CustImg,CustType,CustCode)values(N'" + EscapeSql(txtCustName.Text.Trim()) + "', N'" + EscapeSql(txtcontactno.Text.Trim()) + "',N'" + EscapeSql(txtemailid.Text.Trim()) + "',N'" + EscapeSql(txtadd.Text.Trim()) + "',N'" + EscapeSql(txtref.Text.Trim()) + "',N'" + EscapeSql(txtGstNo.Text.Trim()) + "',convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + EscapeSql(txtPendinglimit.Text.Trim()) + "'," + values + "'" + objdal.UserId + "','" + EscapeSql(txtFieldValue1.Text.Trim()) + "','" + EscapeSql(txtFieldValue2.Text.Trim()) + "','" + EscapeSql(txtFieldValue3.Text.Trim()) + "','" + EscapeSql(txtFieldValue4.Text.Trim()) + "','" + EscapeSql(cbFieldValue5.Text.Trim()) + "','" + EscapeSql(txtFieldValue6.Text.Trim()) + "',@ImageData,N'" + EscapeSql(cbCustType.Text) + "',N'" + EscapeSql(txtCustomerCode.Text.Trim()) + "')";
                                objdal.dtTransactionForImage.Rows.Add(str, pic, true);
                            }
                            else
                            {
                                str = "Insert into CustomerMaster(Custname,Contno,Email,Custadd,Refdtls,Gstinnumber,Transdate,PendingAmtlimit,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value," + dob + "UserId,CustType,CustCode)values(N'" + EscapeSql(txtCustName.Text.Trim()) + "', N'" + EscapeSql(txtcontactno.Text.Trim()) + "',N'" + EscapeSql(txtemailid.Text.Trim()) + "',N'" + EscapeSql(txtadd.Text.Trim()) + "',N'" + EscapeSql(txtref.Text.Trim()) + "',N'" + EscapeSql(txtGstNo.Text.Trim()) + "',convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + EscapeSql(txtPendinglimit.Text.Trim()) + "','" + EscapeSql(txtFieldValue1.Text.Trim()) + "','" + EscapeSql(txtFieldValue2.Text.Trim()) + "','" + EscapeSql(txtFieldValue3.Text.Trim()) + "','" + EscapeSql(txtFieldValue4.Text.Trim()) + "','" + EscapeSql(cbFieldValue5.Text.Trim()) + "','" + EscapeSql(txtFieldValue6.Text.Trim()) + "'," + values + "'" + objdal.UserId + "',N'" + EscapeSql(cbCustType.Text) + "',N'" + EscapeSql(txtCustomerCode.Text.Trim()) + "')";
                                objdal.dtTransactionForImage.Rows.Add(str, pic, false);
                            }
                            //Customers opening
                            str = "Insert into CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values((select max(CustId)  from CustomerMaster),'" + EscapeSql(txtopeningbal.Text.Trim()) + "','" + EscapeSql(txtopeningbal.Text.Trim()) + "','" + objdal.FYearId + "','" + objdal.UserId + "')";
                            objdal.dtTransactionForImage.Rows.Add(str, pic, false);

                            // A zero opening row is also created in NonGSTCustomerOpening for the
                            // same financial year.
                            str = "Insert into NonGSTCustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values((select max(CustId)  from CustomerMaster),'0','0','" + objdal.FYearId + "','" + objdal.UserId + "')";
                            objdal.dtTransactionForImage.Rows.Add(str, pic, false);

                            DataTable maxDt = new DataTable();
                            // With customer-wise rates on, a ProductTemplate named after the
                            // customer is queued with PidCollection '0'. An existing template of
                            // that name aborts the save before it runs.
                            if (CustWiseProductRate == "True")
                            {
                                maxDt = new DataTable();
                                str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + EscapeSql(txtCustName.Text.Trim()) + "'";
                                if (objdal.GetDataTable(str).Rows.Count > 0)
                                {
                                    MessageBox.Show("Template Name already exist.", this.Text);
                                    return;
                                }
                                else
                                {
                                    str = "INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)VALUES(N'" + EscapeSql(txtCustName.Text.Trim()) + "',(select max(CustId)  from CustomerMaster),N'" + (0).ToString() + "',CONVERT(DATETIME,'" + System.DateTime.Now.ToString() + "',103)) ";
                                    objdal.dtTransactionForImage.Rows.Add(str, pic, false);
                                }
                            }

                            if (!string.IsNullOrEmpty(txtCustName.Text))
                            {
                                strQry = "Select * From Subhead where Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'" + " AND Action='ON' ";
                                DataTable dt2 = new DataTable();
                                // A ledger head under MainId 2 is created only when no active head
                                // with the customer's name exists. Its SubId is read before the
                                // insert so that the DayBook entry below can refer to it; otherwise
                                // the entry refers to the existing head.
                                dt2 = objdal.GetDataTable(strQry);
                                if (dt2.Rows.Count <= 0)
                                {
                                    subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));
                                    str = "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)VALUES(2,N'" + EscapeSql(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + EscapeSql(txtopeningbal.Text.Trim()) + "','0','" + EscapeSql(txtopeningbal.Text.Trim()) + "')";
                                    objdal.dtTransactionForImage.Rows.Add(str, pic, false);
                                }
                                else
                                {
                                    subid = Convert.ToString(dt2.Compute("MAX(SubId)", ""));
                                }
                            }
                            if (txtopeningbal.Text == string.Empty)
                            {
                                txtopeningbal.Text = "0";
                            }
                            // Only a positive opening balance creates a DayBook entry, and then an
                            // account type must be chosen. Otherwise the save stops with a prompt.
                            // The entry finds the new customer by name and contact number and
                            // books to subid from the block above.
                            if (Convert.ToDouble(txtopeningbal.Text) > 0)
                            {
                                if (ddlAccType.Text != ("--Select--"))
                                {
                                    str = "Insert into DayBook(custid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)values((select max(custid) from CustomerMaster where Custname=N'" + EscapeSql(txtCustName.Text.Trim()) + "' and Contno='" + EscapeSql(txtcontactno.Text.Trim()) + "'),N'" + subid + "',N'" + ddlAccType.Text + "',N'" + EscapeSql(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Balance','A','CustomerInfo',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + objdal.FYearId + "','" + objdal.UserId + "')";
                                    objdal.dtTransactionForImage.Rows.Add(str, pic, false);
                                }
                                else
                                {
                                    MessageBox.Show("Please Select AccountName");
                                    return;
                                }
                            }

                            int result = 0;
                            // The overload taking true is used only when a fingerprint was
                            // captured, matching the one queued row that carries @ImageData.
                            if (flagForLTI == "Yes")
                            {
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage,true);
                            }
                            else
                            {
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }
                            // A positive result counts as saved. clearFormFields then resets the
                            // form to new-entry mode and reloads the full list.
                            if (result > 0)
                            {
                                MessageBox.Show(MsgListClass.saved);
                                DisplayData();
                                clearFormFields();
                                txtCustName.Focus();
                                flagForLTI = "No";
                            }
                            else
                            {
                                MessageBox.Show(MsgListClass.notSaved);
                            }
                        }
                    }
                    else
                    {
                        // The duplicate check for an update excludes the record being edited, so
                        // saving a customer under its own name passes.
                        dt = objdal.GetDataTable("Select * from CustomerMaster where Custid<>'" + Eid.ToString() + "' and Custname=N'" + EscapeSql(txtCustName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // On update the DOB is replaced only when "Is Empty" is unchecked.
                            // Otherwise the stored date is left as it is.
                            string dob = "";
                            if (!chkEmpty.Checked)
                            {
                                dob = ",CustDOB=convert(date,'" + dtpCustoDOB.Text + "',103)";
                            }
                            string strWithImage = "";
                            // A fresh fingerprint capture adds CustImg to the update. It also
                            // repeats the duplicate check, this time excluding the customer being
                            // edited.
                            if (flagForLTI == "Yes")
                            {
                                conv_photo();
                                strWithImage = " ,CustImg=@ImageData ";
                                dt = objdal.CheckLTI(" * ", " custImg ", "CustId", "CustomerMaster", fingerprintData, Eid);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Customer Name : " + Convert.ToString(dt.Rows[0]["CustName"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                            }
                            // The update and any statements appended below travel as one string.
                            // That string is queued as the last row, after any separately queued
                            // SubHead insert.
                            str = "update CustomerMaster set CustType=N'" + EscapeSql(cbCustType.Text) + "', Custname=N'" + EscapeSql(txtCustName.Text.Trim()) + "',Gstinnumber=N'" + EscapeSql(txtGstNo.Text.Trim()) + "', Contno=N'" + EscapeSql(txtcontactno.Text.Trim()) + "', Email=N'" + EscapeSql(txtemailid.Text.Trim()) + "', Custadd=N'" + EscapeSql(txtadd.Text.Trim()) + "',Refdtls=N'" + EscapeSql(txtref.Text.Trim()) + "',Field1Value=N'" + EscapeSql(txtFieldValue1.Text.Trim()) + "',Field2Value=N'" + EscapeSql(txtFieldValue2.Text.Trim()) + "',Field3Value=N'" + EscapeSql(txtFieldValue3.Text.Trim()) + "',Field4Value=N'" + EscapeSql(txtFieldValue4.Text.Trim()) + "',Field5Value=N'" + EscapeSql(cbFieldValue5.Text.Trim()) + "',Field6Value=N'" + EscapeSql(txtFieldValue6.Text.Trim()) + "',PendingAmtlimit='" + EscapeSql(txtPendinglimit.Text.Trim()) + "'" + dob + "  " + strWithImage + ",CustCode=N'" + EscapeSql(txtCustomerCode.Text.Trim()) + "'  where Custid=" + Eid.ToString() + "   ";
                            // With customer-wise rates on, the customer's template is renamed to
                            // the new name, or created with PidCollection '0' when the customer
                            // has none yet.
                            if (CustWiseProductRate == "True")
                            {
                                DataTable maxDt = new DataTable();
                                string ST = "SELECT * FROM ProductTemplate WHERE Custid=" + Eid.ToString() + "";
                                if (objdal.GetDataTable(ST).Rows.Count > 0)
                                {
                                    str = str + "Update ProductTemplate set TemplateName=N'" + EscapeSql(txtCustName.Text.Trim()) + "' where Custid=" + Eid.ToString() + " ";
                                }
                                else
                                {
                                    str = str + "INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)VALUES(N'" + EscapeSql(txtCustName.Text.Trim()) + "'," + Eid.ToString() + ",N'" + (0).ToString() + "',CONVERT(DATETIME,'" + System.DateTime.Now.ToString() + "',103)) ";
                                }
                            }

                            // Opening-balance changes are written only while the panel is visible.
                            // CellClick shows it just when the balance has not moved, and the new
                            // balance must be positive.
                            if (pnlopen.Visible && Convert.ToDouble(txtopeningbal.Text) > 0)
                            {
                                str = str + "  UPDATE CustomerOpening SET OpeningBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "',OpenBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "',FYearId='" + objdal.FYearId + "',UserId='" + objdal.UserId + "' WHERE Custid=" + Eid.ToString() + "  and FYearId='" + objdal.FYearId + "'  ";
                                dt.Clear();
                                if (ddlAccType.Text != ("--Select--"))
                                {
                                    // An existing CustomerInfo DayBook entry has its amount
                                    // updated, and the customer's latest SubHead has its balances
                                    // updated. Without a SubHead of that name, a new head under
                                    // MainId 2 is queued as its own row, ahead of the main
                                    // statement.
                                    string st = "SELECT * FROM Daybook WHERE Custid=" + Eid.ToString() + " AND EntryType='CustomerInfo'";
                                    dt = objdal.GetDataTable(st);
                                    if (dt.Rows.Count > 0)
                                    {
                                        str = str + "  UPDATE DayBook SET Amount=N'" + EscapeSql(txtopeningbal.Text.Trim()) + "' WHERE Custid=" + Eid.ToString() + " AND EntryType='CustomerInfo' ";
                                        strQry = clscom.getvalue("select MAX(SubId) as SubId from SubHead  where Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'");
                                        if (!string.IsNullOrEmpty(strQry))
                                        {
                                            str = str + "  UPDATE Subhead SET OpeningBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "',OpenBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "' WHERE Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'  and SubID='" + EscapeSql(strQry) + "' ";
                                        }
                                        else
                                        {
                                            strQry = "Select * From Subhead where Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'" + " AND Action='ON' ";
                                            DataTable dt2 = new DataTable();
                                            if (objdal.GetDataTable(strQry).Rows.Count <= 0)
                                            {
                                                subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));
                                                strQry = "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)VALUES(2,N'" + EscapeSql(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + EscapeSql(txtopeningbal.Text.Trim()) + "','0','" + EscapeSql(txtopeningbal.Text.Trim()) + "')";
                                                objdal.dtTransactionForImage.Rows.Add(strQry, pic, false);
                                            }
                                        }
                                    }
                                    else if (Convert.ToDouble(txtopeningbal.Text) > 0)
                                    {
                                        strQry = clscom.getvalue("select MAX(SubId) as SubId from SubHead  where Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'");
                                        if (!string.IsNullOrEmpty(strQry))
                                        {
                                            subid = strQry;
                                            str = str + "  UPDATE Subhead SET OpeningBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "',OpenBal='" + EscapeSql(txtopeningbal.Text.Trim()) + "' WHERE Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'  and SubID='" + EscapeSql(strQry) + "' ";
                                        }
                                        else
                                        {
                                            strQry = "Select * From Subhead where Subhead=N'" + EscapeSql(txtCustName.Text.Trim()) + "'" + " AND Action='ON' ";
                                            DataTable dt2 = new DataTable();
                                            if (objdal.GetDataTable(strQry).Rows.Count <= 0)
                                            {
                                                subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));
                                                str = str + "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)VALUES(2,N'" + EscapeSql(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + EscapeSql(txtopeningbal.Text.Trim()) + "','0','" + EscapeSql(txtopeningbal.Text.Trim()) + "')";
                                            }
                                        }
                                        str = str + "  Insert into DayBook(custid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)values((select max(custid) from CustomerMaster where Custname=N'" + EscapeSql(txtCustName.Text.Trim()) + "' and Contno='" + EscapeSql(txtcontactno.Text.Trim()) + "'),N'" + subid + "',N'" + ddlAccType.Text + "',N'" + EscapeSql(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Balance','A','CustomerInfo',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + objdal.FYearId + "','" + objdal.UserId + "')  ";
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please Select AccountName");
                                    return;
                                }
                            }
                            int result = 0;
                            // The statement string is queued last. With a fingerprint it carries
                            // pic and the true marker for @ImageData; without one, the row gets
                            // only the SQL text.
                            if (flagForLTI == "Yes")
                            {
                                objdal.dtTransactionForImage.Rows.Add(str, pic, true);
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage,true);
                            }
                            else
                            {
                                objdal.dtTransactionForImage.Rows.Add(str);
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }
                            if (result > 0)
                            {
                                MessageBox.Show(MsgListClass.updated);
                                DisplayData();
                                clearFormFields();
                                txtCustName.Focus();
                                flagForLTI = "No";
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
                    // The name trims to empty here. Any other typed content, or a name made only
                    // of spaces, asks for missing input. A completely blank form asks for a record
                    // to be selected instead.
                    if (txtcontactno.Text != "" || txtadd.Text != "" || txtCustName.Text != "")
                    {
                        MessageBox.Show(MsgListClass.pleaseFill);
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.selectRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the save, including an unparsable date or balance, is shown and
                // logged through SendExcepToDB.
                MessageBox.Show(ex.Message.ToString());
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        #endregion Functions

        #region Items Grid View Events

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 carries the Custid. A click on the header row gives RowIndex -1; the
                // indexer then throws, and the empty catch below ends the handler without a
                // change.
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                // The customer with CustId 1 can be neither edited nor deleted from here. The form
                // is reset instead.
                if (Eid == 1)
                {
                    MessageBox.Show("You can not update this record.");
                    clearFormFields();
                    return;
                }
                // This is the hidden "Opening Bal" column, holding CustomerOpening.OpeningBal. It
                // is compared below with the editable OpenBal value.
                string balance = itemsDataGridView.Rows[e.RowIndex].Cells["Opening Bal"].Value.ToString();
                string advnaceAmt;
                // Only a click in the DELETE column deletes, after a confirmation that defaults to
                // No. A click anywhere else loads the row for editing.
                if (itemsDataGridView.Columns[e.ColumnIndex].Name == "DELETE")
                {
                    if (MessageBox.Show("Are you sure you want to delete this Customer?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        // A customer with any active (Flag 'A') bill, with or without GST, cannot
                        // be deleted.
                        string strQuery = "select * from Bill where custid='" + Eid.ToString() + "' and Flag='A'";
                        DataTable billDataTable = objdal.GetDataTable(strQuery);
                        strQuery = "select * from BillWithoutGST where custid='" + Eid.ToString() + "' and Flag='A'";
                        DataTable noGSTBillDt = objdal.GetDataTable(strQuery);
                        if (billDataTable.Rows.Count > 0 || noGSTBillDt.Rows.Count > 0)
                        {
                            MessageBox.Show("You can not delete this Customer because this Customer have bill.", this.Text);
                        }
                        else
                        {
                            noGSTBillDt.Clear();
                            // When receipts exist, a second confirmation shows the BillPaid value
                            // of the first receipt row and the remaining balance. The receipts are
                            // deleted with the customer only if the user agrees.
                            strQuery = "select * from SaleReceiptDtls where custid='" + Eid.ToString() + "' and Flag='A'";
                            noGSTBillDt = objdal.GetDataTable(strQuery);
                            string s;
                            if (noGSTBillDt.Rows.Count > 0)
                            {
                                double PaidAmount = Convert.ToDouble(noGSTBillDt.Rows[0]["BillPaid"]);
                                if (MessageBox.Show("This Customer has already paid " + PaidAmount + "rs.Remaining Balance is " + balance + ".Are you sure you want to delete?\nPress Yes to Delete.\nPress No to return.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                                {
                                    s = "delete from SaleReceiptDtls where Custid='" + Eid.ToString() + "'";
                                    objdal.dtTransaction.Rows.Add(s);
                                    s = "delete from CustomerMaster where Custid='" + Eid.ToString() + "'";
                                    objdal.dtTransaction.Rows.Add(s);
                                    s = "delete from CustomerOpening where Custid='" + Eid.ToString() + "'";
                                    objdal.dtTransaction.Rows.Add(s);
                                    s = "delete from NonGSTCustomerOpening where Custid='" + Eid.ToString() + "'";
                                    objdal.dtTransaction.Rows.Add(s);
                                    s = "delete from Daybook where Custid='" + Eid.ToString() + "'";
                                    objdal.dtTransaction.Rows.Add(s);
                                }
                            }
                            else
                            {
                                s = "delete from CustomerMaster where Custid='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(s);
                                s = "delete from CustomerOpening where Custid='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(s);
                                s = "delete from NonGSTCustomerOpening where Custid='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(s);
                                s = "delete from Daybook where Custid='" + Eid.ToString() + "'";
                                objdal.dtTransaction.Rows.Add(s);
                            }
                            // The queued deletes cover CustomerMaster, both opening tables and
                            // DayBook, plus the receipts when agreed. They run as one call on
                            // objdal.dtTransaction, and the grid is then reloaded.
                            objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                            DisplayData();
                            return;
                        }
                    }
                }
                // Cells are found by the current caption texts, the same names addGridColumns gave
                // the columns.
                txtCustName.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblCustname.Text].Value.ToString();
                txtcontactno.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblContactNo.Text].Value.ToString();
                txtemailid.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblEmail.Text].Value.ToString();
                dtpCustoDOB.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblCustDob.Text].Value.ToString();
                txtadd.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblAddres.Text].Value.ToString();
                txtref.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblRef.Text].Value.ToString();
                txtGstNo.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblGstNo.Text].Value.ToString();
                txtPendinglimit.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblOutstandinglimit.Text].Value.ToString();
                txtopeningbal.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblOpenningBal.Text].Value);
                advnaceAmt = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["ADVANCE AMOUNT"].Value);
                // The opening balance stays editable only while it is untouched: all values zero,
                // or OpenBal equal to OpeningBal with no advance. Example: 500, 500 and 0 keep the
                // panel visible; 500, 300 and 0 hide it, and the update then skips the
                // opening-balance statements.
                if ((txtopeningbal.Text == "0" && balance == "0" && advnaceAmt == "0") || (txtopeningbal.Text == balance && advnaceAmt == "0"))
                {
                    if (ShowOpening == "True")
                    {
                        pnlopen.Visible = true;
                        // Index 1 is "Debit", so an editable balance already has the account type
                        // the save requires.
                        ddlAccType.SelectedIndex = 1;
                    }
                }
                else
                {
                    pnlopen.Visible = false;
                }
                txtFieldValue1.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField1Label.Text].Value);
                txtFieldValue2.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField2Label.Text].Value);
                txtFieldValue3.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField3Label.Text].Value);
                txtFieldValue4.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField4Label.Text].Value);
                cbFieldValue5.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField5Label.Text].Value);
                txtFieldValue6.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblField6Label.Text].Value);
                cbCustType.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["TYPE"].Value);
                txtCustomerCode.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblCustomerCode.Text].Value);
                // Switching the button text makes the next Submit click take the update path for
                // this Eid.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception)
            {
            }
        }

        #endregion Items Grid View Events

        #region Textbox Text Changed Events

        #endregion Textbox Text Changed Events

        #region Textbox Key Down Events

        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs a contains-match search on the name within the current financial year
                // and stores the query in StrQr. The filter therefore survives DisplayData
                // refreshes until clearFormFields resets it.
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where Custname LIKE N'%" + EscapeSql(txtCustName.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The same contains-match search, on the email column.
                this.StrQr = "Select *,'Delete' as 'DELETE'  from CustomerMaster  c inner join CustomerOpening jo on c.CustId=jo.CustId where Email LIKE N'%" + EscapeSql(txtemailid.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtcontactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where Contno LIKE N'%" + EscapeSql(txtcontactno.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtadd_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where Custadd LIKE N'%" + EscapeSql(txtadd.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where Refdtls LIKE N'%" + EscapeSql(txtref.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        #endregion Textbox Key Down Events

        #region Text Key Press Events

        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The quote restriction comes from the shared helper. Single quotes in names are still
            // escaped by EscapeSql wherever the text reaches SQL.
            objdal.KeyPressForSingleQuoteRestriction(txtCustName, sender, e);
        }

        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The contact number accepts only what the integer key filter allows, up to the
            // designer MaxLength of 10.
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtadd, sender, e);
        }

        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtref, sender, e);
        }

        #endregion Text Key Press Events

        #region Textbox key down events

        private void txtGstNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where Gstinnumber LIKE N'%" + EscapeSql(txtGstNo.Text.Trim()) + "%' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        #endregion

        #region textbox opening text-Key press-keydown 

        private void txtopeningbal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtopeningbal.Text != string.Empty)
            {
                // The opening-balance search is an exact text match on OpeningBal and runs only
                // when the box is not empty.
                this.StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where OpeningBal='" + EscapeSql(txtopeningbal.Text) + "' and jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box puts "0" back. Setting Text raises TextChanged once more, but the
            // box is then non-empty, so the handler stops there.
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }

        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        #endregion
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // The upload dialog is modal and disposed once it closes. Any exception from it is
                // ignored.
                CustomerMasterExcelUpload frm = new CustomerMasterExcelUpload();
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads the first sheet of an Excel workbook through the ACE OLE DB provider and
        /// bulk-copies the rows into CustomerMaster. Any exception is ignored.
        /// </summary>
        public void importdatafromexcel(string excelfilepath)
        {
            try
            {
                string desttable = "CustomerMaster";

                // Only three columns are read from the sheet named sheet1.
                string query = "select Custid,Custname,Contno from [sheet1$]";


                string excelConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelfilepath + ";Extended Properties=Excel 12.0;";

                string sqlConnectionString = CommonUtility.sDecrpt;
                //// Establish the connection to the Excel file 
                using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(excelConnectionString))
                {
                    // Select the data from Sheet1 of the workbook
                    System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(query, connection);
                    connection.Open();

                    System.Data.OleDb.OleDbDataReader dr = command.ExecuteReader();

                    // The SQL Server connection string is taken from CommonUtility.sDecrpt.
                    System.Data.SqlClient.SqlBulkCopy bulkInsert = new System.Data.SqlClient.SqlBulkCopy(sqlConnectionString);
                    bulkInsert.DestinationTableName = desttable;


                    // No column mappings are set, so SqlBulkCopy maps the three reader columns by
                    // position to the first three CustomerMaster columns.
                    bulkInsert.WriteToServer(dr);
                }


            }
            catch (Exception ex)
            {
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging is done by the shared helper, which is told which button was pressed. The
                // other three buttons work the same way.
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }

        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Form frm = new Form();
            // Any value other than the three named forms, including an empty checkForm, opens
            // BillWithoutGST.
            if (checkForm == "Bill")
            {
                frm = new Bill();

            }
            else if (checkForm == "Delivery")
            {
                frm = new DeliveryNote();
            }
            else if (checkForm == "Estimation")
            {
                frm = new Estimation();
            }
            else
            {
                frm = new BillWithoutGST();
            }
            // The form that is opened shares this screen's MDI parent. This screen is hidden, not
            // closed.
            frm.MdiParent = this.ParentForm;
            frm.Show();
            this.Hide();
        }

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // The first hover switches the grid to full-row selection, and it stays that way.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void label26_Click(object sender, EventArgs e)
        {

        }

        private void txtopeningbal_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box also restores "0", the same rule as TextChanged.
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }

        #region MANTRA PHASE-II SECTION

        /// <summary>
        /// Scratch string for SubHead queries, and in the update path also for the SubId value they
        /// return.
        /// </summary>
        string strQry = "";
        /// <summary>
        /// Device object used for all fingerprint capture and matching on this form.
        /// </summary>
        MFS100 mfs100 = new MFS100();
        //Generate ISO Template
        private Byte[] ISOTemplate1;
        /// <summary>
        /// Holds one stored template per row during matching in btnScanThumb_Click.
        /// </summary>
        private FingerData fingerData;
        /// <summary>
        /// The latest capture. Both capture buttons overwrite it, and conv_photo and FingerBitmap
        /// read it.
        /// </summary>
        private FingerData fingerprintData;
        SqlCommand cmd;
        // whether an LTI has been captured for the current record
        string flagForLTI = "";
        //Add identity parameter to convert byte into image .... IMPORTANT
        byte[] pic;
        /// <summary>
        /// Verify LTI action handling
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Init's return value is overwritten by AutoCapture, so only the capture result
            // decides success.
            int ret = mfs100.Init();
            // On failure the capture is dropped: pic is nulled and flagForLTI becomes "No", so the
            // next save stores no fingerprint.
            ret = mfs100.AutoCapture(ref fingerprintData, 1000000, true, true);
            if (ret != 0)
            {
                pic = null;
                MessageBox.Show(mfs100.GetErrorMsg(ret));
                flagForLTI = "No";
                return;
            }
            // A successful capture is only previewed here. It is converted into pic by conv_photo
            // when the save runs.
            Lti.Image = FingerBitmap();
            flagForLTI = "Yes";

        }

        /// <summary>
        /// Conver LTI in Byte
        /// </summary>
        private void conv_photo()
        {
            // Does nothing unless a capture is pending. It copies the template into a new array so
            // pic no longer shares fingerprintData's buffer.
            if (flagForLTI == "Yes")
            {   //Call global variable ISOtemplte to convert it into Byte format for img format on db....
                ISOTemplate = new Byte[fingerprintData.ISOTemplate.Length];
                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);

                // Assign to binary variable
                pic = ISOTemplate;
            }
        }

        // The WPF imaging sits here alone: Mono has none, and a handler naming its types fails before it can say the device is missing.
        private Bitmap FingerBitmap()
        {
            return BitmapFromSource(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(fingerprintData.FingerImage.GetHbitmap(), IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()));
        }

        /// <summary>
        /// Convert a bitmap source into a bitmap
        /// </summary>
        Bitmap BitmapFromSource(BitmapSource bitmapsource)
        {
            Bitmap bitmap;
            using (MemoryStream outStream = new MemoryStream())
            {
                // The WPF source is encoded as BMP into memory and decoded again into a GDI+
                // Bitmap the PictureBox can show.
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                bitmap = new Bitmap(outStream);
            }
            return bitmap;
        }

        /// <summary>
        /// Scan LTI and load the matching customer
        /// </summary>
        private void btnScanThumb_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures a fingerprint and searches every customer that has a stored template.
                // The first template that reaches the match threshold loads that customer for
                // update.
                int ret = mfs100.Init();
                ret = mfs100.AutoCapture(ref fingerprintData, 1000000, true, true);
                if (ret != 0)
                {
                    MessageBox.Show(mfs100.GetErrorMsg(ret));
                    clearLTI();
                    return;
                }
                // The template is copied before matching, because MatchISO compares this copy with
                // each stored one.
                ISOTemplate = new Byte[fingerprintData.ISOTemplate.Length];
                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                //Show LTI after Capture
                Lti.Image = FingerBitmap();
                //LTI COMPARISONS
                DataTable dt ;
                // This local dt hides the shared field, so the scan does not replace the table
                // other methods use.
                dt = objdal.GetDataTable("select * from CustomerMaster WHERE  CustImg IS NOT NULL");
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ISOTemplate1 = (Byte[])row["CustImg"];
                        Int32 retval = 0;
                        // A non-zero ret (a failed comparison) skips the row without clearing the
                        // form.
                        ret = mfs100.MatchISO(ISOTemplate, ISOTemplate1, ref retval);
                        if (ret == 0)
                        {
                            // The match value in retval must be at least 1400. A match stops the
                            // loop, so a later row with a higher value is never checked.
                            if (retval >= 1400)
                            {
                                Eid = Convert.ToInt32(row["Custid"]);
                                txtCustName.Text = row["Custname"].ToString();
                                txtcontactno.Text = Convert.ToString(row["ContNo"]);
                                txtadd.Text= Convert.ToString(row["Custadd"]);
                                txtemailid.Text = Convert.ToString(row["Email"]);
                                dtpCustoDOB.Text = Convert.ToString(row["CustDOB"]);
                                txtref.Text = Convert.ToString(row["Refdtls"]);
                                txtGstNo.Text = Convert.ToString(row["Gstinnumber"]);
                                txtPendinglimit.Text= Convert.ToString(row["PendingAmtlimit"]);
                                btnEdit.Text = "&UPDATE";
                                // The matched customer's opening balance is not editable from
                                // here. Only the fields loaded above are refilled; the optional
                                // fields, type and code keep their previous values.
                                pnlopen.Visible = false;
                                /////////Store ISOTemplate to CompareLTI//////////
                                ISOTemplate = new Byte[fingerprintData.ISOTemplate.Length];
                                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                                //Show LTI after Capture
                                Lti.Image = FingerBitmap();
                                break;
                            }
                            else
                            {
                                // Each stored template below the threshold clears the form and
                                // reloads the grid before the loop moves on.
                                clearFormFields();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }


        /// <summary>
        /// To show LTI on picture box Mouse Hover
        /// </summary>
        private void Lti_MouseHover(object sender, EventArgs e)
        {
            // Hovering enlarges the preview to 323 by 387. Leaving returns it to the designer size
            // of 56 by 44.
            Lti.Size = new Size(323, 387);
        }

        /// <summary>
        /// To show LTI on picture box mouse leave
        /// </summary>
        private void Lti_MouseLeave(object sender, EventArgs e)
        {
            Lti.Size = new Size(56, 44);
        }
        /// <summary>
        /// clear LTI code
        /// </summary>
        private void clearLTI()
        {
            // Only the picture is cleared. flagForLTI and pic keep their values, so callers that
            // drop a capture set the flag themselves.
            Lti.Image = null;
            Lti.Refresh();
        }

        /// <summary>
        /// To clear LTI from picture box
        /// </summary>
        private void btnClearLTI_Click(object sender, EventArgs e)
        {
            try
            {
                // The button calls clearLTI alone, so a pending capture is still saved on the next
                // submit.
                clearLTI();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void itemsDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The static flag is set before Config1 opens.
                FlgSearch = "Customer";
                Config1 config1 = new Config1();
                // For any result other than OK, the captions, panel positions and grid are
                // reloaded from the database. A further CustomerMaster_Load subscription is then
                // added to Load, one more on each such return.
                if (config1.ShowDialog() != DialogResult.OK)
                {
                    ExtraFieldVisibilty();
                    pnlFieldLocation();
                    labletext();
                    DisplayData();
                    this.Load += new EventHandler(CustomerMaster_Load);
                    Activate();
                }
                config1.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        public void pnlFieldLocation()
        {
            // The shifts below assume every panel starts in its own slot. This call passes the six
            // panels with pnlFieldHome, the field that keeps their first positions, so repeated
            // calls do not keep moving panels.
            WindowLayout.RestoreFirstLocations(ref pnlFieldHome, pnlField1, pnlField2, pnlField3, pnlField4, pnlField5, pnlField6);
            // Each hidden panel makes every later panel take the slot of the one before it. The
            // checks cascade: with fields 1 and 2 hidden, field 3 ends in slot 1, field 4 in slot
            // 2, field 5 in slot 3 and field 6 in slot 4.
            if (pnlField1.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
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
        public void CustmasterLableDtls()
        {
            try
            {
                // Reads the six optional-field captions from the first CustomerMasterLabel row.
                // With no row they keep their last values. Errors are shown and logged.
                str = "Select * from CustomerMasterLabel ";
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
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
        private void txtCustName_Leave(object sender, EventArgs e)
        {
            // On leaving, the name, address and reference are passed to WordInitialUpperCase.
            objdal.WordInitialUpperCase(txtCustName);
        }

        private void txtadd_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtadd);
        }

        private void txtref_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtref);
        }

        private void txtPendinglimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtPendinglimit, sender, e);
        }

        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Filter = "png|*.png|jpeg|*.jpg|bmp|*.bmp|all files|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The picture is only shown here; no save stores it, because CustImg holds the
                    // fingerprint template.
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
                // Only the picture is removed. flag keeps the value btnBrowse_Click set.
                pictureBox.Image = null;
            }
            catch (Exception ex)
            {

            }
        }
    }
}
