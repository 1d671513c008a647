/*
 * Maintains the party records of the ThirdPartyMaster table: a grid lists them, a click or a
 * fingerprint match loads one into the form, and btnEdit_Click inserts or updates it. StrQr holds
 * the query that DisplayData runs, so every filter handler sets StrQr first and then calls
 * DisplayData. Eid together with btnEdit.Text ("&SUBMIT" or "&UPDATE") decides whether a save
 * inserts a row or updates row Eid, and clearFormFields puts both back into insert mode. Six extra
 * fields take their captions from the single ThirdPartyMasterLabel row; ExtraFieldVisibilty shows
 * or hides their panels and pnlFieldLocation then closes the gaps. A fingerprint captured through
 * mfs100 is saved as an ISO template in TImg only when flagForLTI is "Yes". The Load handler
 * creates objdal's transaction tables, and every save clears them and fills them again.
 */
using DataAccessLayer;
using MANTRA;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace MelraRia
{
    /// <summary>
    /// Edit state is kept in fields rather than controls: Eid, flagForLTI and the button caption
    /// together decide what the next click on btnEdit does.
    /// </summary>
    public class ThirdPartyMaster : Form
    {
        /// <summary>
        /// Id of the party loaded for editing, set from grid column 0 or from a fingerprint match,
        /// and 0 after clearFormFields. The update's WHERE clause and its duplicate checks use it,
        /// and CheckLTI gets it so that the party's own row is left out.
        /// </summary>
        int Eid;
        public string FYearId;
        public string UserId;
        private string checkForm = "";
        /// <summary>
        /// Used for the max-id lookup before an insert and for today's date in the birth-date
        /// check.
        /// </summary>
        CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Besides running queries, it owns the dtTransaction and dtTransactionForImage tables.
        /// btnEdit_Click queues its statement in them, and they persist between clicks because they
        /// belong to this object.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Shared scratch table that DisplayData, labletext, ThirdPartyLableDtls, both duplicate
        /// checks and CheckLTI all overwrite, so its contents are never valid across one of these
        /// calls.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        byte[] pic;
        /// <summary>
        /// Holds each stored TImg template in turn while btnScanLti_Click compares it with the new
        /// capture.
        /// </summary>
        byte[] ISOTemplate1;
        /// <summary>
        /// The SELECT that DisplayData runs. clearFormFields sets it to all rows, the Load handler
        /// to the row with id Eid, and the key-down handlers to their filters.
        /// </summary>
        string StrQr = "";
        //FingerPrint Details
        MANTRA.FingerData fingerData;
        byte[] photo_aray;
        /// <summary>
        /// Set by btnUpload_Click to the chosen file; importdatafromexcel builds its Excel
        /// connection string from this field.
        /// </summary>
        string strfilepath = "";
        DataTable dtCSV = new DataTable();
        string custId = "";
        /*  For Font Size  */
        int fontSize = 15;
        /// <summary>
        /// Each capture calls Init and then AutoCapture on this object; the scan handler also uses
        /// it to compare templates.
        /// </summary>
        MFS100 mfs100 = new MFS100();
        string str;
        /// <summary>
        /// "Yes" only after btnVerifyLti_Click captures successfully, and it picks the save path
        /// that writes TImg. A failed capture, a duplicate fingerprint, a clear or a successful
        /// save set it back to "No". btnScanLti_Click leaves it unchanged, so a scan alone attaches
        /// no fingerprint to a save.
        /// </summary>
        string flagForLTI = "";
        string Name;
        string ContactNo;
        string EmailId;
        string Address;
        string GstNo;
        string CustRef;
        string OutstandingLimit;
        string OpeningBalance;
        string PatryCustDob;
        string custid = "";
        /// <summary>
        /// Field1LabelValue to Field6LabelValue hold the extra-field captions read by
        /// ThirdPartyLableDtls; an empty caption hides the matching panel.
        /// </summary>
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        /// <summary>
        /// ExtraFieldVisibilty fills these with a comma-led column list and a matching quoted value
        /// list for the visible extra fields. For example, with only captions 1 and 3 set,
        /// ExtraField becomes ",Field1Label,Field1Value,Field3Label,Field3Value".
        /// </summary>
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue = "";
        string Field6LabelValue = "";
        string ShowItemLocation = "";
        // Layout positions of the six extra-field panels, taken on the first layout pass.
        private Point[] pnlFieldHome;
        /// <summary>
        /// Copy of the last captured ISO template, made so the byte array outlives later captures
        /// into fingerprintData.
        /// </summary>
        byte[] ISOTemplate = null;
        /// <summary>
        /// Filled through ref by AutoCapture. FingerBitmap and conv_photo read it, and CheckLTI
        /// receives it to look for an existing party with the same finger.
        /// </summary>
        MANTRA.FingerData fingerprintData;

        /// <summary>
        /// Controls are created only when DataAccessClass._IsActive is the string "True". Otherwise
        /// a message is shown and InitializeComponent is not called, so every control field stays
        /// null when the grid font call below runs.
        /// </summary>
        public ThirdPartyMaster()
        {

            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show(MsgListClass.previousYear);
            }

            /*  For GridView Row Heights  */
            objdal.SetGridViewFontSize(
                this.itemsDataGridView
                );
        }
        /// <summary>
        /// Escape closes the form whichever control has focus; the key is still passed to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender,e);
        }

        /// <summary>
        /// The four paging handlers differ only in the button they hand to objdal.GridViewPaging,
        /// which works on the rows already in the grid; any exception is shown as a message.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                /*  For GridView Navigational Button  */
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                /*  For GridView Navigational Button  */
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                /*  For GridView Navigational Button  */
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                /*  For GridView Navigational Button  */
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
        }

        private void itemsDataGridView_MouseHover(object sender, System.EventArgs e)
        {
            /*  Mouse Hover Row Selected cell  means  Entire Row Will be Selected.  */
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Captures one fingerprint for attaching to the next save. The return code from Init is
        /// replaced by that of AutoCapture, so only the capture result decides the outcome:
        /// non-zero shows the device's error text, clears pic and sets the flag to "No"; zero shows
        /// the image and sets the flag to "Yes".
        /// </summary>
        private void btnVerifyLti_Click(object sender, EventArgs e)
        {
            int ret = mfs100.Init();
            ret = mfs100.AutoCapture(ref fingerprintData, 1000000, true, true);
            if (ret != 0)
            {
                pic = null;
                MessageBox.Show(mfs100.GetErrorMsg(ret));
                flagForLTI = "No";
            }
            else
            {
                Lti.Image = FingerBitmap();
                flagForLTI = "Yes";
            }
        }

        /// <summary>
        /// Copies the captured template into ISOTemplate and pic only when the flag is "Yes";
        /// otherwise pic keeps whatever it held before. The save path calls this just before it
        /// queues the statement.
        /// </summary>
        private void conv_photo()
        {
            if(flagForLTI=="Yes")
            {
                ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);
                pic = ISOTemplate;
            }
        }

        // The WPF imaging sits here alone: Mono has none, and a handler naming its types fails before it can say the device is missing.
        private System.Drawing.Bitmap FingerBitmap()
        {
            // GetHbitmap makes a GDI bitmap from the captured image, the WPF interop turns it into
            // a BitmapSource, and BitmapFromSource converts that back into a System.Drawing.Bitmap
            // for the PictureBox.
            return BitmapFromSource(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(fingerprintData.FingerImage.GetHbitmap(), IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()));
        }

        /// <summary>
        /// Encodes the BitmapSource as a BMP into a memory stream and builds the
        /// System.Drawing.Bitmap by reading that stream.
        /// </summary>
        private System.Drawing.Bitmap BitmapFromSource(BitmapSource bitmapsource)
        {
            System.Drawing.Bitmap bitmap;
            using (var outStream = new System.IO.MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                bitmap = new System.Drawing.Bitmap(outStream);
            }
            return bitmap;
        }

        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted SQL literal, so
        /// it''s stays one literal; null is returned unchanged. Every text value that the queries
        /// in this form concatenate goes through it.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the form to insert mode. The grid is reloaded with every row first, then the
        /// inputs are blanked. Any exception is shown as a message, and the remaining steps are
        /// skipped.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                /*  For DataGridView  */
                StrQr = "Select * from ThirdPartyMaster ";
                DisplayData();

                txtPartyName.Text = string.Empty;
                txtcontactno.Text = string.Empty;
                txtadd.Text = string.Empty;
                txtemailid.Text = string.Empty;
                txtref.Text = string.Empty;
                txtGstNo.Text = string.Empty;
                txtFieldValue1.Text= string.Empty;
                txtFieldValue2.Text = string.Empty;
                txtFieldValue3.Text = string.Empty;
                txtFieldValue4.Text = string.Empty;
                cbFieldValue5.Text = string.Empty;
                txtFieldValue6.Text = string.Empty;

                // Eid 0 together with the "&SUBMIT" caption makes the next btnEdit_Click take the
                // insert path.
                Eid = 0;
                btnEdit.Text = "&SUBMIT";
                // The opening balance is entered only on insert. The update query never writes
                // lblOpeningBal, and the edit paths hide this panel.
                pnlopen.Visible = true;
                txtopeningbal.Text = string.Empty;
                txtPendinglimit.Text = string.Empty;

                // Drops the flag and the preview so that a fingerprint captured for the previous
                // party is not saved with the next one.
                flagForLTI = "No";
                Lti.Image = null;
                Lti.Refresh();

            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }
        }

        /// <summary>
        /// Setting ColumnCount to 9 adds or trims columns to exactly nine. The names matter because
        /// the cell-click handler reads cells by these names and reads column 0 as the
        /// ThirdPartyId, so renaming or reordering a column changes what gets loaded.
        /// </summary>
        private void addGridColumns()
        {
            itemsDataGridView.ColumnCount = 9;
            itemsDataGridView.Columns[0].Name = "SR.NO";
            itemsDataGridView.Columns[1].Name = "PARTY NAME";
            itemsDataGridView.Columns[2].Name = "CONTACT NO";
            itemsDataGridView.Columns[3].Name = "EMAIL-ID";
            itemsDataGridView.Columns[4].Name = "ADDRESS";
            itemsDataGridView.Columns[5].Name = "REFERENCE BY";
            itemsDataGridView.Columns[6].Name = "GSTIN NO";
            itemsDataGridView.Columns[7].Name = "OUTSTANDING AMOUNT";
            itemsDataGridView.Columns[8].Name = "DOB";
        }

        /// <summary>
        /// Before reading data it refreshes the extra-field captions and panel layout, so the label
        /// table is read again on every grid reload. It then clears the rows, runs StrQr and adds
        /// one row per result in the nine-column order that addGridColumns sets.
        /// </summary>
        private void DisplayData()
        {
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
                    // Only the text "00:00:00" is removed from TDOB, so a value whose text is
                    // "05/03/1990 00:00:00" is shown as "05/03/1990 " with a trailing space. The
                    // cell-click handler later puts this text back into the date picker.
                    itemsDataGridView.Rows.Add(Convert.ToString(dr["ThirdPartyId"]), Convert.ToString(dr["Tname"]),
                    Convert.ToString(dr["TContno"]), Convert.ToString(dr["TEmail"]), Convert.ToString(dr["Tadd"]),
                    Convert.ToString(dr["TRefdtls"]), Convert.ToString(dr["TGstinnumber"]),
                    Convert.ToString(dr["TPendingAmtlimit"]), Convert.ToString(dr["TDOB"]).Replace("00:00:00",""));
                }

                // Counts the rows the query returned, not the rows of a grid page.
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);

            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
        }
        /// <summary>
        /// Copies the fixed-field captions from the first row of ThirdPartyMasterLabel. With no
        /// row, the designer texts stay, and the shared dt is overwritten either way.
        /// </summary>
        public void labletext()
        {
            str = "select * from ThirdPartyMasterLabel ";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblPartyname.Text = Convert.ToString(dt.Rows[0]["lblPartyname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
                lblEmail.Text = Convert.ToString(dt.Rows[0]["lblEmail"]);
                lblAddres.Text = Convert.ToString(dt.Rows[0]["lblPartyadd"]);
                lblGstNo.Text = Convert.ToString(dt.Rows[0]["lblGstinnumber"]);
                lblRef.Text = Convert.ToString(dt.Rows[0]["lblRefdtls"]);
                lblOutstandinglimit.Text = Convert.ToString(dt.Rows[0]["lblPendingAmtlimit"]);
                lblOpenningBal.Text = Convert.ToString(dt.Rows[0]["lblOpeningBal"]);
                lblPartyDob.Text = Convert.ToString(dt.Rows[0]["lblPartyDOB"]);
            }
        }
        /// <summary>
        /// ThirdPartyLableDtls runs first so that the six captions are current before they are
        /// tested. For each caption it shows or hides the matching panel and appends to the
        /// ExtraField lists. pnlFieldLocation reads the Visible flags this sets, so this method
        /// must run before it.
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            ThirdPartyLableDtls();

            labletext();
            // The lists start empty on each call, so repeated calls do not accumulate entries.
            ExtraField = ""; ExtraFieldValue = "";
            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                // Field 1 starts both lists with a comma and every later field adds its own
                // leading comma. If field 1 is hidden and field 2 is shown, ExtraField becomes
                // ",Field2Label,Field2Value", so the result begins with a comma whichever field
                // comes first.
                ExtraField = ","; ExtraFieldValue = ",";

                ExtraField = ExtraField + "Field1Label" + "," + "Field1Value";
                ExtraFieldValue = ExtraFieldValue + "'" + Field1LabelValue + "'" + "," + "'" + txtFieldValue1.Text + "'";
            }
            else
            {
                pnlField1.Visible = false;
            }

            if (Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = Field2LabelValue;
                pnlField2.Visible = true;
                ExtraField = ExtraField + "," + "Field2Label" + "," + "Field2Value";
                ExtraFieldValue = ExtraFieldValue + "," + "'" + Field2LabelValue + "'" + "," + "'" + txtFieldValue2.Text + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (Field3LabelValue != string.Empty)
            {
                lblField3Label.Text = Field3LabelValue;
                pnlField3.Visible = true;
                ExtraField = ExtraField + "," + "Field3Label" + "," + "Field3Value";
                ExtraFieldValue = ExtraFieldValue + "," + "'" + Field3LabelValue + "'" + "," + "'" + txtFieldValue3.Text + "'";
            }
            else
            {
                pnlField3.Visible = false;
            }
            if (Field4LabelValue != string.Empty)
            {
                lblField4Label.Text = Field4LabelValue;
                pnlField4.Visible = true;
                ExtraField = ExtraField + "," + "Field4Label" + "," + "Field4Value";
                ExtraFieldValue = ExtraFieldValue + "," + "'" + Field4LabelValue + "'" + "," + "'" + txtFieldValue4.Text + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                ExtraField = ExtraField + "," + "Field5Label" + "," + "Field5Value";
                ExtraFieldValue = ExtraFieldValue + "," + "'" + Field5LabelValue + "'" + "," + "'" + cbFieldValue5.Text + "'";
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (Field6LabelValue != string.Empty)
            {
                lblField6Label.Text = Field6LabelValue;
                pnlField6.Visible = true;
                ExtraField = ExtraField + "," + "Field6Label" + "," + "Field6Value";
                ExtraFieldValue = ExtraFieldValue + "," + "'" + Field6LabelValue + "'" + "," + "'" + txtFieldValue6.Text + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the account-type list as "--Select--" and "Debit" and selects the placeholder;
        /// any exception is ignored.
        /// </summary>
        private void bindAccType()
        {
            try
            {
                ddlAccType.Items.Clear();
                ddlAccType.Items.Insert(0, "--Select--");
                ddlAccType.Items.Insert(1, "Debit");
                ddlAccType.Text = "--Select--";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves the form: the button caption picks between insert and update, each path rejects a
        /// name already used by another row, optionally checks the fingerprint against stored ones,
        /// queues one statement in objdal.dtTransactionForImage and runs it. A result above 0
        /// reloads the grid and clears the form.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Statements queued by an earlier click stay in objdal's tables, so they are cleared
            // first; otherwise they would run again with this save.
            objdal.dtTransaction.Clear();
            objdal.dtTransactionForImage.Clear();
            try
            {
                // The trimmed party name is required. A name of only spaces falls through to the
                // else-if below.
                if (txtPartyName.Text.Trim() != String.Empty)
                {
                    dtTransaction.Clear();
                    /*  This query can be replaced with any other query as it is only for the user back up  */
                    string saveQuery = String.Empty;

                    if (btnEdit.Text == "&SUBMIT")
                    {
                        /*  Checking the primary key which is not repeated  */
                        this.dt = objdal.GetDataTable("Select * from ThirdPartyMaster where Tname=N'" + SqlText(txtPartyName.Text.Trim()) + "'");

                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {

                            // An empty result means the table has no rows and becomes "1". With a
                            // maximum of 57, the reseed below sets the identity to 57, so the
                            // inserted row follows the current highest id.
                            string maxId = clscom.getvalue("select max(ThirdPartyId) from ThirdPartyMaster");

                            if (maxId == string.Empty)
                            {
                                maxId = "1";
                            }

                            string sql = "";
                            string sql1 = "";
                            // chkEmpty starts checked in the designer. While it is checked, sql
                            // and sql1 stay empty and the insert leaves out the TDOB column.
                            // Unchecked, the birth date must be before today, or the method
                            // returns before anything is written.
                            if (chkEmpty.Checked == false)
                            {
                                // The picker's text is parsed with the current culture and
                                // compared with clscom.todaysDate(), so a birth date of today is
                                // also rejected.
                                if (Convert.ToDateTime(dtpPartyDOB.Text) >= Convert.ToDateTime(clscom.todaysDate()))
                                {
                                    MessageBox.Show(MsgListClass.checkBirtdate);
                                    return;
                                }
                                // sql and sql1 both end with a comma so they fit just before
                                // UserId in the column and value lists. Style 103 reads
                                // day/month/year, so the picker's date is written day-first.
                                sql = "TDOB" + ","; sql1 = "Convert(date,'" + dtpPartyDOB.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)" + ",";
                            }
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(" + "ThirdPartyMaster" + ",RESEED," + maxId + ")");
                            // With a captured fingerprint, conv_photo fills pic and CheckLTI is
                            // called with id 0, so any stored party with a matching TImg blocks
                            // the insert. Its Tname is shown, and the preview and flag are
                            // cleared.
                            if (flagForLTI == "Yes")
                            {
                                conv_photo();
                                dt = objdal.CheckLTI(" * ", " TImg ", "ThirdPartyId", "ThirdPartyMaster", fingerprintData, 0);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Party Name : " + Convert.ToString(dt.Rows[0]["Tname"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                                // Refreshes the captions and the ExtraField lists from the current
                                // text. The insert below still writes all six FieldNValue columns
                                // whether or not their panels are visible.
                                ExtraFieldVisibilty();
                                // The column list and the value list must stay in step: sql goes
                                // between Transdate and UserId, and so does sql1 between today's
                                // date and objdal.UserId. Transdate is today written day-first and
                                // read with style 103, @ImageData is bound from pic, and the
                                // opening balance goes into the lblOpeningBal column.
                                saveQuery = "Insert into ThirdPartyMaster(Tname,TContno,TEmail,Tadd,TRefdtls,TGstinnumber,TPendingAmtlimit,Transdate," + sql + "UserId" +
                                    ",Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value" + ",TImg" + ",lblOpeningBal" + ")" + "values(N'" + SqlText(txtPartyName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text.Trim()) +
                                    "',N'" + SqlText(txtemailid.Text.Trim()) + "',N'" + SqlText(txtadd.Text.Trim()) +
                                    "',N'" + SqlText(txtref.Text.Trim()) +
                                    "',N'" + SqlText(txtGstNo.Text.Trim()) + "','" + SqlText(txtPendinglimit.Text.Trim()) + "'" + ",convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)," + sql1 + "'" + objdal.UserId + "'" +
                                    ",'" + SqlText(txtFieldValue1.Text.Trim()) + "','" + SqlText(txtFieldValue2.Text.Trim()) +
                                    "','" + SqlText(txtFieldValue3.Text.Trim()) + "','" + SqlText(txtFieldValue4.Text.Trim()) +
                                    "','" + SqlText(cbFieldValue5.Text.Trim()) + "','" + SqlText(txtFieldValue6.Text.Trim()) + "',"
                                    + "@ImageData" + ",'" + SqlText(txtopeningbal.Text.Trim()) + "')";

                                // The row carries the statement, the template bytes and true to
                                // mark it as the one carrying @ImageData.
                                objdal.dtTransactionForImage.Rows.Add(saveQuery, pic, true);
                            }
                            else
                            {
                                // The same insert without TImg and @ImageData. The other columns
                                // and their order match the image version except for the missing
                                // TImg.
                                saveQuery = "Insert into ThirdPartyMaster(Tname,TContno,TEmail,Tadd,TRefdtls,TGstinnumber,TPendingAmtlimit,Transdate," + sql + "UserId" +
                                  ",Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value" + ",lblOpeningBal" + ")" + "values(N'" + SqlText(txtPartyName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text.Trim()) +
                                  "',N'" + SqlText(txtemailid.Text.Trim()) + "',N'" + SqlText(txtadd.Text.Trim()) +
                                  "',N'" + SqlText(txtref.Text.Trim()) +
                                  "',N'" + SqlText(txtGstNo.Text.Trim()) + "',N'" + SqlText(txtPendinglimit.Text.Trim()) + "'" + ",convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)," + sql1 + "'" + objdal.UserId + "'" +
                                  ",'" + SqlText(txtFieldValue1.Text.Trim()) + "','" + SqlText(txtFieldValue2.Text.Trim()) +
                                  "','" + SqlText(txtFieldValue3.Text.Trim()) + "','" + SqlText(txtFieldValue4.Text.Trim()) +
                                  "','" + SqlText(cbFieldValue5.Text.Trim()) + "','" + SqlText(txtFieldValue6.Text.Trim()) + "','" + SqlText(txtopeningbal.Text.Trim()) + "')";

                                // pic is still passed, but false marks the row as carrying no
                                // image.
                                objdal.dtTransactionForImage.Rows.Add(saveQuery, pic, false);
                            }
                            int result = 0;
                            // The overload with the extra true is used only when the queued row
                            // carries the image.
                            if (flagForLTI == "Yes")
                            {
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage, true);
                            }
                            else
                            {
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }
                            /*  If Value is Greater than 0 that means the value of Result is not null so message will be display  */
                            if (result > 0)
                            {
                                // After a save, DisplayData reloads with the current StrQr, then
                                // clearFormFields reloads the grid with every row, so the grid
                                // ends up showing the whole table.
                                MessageBox.Show(MsgListClass.saved);

                                /*  DataGrid View is Filled according to the QUERY*/
                                DisplayData();

                                /*  Clear All Fields*/
                                clearFormFields();

                                txtPartyName.Focus();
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
                        /*  Checking the primary key which is not repeated  */
                        this.dt = objdal.GetDataTable("Select * from ThirdPartyMaster where ThirdPartyId<>'" +
                            Eid.ToString() + "' and Tname=N'" + SqlText(txtPartyName.Text.Trim()) + "'");

                        // The duplicate check for an update leaves out row Eid, so keeping the
                        // party's own name passes, while taking another party's name is refused.
                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // TDOB is set only when chkEmpty is unchecked. While it is checked,
                            // the stored birth date is left as it is, not cleared.
                            string sql = "";
                            if (chkEmpty.Checked == false)
                            {
                                sql = ",TDOB=" + "convert(date,'" + dtpPartyDOB.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)";
                            }
                            string sql2 = "";
                            // sql2 adds the TImg assignment. CheckLTI is given Eid so that the
                            // party's own stored fingerprint does not count as a duplicate.
                            if (flagForLTI == "Yes")
                            {
                                conv_photo();
                                sql2 = ",TImg=@ImageData";

                                dt = objdal.CheckLTI(" * ", " TImg ", "ThirdPartyId", "ThirdPartyMaster", fingerprintData, Eid);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("LTI already exists on Party Name : " + Convert.ToString(dt.Rows[0]["Tname"]));
                                    clearLTI();
                                    flagForLTI = "No";
                                    return;
                                }
                            }

                            // Rewrites name, GSTIN, contact, email, address, reference, limit and
                            // all six extra values; TDOB and TImg are added only when chosen
                            // above. For Eid 12 with chkEmpty checked and no fingerprint, it ends
                            // "...Field6Value=N'...'   where ThirdPartyId=12 ". Opening balance
                            // and Transdate are not touched.
                            saveQuery = "update ThirdPartyMaster set " +
                                "Tname=N'" + SqlText(txtPartyName.Text.Trim()) + "'," +
                                "TGstinnumber=N'" + SqlText(txtGstNo.Text.Trim()) + "'," +
                                " TContno=N'" + SqlText(txtcontactno.Text.Trim()) + "'," +
                                " TEmail=N'" + SqlText(txtemailid.Text.Trim()) + "', Tadd=N'" +
                                SqlText(txtadd.Text.Trim()) + "',TRefdtls=N'" + SqlText(txtref.Text.Trim()) + "'" + "," + "TPendingAmtlimit=" + "'" + SqlText(txtPendinglimit.Text.Trim()) + "'" +
                                ",Field1Value=N'" + SqlText(txtFieldValue1.Text.Trim()) +
                                "'" + "," + "Field2Value=N'" + SqlText(txtFieldValue2.Text.Trim()) + "'" +
                                "," + "Field3Value=N'" + SqlText(txtFieldValue3.Text.Trim()) + "'" + "," +
                                "Field4Value=N'" + SqlText(txtFieldValue4.Text.Trim()) + "'" + "," +
                                "Field5Value=N'" + SqlText(cbFieldValue5.Text.Trim()) + "'" + "," +
                                "Field6Value=N'" + SqlText(txtFieldValue6.Text.Trim()) + "'" + sql
                                + "  " + sql2 + " where " + "ThirdPartyId" + "=" + Eid.ToString() + " ";

                            int result = 0;
                            if (flagForLTI == "Yes")
                            {
                                objdal.dtTransactionForImage.Rows.Add(saveQuery, pic, true);
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage, true);
                            }
                            else
                            {
                                // Without a fingerprint, the row holds only the statement, so the
                                // plain overload runs it without binding an image.
                                objdal.dtTransactionForImage.Rows.Add(saveQuery);
                                result = objdal.InsertUpdateDeleteData(objdal.dtTransactionForImage);
                            }
                            /*  If Value is Greater than 0 that means the value of Result is not null so message will be display  */
                            if (result > 0)
                            {
                                MessageBox.Show(MsgListClass.updated);
                                /*  DataGrid View is Filled according to the QUERY*/
                                DisplayData();
                                /*  Clear All Fields*/
                                clearFormFields();
                                txtPartyName.Focus();
                                flagForLTI = "No";
                            }
                            else
                            {
                                MessageBox.Show(MsgListClass.notUpdated);
                            }
                        }
                    }
                }
                else if (txtcontactno.Text != "" || txtadd.Text != "" || txtPartyName.Text != "")
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                }
                else
                {
                    MessageBox.Show(MsgListClass.selectRecord);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }



        /*  For DataGridView Clicked then Fill  All related Detail   */
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the header row has index -1 and loads nothing.
                if (e.RowIndex == -1)
                {
                    return;
                }
                else
                {

                    // Column 0 holds the ThirdPartyId as text; it becomes the Eid that the update
                    // path and CheckLTI use.
                    Eid = Convert.ToInt32(itemsDataGridView.Rows[
                         e.RowIndex].Cells[0].Value.ToString());

                    txtPartyName.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["PARTY NAME"].Value.ToString();
                    txtcontactno.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["CONTACT NO"].Value.ToString();
                    txtemailid.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["EMAIL-ID"].Value.ToString();
                    // The DOB text comes from the grid cell as DisplayData trimmed it; an empty
                    // TDOB gives an empty string here.
                    dtpPartyDOB.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["DOB"].Value.ToString();
                    txtadd.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["ADDRESS"].Value.ToString();
                    txtref.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["REFERENCE BY"].Value.ToString();
                    txtGstNo.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["GSTIN NO"].Value.ToString();
                    txtPendinglimit.Text = itemsDataGridView.Rows[e.RowIndex].
                        Cells["OUTSTANDING AMOUNT"].Value.ToString();
                    // The grid has no extra field columns, so the six values are read from the
                    // party's row; the update writes all six back.
                    DataTable dtField = objdal.GetDataTable("select * from ThirdPartyMaster where ThirdPartyId=@id", "@id", Eid);
                    // If the row no longer exists, Rows[0] throws and the catch shows the message;
                    // the fields filled above stay filled, and the button caption is not switched.
                    txtFieldValue1.Text = Convert.ToString(dtField.Rows[0]["Field1Value"]);
                    txtFieldValue2.Text = Convert.ToString(dtField.Rows[0]["Field2Value"]);
                    txtFieldValue3.Text = Convert.ToString(dtField.Rows[0]["Field3Value"]);
                    txtFieldValue4.Text = Convert.ToString(dtField.Rows[0]["Field4Value"]);
                    cbFieldValue5.Text = Convert.ToString(dtField.Rows[0]["Field5Value"]);
                    txtFieldValue6.Text = Convert.ToString(dtField.Rows[0]["Field6Value"]);

                    // Switches to update mode and hides the opening balance, since the update
                    // never writes it.
                    btnEdit.Text = "&UPDATE";
                    pnlopen.Visible = false;
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
        }

        /// <summary>
        /// Reads ThirdPartyId, Tname and TContno from sheet1 of the workbook through the ACE OLE DB
        /// provider and bulk-copies them into ThirdPartyMaster. Without column mappings,
        /// SqlBulkCopy maps the reader's columns by position. The workbook comes from strfilepath,
        /// which btnUpload_Click sets to the same path just before calling; any failure is ignored.
        /// </summary>
        public void importdatafromexcel(string excelfilepath)
        {
            try
            {
                string destinationtable = "ThirdPartyMaster";
                string sqlquery = "select ThirdPartyId,Tname,TContno from [sheet1$]";

                string excelconnectionstring = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                    + strfilepath + ";Extended Properties=Excel 12.0;";

                // The SQL Server connection string comes from CommonUtility.sDecrpt, not from
                // objdal.
                string sqlconnectionstring = CommonUtility.sDecrpt;


                OleDbConnection excelconnection = new OleDbConnection(@excelconnectionstring);
                OleDbCommand cmd = new OleDbCommand(sqlquery, excelconnection);
                excelconnection.Open();
                OleDbDataReader dr = cmd.ExecuteReader();


                SqlBulkCopy bulkcopy = new SqlBulkCopy(sqlconnectionstring);
                bulkcopy.DestinationTableName = destinationtable;
                bulkcopy.WriteToServer(dr);

            }

            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Identifies a party by fingerprint. The capture is compared with every stored TImg, and
        /// the first row scoring at least 1400 is loaded into the form in update mode. A failed
        /// capture shows the device's error and clears the preview. flagForLTI is not set, so
        /// saving after a scan does not rewrite TImg.
        /// </summary>
        private void btnScanLti_Click(object sender, EventArgs e)
        {
            try
            {
                int ret = mfs100.Init();
                ret = mfs100.AutoCapture(ref fingerprintData, 1000000, true, true);
                if (ret != 0)
                {

                    MessageBox.Show(mfs100.GetErrorMsg(ret));
                    clearLTI();
                }
                else
                {
                    ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                    fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);

                    Lti.Image = FingerBitmap();

                    // Rows with a null TImg are left out, since their value could not be cast to
                    // byte[] below.
                    DataTable dtLti = objdal.GetDataTable("select * from " + "ThirdPartyMaster"
                        + " WHERE  TImg IS NOT NULL");

                    foreach (DataRow drLti in dtLti.Rows)
                    {
                        ISOTemplate1 = (byte[])drLti["TImg"];
                        int matchscore = 0;

                        // A non-zero return from the comparison skips the row without touching the
                        // form.
                        ret = mfs100.MatchISO(ISOTemplate, ISOTemplate1, ref matchscore);
                        if (ret == 0)
                        {
                            if (matchscore >= 1400)
                            {
                                Eid = Convert.ToInt32(drLti["ThirdPartyId"]);
                                txtPartyName.Text = (drLti["Tname"]).ToString();
                                txtcontactno.Text = Convert.ToString(drLti["TContNo"]);
                                txtadd.Text = Convert.ToString(drLti["Tadd"]);
                                txtemailid.Text = Convert.ToString(drLti["TEmail"]);
                                dtpPartyDOB.Text = Convert.ToString(drLti["TDOB"]);
                                txtref.Text = Convert.ToString(drLti["TRefdtls"]);
                                txtGstNo.Text = Convert.ToString(drLti["TGstinnumber"]);
                                txtPendinglimit.Text = Convert.ToString(drLti["TPendingAmtlimit"]);
                                txtFieldValue1.Text = Convert.ToString(drLti["Field1Value"]);
                                txtFieldValue2.Text = Convert.ToString(drLti["Field2Value"]);
                                txtFieldValue3.Text = Convert.ToString(drLti["Field3Value"]);
                                txtFieldValue4.Text = Convert.ToString(drLti["Field4Value"]);
                                cbFieldValue5.Text = Convert.ToString(drLti["Field5Value"]);
                                txtFieldValue6.Text = Convert.ToString(drLti["Field6Value"]);
                                btnEdit.Text = "&UPDATE";
                                pnlopen.Visible = false;

                                // An earlier row that scored below 1400 ran clearFormFields, which
                                // blanks Lti, so the template copy and the preview image are made
                                // again before returning.
                                ISOTemplate = new byte[fingerprintData.ISOTemplate.Length];
                                fingerprintData.ISOTemplate.CopyTo(ISOTemplate, 0);

                                Lti.Image = FingerBitmap();
                                return;
                            }
                            // Runs for each compared row below the threshold, blanking the form
                            // and reloading the full grid before the next row is tried; if no row
                            // matches, the form ends cleared.
                            clearFormFields();
                        }
                    }
                }
            }
            catch (Exception i)
            {
                MessageBox.Show(i.Message);
            }
        }

        /// <summary>
        /// Hovering enlarges the preview to 323 by 387 so the print can be seen; leaving restores
        /// the designer size of 56 by 44.
        /// </summary>
        private void Lti_MouseHover(object sender, EventArgs e)
        {
            Lti.Size = new Size(323, 387);
        }

        private void Lti_MouseLeave(object sender, EventArgs e)
        {
            Lti.Size = new Size(56, 44);
        }

        /// <summary>
        /// Clears only the preview; pic and flagForLTI are left as they are, so callers that need a
        /// reset set the flag themselves.
        /// </summary>
        private void clearLTI()
        {
            Lti.Image = null;
            Lti.Refresh();
        }

        private void btnClearLTI_Click(object sender, EventArgs e)
        {

            try
            {
                clearLTI();
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Moves each later panel into the slot of a hidden one. Assignments start from pnlField6
        /// so each panel takes its neighbour's position before that neighbour moves. Each pass
        /// starts from the designer slots. With pnlField1 hidden: 2 goes to (3,2), 3 to (363,2),
        /// 4 to (3,33), 5 to (364,33) and 6 to (3,63).
        /// </summary>
        public void pnlFieldLocation()
        {
            WindowLayout.RestoreFirstLocations(ref pnlFieldHome, pnlField1, pnlField2, pnlField3, pnlField4, pnlField5, pnlField6);
            // The blocks run in order, so each hidden panel shifts every later panel again. With 1
            // and 2 hidden, the first block puts 3 at (363,2), and the second moves 6 to (364,33),
            // 5 to (3,33), 4 to (363,2) and 3 to (3,2), so the first visible panel takes the first
            // slot. Hidden panels move too, but stay out of sight.
            if (pnlField1.Visible == false)
            {
                this.pnlField6.Location = this.pnlField5.Location;
                this.pnlField5.Location = this.pnlField4.Location;
                this.pnlField4.Location = this.pnlField3.Location;
                this.pnlField3.Location = this.pnlField2.Location;
                this.pnlField2.Location = this.pnlField1.Location;
            }
            if (pnlField2.Visible == false)
            {
                this.pnlField6.Location = this.pnlField5.Location;
                this.pnlField5.Location = this.pnlField4.Location;
                this.pnlField4.Location = this.pnlField3.Location;
                this.pnlField3.Location = this.pnlField2.Location;
            }
            if (pnlField3.Visible == false)
            {
                this.pnlField6.Location = this.pnlField5.Location;
                this.pnlField5.Location = this.pnlField4.Location;
                this.pnlField4.Location = this.pnlField3.Location;

            }
            if (pnlField4.Visible == false)
            {
                this.pnlField6.Location = this.pnlField5.Location;
                this.pnlField5.Location = this.pnlField4.Location;
            }
            // pnlField6 has no block of its own because no panel comes after it.
            if (pnlField5.Visible == false)
            {
                this.pnlField6.Location = this.pnlField5.Location;
            }


        }
        /// <summary>
        /// Reads the extra-field captions from the one label row, as labletext does. When no row
        /// exists, the FieldNLabelValue strings keep their previous values, which start as empty.
        /// </summary>
        public void ThirdPartyLableDtls()
        {
            try
            {
            str = "Select * from ThirdPartyMasterLabel ";
                // The catch shows the error and keeps the previous captions, so panel visibility
                // then follows the last captions that were read.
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
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
        }
        /// <summary>
        /// The dialog's result is not consulted: FileName is passed on as it is, and any import
        /// failure ends quietly in the empty catch blocks here and in importdatafromexcel.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog folderBrowserDialog1 = new OpenFileDialog();
                folderBrowserDialog1.ShowDialog();
                strfilepath = folderBrowserDialog1.FileName;

                importdatafromexcel(strfilepath);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leave and TextChanged both put back "0" when the box is emptied. Deleting the last digit
        /// of "5" turns the text into "0" at once, so the box never stays empty.
        /// </summary>
        private void txtopeningbal_Leave(object sender, EventArgs e)
        {
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }

        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {
            if (txtopeningbal.Text == string.Empty)
            {
                txtopeningbal.Text = "0";
            }
        }

        /// <summary>
        /// Key filtering is left to objdal's float helper.
        /// </summary>
        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender,e);
        }

        /// <summary>
        /// Enter filters the grid on an exact match of the lblOpeningBal column, unlike the LIKE
        /// filters on the other boxes; an empty box does nothing.
        /// </summary>
        private void txtopeningbal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtopeningbal.Text != "")
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE lblOpeningBal=" + "'" + SqlText(txtopeningbal.Text) + "'";
                DisplayData();
            }
        }

        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster"+
                    " WHERE Tname LIKE N'%" + SqlText(txtPartyName.Text.Trim()) + "%'";
                DisplayData();
            }
        }

        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE TEmail LIKE N'%" + SqlText(txtemailid.Text.Trim()) + "%' ";
                DisplayData();
            }
        }
        private void txtcontactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE Tcontno LIKE N'%" + SqlText(txtcontactno.Text.Trim()) + "%' ";
                DisplayData();
            }
        }
        /// <summary>
        /// Enter matches the trimmed text anywhere in Tadd. SqlText doubles quotes, but % and _ in
        /// the text still act as LIKE wildcards.
        /// </summary>
        private void txtadd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE Tadd LIKE N'%" + SqlText(txtadd.Text.Trim()) + "%' ";

                DisplayData();
            }
        }

        private void txtref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE TRefdtls LIKE N'%" + SqlText(txtref.Text.Trim()) + "%' ";
                DisplayData();
            }
        }

        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtPartyName,sender,e);
        }

        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtadd,sender, e);
        }

        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtref,sender, e);
        }

        /// <summary>
        /// Enter lists the parties whose name contains the trimmed text; an empty box gives '%%',
        /// which matches every row. Only the grid changes, not Eid or the button caption.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /*  For DataGridView Filter  */
                StrQr = "SELECT * FROM ThirdPartyMaster" +
                    " WHERE Tname LIKE N'%" + SqlText(txtPartyName.Text.Trim()) + "%'";
                DisplayData();
            }
        }

        /// <summary>
        /// The party-name box passes itself as well as the sender to objdal's single-quote helper.
        /// </summary>
        private void txtPartyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtPartyName,sender, e);
        }


        /// <summary>
        /// objdal's transaction tables are created first because btnEdit_Click clears and fills
        /// them. The first DisplayData uses the id Eid, which is 0 at load; clearFormFields then
        /// replaces StrQr with the full table, so the form opens showing every party.
        /// </summary>
        private void ThirdPartyMaster_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForImage();

                ExtraFieldVisibilty();
                pnlFieldLocation();
                txtPartyName.Focus();
                bindAccType();

                StrQr = "Select * from ThirdPartyMaster where ThirdPartyId='" + Eid.ToString() + "'";

                DisplayData();
                clearFormFields();
                pnlopen.Visible = true;
                // New-row entry is turned off and the grid made read-only through objdal, so edits
                // happen only through the form fields.
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
        }

        /// <summary>
        /// The outstanding limit uses the integer key filter, the same one as the contact number.
        /// </summary>
        private void txtPendinglimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender,e);
        }

        /// <summary>
        /// Name, address and reference are passed to objdal's word-initial uppercase helper when
        /// focus leaves them.
        /// </summary>
        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(this.txtPartyName);
        }

        private void txtadd_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(this.txtadd);
        }

        private void txtref_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(this.txtref);
        }

        private void txtGstNo_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtGstNo, sender, e);
        }

        private void txtref_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtref, sender, e);
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. chkEmpty starts checked, so no birth date is saved
        /// until it is unchecked. The pnlField locations are the slots that pnlFieldLocation
        /// restores on each pass, and Lti's 56 by 44 matches the size restored on mouse leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtopeningbal = new System.Windows.Forms.TextBox();
            this.lblOpenningBal = new System.Windows.Forms.Label();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnClearLTI = new System.Windows.Forms.Button();
            this.btnScanLti = new System.Windows.Forms.Button();
            this.btnVerifyLti = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.Lti = new System.Windows.Forms.PictureBox();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlAuto = new System.Windows.Forms.Panel();
            this.pnlField1 = new System.Windows.Forms.Panel();
            this.txtFieldValue1 = new System.Windows.Forms.TextBox();
            this.lblField1Label = new System.Windows.Forms.Label();
            this.pnlField6 = new System.Windows.Forms.Panel();
            this.lblField6Label = new System.Windows.Forms.Label();
            this.txtFieldValue6 = new System.Windows.Forms.TextBox();
            this.pnlField4 = new System.Windows.Forms.Panel();
            this.lblField4Label = new System.Windows.Forms.Label();
            this.txtFieldValue4 = new System.Windows.Forms.TextBox();
            this.pnlField2 = new System.Windows.Forms.Panel();
            this.lblField2Label = new System.Windows.Forms.Label();
            this.txtFieldValue2 = new System.Windows.Forms.TextBox();
            this.pnlField5 = new System.Windows.Forms.Panel();
            this.cbFieldValue5 = new System.Windows.Forms.TextBox();
            this.lblField5Label = new System.Windows.Forms.Label();
            this.pnlField3 = new System.Windows.Forms.Panel();
            this.lblField3Label = new System.Windows.Forms.Label();
            this.txtFieldValue3 = new System.Windows.Forms.TextBox();
            this.pnlAccName = new System.Windows.Forms.Panel();
            this.ddlAccType = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.chkEmpty = new System.Windows.Forms.CheckBox();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpPartyDOB = new DatePicker();
            this.lblPartyDob = new System.Windows.Forms.Label();
            this.txtPendinglimit = new System.Windows.Forms.TextBox();
            this.lblOutstandinglimit = new System.Windows.Forms.Label();
            this.pnlopen = new System.Windows.Forms.Panel();
            this.lblGstNo = new System.Windows.Forms.Label();
            this.txtGstNo = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtref = new System.Windows.Forms.TextBox();
            this.txtPartyName = new System.Windows.Forms.TextBox();
            this.lblPartyname = new System.Windows.Forms.Label();
            this.lblAddres = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblContactNo = new System.Windows.Forms.Label();
            this.txtcontactno = new System.Windows.Forms.TextBox();
            this.txtemailid = new System.Windows.Forms.TextBox();
            this.txtadd = new System.Windows.Forms.TextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lti)).BeginInit();
            this.pnlAuto.SuspendLayout();
            this.pnlField1.SuspendLayout();
            this.pnlField6.SuspendLayout();
            this.pnlField4.SuspendLayout();
            this.pnlField2.SuspendLayout();
            this.pnlField5.SuspendLayout();
            this.pnlField3.SuspendLayout();
            this.pnlAccName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.pnlopen.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtopeningbal
            // 
            this.txtopeningbal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopeningbal.Location = new System.Drawing.Point(147, 13);
            this.txtopeningbal.MaxLength = 250;
            this.txtopeningbal.Name = "txtopeningbal";
            this.txtopeningbal.Size = new System.Drawing.Size(145, 24);
            this.txtopeningbal.TabIndex = 0;
            this.txtopeningbal.TextChanged += new System.EventHandler(this.txtopeningbal_TextChanged);
            this.txtopeningbal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtopeningbal_KeyDown);
            this.txtopeningbal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtopeningbal_KeyPress);
            this.txtopeningbal.Leave += new System.EventHandler(this.txtopeningbal_Leave);
            // 
            // lblOpenningBal
            // 
            this.lblOpenningBal.AutoSize = true;
            this.lblOpenningBal.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenningBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenningBal.Location = new System.Drawing.Point(3, 18);
            this.lblOpenningBal.Name = "lblOpenningBal";
            this.lblOpenningBal.Size = new System.Drawing.Size(138, 17);
            this.lblOpenningBal.TabIndex = 31;
            this.lblOpenningBal.Text = "OPENING BALANCE";
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnSetting);
            this.panelItemControls.Controls.Add(this.btnClearLTI);
            this.panelItemControls.Controls.Add(this.btnScanLti);
            this.panelItemControls.Controls.Add(this.btnVerifyLti);
            this.panelItemControls.Controls.Add(this.btnBack);
            this.panelItemControls.Controls.Add(this.btnUpload);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Controls.Add(this.Lti);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.pnlAuto);
            this.panelItemControls.Controls.Add(this.pnlAccName);
            this.panelItemControls.Controls.Add(this.chkEmpty);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.label10);
            this.panelItemControls.Controls.Add(this.dtpPartyDOB);
            this.panelItemControls.Controls.Add(this.lblPartyDob);
            this.panelItemControls.Controls.Add(this.txtPendinglimit);
            this.panelItemControls.Controls.Add(this.lblOutstandinglimit);
            this.panelItemControls.Controls.Add(this.pnlopen);
            this.panelItemControls.Controls.Add(this.lblGstNo);
            this.panelItemControls.Controls.Add(this.txtGstNo);
            this.panelItemControls.Controls.Add(this.lblRef);
            this.panelItemControls.Controls.Add(this.txtref);
            this.panelItemControls.Controls.Add(this.txtPartyName);
            this.panelItemControls.Controls.Add(this.lblPartyname);
            this.panelItemControls.Controls.Add(this.lblAddres);
            this.panelItemControls.Controls.Add(this.lblEmail);
            this.panelItemControls.Controls.Add(this.lblContactNo);
            this.panelItemControls.Controls.Add(this.txtcontactno);
            this.panelItemControls.Controls.Add(this.txtemailid);
            this.panelItemControls.Controls.Add(this.txtadd);
            this.panelItemControls.Location = new System.Drawing.Point(26, 32);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1313, 1090);
            this.panelItemControls.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSetting.BackColor = System.Drawing.Color.Teal;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetting.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetting.Location = new System.Drawing.Point(913, 300);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(155, 35);
            this.btnSetting.TabIndex = 174;
            this.btnSetting.Text = "&SETTING";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnClearLTI
            // 
            this.btnClearLTI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClearLTI.BackColor = System.Drawing.Color.Teal;
            this.btnClearLTI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLTI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearLTI.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClearLTI.Location = new System.Drawing.Point(310, 335);
            this.btnClearLTI.Name = "btnClearLTI";
            this.btnClearLTI.Size = new System.Drawing.Size(126, 35);
            this.btnClearLTI.TabIndex = 170;
            this.btnClearLTI.Text = "CLEAR &LTI";
            this.btnClearLTI.UseVisualStyleBackColor = false;
            this.btnClearLTI.Click += new System.EventHandler(this.btnClearLTI_Click);
            // 
            // btnScanLti
            // 
            this.btnScanLti.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnScanLti.BackColor = System.Drawing.Color.Teal;
            this.btnScanLti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanLti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanLti.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnScanLti.Location = new System.Drawing.Point(651, 291);
            this.btnScanLti.Name = "btnScanLti";
            this.btnScanLti.Size = new System.Drawing.Size(122, 35);
            this.btnScanLti.TabIndex = 168;
            this.btnScanLti.Text = "SC&AN LTI";
            this.btnScanLti.UseVisualStyleBackColor = false;
            this.btnScanLti.Click += new System.EventHandler(this.btnScanLti_Click);
            // 
            // btnVerifyLti
            // 
            this.btnVerifyLti.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnVerifyLti.BackColor = System.Drawing.Color.Teal;
            this.btnVerifyLti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerifyLti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerifyLti.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnVerifyLti.Location = new System.Drawing.Point(510, 292);
            this.btnVerifyLti.Name = "btnVerifyLti";
            this.btnVerifyLti.Size = new System.Drawing.Size(122, 35);
            this.btnVerifyLti.TabIndex = 169;
            this.btnVerifyLti.Text = "&VERIFY LTI";
            this.btnVerifyLti.UseVisualStyleBackColor = false;
            this.btnVerifyLti.Click += new System.EventHandler(this.btnVerifyLti_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Location = new System.Drawing.Point(913, 335);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(155, 35);
            this.btnBack.TabIndex = 175;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpload.BackColor = System.Drawing.Color.Teal;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpload.Location = new System.Drawing.Point(752, 335);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(155, 35);
            this.btnUpload.TabIndex = 173;
            this.btnUpload.Text = "&UPLOAD";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(626, 335);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(101, 35);
            this.btnClear.TabIndex = 172;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(453, 335);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(155, 35);
            this.btnEdit.TabIndex = 171;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // Lti
            // 
            this.Lti.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Lti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lti.Location = new System.Drawing.Point(245, 330);
            this.Lti.Name = "Lti";
            this.Lti.Size = new System.Drawing.Size(56, 44);
            this.Lti.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Lti.TabIndex = 167;
            this.Lti.TabStop = false;
            this.Lti.MouseLeave += new System.EventHandler(this.Lti_MouseLeave);
            this.Lti.MouseHover += new System.EventHandler(this.Lti_MouseHover);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(465, 575);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
            this.lblTotalRecord.TabIndex = 157;
            this.lblTotalRecord.Text = "0";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(327, 575);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 15);
            this.label12.TabIndex = 158;
            this.label12.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(550, 571);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 153;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(899, 571);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 156;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(669, 571);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 154;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(783, 571);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 155;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlAuto
            // 
            this.pnlAuto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAuto.Controls.Add(this.pnlField1);
            this.pnlAuto.Controls.Add(this.pnlField6);
            this.pnlAuto.Controls.Add(this.pnlField4);
            this.pnlAuto.Controls.Add(this.pnlField2);
            this.pnlAuto.Controls.Add(this.pnlField5);
            this.pnlAuto.Controls.Add(this.pnlField3);
            this.pnlAuto.Location = new System.Drawing.Point(292, 182);
            this.pnlAuto.Name = "pnlAuto";
            this.pnlAuto.Size = new System.Drawing.Size(728, 95);
            this.pnlAuto.TabIndex = 10;
            // 
            // pnlField1
            // 
            this.pnlField1.Controls.Add(this.txtFieldValue1);
            this.pnlField1.Controls.Add(this.lblField1Label);
            this.pnlField1.Location = new System.Drawing.Point(3, 2);
            this.pnlField1.Name = "pnlField1";
            this.pnlField1.Size = new System.Drawing.Size(357, 30);
            this.pnlField1.TabIndex = 0;
            // 
            // txtFieldValue1
            // 
            this.txtFieldValue1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue1.Location = new System.Drawing.Point(174, 3);
            this.txtFieldValue1.Name = "txtFieldValue1";
            this.txtFieldValue1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue1.TabIndex = 0;
            // 
            // lblField1Label
            // 
            this.lblField1Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField1Label.AutoSize = true;
            this.lblField1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField1Label.Location = new System.Drawing.Point(5, 6);
            this.lblField1Label.Name = "lblField1Label";
            this.lblField1Label.Size = new System.Drawing.Size(97, 18);
            this.lblField1Label.TabIndex = 95;
            this.lblField1Label.Text = "MODEL NO";
            // 
            // pnlField6
            // 
            this.pnlField6.Controls.Add(this.lblField6Label);
            this.pnlField6.Controls.Add(this.txtFieldValue6);
            this.pnlField6.Location = new System.Drawing.Point(364, 63);
            this.pnlField6.Name = "pnlField6";
            this.pnlField6.Size = new System.Drawing.Size(362, 30);
            this.pnlField6.TabIndex = 5;
            // 
            // lblField6Label
            // 
            this.lblField6Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField6Label.AutoSize = true;
            this.lblField6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField6Label.Location = new System.Drawing.Point(5, 6);
            this.lblField6Label.Name = "lblField6Label";
            this.lblField6Label.Size = new System.Drawing.Size(115, 18);
            this.lblField6Label.TabIndex = 101;
            this.lblField6Label.Text = "RUNNING KM";
            // 
            // txtFieldValue6
            // 
            this.txtFieldValue6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue6.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue6.Name = "txtFieldValue6";
            this.txtFieldValue6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue6.TabIndex = 0;
            // 
            // pnlField4
            // 
            this.pnlField4.Controls.Add(this.lblField4Label);
            this.pnlField4.Controls.Add(this.txtFieldValue4);
            this.pnlField4.Location = new System.Drawing.Point(364, 33);
            this.pnlField4.Name = "pnlField4";
            this.pnlField4.Size = new System.Drawing.Size(362, 30);
            this.pnlField4.TabIndex = 3;
            // 
            // lblField4Label
            // 
            this.lblField4Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField4Label.AutoSize = true;
            this.lblField4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField4Label.Location = new System.Drawing.Point(5, 6);
            this.lblField4Label.Name = "lblField4Label";
            this.lblField4Label.Size = new System.Drawing.Size(110, 18);
            this.lblField4Label.TabIndex = 101;
            this.lblField4Label.Text = "CHESSIS NO";
            // 
            // txtFieldValue4
            // 
            this.txtFieldValue4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue4.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue4.Name = "txtFieldValue4";
            this.txtFieldValue4.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue4.TabIndex = 0;
            // 
            // pnlField2
            // 
            this.pnlField2.Controls.Add(this.lblField2Label);
            this.pnlField2.Controls.Add(this.txtFieldValue2);
            this.pnlField2.Location = new System.Drawing.Point(363, 2);
            this.pnlField2.Name = "pnlField2";
            this.pnlField2.Size = new System.Drawing.Size(363, 30);
            this.pnlField2.TabIndex = 1;
            // 
            // lblField2Label
            // 
            this.lblField2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField2Label.AutoSize = true;
            this.lblField2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField2Label.Location = new System.Drawing.Point(6, 6);
            this.lblField2Label.Name = "lblField2Label";
            this.lblField2Label.Size = new System.Drawing.Size(169, 18);
            this.lblField2Label.TabIndex = 0;
            this.lblField2Label.Text = "VARIENT && COLOUR";
            // 
            // txtFieldValue2
            // 
            this.txtFieldValue2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue2.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue2.Name = "txtFieldValue2";
            this.txtFieldValue2.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue2.TabIndex = 0;
            // 
            // pnlField5
            // 
            this.pnlField5.Controls.Add(this.cbFieldValue5);
            this.pnlField5.Controls.Add(this.lblField5Label);
            this.pnlField5.Location = new System.Drawing.Point(3, 63);
            this.pnlField5.Name = "pnlField5";
            this.pnlField5.Size = new System.Drawing.Size(355, 30);
            this.pnlField5.TabIndex = 4;
            // 
            // cbFieldValue5
            // 
            this.cbFieldValue5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbFieldValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFieldValue5.Location = new System.Drawing.Point(174, 4);
            this.cbFieldValue5.Name = "cbFieldValue5";
            this.cbFieldValue5.Size = new System.Drawing.Size(179, 24);
            this.cbFieldValue5.TabIndex = 0;
            // 
            // lblField5Label
            // 
            this.lblField5Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField5Label.AutoSize = true;
            this.lblField5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField5Label.Location = new System.Drawing.Point(5, 6);
            this.lblField5Label.Name = "lblField5Label";
            this.lblField5Label.Size = new System.Drawing.Size(126, 18);
            this.lblField5Label.TabIndex = 99;
            this.lblField5Label.Text = "SERVICE TYPE";
            // 
            // pnlField3
            // 
            this.pnlField3.Controls.Add(this.lblField3Label);
            this.pnlField3.Controls.Add(this.txtFieldValue3);
            this.pnlField3.Location = new System.Drawing.Point(3, 33);
            this.pnlField3.Name = "pnlField3";
            this.pnlField3.Size = new System.Drawing.Size(355, 30);
            this.pnlField3.TabIndex = 2;
            // 
            // lblField3Label
            // 
            this.lblField3Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField3Label.AutoSize = true;
            this.lblField3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField3Label.Location = new System.Drawing.Point(5, 6);
            this.lblField3Label.Name = "lblField3Label";
            this.lblField3Label.Size = new System.Drawing.Size(107, 18);
            this.lblField3Label.TabIndex = 99;
            this.lblField3Label.Text = "VEHICLE NO";
            // 
            // txtFieldValue3
            // 
            this.txtFieldValue3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue3.Location = new System.Drawing.Point(174, 4);
            this.txtFieldValue3.Name = "txtFieldValue3";
            this.txtFieldValue3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue3.TabIndex = 0;
            // 
            // pnlAccName
            // 
            this.pnlAccName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAccName.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccName.Controls.Add(this.ddlAccType);
            this.pnlAccName.Controls.Add(this.label25);
            this.pnlAccName.Controls.Add(this.lblAccountName);
            this.pnlAccName.Location = new System.Drawing.Point(179, 130);
            this.pnlAccName.Name = "pnlAccName";
            this.pnlAccName.Size = new System.Drawing.Size(375, 40);
            this.pnlAccName.TabIndex = 9;
            // 
            // ddlAccType
            // 
            this.ddlAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAccType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlAccType.FormattingEnabled = true;
            this.ddlAccType.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlAccType.Location = new System.Drawing.Point(143, 8);
            this.ddlAccType.Name = "ddlAccType";
            this.ddlAccType.Size = new System.Drawing.Size(210, 24);
            this.ddlAccType.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(357, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(16, 20);
            this.label25.TabIndex = 50;
            this.label25.Text = "*";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountName.Location = new System.Drawing.Point(9, 12);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(116, 16);
            this.lblAccountName.TabIndex = 27;
            this.lblAccountName.Text = "ACCOUNT NAME";
            // 
            // chkEmpty
            // 
            this.chkEmpty.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkEmpty.AutoSize = true;
            this.chkEmpty.Checked = true;
            this.chkEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmpty.Location = new System.Drawing.Point(466, 104);
            this.chkEmpty.Name = "chkEmpty";
            this.chkEmpty.Size = new System.Drawing.Size(66, 17);
            this.chkEmpty.TabIndex = 144;
            this.chkEmpty.Text = "Is Empty";
            this.chkEmpty.UseVisualStyleBackColor = true;
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(46, 380);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersVisible = false;
            this.itemsDataGridView.Size = new System.Drawing.Size(1224, 182);
            this.itemsDataGridView.TabIndex = 19;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(536, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 20);
            this.label10.TabIndex = 55;
            this.label10.Text = "*";
            // 
            // dtpPartyDOB
            // 
            this.dtpPartyDOB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpPartyDOB.Location = new System.Drawing.Point(322, 104);
            this.dtpPartyDOB.Name = "dtpPartyDOB";
            this.dtpPartyDOB.Size = new System.Drawing.Size(138, 20);
            this.dtpPartyDOB.TabIndex = 6;
            // 
            // lblPartyDob
            // 
            this.lblPartyDob.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPartyDob.AutoSize = true;
            this.lblPartyDob.BackColor = System.Drawing.Color.Transparent;
            this.lblPartyDob.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyDob.Location = new System.Drawing.Point(183, 108);
            this.lblPartyDob.Name = "lblPartyDob";
            this.lblPartyDob.Size = new System.Drawing.Size(110, 16);
            this.lblPartyDob.TabIndex = 14;
            this.lblPartyDob.Text = "DATE OF BIRTH";
            // 
            // txtPendinglimit
            // 
            this.txtPendinglimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPendinglimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPendinglimit.Location = new System.Drawing.Point(697, 103);
            this.txtPendinglimit.MaxLength = 250;
            this.txtPendinglimit.Name = "txtPendinglimit";
            this.txtPendinglimit.Size = new System.Drawing.Size(136, 24);
            this.txtPendinglimit.TabIndex = 7;
            this.txtPendinglimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPendinglimit_KeyPress);
            // 
            // lblOutstandinglimit
            // 
            this.lblOutstandinglimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOutstandinglimit.AutoSize = true;
            this.lblOutstandinglimit.BackColor = System.Drawing.Color.Transparent;
            this.lblOutstandinglimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutstandinglimit.Location = new System.Drawing.Point(545, 108);
            this.lblOutstandinglimit.Name = "lblOutstandinglimit";
            this.lblOutstandinglimit.Size = new System.Drawing.Size(147, 17);
            this.lblOutstandinglimit.TabIndex = 12;
            this.lblOutstandinglimit.Text = "OUTSTANDING LIMIT";
            // 
            // pnlopen
            // 
            this.pnlopen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlopen.Controls.Add(this.txtopeningbal);
            this.pnlopen.Controls.Add(this.lblOpenningBal);
            this.pnlopen.Location = new System.Drawing.Point(836, 90);
            this.pnlopen.Name = "pnlopen";
            this.pnlopen.Size = new System.Drawing.Size(300, 49);
            this.pnlopen.TabIndex = 8;
            // 
            // lblGstNo
            // 
            this.lblGstNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGstNo.AutoSize = true;
            this.lblGstNo.BackColor = System.Drawing.Color.Transparent;
            this.lblGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstNo.Location = new System.Drawing.Point(545, 65);
            this.lblGstNo.Name = "lblGstNo";
            this.lblGstNo.Size = new System.Drawing.Size(113, 17);
            this.lblGstNo.TabIndex = 10;
            this.lblGstNo.Text = "GSTIN NUMBER";
            // 
            // txtGstNo
            // 
            this.txtGstNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGstNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstNo.Location = new System.Drawing.Point(664, 60);
            this.txtGstNo.MaxLength = 15;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(169, 24);
            this.txtGstNo.TabIndex = 4;
            this.txtGstNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGstNo_KeyPress_1);
            // 
            // lblRef
            // 
            this.lblRef.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRef.AutoSize = true;
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(833, 65);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(113, 17);
            this.lblRef.TabIndex = 0;
            this.lblRef.Text = "REFERENCE BY";
            // 
            // txtref
            // 
            this.txtref.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtref.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtref.Location = new System.Drawing.Point(952, 60);
            this.txtref.MaxLength = 250;
            this.txtref.Name = "txtref";
            this.txtref.Size = new System.Drawing.Size(176, 24);
            this.txtref.TabIndex = 5;
            this.txtref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtref_KeyPress_1);
            this.txtref.Leave += new System.EventHandler(this.txtref_Leave);
            // 
            // txtPartyName
            // 
            this.txtPartyName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPartyName.BackColor = System.Drawing.SystemColors.Window;
            this.txtPartyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyName.Location = new System.Drawing.Point(322, 15);
            this.txtPartyName.MaxLength = 250;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(210, 24);
            this.txtPartyName.TabIndex = 0;
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPartyName_KeyPress);
            this.txtPartyName.Leave += new System.EventHandler(this.txtPartyName_Leave);
            // 
            // lblPartyname
            // 
            this.lblPartyname.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPartyname.AutoSize = true;
            this.lblPartyname.BackColor = System.Drawing.Color.Transparent;
            this.lblPartyname.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyname.Location = new System.Drawing.Point(183, 20);
            this.lblPartyname.Name = "lblPartyname";
            this.lblPartyname.Size = new System.Drawing.Size(97, 17);
            this.lblPartyname.TabIndex = 0;
            this.lblPartyname.Text = "PARTY NAME";
            // 
            // lblAddres
            // 
            this.lblAddres.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAddres.AutoSize = true;
            this.lblAddres.BackColor = System.Drawing.Color.Transparent;
            this.lblAddres.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddres.Location = new System.Drawing.Point(183, 65);
            this.lblAddres.Name = "lblAddres";
            this.lblAddres.Size = new System.Drawing.Size(74, 17);
            this.lblAddres.TabIndex = 0;
            this.lblAddres.Text = "ADDRESS";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(833, 20);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(65, 17);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "EMAIL ID";
            // 
            // lblContactNo
            // 
            this.lblContactNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblContactNo.AutoSize = true;
            this.lblContactNo.BackColor = System.Drawing.Color.Transparent;
            this.lblContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNo.Location = new System.Drawing.Point(549, 20);
            this.lblContactNo.Name = "lblContactNo";
            this.lblContactNo.Size = new System.Drawing.Size(99, 17);
            this.lblContactNo.TabIndex = 0;
            this.lblContactNo.Text = "CONTACT NO";
            // 
            // txtcontactno
            // 
            this.txtcontactno.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtcontactno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcontactno.Location = new System.Drawing.Point(664, 15);
            this.txtcontactno.MaxLength = 10;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new System.Drawing.Size(169, 24);
            this.txtcontactno.TabIndex = 1;
            this.txtcontactno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcontactno_KeyPress);
            // 
            // txtemailid
            // 
            this.txtemailid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtemailid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtemailid.Location = new System.Drawing.Point(925, 15);
            this.txtemailid.MaxLength = 250;
            this.txtemailid.Name = "txtemailid";
            this.txtemailid.Size = new System.Drawing.Size(203, 24);
            this.txtemailid.TabIndex = 2;
            // 
            // txtadd
            // 
            this.txtadd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtadd.Location = new System.Drawing.Point(322, 58);
            this.txtadd.MaxLength = 250;
            this.txtadd.Name = "txtadd";
            this.txtadd.Size = new System.Drawing.Size(210, 24);
            this.txtadd.TabIndex = 3;
            this.txtadd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtadd_KeyDown);
            this.txtadd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtadd.Leave += new System.EventHandler(this.txtadd_Leave);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.label11);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 749);
            this.panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(547, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "THIRD PARTY MASTER";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(231, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "label11";
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(8, 8);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1364, 749);
            this.mainPanel.TabIndex = 2;
            // 
            // ThirdPartyMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.Name = "ThirdPartyMaster";
            this.Text = "THIRT PARTY MASTER";
            this.Load += new System.EventHandler(this.ThirdPartyMaster_Load);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lti)).EndInit();
            this.pnlAuto.ResumeLayout(false);
            this.pnlField1.ResumeLayout(false);
            this.pnlField1.PerformLayout();
            this.pnlField6.ResumeLayout(false);
            this.pnlField6.PerformLayout();
            this.pnlField4.ResumeLayout(false);
            this.pnlField4.PerformLayout();
            this.pnlField2.ResumeLayout(false);
            this.pnlField2.PerformLayout();
            this.pnlField5.ResumeLayout(false);
            this.pnlField5.PerformLayout();
            this.pnlField3.ResumeLayout(false);
            this.pnlField3.PerformLayout();
            this.pnlAccName.ResumeLayout(false);
            this.pnlAccName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.pnlopen.ResumeLayout(false);
            this.pnlopen.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtopeningbal;
        private System.Windows.Forms.Label lblOpenningBal;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel pnlAuto;
        private System.Windows.Forms.Panel pnlField1;
        private System.Windows.Forms.TextBox txtFieldValue1;
        private System.Windows.Forms.Label lblField1Label;
        private System.Windows.Forms.Panel pnlField6;
        private System.Windows.Forms.Label lblField6Label;
        private System.Windows.Forms.TextBox txtFieldValue6;
        private System.Windows.Forms.Panel pnlField4;
        private System.Windows.Forms.Label lblField4Label;
        private System.Windows.Forms.TextBox txtFieldValue4;
        private System.Windows.Forms.Panel pnlField2;
        private System.Windows.Forms.Label lblField2Label;
        private System.Windows.Forms.TextBox txtFieldValue2;
        private System.Windows.Forms.Panel pnlField5;
        private System.Windows.Forms.TextBox cbFieldValue5;
        private System.Windows.Forms.Label lblField5Label;
        private System.Windows.Forms.Panel pnlField3;
        private System.Windows.Forms.Label lblField3Label;
        private System.Windows.Forms.TextBox txtFieldValue3;
        private System.Windows.Forms.CheckBox chkEmpty;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpPartyDOB;
        private System.Windows.Forms.Label lblPartyDob;
        private System.Windows.Forms.TextBox txtPendinglimit;
        private System.Windows.Forms.Label lblOutstandinglimit;
        private System.Windows.Forms.Panel pnlopen;
        private System.Windows.Forms.Label lblGstNo;
        private System.Windows.Forms.TextBox txtGstNo;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtref;
        private System.Windows.Forms.TextBox txtPartyName;
        private System.Windows.Forms.Label lblPartyname;
        private System.Windows.Forms.Label lblAddres;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblContactNo;
        private System.Windows.Forms.TextBox txtcontactno;
        private System.Windows.Forms.TextBox txtemailid;
        private System.Windows.Forms.TextBox txtadd;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlAccName;
        private System.Windows.Forms.ComboBox ddlAccType;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnClearLTI;
        private System.Windows.Forms.Button btnScanLti;
        private System.Windows.Forms.Button btnVerifyLti;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// Shows the captured or matched fingerprint; the hover handlers switch it between the
        /// small and the large size.
        /// </summary>
        private System.Windows.Forms.PictureBox Lti;
    }
}
