/*
 * A Windows Forms screen that edits the bill settings for non-GST sales, stored as rows of
 * BillConfigWithoutGST for the current financial year. On load it copies FYearId and UserId from
 * the data-access object, fills the grid with that year's rows and, when a BillConfigId exists,
 * copies row 0 of the grid table into the check boxes, radio buttons and combos. The action
 * button's caption is the form's mode: "&SUBMIT" inserts and "&UPDATE" updates. Each save first
 * runs SetBillDetails to turn the controls into 0/1 flags and strings. It then builds one SQL
 * statement as text and sends it through dtTransaction to InsertUpdateDeleteData.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MelraRia
{
    public class BillInvoiceConfigWithoutGST : Form
    {
        #region Fields
        /// <summary>
        /// The int flags hold 0 or 1, set by SetBillDetails from the check boxes and written into
        /// the SQL as quoted values. Eid holds the BillConfigId used by the update's WHERE clause
        /// and is 0 after clearing.
        /// </summary>
        int Eid, bankdetails, ReduceStock, SaleDuplicateProduct, openingbal, pendingbal, billdiscount, prependingbal, juridiction, logo, ShowDiscount;
        int ShowHsnCode, ShowUom, ShowStock, ShowVoucherNo, QtyCalculation, UnitQtyCalculation, CalculationBySalePrice;
        CommonUtility clscom = new CommonUtility();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Grid data source, replaced on every DisplayData() call; DisplayData(string) reads its
        /// row 0, so it must already be loaded.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// One-column table of SQL statements. Each save clears it and adds exactly one statement
        /// before handing it to InsertUpdateDeleteData.
        /// </summary>
        System.Data.DataTable dtTransaction = new System.Data.DataTable();
        /// <summary>
        /// Select text that DisplayData() runs. The clear, load and Enter-key search handlers
        /// reassign it.
        /// </summary>
        string StrQr= "";
        String strfilepath = "";
        private System.Data.DataTable dtCSV = new System.Data.DataTable();
        /// <summary>
        /// Either "ProductName" or "Barcode" after SetBillDetails runs.
        /// </summary>
        String BillByProductOrBarcode="";
        /// <summary>
        /// Empty until Load copies them. Every query concatenates FYearId, so queries only filter
        /// by year once Load has run.
        /// </summary>
        string FYearId = "",UserId="";
        string str="";
        /// <summary>
        /// Either "BILL NO" or "CUSTOMER NAME" after SetBillDetails runs.
        /// </summary>
        string PaymentSearch="";
        #endregion Fields

        public BillInvoiceConfigWithoutGST()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the grid control must exist before the helper
            // can set its font.
            objdal.SetGridViewFontSize(itemsDataGridView);
        }

        #region methods
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {     // if the ESC key is pressed, call the Close() method.
            // Close is called first, but the key is still passed to the base handler and its
            // result returned.
            if (keyData == Keys.Escape)
            {
                this.Close();

            }

            // call the default version of this method.
            return base.ProcessCmdKey(ref msg, keyData);

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }
        /// <summary>
        /// Returns the form to insert mode. It reloads the whole year into the grid, unchecks every
        /// flag and both billing radios, sets Eid to 0 and restores the "&amp;SUBMIT" caption that
        /// btnEdit_Click tests. It also refreshes the autocomplete lists. The payment-search
        /// radios, both combo boxes and the text boxes' ReadOnly state keep their values.
        /// </summary>
        private void clearFormFields()
        {
            StrQr = "Select * from BillConfigWithoutGST where FYearId=" + FYearId;
            DisplayData();
            txtBillPreStart.Text = string.Empty;
            txtBillNo.Text = string.Empty;
            chbbankdetails.Checked = false;
            chbReduceStock.Checked = false;
            chbSaleDuplicateProduct.Checked = false;
            chbBilldiscount.Checked = false;
            chbjuridition.Checked = false;
            chbOpening.Checked = false;
            chbprepending.Checked = false;
            chbpending.Checked = false;
            chblogo.Checked = false;
            chbShowDisPer.Checked = false;
            chbShowHsnCode.Checked = false;
            chbShowUom.Checked = false;
            rbtBillByBarcode.Checked = false;
            rbtBillByProductName.Checked = false;
            chbShowStock.Checked = false;
            chbShowVoucherNo.Checked = false;
            chbQtyCalculation.Checked=false;
            ChbUnitQtyCalculation.Checked=false;
            chbCalculationBySalePrice.Checked=false;
            Eid = 0;           
            btnEdit.Text = "&SUBMIT";
            AutoCompleteAllFields();
        }
        /// <summary>
        /// Runs StrQr and binds the result to the grid. The old table is emptied before the query,
        /// so a failing query leaves the grid bound to that emptied table and shows the message.
        /// </summary>
        private void DisplayData()
        {
            this.itemsDataGridView.Refresh();
            try
            {
                dt.Rows.Clear();
                dt = objdal.GetDataTable(StrQr);
                itemsDataGridView.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }
        /// <summary>
        /// Suggestion lists come from the distinct stored prefixes and bill numbers of the current
        /// year; ISNULL turns NULL values into empty strings.
        /// </summary>
        private void AutoCompleteAllFields()
        {
            objdal.AutoComplete(txtBillPreStart, "SELECT DISTINCT ISNULL(BillNoIntial,'') FROM BillConfigWithoutGST where FYearId=" + FYearId);
            objdal.AutoComplete(txtBillNo, "SELECT DISTINCT ISNULL(BillNo,'') FROM BillConfigWithoutGST where FYearId=" + FYearId);
        }
        /// <summary>
        /// The order matters. FYearId must be read before any query is built, and DisplayData()
        /// must fill dt before DisplayData(str) reads dt.Rows[0].
        /// </summary>
        private void BillInvoiceConfigWithoutGST_Load(object sender, EventArgs e)
        {
            try
            {               
                label1.Text = this.Text;
                // Fills the report-type combo from PrintFormat rows whose Form is
                // 'BillWithoutGst', through the data-access helper.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='BillWithoutGst'", true);
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // The TransactionQuery column is added here, once per form instance; later saves
                // only clear and add rows.
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                txtBillPreStart.Focus();
                StrQr = "Select * from BillConfigWithoutGST where FYearId=" + FYearId;
                DisplayData();
                str = "select BillConfigId from BillConfigWithoutGST where FYearId=" + FYearId;
                // getvalue returns a single value as a string. Empty means the year has no
                // configuration row, so the form stays in submit mode with unchecked controls.
                str = clscom.getvalue(str);
                if (str != string.Empty)
                {
                    DisplayData(str);
                }
                AutoCompleteAllFields();
                // When no bill type was loaded, index 0 selects "CASH", the first of CASH, CREDIT,
                // CHEQUE and BANK.
                if (cbBillTYpe.Text == string.Empty)
                {
                    cbBillTYpe.SelectedIndex = 0;
                }
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Only Eid comes from configId; every control value is read from row 0 of dt. Bit columns
        /// convert to the strings "True" or "False", so a true column checks its box, while false
        /// or DBNull (which converts to "") unchecks it. If dt has no rows, the indexer throws and
        /// a message box is shown. Eid is already set by then, and the caption keeps its previous
        /// value because "&amp;UPDATE" is only set at the end.
        /// </summary>
        private void DisplayData(string configId)
        {
            try
            {


                Eid = Convert.ToInt32(configId);
                txtBillPreStart.Text = Convert.ToString(dt.Rows[0]["BillNoIntial"]);
                txtBillNo.Text = Convert.ToString(dt.Rows[0]["BillNo"]);
                cbBillTYpe.Text = Convert.ToString(dt.Rows[0]["BillType"]);
                if (Convert.ToString(dt.Rows[0]["BankDetails"]) == "True")
                {
                    chbbankdetails.Checked = true;
                }
                else
                {
                    chbbankdetails.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["ReduceStockValue"]) == "True")
                {
                    chbReduceStock.Checked = true;
                }
                else
                {
                    chbReduceStock.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["SaleProductDuplicate"]) == "True")
                {
                    chbSaleDuplicateProduct.Checked = true;
                }
                else
                {
                    chbSaleDuplicateProduct.Checked = false;
                }
                
                
                if (Convert.ToString(dt.Rows[0]["OpeningBalance"]) == "True")
                {
                    chbOpening.Checked = true;
                }
                else
                {
                    chbOpening.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["PendingAmt"]) == "True")
                {
                    chbpending.Checked = true;
                }
                else
                {
                    chbpending.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["PrePendingAmt"]) == "True")
                {
                    chbprepending.Checked = true;
                }
                else
                {
                    chbprepending.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["BillDiscount"]) == "True")
                {
                    chbBilldiscount.Checked = true;
                }
                else
                {
                    chbBilldiscount.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["Juridiction"]) == "True")
                {
                    chbjuridition.Checked = true;
                }
                else
                {
                    chbjuridition.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["Logo"]) == "True")
                {
                    chblogo.Checked = true;
                }
                else
                {
                    chblogo.Checked = false;
                }
                // Three cases: "ProductName", "Barcode", or empty (clears both). Any other stored
                // value leaves the radios as they were.
                if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "ProductName")
                {
                    rbtBillByProductName.Checked = true;
                }
                else if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "Barcode")
                {
                    rbtBillByBarcode.Checked = true;
                }
                else if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "")
                {
                    rbtBillByProductName.Checked = false;
                    rbtBillByBarcode.Checked = false;
                }

                if (Convert.ToString(dt.Rows[0]["ShowDiscount"]) == "True")
                {
                    chbShowDisPer.Checked = true;
                }
                else
                {
                    chbShowDisPer.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["ShowUom"]) == "True")
                {
                    chbShowUom.Checked = true;
                }
                else
                {
                    chbShowUom.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["ShowHsnCode"]) == "True")
                {
                    chbShowHsnCode.Checked = true;
                }
                else
                {
                    chbShowHsnCode.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["ShowStock"]) == "True")
                {
                    chbShowStock.Checked = true;
                }
                else
                {
                    chbShowStock.Checked = false;
                }

                if (Convert.ToString(dt.Rows[0]["ShowVoucherNoOnBill"]) == "True")
                {
                    chbShowVoucherNo.Checked = true;
                }
                else
                {
                    chbShowVoucherNo.Checked = false;
                }
                cbReportType.Text = Convert.ToString(dt.Rows[0]["BillFormat"]);
                if (Convert.ToString(dt.Rows[0]["QtyCalculation"]) == "True")
                {
                    chbQtyCalculation.Checked = true;
                }
                else
                {
                    chbQtyCalculation.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["UnitQtyCalculation"]) == "True")
                {
                    ChbUnitQtyCalculation.Checked = true;
                }
                else
                {
                    ChbUnitQtyCalculation.Checked = false;
                }
                if (Convert.ToString(dt.Rows[0]["CalculationBySalePrice"]) == "True")
                {
                    chbCalculationBySalePrice.Checked = true;
                }
                else
                {
                    chbCalculationBySalePrice.Checked = false;
                }
                // Any value other than "BILL NO", including empty, selects customer name, the same
                // default SetBillDetails writes back.
                if (Convert.ToString(dt.Rows[0]["PaymentSearch"]) == "BILL NO")
                {
                    rbBillNo.Checked = true;
                    
                }
                else if (Convert.ToString(dt.Rows[0]["PaymentSearch"]) == "CUSTOMER NAME")
                {
                    rbCustName.Checked = true;
                }
                else
                {
                    rbCustName.Checked = true;
                }

                btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The caption picks the branch. Submit runs SetBillDetails, refuses when any row exists
        /// for the year, and otherwise inserts. Update refuses when another row of the year has the
        /// same prefix, and otherwise runs SetBillDetails and updates the row matching Eid and
        /// FYearId. Any exception ends in a message box.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                dtTransaction.Clear();
                string Query = "";


                if (btnEdit.Text == "&SUBMIT")
                {
                    SetBillDetails();


                    // Any existing row for the year blocks the insert, so this path adds at most
                    // one configuration row per year.
                    dt = objdal.GetDataTable("Select * from BillConfigWithoutGST where FyearID='" + FYearId.ToString() + "'");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(" Details already exist.");
                    }
                    else
                    {
                        // The date is formatted day-first with the invariant culture and converted
                        // in SQL Server with style 103, which reads dd/mm/yyyy. This keeps the
                        // parse independent of the server's language setting. The flags go in as
                        // '0' or '1'.
                        Query = "Insert into BillConfigWithoutGST(BillNoIntial,BillNo,Transdate," +
                        "BankDetails,FyearID,UserID,ReduceStockValue,SaleProductDuplicate,BillFormat,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,BillByProductOrBarcode,ShowDiscount,ShowUom,ShowHsnCode,ShowStock,ShowVoucherNoOnBill,Juridiction,Logo,QtyCalculation,UnitQtyCalculation,CalculationBySalePrice,PaymentSearch,BillType)" +
                        "values('" + EscapeSqlText(txtBillPreStart.Text.Trim()) + "','" + EscapeSqlText(txtBillNo.Text.Trim()) + "',convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)," +
                        "'" + bankdetails + "','" + FYearId + "','" + UserId + "','" + ReduceStock + "','" + SaleDuplicateProduct + "','" + EscapeSqlText(cbReportType.Text) + "'," +
                        "'" + openingbal + "','" + pendingbal + "','" + prependingbal + "','" + billdiscount + "','"
                        + BillByProductOrBarcode + "','" + ShowDiscount + "','" + ShowUom + "','" + ShowHsnCode + "','" + ShowStock + "','" + ShowVoucherNo + "','" + juridiction + "','" + logo + "','" + QtyCalculation + "','" + UnitQtyCalculation + "','" + CalculationBySalePrice + "','" + PaymentSearch + "','"+EscapeSqlText(cbBillTYpe.Text)+"')";
                        dtTransaction.Rows.Add(Query);

                        // A count above zero counts as success. clearFormFields then reloads the
                        // grid again with the year filter and returns the form to submit mode.
                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show(" Details added successfully!");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Details not added");
                        }
                    }
                }
                else
                {
                    // Excludes the row being edited (BillConfigId<>Eid). A clash is only another
                    // row of the same year with an identical prefix.
                    dt = objdal.GetDataTable("Select * from BillConfigWithoutGST where BillConfigId<>'" + Eid.ToString() + "' and BillNoIntial=N'" + EscapeSqlText(txtBillPreStart.Text.Trim()) + "' and FYearId=" + FYearId);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Details already exist.");

                    }
                    else
                    {
                        // Called only after the duplicate check passes, so the flag fields are
                        // fresh just before the UPDATE text is built.
                        SetBillDetails();

                        // The WHERE clause limits the update to the row in Eid for the current
                        // year. Eid comes from load or a grid click; when it is 0 and no row has
                        // that id, nothing is updated and "Record not updated" is shown.
                        Query = "update BillConfigWithoutGST set BillNoIntial='" + EscapeSqlText(txtBillPreStart.Text.Trim()) + "',BillNo='" + EscapeSqlText(txtBillNo.Text.Trim()) + "'," +
                            "BankDetails='" + bankdetails + "',ReduceStockValue='" + ReduceStock + "',SaleProductDuplicate='" + SaleDuplicateProduct + "'," +
                            "BillFormat='" + EscapeSqlText(cbReportType.Text) + "',  OpeningBalance='" + openingbal + "',PendingAmt='" + pendingbal + "',PrePendingAmt='" + prependingbal + "',BillDiscount='" + billdiscount + "'," +
                            "BillByProductOrBarcode='" + BillByProductOrBarcode + "',ShowDiscount='" + ShowDiscount + "',ShowUom='" + ShowUom + "'," +
                            "ShowHsnCode='" + ShowHsnCode + "',ShowStock='" + ShowStock + "',ShowVoucherNoOnBill='" + ShowVoucherNo + "',Juridiction='" + juridiction + "',Logo='" + logo + "',QtyCalculation='" + QtyCalculation + "' ," +
                            "UnitQtyCalculation='" + UnitQtyCalculation + "',CalculationBySalePrice='" + CalculationBySalePrice + "' ,PaymentSearch='" + PaymentSearch + "',BillType='" + EscapeSqlText(cbBillTYpe.Text) + "'" +
                            "  where BillConfigId=" + Eid.ToString() + " and FYearId=" + FYearId + " ";
                        dtTransaction.Rows.Add(Query);

                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show("Record updated successfully");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();
                            // Makes the two text boxes editable again; a grid click made them
                            // read-only.
                            txtBillNo.ReadOnly = false;
                            txtBillPreStart.ReadOnly = false;
                        }
                        else
                        {
                            MessageBox.Show("Record not updated");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }


        }

        /// <summary>
        /// Maps each check box to 1 or 0 and each radio pair to a string. When neither billing
        /// radio is checked it stores "ProductName", and when neither payment radio is checked it
        /// stores "CUSTOMER NAME". Any exception is ignored, leaving the fields at their previous
        /// values.
        /// </summary>
        private void SetBillDetails()
        {
            try
            {
                if (chbbankdetails.Checked)
                {
                    bankdetails = 1;
                }
                else
                {
                    bankdetails = 0;
                }
                if (chbReduceStock.Checked)
                {
                    ReduceStock = 1;
                }
                else
                {
                    ReduceStock = 0;
                }
                if (chbSaleDuplicateProduct.Checked)
                {
                    SaleDuplicateProduct = 1;
                }
                else
                {
                    SaleDuplicateProduct = 0;
                }
                if (chbbankdetails.Checked)
                {
                    bankdetails = 1;
                }
                else
                {
                    bankdetails = 0;
                }
                if (chbOpening.Checked)
                {
                    openingbal = 1;
                }
                else
                {
                    openingbal = 0;
                }
                if (chbpending.Checked)
                {
                    pendingbal = 1;
                }
                else
                {
                    pendingbal = 0;
                }
                if (chbBilldiscount.Checked)
                {
                    billdiscount = 1;
                }
                else
                {
                    billdiscount = 0;
                }
                if (chbprepending.Checked)
                {
                    prependingbal = 1;
                }
                else
                {
                    prependingbal = 0;
                }
                if (chbjuridition.Checked)
                {
                    juridiction = 1;
                }
                else
                {
                    juridiction = 0;
                }
                if (chblogo.Checked)
                {
                    logo = 1;
                }
                else
                {
                    logo = 0;
                }
                if (rbtBillByBarcode.Checked == false && rbtBillByProductName.Checked == false)
                {
                    BillByProductOrBarcode = "ProductName";
                }
                else if (rbtBillByProductName.Checked == true)
                {
                    BillByProductOrBarcode = "ProductName";
                }
                else if (rbtBillByBarcode.Checked == true)
                {
                    BillByProductOrBarcode = "Barcode";
                }
                if (chbShowDisPer.Checked)
                {
                    ShowDiscount = 1;
                }
                else
                {
                    ShowDiscount = 0;
                }
                if (chbShowHsnCode.Checked)
                {
                    ShowHsnCode = 1;
                }
                else
                {
                    ShowHsnCode = 0;
                }
                if (chbShowUom.Checked)
                {
                    ShowUom = 1;
                }
                else
                {
                    ShowUom = 0;
                }
                if (chbShowStock.Checked)
                {
                    ShowStock = 1;
                }
                else
                {
                    ShowStock = 0;
                }
                if (chbShowVoucherNo.Checked)
                {
                    ShowVoucherNo = 1;
                }
                else
                {
                    ShowVoucherNo = 0;
                }
                if (chbQtyCalculation.Checked == true)
                {
                    QtyCalculation = 1;
                }
                else
                {
                    QtyCalculation = 0;
                }
                if (ChbUnitQtyCalculation.Checked == true)
                {
                    UnitQtyCalculation = 1;
                }
                else
                {
                    UnitQtyCalculation = 0;
                }
                if (chbCalculationBySalePrice.Checked == true)
                {
                    CalculationBySalePrice = 1;
                }
                else
                {
                    CalculationBySalePrice = 0;
                }
                if (rbBillNo.Checked)
                {
                    PaymentSearch = "BILL NO";
                }
                else if (rbCustName.Checked)
                {
                    PaymentSearch = "CUSTOMER NAME";
                }
                else
                {
                    PaymentSearch = "CUSTOMER NAME";

                }
            }
            catch (Exception)
            {
               
            }
            
        }

        /// <summary>
        /// Doubles every single quote so the text stays inside a quoted SQL literal, for example
        /// it's becomes it''s; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #endregion method



        /// <summary>
        /// Takes BillConfigId from the clicked row and switches to update mode. It also locks the
        /// prefix and bill number boxes, which stay locked until a successful update. A header
        /// click has RowIndex -1, so the indexer throws and the exception is ignored.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["BillConfigId"].Value.ToString());
                DisplayData(Convert.ToString(Eid));                
                btnEdit.Text = "&UPDATE";
                txtBillPreStart.ReadOnly = true;
                txtBillNo.ReadOnly = true;
            }
            catch (Exception)
            {
            }
        }

        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Wired to the prefix box's KeyDown. Enter filters the grid with a contains match
                // on the prefix, so an empty box shows every row of the year. The N prefix makes
                // the literal Unicode.
                StrQr = "SELECT * FROM BillConfigWithoutGST  WHERE BillNoIntial LIKE N'%" + EscapeSqlText(txtBillPreStart.Text.Trim()) + "%' and FyearID='" + FYearId + "'";
                DisplayData();
            }

        }

        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Wired to the bill-number box's KeyDown; same contains filter applied to BillNo.
                StrQr = "SELECT * FROM BillConfigWithoutGST  WHERE BillNo LIKE N'%" + EscapeSqlText(txtBillNo.Text.Trim()) + "%' and FyearID='" + FYearId + "'";
                DisplayData();

            }

        }

        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to the prefix box's KeyPress and passes that box plus the event to the
            // data-access helper; the bill-number handler below calls the overload without a box.
            objdal.KeyPressForSingleQuoteRestriction(txtBillPreStart, sender, e);
        }
        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hands the key press to the data-access helper for decimal input.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Switches the grid to full-row selection whenever the mouse hovers over it.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void panelItemControls_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
        /// <summary>
        /// Shown designer code never assigns this container, so the check in Dispose skips it and
        /// only the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel lblpending;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBillPreStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.CheckBox chbbankdetails;
        private System.Windows.Forms.CheckBox chbReduceStock;
        private System.Windows.Forms.CheckBox chbSaleDuplicateProduct;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbShowVoucherNo;
        private System.Windows.Forms.CheckBox chbShowStock;
        private System.Windows.Forms.CheckBox chbShowUom;
        private System.Windows.Forms.CheckBox chbShowHsnCode;
        private System.Windows.Forms.CheckBox chbShowDisPer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtBillByBarcode;
        private System.Windows.Forms.RadioButton rbtBillByProductName;
        private System.Windows.Forms.CheckBox chbjuridition;
        private System.Windows.Forms.CheckBox chbBilldiscount;
        private System.Windows.Forms.CheckBox chbprepending;
        private System.Windows.Forms.CheckBox chbpending;
        private System.Windows.Forms.CheckBox chbOpening;
        private System.Windows.Forms.CheckBox chblogo;
        private System.Windows.Forms.CheckBox chbQtyCalculation;
        private System.Windows.Forms.CheckBox ChbUnitQtyCalculation;
        private System.Windows.Forms.CheckBox chbCalculationBySalePrice;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton rbCustName;
        private System.Windows.Forms.RadioButton rbBillNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbBillTYpe;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call, not during finalization,
            // and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.cbBillTYpe = new System.Windows.Forms.ComboBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rbCustName = new System.Windows.Forms.RadioButton();
            this.rbBillNo = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chbReduceStock = new System.Windows.Forms.CheckBox();
            this.chbSaleDuplicateProduct = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ChbUnitQtyCalculation = new System.Windows.Forms.CheckBox();
            this.chbQtyCalculation = new System.Windows.Forms.CheckBox();
            this.chbCalculationBySalePrice = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chbBilldiscount = new System.Windows.Forms.CheckBox();
            this.chbShowVoucherNo = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbbankdetails = new System.Windows.Forms.CheckBox();
            this.chbOpening = new System.Windows.Forms.CheckBox();
            this.chbjuridition = new System.Windows.Forms.CheckBox();
            this.chbprepending = new System.Windows.Forms.CheckBox();
            this.chblogo = new System.Windows.Forms.CheckBox();
            this.chbpending = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbShowDisPer = new System.Windows.Forms.CheckBox();
            this.chbShowHsnCode = new System.Windows.Forms.CheckBox();
            this.chbShowUom = new System.Windows.Forms.CheckBox();
            this.chbShowStock = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtBillByBarcode = new System.Windows.Forms.RadioButton();
            this.rbtBillByProductName = new System.Windows.Forms.RadioButton();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.txtBillPreStart = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblpending = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.lblpending.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(491, 165);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(155, 33);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(666, 162);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(155, 33);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtBillNo
            // 
            this.txtBillNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillNo.Location = new System.Drawing.Point(689, 9);
            this.txtBillNo.MaxLength = 250;
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(156, 24);
            this.txtBillNo.TabIndex = 1;
            this.txtBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtemailid_KeyDown);
            this.txtBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtemailid_KeyPress);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.lblpending);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 695);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.label22);
            this.panelItemControls.Controls.Add(this.cbBillTYpe);
            this.panelItemControls.Controls.Add(this.groupBox13);
            this.panelItemControls.Controls.Add(this.groupBox6);
            this.panelItemControls.Controls.Add(this.groupBox5);
            this.panelItemControls.Controls.Add(this.groupBox4);
            this.panelItemControls.Controls.Add(this.groupBox3);
            this.panelItemControls.Controls.Add(this.groupBox2);
            this.panelItemControls.Controls.Add(this.groupBox1);
            this.panelItemControls.Controls.Add(this.cbReportType);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.txtBillPreStart);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.txtBillNo);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Location = new System.Drawing.Point(51, 38);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1262, 661);
            this.panelItemControls.TabIndex = 0;
            this.panelItemControls.Paint += new System.Windows.Forms.PaintEventHandler(this.panelItemControls_Paint);
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(863, 161);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 14);
            this.label22.TabIndex = 207;
            this.label22.Text = "BILL TYPE";
            // 
            // cbBillTYpe
            // 
            this.cbBillTYpe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbBillTYpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillTYpe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillTYpe.Items.AddRange(new object[] {
            "CASH",
            "CREDIT",
            "CHEQUE",
            "BANK"});
            this.cbBillTYpe.Location = new System.Drawing.Point(958, 154);
            this.cbBillTYpe.Name = "cbBillTYpe";
            this.cbBillTYpe.Size = new System.Drawing.Size(184, 24);
            this.cbBillTYpe.TabIndex = 206;
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.Color.LightGray;
            this.groupBox13.Controls.Add(this.rbCustName);
            this.groupBox13.Controls.Add(this.rbBillNo);
            this.groupBox13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.Location = new System.Drawing.Point(982, 37);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(118, 61);
            this.groupBox13.TabIndex = 200;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Payment Search";
            // 
            // rbCustName
            // 
            this.rbCustName.AutoSize = true;
            this.rbCustName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCustName.Location = new System.Drawing.Point(3, 38);
            this.rbCustName.Name = "rbCustName";
            this.rbCustName.Size = new System.Drawing.Size(113, 18);
            this.rbCustName.TabIndex = 1;
            this.rbCustName.TabStop = true;
            this.rbCustName.Text = "CUSTOMER NAME";
            this.rbCustName.UseVisualStyleBackColor = true;
            // 
            // rbBillNo
            // 
            this.rbBillNo.AutoSize = true;
            this.rbBillNo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBillNo.Location = new System.Drawing.Point(3, 17);
            this.rbBillNo.Name = "rbBillNo";
            this.rbBillNo.Size = new System.Drawing.Size(64, 18);
            this.rbBillNo.TabIndex = 0;
            this.rbBillNo.TabStop = true;
            this.rbBillNo.Text = "BILL NO";
            this.rbBillNo.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox6.Controls.Add(this.chbReduceStock);
            this.groupBox6.Controls.Add(this.chbSaleDuplicateProduct);
            this.groupBox6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(166, 35);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(495, 36);
            this.groupBox6.TabIndex = 108;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "STOCK SETTING";
            // 
            // chbReduceStock
            // 
            this.chbReduceStock.AutoSize = true;
            this.chbReduceStock.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbReduceStock.Location = new System.Drawing.Point(6, 15);
            this.chbReduceStock.Name = "chbReduceStock";
            this.chbReduceStock.Size = new System.Drawing.Size(240, 18);
            this.chbReduceStock.TabIndex = 15;
            this.chbReduceStock.Text = "DO YOU WANT TO REDUCE STOCK VALUE";
            this.chbReduceStock.UseVisualStyleBackColor = true;
            // 
            // chbSaleDuplicateProduct
            // 
            this.chbSaleDuplicateProduct.AutoSize = true;
            this.chbSaleDuplicateProduct.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleDuplicateProduct.Location = new System.Drawing.Point(262, 15);
            this.chbSaleDuplicateProduct.Name = "chbSaleDuplicateProduct";
            this.chbSaleDuplicateProduct.Size = new System.Drawing.Size(229, 18);
            this.chbSaleDuplicateProduct.TabIndex = 81;
            this.chbSaleDuplicateProduct.Text = "SALE ALLOWED DUPLICATE PRODUCT ";
            this.chbSaleDuplicateProduct.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox5.Controls.Add(this.ChbUnitQtyCalculation);
            this.groupBox5.Controls.Add(this.chbQtyCalculation);
            this.groupBox5.Controls.Add(this.chbCalculationBySalePrice);
            this.groupBox5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(621, 117);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(488, 35);
            this.groupBox5.TabIndex = 107;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "CALCULATION FIELD";
            // 
            // ChbUnitQtyCalculation
            // 
            this.ChbUnitQtyCalculation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ChbUnitQtyCalculation.AutoSize = true;
            this.ChbUnitQtyCalculation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChbUnitQtyCalculation.Location = new System.Drawing.Point(8, 16);
            this.ChbUnitQtyCalculation.Name = "ChbUnitQtyCalculation";
            this.ChbUnitQtyCalculation.Size = new System.Drawing.Size(155, 18);
            this.ChbUnitQtyCalculation.TabIndex = 103;
            this.ChbUnitQtyCalculation.Text = "UNIT QTY CALCULATION";
            this.ChbUnitQtyCalculation.UseVisualStyleBackColor = true;
            // 
            // chbQtyCalculation
            // 
            this.chbQtyCalculation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbQtyCalculation.AutoSize = true;
            this.chbQtyCalculation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbQtyCalculation.Location = new System.Drawing.Point(164, 15);
            this.chbQtyCalculation.Name = "chbQtyCalculation";
            this.chbQtyCalculation.Size = new System.Drawing.Size(128, 18);
            this.chbQtyCalculation.TabIndex = 102;
            this.chbQtyCalculation.Text = "QTY CALCULATION";
            this.chbQtyCalculation.UseVisualStyleBackColor = true;
            // 
            // chbCalculationBySalePrice
            // 
            this.chbCalculationBySalePrice.AutoSize = true;
            this.chbCalculationBySalePrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCalculationBySalePrice.Location = new System.Drawing.Point(296, 13);
            this.chbCalculationBySalePrice.Name = "chbCalculationBySalePrice";
            this.chbCalculationBySalePrice.Size = new System.Drawing.Size(185, 18);
            this.chbCalculationBySalePrice.TabIndex = 87;
            this.chbCalculationBySalePrice.Text = "CALCULATION BY SALE PRICE";
            this.chbCalculationBySalePrice.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox4.Controls.Add(this.chbBilldiscount);
            this.groupBox4.Controls.Add(this.chbShowVoucherNo);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(667, 37);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(309, 33);
            this.groupBox4.TabIndex = 106;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "BILL SETTING";
            // 
            // chbBilldiscount
            // 
            this.chbBilldiscount.AutoSize = true;
            this.chbBilldiscount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBilldiscount.Location = new System.Drawing.Point(6, 13);
            this.chbBilldiscount.Name = "chbBilldiscount";
            this.chbBilldiscount.Size = new System.Drawing.Size(157, 18);
            this.chbBilldiscount.TabIndex = 94;
            this.chbBilldiscount.Text = "BILL DISCOUNT AMOUNT";
            this.chbBilldiscount.UseVisualStyleBackColor = true;
            // 
            // chbShowVoucherNo
            // 
            this.chbShowVoucherNo.AutoSize = true;
            this.chbShowVoucherNo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowVoucherNo.Location = new System.Drawing.Point(169, 12);
            this.chbShowVoucherNo.Name = "chbShowVoucherNo";
            this.chbShowVoucherNo.Size = new System.Drawing.Size(127, 18);
            this.chbShowVoucherNo.TabIndex = 101;
            this.chbShowVoucherNo.Text = "SHOW VOUCHERNO";
            this.chbShowVoucherNo.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox3.Controls.Add(this.chbbankdetails);
            this.groupBox3.Controls.Add(this.chbOpening);
            this.groupBox3.Controls.Add(this.chbjuridition);
            this.groupBox3.Controls.Add(this.chbprepending);
            this.groupBox3.Controls.Add(this.chblogo);
            this.groupBox3.Controls.Add(this.chbpending);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(166, 76);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(810, 37);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "A4 BILL PRINT SETTING";
            // 
            // chbbankdetails
            // 
            this.chbbankdetails.AutoSize = true;
            this.chbbankdetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbbankdetails.Location = new System.Drawing.Point(6, 16);
            this.chbbankdetails.Name = "chbbankdetails";
            this.chbbankdetails.Size = new System.Drawing.Size(102, 18);
            this.chbbankdetails.TabIndex = 13;
            this.chbbankdetails.Text = "BANK DETAILS";
            this.chbbankdetails.UseVisualStyleBackColor = true;
            // 
            // chbOpening
            // 
            this.chbOpening.AutoSize = true;
            this.chbOpening.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOpening.Location = new System.Drawing.Point(114, 15);
            this.chbOpening.Name = "chbOpening";
            this.chbOpening.Size = new System.Drawing.Size(126, 18);
            this.chbOpening.TabIndex = 91;
            this.chbOpening.Text = "OPENING BALANCE";
            this.chbOpening.UseVisualStyleBackColor = true;
            // 
            // chbjuridition
            // 
            this.chbjuridition.AutoSize = true;
            this.chbjuridition.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbjuridition.Location = new System.Drawing.Point(246, 15);
            this.chbjuridition.Name = "chbjuridition";
            this.chbjuridition.Size = new System.Drawing.Size(99, 18);
            this.chbjuridition.TabIndex = 95;
            this.chbjuridition.Text = "JURISDICTION";
            this.chbjuridition.UseVisualStyleBackColor = true;
            // 
            // chbprepending
            // 
            this.chbprepending.AutoSize = true;
            this.chbprepending.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbprepending.Location = new System.Drawing.Point(347, 15);
            this.chbprepending.Name = "chbprepending";
            this.chbprepending.Size = new System.Drawing.Size(144, 18);
            this.chbprepending.TabIndex = 93;
            this.chbprepending.Text = "PRE PENDING AMOUNT";
            this.chbprepending.UseVisualStyleBackColor = true;
            // 
            // chblogo
            // 
            this.chblogo.AutoSize = true;
            this.chblogo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chblogo.Location = new System.Drawing.Point(497, 15);
            this.chblogo.Name = "chblogo";
            this.chblogo.Size = new System.Drawing.Size(57, 18);
            this.chblogo.TabIndex = 79;
            this.chblogo.Text = "LOGO";
            this.chblogo.UseVisualStyleBackColor = true;
            // 
            // chbpending
            // 
            this.chbpending.AutoSize = true;
            this.chbpending.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbpending.Location = new System.Drawing.Point(560, 15);
            this.chbpending.Name = "chbpending";
            this.chbpending.Size = new System.Drawing.Size(121, 18);
            this.chbpending.TabIndex = 92;
            this.chbpending.Text = "PENDING AMOUNT";
            this.chbpending.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.DarkGray;
            this.groupBox2.Controls.Add(this.chbShowDisPer);
            this.groupBox2.Controls.Add(this.chbShowHsnCode);
            this.groupBox2.Controls.Add(this.chbShowUom);
            this.groupBox2.Controls.Add(this.chbShowStock);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(166, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(448, 37);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "BILL GRID COLUMN";
            // 
            // chbShowDisPer
            // 
            this.chbShowDisPer.AutoSize = true;
            this.chbShowDisPer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowDisPer.Location = new System.Drawing.Point(6, 18);
            this.chbShowDisPer.Name = "chbShowDisPer";
            this.chbShowDisPer.Size = new System.Drawing.Size(115, 18);
            this.chbShowDisPer.TabIndex = 97;
            this.chbShowDisPer.Text = "SHOW DISCOUNT";
            this.chbShowDisPer.UseVisualStyleBackColor = true;
            // 
            // chbShowHsnCode
            // 
            this.chbShowHsnCode.AutoSize = true;
            this.chbShowHsnCode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowHsnCode.Location = new System.Drawing.Point(127, 16);
            this.chbShowHsnCode.Name = "chbShowHsnCode";
            this.chbShowHsnCode.Size = new System.Drawing.Size(111, 18);
            this.chbShowHsnCode.TabIndex = 98;
            this.chbShowHsnCode.Text = "SHOW HSNCODE";
            this.chbShowHsnCode.UseVisualStyleBackColor = true;
            // 
            // chbShowUom
            // 
            this.chbShowUom.AutoSize = true;
            this.chbShowUom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowUom.Location = new System.Drawing.Point(246, 16);
            this.chbShowUom.Name = "chbShowUom";
            this.chbShowUom.Size = new System.Drawing.Size(86, 18);
            this.chbShowUom.TabIndex = 99;
            this.chbShowUom.Text = "SHOW UOM";
            this.chbShowUom.UseVisualStyleBackColor = true;
            // 
            // chbShowStock
            // 
            this.chbShowStock.AutoSize = true;
            this.chbShowStock.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowStock.Location = new System.Drawing.Point(347, 15);
            this.chbShowStock.Name = "chbShowStock";
            this.chbShowStock.Size = new System.Drawing.Size(98, 18);
            this.chbShowStock.TabIndex = 100;
            this.chbShowStock.Text = "SHOW STOCK";
            this.chbShowStock.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtBillByBarcode);
            this.groupBox1.Controls.Add(this.rbtBillByProductName);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(166, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(301, 42);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "BILLING BY";
            // 
            // rbtBillByBarcode
            // 
            this.rbtBillByBarcode.AutoSize = true;
            this.rbtBillByBarcode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtBillByBarcode.Location = new System.Drawing.Point(202, 20);
            this.rbtBillByBarcode.Name = "rbtBillByBarcode";
            this.rbtBillByBarcode.Size = new System.Drawing.Size(76, 18);
            this.rbtBillByBarcode.TabIndex = 1;
            this.rbtBillByBarcode.TabStop = true;
            this.rbtBillByBarcode.Text = "BARCODE";
            this.rbtBillByBarcode.UseVisualStyleBackColor = true;
            // 
            // rbtBillByProductName
            // 
            this.rbtBillByProductName.AutoSize = true;
            this.rbtBillByProductName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtBillByProductName.Location = new System.Drawing.Point(68, 20);
            this.rbtBillByProductName.Name = "rbtBillByProductName";
            this.rbtBillByProductName.Size = new System.Drawing.Size(110, 18);
            this.rbtBillByProductName.TabIndex = 0;
            this.rbtBillByProductName.TabStop = true;
            this.rbtBillByProductName.Text = "PRODUCT NAME";
            this.rbtBillByProductName.UseVisualStyleBackColor = true;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "STANDARD FORMAT",
            "A5 HORIZONTAL",
            "A5 VERTICAL",
            "NEW STANDARD FORMAT",
            "POLYMER FORMAT NONGST",
            "BATTERY BILL FORMAT",
            "STANDARD FORMAT AD NGST"});
            this.cbReportType.Location = new System.Drawing.Point(958, 7);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(235, 27);
            this.cbReportType.TabIndex = 83;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(856, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 16);
            this.label2.TabIndex = 82;
            this.label2.Text = "BILL FORMAT";
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(112, 207);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new System.Drawing.Size(1072, 204);
            this.itemsDataGridView.TabIndex = 11;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // txtBillPreStart
            // 
            this.txtBillPreStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPreStart.Location = new System.Drawing.Point(333, 8);
            this.txtBillPreStart.MaxLength = 250;
            this.txtBillPreStart.Name = "txtBillPreStart";
            this.txtBillPreStart.Size = new System.Drawing.Size(279, 24);
            this.txtBillPreStart.TabIndex = 0;
            this.txtBillPreStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustName_KeyDown);
            this.txtBillPreStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustName_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(163, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "BILL PRE START STRING";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(622, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "BILL NO";
            // 
            // lblpending
            // 
            this.lblpending.BackColor = System.Drawing.Color.Teal;
            this.lblpending.Controls.Add(this.label1);
            this.lblpending.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblpending.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblpending.Location = new System.Drawing.Point(0, 0);
            this.lblpending.Name = "lblpending";
            this.lblpending.Size = new System.Drawing.Size(1354, 772);
            this.lblpending.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(509, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(363, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "NON GST SALE INVOICE CONFIG";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // BillInvoiceConfigWithoutGST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 695);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillInvoiceConfigWithoutGST";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "SALE INVOICE CONFIG";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BillInvoiceConfigWithoutGST_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.lblpending.ResumeLayout(false);
            this.lblpending.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
