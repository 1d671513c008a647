/*
 * Maintains customer master records for the current financial year. The grid is filled from the
 * query held in StrQr, clicking a row loads it into the inputs, and the save button inserts or
 * updates depending on its caption. Captions, show/hide flags and six optional extra fields are
 * read from the CustomerMasterLabel table and reloaded through ExtraFieldVisibilty before every
 * grid refresh, because grid columns are named after the label texts. Saving queues SQL strings
 * into objdal.dtTransactionForImage and runs them in one call, and deleting does the same with
 * objdal.dtTransaction. A fingerprint device wrapper captures templates that are stored with a
 * customer or matched against stored ones.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows.Media.Imaging;
using EnCryptDecrypt;
using DataAccessLayer;
using System.Data.OleDb;

namespace MelraRia
{
    public partial class CustomerMasterMarathi : Form
    {
        #region Class Level Variable Declaration

        /// <summary>
        /// Eid holds the Custid of the record being edited; 0 means no record is selected. It is
        /// set by a grid click or a fingerprint match and reset by clearFormFields.
        /// </summary>
        int Eid = 0, screenWidth;
        string str; string Name; string ContactNo; string EmailId; string Address; string GstNo;
        string CustRef; string OutstandingLimit; string OpeningBalance; string CustDob;
        /// <summary>
        /// These flags are copied as strings from CustomerMasterLabel. Code only ever tests them
        /// against the exact texts "True" and "False", so a null or other value counts as neither.
        /// </summary>
        string ShowEmail; string ShowGst; string ShowDob; string ShowRef; string ShowOutstanding; string ShowOpening;
        
        /// <summary>
        /// Records which calling form opened this one ("Bill", "Delivery", "Estimation" or
        /// "BillNonGST") so btnBack_Click can reopen that form.
        /// </summary>
        string checkForm = "";

        CommonUtility clscom = new CommonUtility();
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Shared scratch table. CustmasterLableDtls, labletext, DisplayData, Load and the save
        /// path all overwrite it, so no method may expect its contents to survive a call to
        /// another.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// The grid's current query. Search handlers replace it with a filtered one, and it stays
        /// in force for every later DisplayData call until clearFormFields restores the unfiltered
        /// current-year query.
        /// </summary>
        string StrQr = "";
        string strfilepath = "";
        DataTable dtCSV = new DataTable();

        /// <summary>
        /// Both values are read from BillConfig in Load and compared to "True": the first hides the
        /// upload and fingerprint buttons, the second makes saves keep a ProductTemplate row named
        /// after the customer.
        /// </summary>
        string batteryfollowup = "";
        string CustWiseProductRate = "";

        /// <summary>
        /// Static flag set to "Customer" just before Config1 is shown, so it is visible to code
        /// outside this form.
        /// </summary>
        public static string FlgSearch = "";
       
        int fontSize = 15;
        string strQry = "";

        #region LTI
        /// <summary>
        /// One device wrapper is shared by verify, scan and match. Each capture calls Init again
        /// before AutoCapture.
        /// </summary>
        MANTRA.MFS100 mfs100 = new MANTRA.MFS100();
        /// <summary>
        /// "Yes" only after a successful capture in btnVerify_Click. The save paths test it to
        /// decide whether to bind a fingerprint template, and clearFormFields or a failed capture
        /// sets it back to "No".
        /// </summary>
        string flagForLTI = "";
        string custid = "", custId = "";

        #endregion

        #region ISO Template

        /// <summary>
        /// Copy of the most recently captured template, taken so that later captures do not change
        /// the bytes being saved or matched.
        /// </summary>
        byte[] ISOTemplate;
        /// <summary>
        /// Filled through a ref argument by AutoCapture. conv_photo and the scan handler read its
        /// template, and FingerBitmap reads its image.
        /// </summary>
        MANTRA.FingerData fingerprintData;

        #endregion

        SqlCommand cmd;
        byte[] pic = null;
        MemoryStream ms;

        /// <summary>
        /// Holds each stored template in turn while the scan handler walks CustomerMaster looking
        /// for a match.
        /// </summary>
        byte[] ISOTemplate1;
        MANTRA.FingerData fingerData;

        /// <summary>
        /// Captions of the six optional fields from CustomerMasterLabel. An empty string means the
        /// field is switched off: its panel is hidden and its grid column is made invisible.
        /// </summary>
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        /// <summary>
        /// Comma-led column list and value list for the enabled extra fields, rebuilt by each
        /// ExtraFieldVisibilty call.
        /// </summary>
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue = "";
        string Field6LabelValue = "";
        string ShowItemLocation = "";
        byte[] photo_aray;
        /// <summary>
        /// Set to 1 once an image has been loaded through btnBrowse.
        /// </summary>
        int flag = 0;
        /// <summary>
        /// Designer positions of the six extra-field panels, captured on the first pnlFieldLocation
        /// call so that every relayout starts from the same slots.
        /// </summary>
        Point[] pnlFieldOrigin;

        #endregion

        #region Form Events

        /// <summary>
        /// The whole form is built only while DataAccessClass._IsActive is the string "True".
        /// Otherwise only a message is shown and InitializeComponent never runs, so none of the
        /// controls exist.
        /// </summary>
        public CustomerMasterMarathi()
        {
            if(DataAccessClass._IsActive=="True")
            {
            InitializeComponent();
            // The font is applied to the grid here, before any rows are added.
            objdal.SetGridViewFontSize(itemsDataGridView);
            }
            else
                MessageBox.Show(MsgListClass.previousYear);
        }

        /// <summary>
        /// For Exit from Customr
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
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

        void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }
        /// <summary>
        /// Returns the form to insert mode. It resets the grid query, clears every input and the
        /// fingerprint image, and refreshes the autocomplete lists.
        /// </summary>
        private void clearFormFields()
        {
            // Restores the unfiltered query: every customer joined to its CustomerOpening row for
            // objdal.FYearId. The literal 'Delete' column is what fills the grid's DELETE column.
            StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where jo.FYearId='" +objdal.FYearId + "'";

            // The grid is reloaded before the inputs are cleared. DisplayData rebuilds the
            // extra-field string lists from the text boxes, so those lists still hold the old
            // values here.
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
            // With Eid at 0 and the caption reset below, the next save click takes the insert
            // branch.
            Eid = 0;
            // btnEdit_Click compares the trimmed caption with this text. The trim matters because
            // the designer's caption ends with a space and this one does not.
            btnEdit.Text = "जतन  करा";
            // The opening panel may have been hidden by a grid click on a customer whose balance
            // has moved. Here it is shown again, but only when the configuration allows it.
            if (ShowOpening == "True")
            {
                pnlopen.Visible = true;
            }
            // Setting the text to empty raises txtopeningbal_TextChanged, which puts "0" straight
            // back, so after a clear the box shows 0.
            txtopeningbal.Text = string.Empty;
            txtPendinglimit.Text = string.Empty;
            AutoCompleteAllFields();
            // Clearing discards any captured fingerprint, so the next save does not bind a
            // template.
            flagForLTI = "No";
            Lti.Image = null;
            Lti.Refresh();
        }
        /// <summary>
        /// grid view columns
        /// </summary>

        void addGridColumns()
        {
            // Builds 21 columns by position, then names most of them after the current label
            // texts. Every later lookup by name therefore depends on labletext having run first,
            // and on the label texts being distinct from one another.
            itemsDataGridView.ColumnCount = 21;
            // Despite its caption this column receives Custid (see DisplayData).
            // itemsDataGridView_CellClick reads it back from cell 0 as Eid.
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

            // Column 11 holds CustomerOpening.OpeningBal, the balance as first entered, while
            // column 8 holds OpenBal. It is kept hidden but is read by name in the cell click
            // handler.
            itemsDataGridView.Columns[11].Name = "Opening Bal";
            itemsDataGridView.Columns[12].Name = lblField1Label.Text;
            itemsDataGridView.Columns[13].Name = lblField2Label.Text;
            itemsDataGridView.Columns[14].Name = lblField3Label.Text;
            itemsDataGridView.Columns[15].Name = lblField4Label.Text;
            itemsDataGridView.Columns[16].Name = lblField5Label.Text;
            itemsDataGridView.Columns[17].Name = lblField6Label.Text;
            
            // Every optional column is first made visible, so a flag switched back on by settings
            // takes effect, and then hidden again below when its flag is "False".
            itemsDataGridView.Columns[lblEmail.Text].Visible = true;
            itemsDataGridView.Columns[lblRef.Text].Visible = true;
            itemsDataGridView.Columns[lblGstNo.Text].Visible = true;
            itemsDataGridView.Columns[lblOutstandinglimit.Text].Visible = true;
            itemsDataGridView.Columns["ADVANCE AMOUNT"].Visible = true;
            itemsDataGridView.Columns[lblCustDob.Text].Visible = true;
            itemsDataGridView.Columns[lblOpenningBal.Text].Visible = true;
            
            // Only the exact string "False" hides a column. A missing or null flag leaves the
            // column shown.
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
                // The outstanding-limit flag also controls the advance amount column.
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

            // An enabled extra field keeps its column and gets the configured caption as header
            // text; a disabled one stays in the grid but is hidden.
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
            // These three columns are named after the conditional blocks, so nothing above looks
            // them up by these names.
            itemsDataGridView.Columns[18].Name = "TYPE";
            itemsDataGridView.Columns[19].Name = "DELETE";
            itemsDataGridView.Columns[20].Name = lblCustomerCode.Text;
            
            // The id column is narrowed to 20 pixels; the other columns share the width through
            // the Fill mode set in the designer.
            itemsDataGridView.Columns[0].Width = 20;
            itemsDataGridView.Columns[11].Visible = false;


            // The customer code column stays hidden but is still read by name when a row is
            // clicked.
            itemsDataGridView.Columns[20].Visible = false;

        }

        /// <summary>
        /// Display data in gridview
        /// </summary>
        private void DisplayData()
        {
            // The order matters. ExtraFieldVisibilty reloads labels and show flags from the
            // database, pnlFieldLocation closes the gaps left by hidden field panels, and only
            // then does addGridColumns name the columns after the refreshed label texts.
            ExtraFieldVisibilty();
            pnlFieldLocation();
            // Rows are removed before the columns are redefined, because addGridColumns changes
            // ColumnCount on the live grid.
            itemsDataGridView.Rows.Clear();
            itemsDataGridView.Refresh();

            try
            {
                // Runs the query held in StrQr. Any failure, such as a missing column referenced
                // in the loop, is shown to the user and sent to SendExcepToDB by the catch below.
                dt = new DataTable();
                dt = objdal.GetDataTable(StrQr);

                addGridColumns();
                foreach (DataRow item in dt.Rows)
                {
                    // Values are added in the positional order of addGridColumns, so the two must
                    // change together. Every value goes through Convert.ToString, which turns
                    // DBNull into an empty string. A date of birth stored at midnight has its
                    // "00:00:00" time removed, leaving the date text and a trailing space.
                    itemsDataGridView.Rows.Add(Convert.ToString(item["Custid"]), Convert.ToString(item["Custname"]), Convert.ToString(item["Contno"]), Convert.ToString(item["Email"]), Convert.ToString(item["CustDOB"]).Replace("00:00:00", ""),Convert.ToString(item["Custadd"]),
                                              Convert.ToString(item["Refdtls"]), Convert.ToString(item["Gstinnumber"]), Convert.ToString(item["OpenBal"]), Convert.ToString(item["Advance"]), Convert.ToString(item["PendingAmtlimit"]), Convert.ToString(item["OpeningBal"]),
                                              Convert.ToString(item["Field1Value"]), Convert.ToString(item["Field2Value"]), Convert.ToString(item["Field3Value"]), Convert.ToString(item["Field4Value"]), Convert.ToString(item["Field5Value"]), Convert.ToString(item["Field6Value"]),Convert.ToString(item["custTYPE"]), Convert.ToString(item["DELETE"]), Convert.ToString(item["CustCode"]));
                }
                // The record count shows the rows returned by the query, not the rows on the
                // visible page.
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString()); DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        ///  AutoComplete Fields
        /// </summary>
        void AutoCompleteAllFields()
        {
            // Each box gets the distinct values of its column. ISNULL turns null into an empty
            // string, or into 0 for the numeric limit, so every suggestion is a value.
            objdal.AutoComplete(txtCustName, "SELECT DISTINCT ISNULL(Custname,'') FROM CustomerMaster");
            objdal.AutoComplete(txtcontactno, "SELECT DISTINCT ISNULL( Contno,'') FROM CustomerMaster");
            objdal.AutoComplete(txtemailid, "SELECT DISTINCT ISNULL(Email,'') FROM CustomerMaster");
            objdal.AutoComplete(txtadd, "SELECT DISTINCT   ISNULL(Custadd,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtref, "SELECT DISTINCT   ISNULL(Refdtls,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtGstNo, "SELECT DISTINCT   ISNULL(Gstinnumber,'' ) FROM CustomerMaster");
            objdal.AutoComplete(txtPendinglimit, "SELECT DISTINCT   ISNULL(PendingAmtlimit,0 ) FROM CustomerMaster");
        }

        public void labletext()
        {
            // Only the first row of CustomerMasterLabel is used. If the table is empty, labels and
            // flags keep whatever values they already had.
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
                // The show flags are read as their string form and later compared with "True" and
                // "False".
                ShowEmail = Convert.ToString(dt.Rows[0]["lblEmailShow"]);
                ShowRef = Convert.ToString(dt.Rows[0]["lblRefdtlsShow"]);
                ShowGst = Convert.ToString(dt.Rows[0]["lblGstinnumberShow"]);
                ShowOutstanding = Convert.ToString(dt.Rows[0]["lblPendingAmtlimitShow"]);
                ShowDob = Convert.ToString(dt.Rows[0]["lblCustDOBShow"]);
                ShowOpening = Convert.ToString(dt.Rows[0]["lblOpeningBalShow"]);
            }
            // The panels are re-evaluated even when no label row exists, so the layout always
            // reflects the current flag values.
            AllFieldVisibilty();

        }

        private void AllFieldVisibilty()
        {
            // Every panel is made visible first, and those whose flag is "False" are hidden after
            // that. This way a field re-enabled in settings reappears.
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
            // Turning off the opening balance also hides the account name and customer type
            // panels, because they are only needed for an opening entry.
            if (ShowOpening == "False")
            {
                pnlopen.Visible = false;
                pnlAccName.Visible = false;
                pnlType.Visible = false;
            }
            // On screens wider than 1280 pixels the grid and button row get fixed positions.
            // Narrower screens keep the positions set by Resolution.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth > 1280)
            {
                itemsDataGridView.Size = new System.Drawing.Size(1211, 229);
                itemsDataGridView.Location = new System.Drawing.Point(49, 201);
                pnlButton.Location = new Point(106, 150);
                // When all six optional fields are hidden, two rows of inputs disappear. The
                // button panel moves up to y 72 and the grid moves from y 201 to y 127 while
                // growing from 229 to 303 high, so its bottom stays at 430 (201 + 229 = 127 +
                // 303).
                if (ShowOpening == "False" && ShowDob == "False" && ShowOutstanding == "False" && ShowGst == "False" && ShowRef == "False" && ShowEmail == "False")
                {
                    pnlButton.Location = new Point(101, 72);
                    itemsDataGridView.Location = new System.Drawing.Point(49, 127);
                    itemsDataGridView.Size = new System.Drawing.Size(1211, 303);
                }
            }
        }

        public void ExtraFieldVisibilty()
        {
            // Both configuration readers run first, so the Field*LabelValue captions and the show
            // flags are current before any panel is toggled.
            CustmasterLableDtls(); labletext();
            // Both lists are rebuilt from scratch on each call. The value list takes the text
            // boxes' contents at the moment of the call.
            ExtraField = "";
            ExtraFieldValue = "";

            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                // Example: if only fields 1 and 3 have captions, ExtraField ends as
                // ",Field1Label,Field1Value,Field3Label,Field3Value", with matching caption/value
                // pairs in ExtraFieldValue.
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
                ExtraField = ExtraField + ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue + "','" + txtFieldValue2.Text + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (Field3LabelValue != string.Empty)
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
            if (Field4LabelValue != string.Empty)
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
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                ExtraField = ExtraField + ",Field5Label,Field5Value";
                // Field 5's value comes from cbFieldValue5, which is a TextBox despite its name.
                ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue + "','" + cbFieldValue5.Text + "'";
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (Field6LabelValue != string.Empty)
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

        private void CustomerMasterMarathi_Load(object sender, EventArgs e)
        {
            try
            {
                // Resolution runs before anything else so the narrow-screen positions are in place
                // before visibility and panel relayout adjust them.
                Resolution();
                // The header label shows the form's caption as set in the designer.
                label1.Text = this.Text;
                // Prepares objdal.dtTransaction and objdal.dtTransactionForImage, which the delete
                // and save paths clear and then fill with queued statements.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForImage();
                // Field panels must be shown or hidden before pnlFieldLocation runs, because it
                // lays out by each panel's Visible state.
                ExtraFieldVisibilty(); pnlFieldLocation();
                txtCustName.Focus();
                // The account type list must exist before a grid click sets SelectedIndex to 1.
                bindAccType();
                // Same unfiltered current-year query that clearFormFields restores.
                StrQr = "Select *,'Delete' as 'DELETE' from CustomerMaster c inner join CustomerOpening jo on c.CustId=jo.CustId where jo.FYearId='" + objdal.FYearId + "'";
                DisplayData();
                if (ShowOpening == "True")
                {
                    pnlopen.Visible = true;
                }
                AutoCompleteAllFields();
                // Opened from one of the billing forms, this form records which one in checkForm,
                // shows the Back button and clears all four static flags, so a later plain opening
                // does not inherit the route. The checks run in the order Bill, Delivery,
                // Estimation, and anything else falls to BillNonGST.
                if (Bill.formflag == "Bill" && Bill.formflag != string.Empty || DeliveryNote.formflag == "Delivery" && DeliveryNote.formflag != string.Empty ||
                    Estimation.formflag == "Estimation" && Estimation.formflag != string.Empty ||
                    BillWithoutGST.formflag == "BillNonGST" && BillWithoutGST.formflag != string.Empty)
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
                    Bill.formflag = string.Empty;
                    DeliveryNote.formflag = string.Empty;
                    Estimation.formflag = string.Empty;
                    BillWithoutGST.formflag = string.Empty;


                }
                else
                {

                    // Opened any other way, there is no form to return to, so Back is hidden.
                    btnBack.Visible = false;
                }

                // These objdal grid helpers run after the first DisplayData, so they apply to the
                // columns it created.
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                // Index 0 selects the first customer type in the designer's list.
                cbCustType.SelectedIndex = 0;
                // Configuration is per financial year. With no BillConfig row, both options stay
                // empty and so behave as off.
                str = "Select * from BillConfig where FYearID=" + objdal.FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {

                    batteryfollowup = Convert.ToString(dt.Rows[0]["BatteryFollowup"]);
                    CustWiseProductRate = Convert.ToString(dt.Rows[0]["CustWiseProductRate"]);

                }
                // With battery follow-up on, upload, image and all fingerprint buttons are hidden,
                // so no template can be captured from this form.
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
                MessageBox.Show(ex.Message.ToString()); DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void Resolution()
        {
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Only working areas up to 1280 pixels wide are rearranged. Wider screens keep the
            // designer layout, which AllFieldVisibilty fine-tunes.
            if (screenWidth <= 1280)
            {
                this.pnlAddr.Location = new System.Drawing.Point(459, 13);
                this.lblGstNo.Location = new System.Drawing.Point(1, 7);
                this.txtGstNo.Location = new System.Drawing.Point(90, 3);
                this.pnlGst.Location = new System.Drawing.Point(260, 47);
                this.lblRef.Location = new System.Drawing.Point(2, 7);
                this.txtref.Location = new System.Drawing.Point(152, 2);
                this.pnlRef.Location = new System.Drawing.Point(459, 48);
                this.dtpCustoDOB.Location = new System.Drawing.Point(110, 4);
                this.lblCustDob.Location = new System.Drawing.Point(4, 5);
                this.chkEmpty.Location = new System.Drawing.Point(200, 6);
                this.pnlDob.Location = new System.Drawing.Point(1, 82);
                this.lblOutstandinglimit.Location = new System.Drawing.Point(1, 7);
                this.txtPendinglimit.Location = new System.Drawing.Point(123, 3);
                this.pnlOutstanding.Location = new System.Drawing.Point(266, 82);
                this.label2.Location = new System.Drawing.Point(23, 8);
                this.cbCustType.Location = new System.Drawing.Point(90, 3);
                this.pnlType.Location = new System.Drawing.Point(367, 111);
                this.btnSetting.Location = new System.Drawing.Point(321, 6);
                this.btnClearLTI.Location = new System.Drawing.Point(714, 6);
                this.btnScanLti.Location = new System.Drawing.Point(975, 6);
                this.btnVerifyLti.Location = new System.Drawing.Point(847, 6);
                this.Lti.Location = new System.Drawing.Point(21, 0);
                this.btnUpload.Location = new System.Drawing.Point(593, 6);
                this.btnClear.Location = new System.Drawing.Point(215, 6);
                this.btnEdit.Location = new System.Drawing.Point(81, 6);
                this.btnBack.Location = new System.Drawing.Point(482, 6);
                this.pnlButton.Location = new System.Drawing.Point(4, 148);
                this.panelItemControls.Location = new System.Drawing.Point(1, 32);
                this.mainPanel.Location = new System.Drawing.Point(0, 0);
                this.txtadd.Location = new System.Drawing.Point(89, 3);
                this.lblAddres.Location = new System.Drawing.Point(6, 5);
                this.pnlEmail.Location = new System.Drawing.Point(1, 47);
                this.txtemailid.Location = new System.Drawing.Point(110, 4);
                this.lblEmail.Location = new System.Drawing.Point(4, 6);
                this.btnClearImage.Location = new System.Drawing.Point(899, 377);
                this.pnlAuto.Location = new System.Drawing.Point(12, 460);
                this.pnlField1.Location = new System.Drawing.Point(3, 2);
                this.txtFieldValue1.Location = new System.Drawing.Point(174, 3);
                this.lblField1Label.Location = new System.Drawing.Point(5, 6);
                this.pnlField6.Location = new System.Drawing.Point(364, 63);
                this.lblField6Label.Location = new System.Drawing.Point(5, 6);
                this.txtFieldValue6.Location = new System.Drawing.Point(179, 2);
                this.pnlField4.Location = new System.Drawing.Point(364, 33);
                this.lblField4Label.Location = new System.Drawing.Point(5, 6);
                this.txtFieldValue4.Location = new System.Drawing.Point(179, 2);
                this.pnlField2.Location = new System.Drawing.Point(363, 2);
                this.lblField2Label.Location = new System.Drawing.Point(6, 6);
                this.txtFieldValue2.Location = new System.Drawing.Point(179, 2);
                this.pnlField5.Location = new System.Drawing.Point(3, 63);
                this.cbFieldValue5.Location = new System.Drawing.Point(174, 4);
                this.lblField5Label.Location = new System.Drawing.Point(5, 6);
                this.pnlField3.Location = new System.Drawing.Point(3, 33);
                this.lblField3Label.Location = new System.Drawing.Point(5, 6);
                this.txtFieldValue3.Location = new System.Drawing.Point(174, 4);
                this.pictureBox.Location = new System.Drawing.Point(905, 271);
                this.btnBrowse.Location = new System.Drawing.Point(899, 349);
                this.lblTotalRecord.Location = new System.Drawing.Point(155, 434);
                this.label12.Location = new System.Drawing.Point(17, 434);
                this.pnlAccName.Location = new System.Drawing.Point(12, 112);
                this.ddlAccType.Location = new System.Drawing.Point(143, 3);
                this.label25.Location = new System.Drawing.Point(357, 5);
                this.lblAccountName.Location = new System.Drawing.Point(9, 7);
                this.btnFirst.Location = new System.Drawing.Point(289, 434);
                this.btnLast.Location = new System.Drawing.Point(638, 434);
                this.btnPrevious.Location = new System.Drawing.Point(408, 434);
                this.btnNext.Location = new System.Drawing.Point(522, 434);
                // The grid moves left to x 8 and, further down, shrinks to 778 wide to fit the
                // narrow screen.
                this.itemsDataGridView.Location = new System.Drawing.Point(8, 201);
                this.label10.Location = new System.Drawing.Point(250, 18);
                this.pnlopen.Location = new System.Drawing.Point(514, 82);
                this.txtopeningbal.Location = new System.Drawing.Point(113, 2);
                this.lblOpenningBal.Location = new System.Drawing.Point(3, 6);
                this.txtCustName.Location = new System.Drawing.Point(111, 17);
                this.lblCustname.Location = new System.Drawing.Point(3, 20);
                this.lblContactNo.Location = new System.Drawing.Point(264, 20);
                this.txtcontactno.Location = new System.Drawing.Point(355, 16);
                this.panelHeader.Location = new System.Drawing.Point(0, 0);
                this.label11.Location = new System.Drawing.Point(6, 3);
                this.label1.Location = new System.Drawing.Point(265, 3);

                this.label1.Size = new System.Drawing.Size(249, 26);
                this.label11.Size = new System.Drawing.Size(41, 13);
                this.panelHeader.Size = new System.Drawing.Size(1364, 749);
                this.txtcontactno.Size = new System.Drawing.Size(98, 21);
                this.lblContactNo.Size = new System.Drawing.Size(77, 13);
                this.lblCustname.Size = new System.Drawing.Size(102, 13);
                this.txtCustName.Size = new System.Drawing.Size(138, 21);
                this.lblOpenningBal.Size = new System.Drawing.Size(108, 13);
                this.txtopeningbal.Size = new System.Drawing.Size(129, 21);
                this.pnlopen.Size = new System.Drawing.Size(250, 28);
                this.label10.Size = new System.Drawing.Size(16, 20);
                this.itemsDataGridView.Size = new System.Drawing.Size(778, 229);
                this.btnNext.Size = new System.Drawing.Size(86, 23);
                this.btnPrevious.Size = new System.Drawing.Size(86, 23);
                this.btnLast.Size = new System.Drawing.Size(86, 23);
                this.btnFirst.Size = new System.Drawing.Size(86, 23);
                this.lblAccountName.Size = new System.Drawing.Size(93, 13);
                this.label25.Size = new System.Drawing.Size(16, 20);
                this.ddlAccType.Size = new System.Drawing.Size(210, 23);
                this.pnlAccName.Size = new System.Drawing.Size(375, 30);
                this.label12.Size = new System.Drawing.Size(123, 15);
                this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
                this.btnBrowse.Size = new System.Drawing.Size(88, 26);
                this.pictureBox.Size = new System.Drawing.Size(79, 70);
                this.txtFieldValue3.Size = new System.Drawing.Size(179, 24);
                this.lblField3Label.Size = new System.Drawing.Size(107, 18);
                this.pnlField3.Size = new System.Drawing.Size(355, 30);
                this.lblField5Label.Size = new System.Drawing.Size(126, 18);
                this.cbFieldValue5.Size = new System.Drawing.Size(179, 24);
                this.pnlField5.Size = new System.Drawing.Size(355, 30);
                this.txtFieldValue2.Size = new System.Drawing.Size(179, 24);
                this.lblField2Label.Size = new System.Drawing.Size(169, 18);
                this.pnlField2.Size = new System.Drawing.Size(363, 30);
                this.txtFieldValue4.Size = new System.Drawing.Size(179, 24);
                this.lblField4Label.Size = new System.Drawing.Size(110, 18);
                this.pnlField4.Size = new System.Drawing.Size(362, 30);
                this.txtFieldValue6.Size = new System.Drawing.Size(179, 24);
                this.lblField6Label.Size = new System.Drawing.Size(115, 18);
                this.pnlField6.Size = new System.Drawing.Size(362, 30);
                this.lblField1Label.Size = new System.Drawing.Size(97, 18);
                this.txtFieldValue1.Size = new System.Drawing.Size(179, 24);
                this.pnlField1.Size = new System.Drawing.Size(357, 30);
                this.pnlAuto.Size = new System.Drawing.Size(728, 95);
                this.btnClearImage.Size = new System.Drawing.Size(88, 26);
                this.lblEmail.Size = new System.Drawing.Size(53, 13);
                this.txtemailid.Size = new System.Drawing.Size(138, 21);
                this.pnlEmail.Size = new System.Drawing.Size(258, 28);
                this.lblAddres.Size = new System.Drawing.Size(59, 13);
                this.txtadd.Size = new System.Drawing.Size(210, 21);
                this.pnlAddr.Size = new System.Drawing.Size(305, 30);
                this.lblGstNo.Size = new System.Drawing.Size(90, 13);
                this.txtGstNo.Size = new System.Drawing.Size(98, 21);
                this.pnlGst.Size = new System.Drawing.Size(193, 28);
                this.lblRef.Size = new System.Drawing.Size(89, 13);
                this.txtref.Size = new System.Drawing.Size(145, 21);
                this.pnlRef.Size = new System.Drawing.Size(305, 28);
                this.dtpCustoDOB.Size = new System.Drawing.Size(87, 21);
                this.lblCustDob.Size = new System.Drawing.Size(89, 13);
                this.chkEmpty.Size = new System.Drawing.Size(66, 17);
                this.pnlDob.Size = new System.Drawing.Size(265, 28);
                this.lblOutstandinglimit.Size = new System.Drawing.Size(117, 13);
                this.txtPendinglimit.Size = new System.Drawing.Size(119, 21);
                this.pnlOutstanding.Size = new System.Drawing.Size(247, 29);
                this.label2.Size = new System.Drawing.Size(35, 13);
                this.cbCustType.Size = new System.Drawing.Size(173, 23);
                this.pnlType.Size = new System.Drawing.Size(265, 31);
                this.btnSetting.Size = new System.Drawing.Size(155, 35);
                this.btnClearLTI.Size = new System.Drawing.Size(126, 35);
                this.btnScanLti.Size = new System.Drawing.Size(122, 35);
                this.btnVerifyLti.Size = new System.Drawing.Size(122, 35);
                this.Lti.Size = new System.Drawing.Size(56, 44);
                this.btnUpload.Size = new System.Drawing.Size(115, 35);
                this.btnClear.Size = new System.Drawing.Size(101, 35);
                this.btnEdit.Size = new System.Drawing.Size(127, 35);
                this.btnBack.Size = new System.Drawing.Size(108, 35);
                this.pnlButton.Size = new System.Drawing.Size(1108, 45);
                // The scroll panel is set to 625 high here, taller than the designer's 574.
                this.panelItemControls.Size = new System.Drawing.Size(1360, 625);
                this.mainPanel.Size = new System.Drawing.Size(1364, 749);
                // Caption labels drop to 8 point so the translated texts fit the narrower panels.
                lblCustname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.lblOpenningBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.lblAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblAddres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.lblCustDob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblOutstandinglimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        private void bindAccType()
        {
            try
            {
                // The list is rebuilt each time, so repeated calls never stack duplicate entries.
                // Index 0 is the placeholder that save treats as "not chosen", and index 1 is
                // Debit.
                ddlAccType.Items.Clear();
                ddlAccType.Items.Insert(0, "--Select--");
                ddlAccType.Items.Insert(1, "Debit");
                // Setting the text selects the placeholder, which the save paths reject whenever
                // an opening balance above zero is entered.
                ddlAccType.Text = "--Select--";
            }
            catch (Exception) { }
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            // Both queues are emptied first, so statements left behind by an earlier attempt that
            // returned early are not run again.
            objdal.dtTransaction.Clear();
            objdal.dtTransactionForImage.Clear();
            try
            {
                // The name is the only required field. If it is empty after trimming, the message
                // depends on the untrimmed boxes: a name made only of spaces counts as non-empty
                // there, so it leads to pleaseFill rather than selectRecord.
                if (txtCustName.Text.Trim() != string.Empty)
                {
                    // Only the form's own dtTransaction is cleared here; the statements built
                    // below go to objdal's queue.
                    dtTransaction.Clear();
                    string strQr = "", subid="";
                    
                    // The trimmed caption picks the branch. Only the save caption inserts; any
                    // other caption, such as the one set by a grid click or a fingerprint match,
                    // updates the record in Eid.
                    if (btnEdit.Text.Trim() == "जतन  करा")
                    {
                        // An insert is refused when a customer with exactly the same trimmed name
                        // already exists.
                        dt = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + SqlText(txtCustName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // The current highest CustId, or "1" when the table has no rows, is
                            // used below to reseed the identity.
                            string CustId = clscom.getvalue("select max(CustId) from CustomerMaster");
                            if (CustId == string.Empty)
                            {
                                CustId = "1";
                            }
                            string strDob = "";
                            string strDobValue = "";
                            // The date of birth is written only when the Is Empty box is
                            // unchecked; otherwise the column is left out of the insert.
                            if (chkEmpty.Checked == false)
                            {
                                // The picker text and today's date are both parsed with
                                // Convert.ToDateTime, and a date of today or later stops the save
                                // with a message.
                                if (Convert.ToDateTime(dtpCustoDOB.Text) >= Convert.ToDateTime(clscom.todaysDate()))
                                {
                                    MessageBox.Show(MsgListClass.checkBirtdate);
                                    return;
                                }
                                strDob = "CustDOB,";
                                // Style 103 tells SQL Server to read the picker text as
                                // day/month/year.
                                strDobValue = "Convert(date,'" + dtpCustoDOB.Text + "',103),";
                            }

                            // Reseeds the identity to the current highest id, so the new row's
                            // CustId follows it. The queued statements below find that new row
                            // with max(CustId).
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(CustomerMaster,RESEED," + CustId + ")");

                            // With a verified fingerprint, the template is copied into pic and
                            // checked against stored ones before anything is queued. On a hit the
                            // save stops, the image is cleared and the flag is reset.
                            if (flagForLTI == "Yes")
                            {
                                conv_photo();
                                // The id argument is 0 here, where the update path passes Eid.
                                dt = objdal.CheckLTI(" * ", " custImg ", "CustId", "CustomerMaster", fingerprintData, 0);
                                if (dt !=null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Customer Name : " + Convert.ToString(dt.Rows[0]["CustName"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                                // Reloads the configuration and extra-field state just before the
                                // insert text is built.
                                ExtraFieldVisibilty();
                                // Same insert as the plain branch but with CustImg bound to
                                // @ImageData. Every text value goes through SqlText, and Transdate
                                // is the local time string converted with style 103.
                                strQr = "Insert into CustomerMaster(Custname,Contno,Email,Custadd,Refdtls,Gstinnumber,Transdate,PendingAmtlimit," + strDob + "UserId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,CustImg,CustType,CustCode)values(N'" + SqlText(txtCustName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text.Trim()) + "',N'" + SqlText(txtemailid.Text.Trim()) + "',N'" + SqlText(txtadd.Text.Trim()) + "',N'" + SqlText(txtref.Text.Trim()) +
                                          "',N'" + SqlText(txtGstNo.Text.Trim()) + "',convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + SqlText(txtPendinglimit.Text.Trim()) + "'," + strDobValue + "'" + objdal.UserId + "','" + SqlText(txtFieldValue1.Text.Trim()) + "','" + SqlText(txtFieldValue2.Text.Trim()) + "','" + SqlText(txtFieldValue3.Text.Trim()) +
                                          "','" + SqlText(txtFieldValue4.Text.Trim()) + "','" + SqlText(cbFieldValue5.Text.Trim()) + "','" + SqlText(txtFieldValue6.Text.Trim()) + "',@ImageData,N'" + SqlText(cbCustType.Text) + "',N'" + SqlText(txtCustomerCode.Text.Trim()) + "')";
                                // The row carries the statement, the template bytes and true. Rows
                                // without an image pass false.
                                objdal.dtTransactionForImage.Rows.Add(strQr, pic, true);
                            }
                            else
                            {
                                strQr = "Insert into CustomerMaster(Custname,Contno,Email,Custadd,Refdtls,Gstinnumber,Transdate,PendingAmtlimit,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value," + strDob + "UserId,CustType,CustCode" +
                                         ")values(N'" + SqlText(txtCustName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text.Trim()) + "',N'" + SqlText(txtemailid.Text.Trim()) + "',N'" + SqlText(txtadd.Text.Trim()) + "',N'" + SqlText(txtref.Text.Trim()) +
                                          "',N'" + SqlText(txtGstNo.Text.Trim()) + "',convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + SqlText(txtPendinglimit.Text.Trim()) + "','" + SqlText(txtFieldValue1.Text.Trim()) + "','" + SqlText(txtFieldValue2.Text.Trim()) + "','" + SqlText(txtFieldValue3.Text.Trim()) +
                                          "','" + SqlText(txtFieldValue4.Text.Trim()) + "','" + SqlText(cbFieldValue5.Text.Trim()) + "','" + SqlText(txtFieldValue6.Text.Trim()) + "'," + strDobValue + "'" + objdal.UserId + "',N'" + SqlText(cbCustType.Text) + "',N'" + SqlText(txtCustomerCode.Text.Trim()) +"')";
                                // pic is normally null here because no fingerprint was verified.
                                objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);
                            }

                            // The opening rows find the new customer through max(CustId). This
                            // works only because they are queued after the master insert.
                            // OpeningBal and OpenBal start equal, and the cell click handler
                            // compares exactly these two.
                            strQr = "Insert into CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values((select max(CustId)  from CustomerMaster),'" + SqlText(txtopeningbal.Text.Trim()) + "','" + SqlText(txtopeningbal.Text.Trim()) + "','" + objdal.FYearId + "','" + objdal.UserId + "')";
                            objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);
                            // A zero opening row is also created in NonGSTCustomerOpening for the
                            // same customer and year.
                            strQr = "Insert into NonGSTCustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values((select max(CustId)  from CustomerMaster),'0','0','" + objdal.FYearId + "','" + objdal.UserId + "')";
                            objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);

                            DataTable dttemplate = new DataTable();
                            // With customer-wise rates on, a ProductTemplate named after the
                            // customer is queued. An existing template with that name aborts the
                            // whole save before anything has run.
                            if (CustWiseProductRate=="True") {
                                DataTable dtBnamecheck = new DataTable();
                                strQr = "";
                                // Template names are matched on the trimmed customer name, the
                                // same text the template is created with.
                                strQr = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + SqlText(txtCustName.Text.Trim()) + "'";
                                dtBnamecheck = objdal.GetDataTable(strQr);
                                if (dtBnamecheck.Rows.Count > 0)
                                {
                                    MessageBox.Show("Template Name already exist.", this.Text);
                                    return;
                                }
                                strQr = "";
                                strQr = "INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)" +
                                        "VALUES(N'" + SqlText(txtCustName.Text.Trim()) + "',(select max(CustId)  from CustomerMaster),N'" + 0 + "',CONVERT(DATETIME,'" + System.DateTime.Now.ToString() + "',103)) ";
                                objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);
                            }
                            // An active Subhead with the customer's name is reused if one exists.
                            // Otherwise the next SubId is taken from GetMaxIdWithOutFinancialYear
                            // and a Subhead under MainId 2 is queued, with the opening balance as
                            // both OpeningBal and OpenBal.
                            if (!string.IsNullOrEmpty(txtCustName.Text))
                            {
                                strQry = "";
                                strQry = "Select * From Subhead where Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "' AND Action='ON' ";
                                DataTable dt1 = new DataTable();
                                dt1 = objdal.GetDataTable(strQry);
                                // MAX(SubId) over the lookup gives the reused id. On an empty
                                // result Compute yields DBNull, which becomes "" and is then
                                // replaced by the new id.
                                subid = Convert.ToString(dt1.Compute("MAX(SubId)", ""));
                                if (dt1.Rows.Count == 0)
                                {
                                    // check whether subhead is already exist or not
                                    subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));

                                    strQr = "";
                                    strQr = "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)" +
                                            "VALUES(2,N'" + SqlText(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + SqlText(txtopeningbal.Text.Trim()) + "','0','" + SqlText(txtopeningbal.Text.Trim()) + "')";
                                    objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);
                                }                                
                            }
                            if (txtopeningbal.Text == string.Empty)
                            { txtopeningbal.Text = "0"; }

                            // A positive opening balance also needs a DayBook entry, which
                            // requires a chosen account type. Without one the save stops with a
                            // message and nothing queued has run.
                            if (Convert.ToDouble(txtopeningbal.Text) > 0)
                            {
                                if (ddlAccType.Text != "--Select--")
                                {
                                    strQr = "";
                                    // The DayBook row finds the customer by name and contact
                                    // number and uses the Subhead id chosen above, with EntryType
                                    // 'CustomerInfo', which the update path later searches for.
                                    strQr = "Insert into DayBook(custid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)" +
                                            "values((select max(custid) from CustomerMaster where Custname=N'" + SqlText(txtCustName.Text.Trim()) +
                                            "' and Contno='" + SqlText(txtcontactno.Text.Trim()) + "')," +
                                            "N'" + subid + "',N'" + SqlText(ddlAccType.Text) +
                                            "',N'" + SqlText(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Balance','A','CustomerInfo',Convert(date,'" + System.DateTime.Now.ToString() +
                                            "',103),'" + objdal.FYearId + "','" + objdal.UserId + "')";
                                    objdal.dtTransactionForImage.Rows.Add(strQr, pic, false);


                                }
                                else
                                {
                                    MessageBox.Show("Please Select AccountName"); return;
                                }
                            }



                            // The overload with true is used when the queue contains a template
                            // row bound to @ImageData.
                            int i = 0;
                            if (flagForLTI == "Yes")
                            {
                                i = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage, true);
                            }
                            else
                            {
                                i = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }

                            // A positive count means the queued statements ran. clearFormFields
                            // reloads the grid again after DisplayData and returns the form to
                            // insert mode.
                            if ( i > 0)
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
                        // The update's duplicate check skips the record being edited, so saving
                        // without renaming is allowed.
                        dt = objdal.GetDataTable("Select * from CustomerMaster where Custid<>'" + (Eid) + "' and Custname=N'" + SqlText(txtCustName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            
                            // Unlike the insert, this branch does not compare the date of birth
                            // with today before writing it.
                            string strDob = "";
                            if (chkEmpty.Checked == false)
                            {
                                // The date clause starts with a comma so it can be spliced into
                                // the SET list of the update below.
                                strDob = ",CustDOB=convert(date,'" + dtpCustoDOB.Text + "',103)";
                            }
                            // strimage stays empty without a new fingerprint, so the stored
                            // CustImg is left unchanged.
                            string strimage = "";
                            if(flagForLTI=="Yes")
                            {
                                conv_photo();
                                strimage = " ,CustImg=@ImageData ";

                                // Passes Eid where the insert passes 0. A hit stops the update,
                                // clears the image and resets the flag.
                                dt = objdal.CheckLTI(" * ", " custImg ", "CustId", "CustomerMaster", fingerprintData, Eid);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Customer Name : " + Convert.ToString(dt.Rows[0]["CustName"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                            }
                            // The update is the head of one batch string. Each later statement is
                            // appended with leading spaces, and the whole batch is queued as a
                            // single row at the end.
                            strQr = "update CustomerMaster set CustType=N'" + SqlText(cbCustType.Text) +"', Custname=N'" + SqlText(txtCustName.Text.Trim()) + "',Gstinnumber=N'" + SqlText(txtGstNo.Text.Trim()) + "', Contno=N'" + SqlText(txtcontactno.Text.Trim()) + "', Email=N'" + SqlText(txtemailid.Text.Trim()) + "', Custadd=N'" + SqlText(txtadd.Text.Trim()) +
                                "',Refdtls=N'" + SqlText(txtref.Text.Trim()) + "',Field1Value=N'" + SqlText(txtFieldValue1.Text.Trim()) + "',Field2Value=N'" + SqlText(txtFieldValue2.Text.Trim()) + "',Field3Value=N'" + SqlText(txtFieldValue3.Text.Trim()) +
                                 "',Field4Value=N'" + SqlText(txtFieldValue4.Text.Trim()) + "',Field5Value=N'" + SqlText(cbFieldValue5.Text.Trim()) + "',Field6Value=N'" + SqlText(txtFieldValue6.Text.Trim()) + "',PendingAmtlimit='" + SqlText(txtPendinglimit.Text.Trim()) + "'" + strDob +
                                "  " + strimage + ",CustCode=N'" + SqlText(txtCustomerCode.Text.Trim()) + "'  where Custid=" + (Eid) + "   ";

                            DataTable dttemplate = new DataTable();
                            // With customer-wise rates on, the template tied to this Custid is
                            // renamed to follow the customer, or created if none exists.
                            if (CustWiseProductRate == "True")
                            {
                                DataTable dtBnamecheck = new DataTable();
                                string strTemplateQr = "SELECT * FROM ProductTemplate WHERE Custid=" + (Eid);
                                dtBnamecheck = objdal.GetDataTable(strTemplateQr);
                                if (dtBnamecheck.Rows.Count > 0)
                                {
                                    strQr = strQr + "Update ProductTemplate set TemplateName=N'" + SqlText(txtCustName.Text.Trim()) + "' where Custid=" + (Eid) + " ";
                                }
                                else
                                {
                                    strQr = strQr + "INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)" +
                                            "VALUES(N'" + SqlText(txtCustName.Text.Trim()) + "'," + Eid + ",N'" + 0 + "',CONVERT(DATETIME,'" + System.DateTime.Now.ToString() + "',103)) ";
                                }
                            }
                            // Balances are changed only while the opening panel is visible and the
                            // amount is above zero. The cell click hides the panel once a
                            // customer's balance has moved away from its opening value.
                            if (pnlopen.Visible == true && Convert.ToDouble(txtopeningbal.Text)>0)
                            {
                                // Both OpeningBal and OpenBal are overwritten for this customer's
                                // row in the current year.
                                strQr = strQr + "  UPDATE CustomerOpening SET OpeningBal='" + txtopeningbal.Text.Trim() + "',OpenBal='" + txtopeningbal.Text.Trim() +
                                    "',FYearId='" + objdal.FYearId + "',UserId='" + objdal.UserId + "' WHERE Custid=" + (Eid) + "  and FYearId='"+ objdal.FYearId + "'  ";
                                
                                // The shared dt is emptied and reused for the DayBook lookup.
                                dt.Clear();
                                if (ddlAccType.Text != "--Select--")
                                {
                                    // An existing 'CustomerInfo' DayBook row means an opening
                                    // entry was made before. Its amount is updated, and so is the
                                    // matching Subhead.
                                    string strDaybookQr = "SELECT * FROM Daybook WHERE Custid=" + (Eid) + " AND EntryType='CustomerInfo'";
                                    dt = objdal.GetDataTable(strDaybookQr);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Only the amount changes. The account type and Subhead id
                                        // stored on the DayBook row stay as they were.
                                        strQr = strQr + "  UPDATE DayBook SET Amount=N'" + txtopeningbal.Text.Trim() + "' WHERE Custid=" + (Eid) + " AND EntryType='CustomerInfo' ";

                                        // Subhead table update                                        

                                        strQry = clscom.getvalue("select MAX(SubId) as SubId from SubHead  where Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "'");
                                        // getvalue returns the highest SubId for the name, or
                                        // empty when there is none.
                                        if (!string.IsNullOrEmpty(strQry))
                                        {
                                            strQr = strQr + "  UPDATE Subhead SET OpeningBal='" + SqlText(txtopeningbal.Text.Trim()) + "',OpenBal='" + SqlText(txtopeningbal.Text.Trim()) +
                                                    "' WHERE Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "'  and SubID='" + SqlText(strQry) + "' ";

                                        }
                                        else
                                        {
                                            // When no Subhead is found, the insert is queued as
                                            // its own row. It is added before the update batch
                                            // row, so it runs first.
                                            strQry = "Select * From Subhead where Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "' AND Action='ON' ";
                                            DataTable dt1 = new DataTable();
                                            if (objdal.GetDataTable(strQry).Rows.Count == 0)
                                            {
                                                subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));

                                                string strSubheadQr = "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)" +
                                                        "VALUES(2,N'" + SqlText(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + SqlText(txtopeningbal.Text.Trim()) + 
                                                        "','0','" + SqlText(txtopeningbal.Text.Trim()) + "')";
                                                // This row passes pic and false, as the insert
                                                // path's non-image rows do.
                                                objdal.dtTransactionForImage.Rows.Add(strSubheadQr, pic, false);
                                            }
                                        }
                                    }
                                  else if (Convert.ToDouble(txtopeningbal.Text) > 0)
                                    {

                                        // With no earlier DayBook entry, the Subhead is either
                                        // updated or created inside the batch, and subid records
                                        // which id the new DayBook row below refers to.
                                        strQry = clscom.getvalue("select MAX(SubId) as SubId from SubHead  where Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "'");
                                        if (!string.IsNullOrEmpty(strQry))
                                        {
                                            // The existing SubId becomes the one written into the
                                            // DayBook row.
                                            subid = strQry;
                                            strQr = strQr + "  UPDATE Subhead SET OpeningBal='" + SqlText(txtopeningbal.Text.Trim()) + "',OpenBal='" + SqlText(txtopeningbal.Text.Trim()) +
                                                    "' WHERE Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "'  and SubID='" + SqlText(strQry) + "' ";

                                        }
                                        else
                                        {
                                            strQry = "Select * From Subhead where Subhead=N'" + SqlText(txtCustName.Text.Trim()) + "' AND Action='ON' ";
                                            DataTable dt1 = new DataTable();
                                            if (objdal.GetDataTable(strQry).Rows.Count == 0)
                                            {
                                                // A new SubId is taken here and the Subhead insert
                                                // goes into the same batch, ahead of the DayBook
                                                // insert that references it.
                                                subid = Convert.ToString(objdal.GetMaxIdWithOutFinancialYear("SubId", "Subhead"));

                                                strQr = strQr+ "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal)" +
                                                        "VALUES(2,N'" + SqlText(txtCustName.Text.Trim()) + "','P&L','Debit',CONVERT(DATE,'" + System.DateTime.Now.ToString() + "',103),'ON','" + SqlText(txtopeningbal.Text.Trim()) +
                                                        "','0','" + SqlText(txtopeningbal.Text.Trim()) + "')";
                                            }
                                        }
                                        // Same opening DayBook entry as the insert path, appended
                                        // to the batch.
                                        strQr = strQr+ "  Insert into DayBook(custid,SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FYearId,UserId)values((select max(custid) from CustomerMaster where Custname=N'" + SqlText(txtCustName.Text.Trim()) + "' and Contno='" + SqlText(txtcontactno.Text.Trim()) + "'),N'" + subid + "',N'" + SqlText(ddlAccType.Text) + "',N'" + SqlText(txtopeningbal.Text.Trim()) + "',N'Other',N'Opening Balance','A','CustomerInfo',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + objdal.FYearId + "','" + objdal.UserId + "')  ";
                                    }                                  
                                }
                                else
                                {
                                    // A positive balance without an account type stops the update
                                    // before anything runs.
                                    MessageBox.Show("Please Select AccountName"); return;
                                }
                            }
                            
                            int i = 0;
                            // With a new fingerprint the batch row carries the template and true,
                            // so @ImageData is bound. Otherwise only the statement column is
                            // filled.
                            if (flagForLTI == "Yes")
                            {                                
                                objdal.dtTransactionForImage.Rows.Add(strQr, pic, true);
                                i = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage, true);
                            }
                            else
                            {
                                objdal.dtTransactionForImage.Rows.Add(strQr);
                                i = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }
                            
                            // Success reloads the grid, returns the form to insert mode and drops
                            // the fingerprint flag; a zero count only shows a message.
                            if (i > 0)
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
                MessageBox.Show(ex.Message.ToString()); DataAccessClass.SendExcepToDB(ex);
            }

        }

        void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cell 0 holds Custid, not a running number. A header click gives RowIndex -1, and
                // the exception that follows is swallowed by the empty catch at the end.
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());

                // The customer with id 1 can be neither edited nor deleted here. Clicking it only
                // clears the form.
                if (Eid == 1)
                {
                    MessageBox.Show("You can not update this record.");
                    clearFormFields();
                    return;
                }

                // OpeningBal, the balance as first entered, read from the hidden column. It is
                // used both in the delete prompt and in the opening-panel test below.
                string CustOpeningBal = itemsDataGridView.Rows[e.RowIndex].Cells["Opening Bal"].Value.ToString();
                string Advance;
                // A click in the DELETE column asks for confirmation. Answering No does not
                // return: execution falls through and loads the row for editing like any other
                // click.
                if (itemsDataGridView.Columns[e.ColumnIndex].Name == "DELETE")
                {
                    if (MessageBox.Show("Are you sure you want to delete this Customer?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        // Customers with any bill flagged 'A' in Bill or BillWithoutGST cannot be
                        // deleted.
                        string str = "select * from Bill where custid='" + Eid + "' and Flag='A'";
                        DataTable dtBill = objdal.GetDataTable(str);
                        str = "select * from BillWithoutGST where custid='" + Eid + "' and Flag='A'";
                        DataTable dtNonGSTBill = objdal.GetDataTable(str);
                        if (dtBill.Rows.Count > 0 || dtNonGSTBill.Rows.Count > 0)
                        {
                            MessageBox.Show("You can not delete this Customer because this Customer have bill.", this.Text);
                        }
                        else
                        {

                            dtNonGSTBill.Clear();
                            // Receipts do not block deletion but trigger a second prompt, which
                            // shows BillPaid from the first receipt row together with the opening
                            // balance.
                            str = "select * from SaleReceiptDtls where custid='" + Eid + "' and Flag='A'";
                            dtNonGSTBill = objdal.GetDataTable(str);
                            string strSave;
                            if (dtNonGSTBill.Rows.Count > 0)
                            {
                                double paidamt = Convert.ToDouble(dtNonGSTBill.Rows[0]["BillPaid"]);
                                if (MessageBox.Show("This Customer has already paid " + paidamt + "rs.Remaining Balance is " + CustOpeningBal + ".Are you sure you want to delete?\nPress Yes to Delete.\nPress No to return.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                                {
                                    // Confirming deletes the receipts first and then the master,
                                    // both opening rows and all DayBook rows for this customer.
                                    strSave = "delete from SaleReceiptDtls where Custid='" + Eid + "'";
                                    objdal.dtTransaction.Rows.Add(strSave);
                                    strSave = "delete from CustomerMaster where Custid='" + Eid + "'";
                                    objdal.dtTransaction.Rows.Add(strSave);
                                    strSave = "delete from CustomerOpening where Custid='" + Eid + "'";
                                    objdal.dtTransaction.Rows.Add(strSave);
                                    strSave = "delete from NonGSTCustomerOpening where Custid='" + Eid + "'";
                                    objdal.dtTransaction.Rows.Add(strSave);
                                    strSave = "delete from Daybook where Custid='" + Eid + "'";
                                    objdal.dtTransaction.Rows.Add(strSave);
                                }
                            }
                            else
                            {
                                // Without receipts the same four deletes are queued without a
                                // second prompt.
                                strSave = "delete from CustomerMaster where Custid='" + Eid + "'";
                                objdal.dtTransaction.Rows.Add(strSave);
                                strSave = "delete from CustomerOpening where Custid='" + Eid + "'";
                                objdal.dtTransaction.Rows.Add(strSave);
                                strSave = "delete from NonGSTCustomerOpening where Custid='" + Eid + "'";
                                objdal.dtTransaction.Rows.Add(strSave);
                                strSave = "delete from Daybook where Custid='" + Eid + "'";
                                objdal.dtTransaction.Rows.Add(strSave);
                            }
                            // The queue is run and the grid reloaded whatever the second prompt's
                            // answer was. The return skips loading a deleted row into the form.
                            objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                            DisplayData();
                            return;
                        }
                    }
                }
                // Cells are read by column name, meaning the current label texts. This relies on
                // addGridColumns having used the same label texts.
                txtCustName.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblCustname.Text].Value.ToString();
                txtcontactno.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblContactNo.Text].Value.ToString();
                txtemailid.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblEmail.Text].Value.ToString();
                // The date text is assigned to the picker as shown in the grid, with the midnight
                // time already removed by DisplayData.
                dtpCustoDOB.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblCustDob.Text].Value.ToString();
                txtadd.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblAddres.Text].Value.ToString();
                txtref.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblRef.Text].Value.ToString();
                txtGstNo.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblGstNo.Text].Value.ToString();
                txtPendinglimit.Text = itemsDataGridView.Rows[e.RowIndex].Cells[lblOutstandinglimit.Text].Value.ToString();
                // txtopeningbal receives OpenBal, the current balance column, while CustOpeningBal
                // above holds OpeningBal.
                txtopeningbal.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblOpenningBal.Text].Value);
                Advance = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["ADVANCE AMOUNT"].Value);
                // The opening balance stays editable only while nothing has changed it: the
                // current and original balances are equal and the advance is "0". Example: OpenBal
                // "500", OpeningBal "500", Advance "0" keeps the panel; OpenBal "300" against
                // "500" hides it.
                if ((txtopeningbal.Text == "0" && CustOpeningBal == "0" && Advance == "0") || (txtopeningbal.Text == CustOpeningBal && Advance == "0"))
                {
                    if (ShowOpening == "True")
                    {
                        pnlopen.Visible = true;
                        // Preselects Debit, so a positive balance can be saved without choosing
                        // the account type again.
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
                // Setting the text of a drop-down list selects the matching item, if the list
                // contains one.
                cbCustType.Text= Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["TYPE"].Value);
                txtCustomerCode.Text= Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells[lblCustomerCode.Text].Value);
                
                // Any caption other than the save caption makes the next save click update Eid.
                btnEdit.Text = "अपडेट";
               
            }
            catch (Exception)
            {
            }
        }

        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs a contains search, for example "ram" matches any name with those
                // letters anywhere. The filter stays in StrQr until the form is cleared.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE custname LIKE N'%" + SqlText(txtCustName.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Contains search on the e-mail column, limited to customers with an opening row
                // in the current year.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE email LIKE N'%" + SqlText(txtemailid.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtcontactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Contains search on the contact number, which allows partial numbers.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE contno LIKE N'%" + SqlText(txtcontactno.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtadd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Contains search on the address column.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE custadd LIKE N'%" + SqlText(txtadd.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        private void txtref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Contains search on the reference column.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE refdtls LIKE N'%" + SqlText(txtref.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key filter is delegated to objdal. The overloads that take the text box and the
            // ones that take only sender are used as written.
            objdal.KeyPressForSingleQuoteRestriction(txtCustName, sender, e);
        }
        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Contact numbers accept only the characters that objdal's integer filter allows.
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
        private void txtGstNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Contains search on the GST number; the box stores it in upper case.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE gstinnumber LIKE N'%" + SqlText(txtGstNo.Text.Trim()) + "%' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }
        private void txtopeningbal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtopeningbal.Text != string.Empty)
            {
                // The balance search is an exact match on OpeningBal, not a contains search, and
                // runs only when the box is not empty.
                StrQr = "SELECT *,'Delete' as 'DELETE' FROM CustomerMaster cm inner join CustomerOpening co on cm.CustId=co.CustId WHERE OpeningBal='" + SqlText(txtopeningbal.Text) + "' and co.FYearId='" + objdal.FYearId + "'";
                DisplayData();
            }
        }

        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {
            // Writing "0" raises this handler once more, and the second time the text is no longer
            // empty, so it stops.
            if (txtopeningbal.Text == string.Empty)
            { txtopeningbal.Text = "0"; }
        }
        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // The upload form is shown modally and disposed once it closes. Any exception is
                // ignored.
                CustomerMasterExcelUpload frmExcelUpload = new CustomerMasterExcelUpload();
                frmExcelUpload.ShowDialog();
                frmExcelUpload.Dispose();
            }
            catch (Exception) { }
        }

        public void importdatafromexcel(string excelfilepath)
        {
            try
            {
                string destinationtablename = "CustomerMaster";

                // Only three columns are read from sheet1, through the ACE OLEDB provider.
                string sqlselect = "select Custid,Custname,Contno from [sheet1$]";
                string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelfilepath + ";Extended Properties=Excel 12.0;";
                // The SQL connection string is the one CommonUtility exposes as sDecrpt.
                string sqlconnectionstring = CommonUtility.sDecrpt;

                OleDbConnection objxlconn = new OleDbConnection(connectionString);
                OleDbCommand objxlcmd = new OleDbCommand(sqlselect, objxlconn);

                objxlconn.Open();
                OleDbDataReader objxlreader = objxlcmd.ExecuteReader();
                

                // Without column mappings, SqlBulkCopy matches by position, so the three sheet
                // columns go into the first three columns of CustomerMaster.
                SqlBulkCopy bulkcopy = new SqlBulkCopy(sqlconnectionstring);
                bulkcopy.DestinationTableName = destinationtablename;
                bulkcopy.WriteToServer(objxlreader);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging is handled by objdal, which is told which button was pressed.
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Reopens the form recorded in checkForm. An empty or unrecognised value falls to
            // BillWithoutGST.
            Form child = new Form();
            if (checkForm == "Bill")
            {
                child = new Bill();
            }
            else if (checkForm == "Delivery")
            {
                child = new DeliveryNote();
            }
            else if (checkForm == "Estimation")
            {
                child = new Estimation();
            }
            else
            {
                child = new BillWithoutGST();
            }
            // The reopened form joins the same MDI parent as this one.
            child.MdiParent = this.ParentForm;
            child.Show();
            // This form is hidden, not closed, so it is neither disposed nor does its Escape
            // handling run.
            Hide();
        }

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // The first time the pointer rests on the grid, clicks switch to selecting whole rows.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void label26_Click(object sender, EventArgs e)
        {

        }

        private void txtopeningbal_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box puts "0" back, as TextChanged does.
            if (txtopeningbal.Text == string.Empty)
            { txtopeningbal.Text = "0"; }
        }

        #endregion

        #region LTI Related

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Only the return code of AutoCapture is checked; the value from Init is overwritten.
            // The timeout and flag arguments are passed as given.
            int iRetVal = mfs100.Init();
            iRetVal = mfs100.AutoCapture(ref fingerprintData, 1000000, true, true);

            // A non-zero code means the capture failed. The device's message is shown, and pic and
            // the flag are cleared so no template is saved.
            if (iRetVal != 0)
            {
                pic = null;
                MessageBox.Show(mfs100.GetErrorMsg(iRetVal));
                flagForLTI = "No";
                return;
            }
            // The captured image is shown in the small Lti box, which grows while the pointer
            // hovers over it.
            Lti.Image = FingerBitmap();

            // From here on, both save paths call conv_photo and bind the template.
            flagForLTI = "Yes";
        }

        private void conv_photo()
        {
            // Copies the template into a new array and points pic at it. Nothing changes unless a
            // verify has succeeded.
            if (flagForLTI == "Yes")
            {
                ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                pic = ISOTemplate;
            }
        }

        #endregion

        #region To make RGB Image from Byte array

        // The WPF imaging sits here alone: Mono has none, and a handler naming its types fails before it can say the device is missing.
        private System.Drawing.Bitmap FingerBitmap()
        {
            // The device's image goes through an HBITMAP into a WPF BitmapSource, and
            // BitmapFromSource turns that back into a System.Drawing bitmap.
            return BitmapFromSource(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(fingerprintData.FingerImage.GetHbitmap(), IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
        }

        private System.Drawing.Bitmap BitmapFromSource(System.Windows.Media.Imaging.BitmapSource bitmapsource) {
            //convert image format
            System.Drawing.Bitmap bitmap;
            // The source is encoded as one BMP frame into a memory stream, and the GDI+ bitmap is
            // built from that stream.
            using (var outStream = new MemoryStream())
            {
                //create an encoder
                BitmapEncoder enc = new BmpBitmapEncoder();
                //push the image into it
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                //save it to the stream
                enc.Save(outStream);
                 bitmap = new System.Drawing.Bitmap(outStream);
            }
            

            return bitmap;
        }

        #endregion

        private void btnScanThumb_Click(object sender, EventArgs e)
        {
            try
            {
                // Scanning captures a template and looks for the customer it belongs to. Unlike
                // verify, it never sets flagForLTI to "Yes", so a scan alone does not change what
                // is saved.
                int iRetVal = mfs100.Init();
                iRetVal = mfs100.AutoCapture(ref fingerprintData, 1000000, true,true);
                if (iRetVal != 0)
                {
                    MessageBox.Show(mfs100.GetErrorMsg(iRetVal));
                    clearLTI();
                    return;
                }
                // The captured template is copied into ISOTemplate, which is compared with every
                // stored one.
                ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                ISOTemplate = ISOTemplate;
                DataTable dtCustName;
                Lti.Image = FingerBitmap();
                // Only customers with a stored template are candidates, in the order the query
                // returns them.
                dtCustName = objdal.GetDataTable("select * from CustomerMaster WHERE  CustImg IS NOT NULL");
                if (dtCustName.Rows.Count> 0)
                {
                    foreach (DataRow drName in dtCustName.Rows)
                    {
                        // Each stored CustImg is read back as the byte array that was saved
                        // through @ImageData.
                        ISOTemplate1 = (byte[])drName["CustImg"];
                        int flag = 0;
                        // The local flag receives the match score. A non-zero return code skips
                        // that customer without clearing anything.
                        iRetVal = mfs100.MatchISO(ISOTemplate, ISOTemplate1, ref flag);
                        if (iRetVal == 0)
                        {
                            // A score of at least 1400 counts as a match. The first matching
                            // customer wins and the loop ends with the return below.
                            if (flag >= 1400)
                            {
                                // Loads the matched customer into the form and sets Eid, so the
                                // next save updates that record.
                                Eid = Convert.ToInt32(drName["Custid"]);
                                txtCustName.Text = drName["Custname"].ToString();
                                txtcontactno.Text = Convert.ToString(drName["ContNo"]);
                                txtadd.Text = Convert.ToString(drName["Custadd"]);
                                txtemailid.Text = Convert.ToString(drName["Email"]);
                                dtpCustoDOB.Text = Convert.ToString(drName["CustDOB"]);
                                txtref.Text = Convert.ToString(drName["Refdtls"]);
                                txtGstNo.Text = Convert.ToString(drName["Gstinnumber"]);
                                txtPendinglimit.Text = Convert.ToString(drName["PendingAmtlimit"]);
                                // This caption differs from the save caption, so btnEdit_Click
                                // takes the update branch.
                                btnEdit.Text = "&UPDATE";
                                // The opening panel is hidden for a matched customer, so the
                                // update leaves balances alone.
                                pnlopen.Visible = false;
                                ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                                ISOTemplate = ISOTemplate;
                                Lti.Image = FingerBitmap();
                                return;
                            }
                            else
                            {
                                // Each comparison below the threshold clears the whole form, which
                                // also removes the shown image and sets flagForLTI to "No". The
                                // loop then goes on to the next customer.
                                clearFormFields();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void Lti_MouseHover(object sender, EventArgs e)
        {
            // Hovering enlarges the thumbnail to 323 by 387 so the fingerprint can be inspected.
            Lti.Size = new System.Drawing.Size(323, 387);
        }

        private void Lti_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the designer size of 56 by 44.
            Lti.Size = new System.Drawing.Size(56, 44);
        }

        private void clearLTI()
        {
            // Only the picture is cleared; callers reset flagForLTI themselves where needed.
            Lti.Image = null;
            Lti.Refresh();
        }
        private void btnClearLTI_Click(object sender, EventArgs e)
        {
            try
            {
                clearLTI();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private void itemsDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the dialog opens, for Config1 to read.
                FlgSearch = "Customer";
                Config1 rf = new Config1();
                // Any result other than OK reloads configuration, layout, labels and the grid,
                // because the dialog may have changed captions or show flags.
                if (rf.ShowDialog() != DialogResult.OK)
                {
                    ExtraFieldVisibilty();
                    pnlFieldLocation();
                    labletext();
                    DisplayData();
                    Load += new EventHandler(CustomerMasterMarathi_Load);
                    // Brings this form back to the front after the dialog.
                    Activate();
                }
                // The dialog is disposed whichever button closed it.
                rf.Dispose();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        public void pnlFieldLocation()
        {
            // Designer positions are captured only once. Later calls always start from them, so
            // repeated relayouts do not drift.
            if (pnlFieldOrigin == null)
                pnlFieldOrigin = new Point[] { pnlField1.Location, pnlField2.Location, pnlField3.Location, pnlField4.Location, pnlField5.Location, pnlField6.Location };
            pnlField1.Location = pnlFieldOrigin[0];
            pnlField2.Location = pnlFieldOrigin[1];
            pnlField3.Location = pnlFieldOrigin[2];
            pnlField4.Location = pnlFieldOrigin[3];
            pnlField5.Location = pnlFieldOrigin[4];
            pnlField6.Location = pnlFieldOrigin[5];
            // Each hidden panel moves every later panel back one slot. Assignments go from panel 6
            // down, so each reads its neighbour's position before that neighbour moves. Example:
            // with panels 1 and 2 hidden, panel 3 ends up in slot 1 and panel 6 in slot 4.
            if(pnlField1.Visible == false )
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            // Tests are made in order, so several hidden panels shift the later ones by several
            // slots.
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
            // A hidden panel 6 needs no shift, since no panel follows it.
            if (pnlField5.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
            }
        }

        public void CustmasterLableDtls() {
            try
            {
                // Reads the six extra-field captions from the first CustomerMasterLabel row. With
                // no row, the previous captions remain.
                str = "Select * from CustomerMasterLabel ";
                dt = objdal.GetDataTable(str);
                // Captions stored as null come back as empty strings through Convert.ToString,
                // which turns those fields off.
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
            catch (Exception ex) { MessageBox.Show(ex.Message); DataAccessClass.SendExcepToDB(ex); }
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal, and null
            // becomes empty. Example: "a'b" becomes "a''b".
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void txtCustName_Leave(object sender, EventArgs e)
        {
            // On leaving, objdal capitalises the initial letter of each word in the name, and does
            // the same for address and reference below.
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
            // The outstanding limit goes through the single-quote filter, not a numeric one, and
            // is written into SQL as a quoted string.
            objdal.KeyPressForSingleQuoteRestriction(txtPendinglimit, sender, e);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter offers PNG, JPEG, BMP and all files.
                openFileDialog1.Filter = "png|*.png|jpeg|*.jpg|bmp|*.bmp|all files|*.*";
                if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    
                // The chosen file is shown in the picture box, and flag is set to 1 to record that
                // an image was picked.
                pictureBox.Image = Image.FromFile(openFileDialog1.FileName);
                flag = 1;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears only the displayed picture. Any exception is ignored.
                pictureBox.Image = null;
            }
            catch (Exception) { }
        }
    }
}
