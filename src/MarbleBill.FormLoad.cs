/*
 * Builds the bill form when it opens and fills in the selected customer's details. MarbleBill_Load
 * first sets the financial year and reads the BillConfig row through GetBillConfigDtls, because
 * the configuration strings it sets (GstCalculation, ItemDescr, TempletType, the Field labels and
 * others) are read by ExtraFieldVisibilty, AddMechAndService, TemplateType and bindDCCustDtls.
 * Load then adds grid columns and extra-field panels and binds the combo boxes. When a quotation,
 * voucher or delivery id was passed in, it prefills the bill from that record, and then places the
 * panels using the visibility chosen earlier. Most methods share the form-level str and dt fields,
 * so each query replaces the table the previous method left there. getCustDtls runs separately and
 * loads the chosen customer's balances, pending limit and price column.
 */
using CrystalDecisions.Shared;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
using System.Drawing;
using System.ServiceProcess;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using MelraRia.Properties;


namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        #region

        /// <summary>
        /// Matches cbCustName exactly, doubling quotes for the N'' literal, and joins the
        /// customer's opening row for the current FYearId. Because the join is inner, a customer
        /// with no opening record for this year takes the not-found branch.
        /// </summary>
        private void getCustDtls()
        {
            try
            {
                DataTable dt = new DataTable();

                dt = objdal.GetDataTable("SELECT cm.custid,cm.Custname,cm.Contno,cm.Custadd,cm.Gstinnumber,cm.PendingAmtlimit," +
                   "co.Advance,co.OpeningBal,cm.CustType FROM CustomerMaster cm inner join CustomerOpening co on cm.custid=co.custid where Custname=N'" + cbCustName.Text.Replace("'", "''") + "' AND CO.FYearID='" + FYearId + "'");


                // Only the first returned row is used, so when two customers share a name the
                // first one the database returns is the one loaded.
                if (dt.Rows.Count > 0)
                {
                    CustId = dt.Rows[0]["custid"].ToString();

                    // The pending amount is the sum of billDue over active (flag 'A') bills of
                    // this financial year that still have a positive due. ISNULL makes the sum 0
                    // when there are none, and the empty-text check covers getvalue returning
                    // nothing.
                    txtPreBillPendingAmt.Text = objCU.getvalue("SELECT ISNULL( SUM(billDue),0) FROM bill WHERE custid='" + CustId + "' AND billDue>0 AND flag='A'  and FYearId='" + FYearId + "'");
                    if (txtPreBillPendingAmt.Text == "")
                    {
                        txtPreBillPendingAmt.Text = "0";
                    }

                    custName = dt.Rows[0]["Custname"].ToString();
                    cont = dt.Rows[0]["Contno"].ToString();
                    address = dt.Rows[0]["Custadd"].ToString();
                    gstin = dt.Rows[0]["Gstinnumber"].ToString();
                    txtAdvance.Text = dt.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dt.Rows[0]["OpeningBal"].ToString();
                    // Plimit keeps the customer's PendingAmtlimit as a double so later checks can
                    // compare it with the pending total.
                    Plimit = NumericCompatibilityHelper.ToDouble(dt.Rows[0]["PendingAmtlimit"]);

                    txtContactNo.Text = dt.Rows[0]["Contno"].ToString();
                    txtAddress.Text = dt.Rows[0]["Custadd"].ToString();
                    txtGstin.Text = dt.Rows[0]["Gstinnumber"].ToString();
                    // PriceCalculation comes from the customer type. In the not-found branch it is
                    // set to " SalePrice " or " PricePerUnit ", a padded column-name fragment, so
                    // whatever is stored here is meant to be placed inside later SQL text.
                    PriceCalculation = GetCustTypeRate(Convert.ToString(dt.Rows[0]["CustType"]));
                }
                else
                {
                    // For a name that is not in the master, every customer field is cleared and
                    // every balance box is zeroed, so no advance, limit or address carries over
                    // from the customer loaded before.
                    CustId = "";
                    custName = "";
                    cont = "";
                    address = "";
                    gstin = "";
                    txtContactNo.Text = "";

                    txtAdvance.Text = "0";
                    txtCurrentAdvance.Text = "0";

                    txtOpeningBal.Text = "0";
                    txtPreBillPendingAmt.Text = "0";
                    Plimit = 0;

                    txtAddress.Text = String.Empty;
                    txtGstin.Text = String.Empty;

                    if (CalculationBySalePrice == "True")
                        PriceCalculation = " SalePrice ";
                    else
                        PriceCalculation = " PricePerUnit ";
                }
            }
            catch (Exception ex)
            {
                // The error is logged with SendExcepToDB and then shown. Fields assigned before
                // the failure keep their new values.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends WM_UPDATEUISTATE to the form's own handle, with the fixed wParam built on the next
        /// line and a zero lParam, to change the keyboard-cue state of the form and its child
        /// controls.
        /// </summary>
        private void ClearHideAccel()
        {
            UIntPtr UISFHA = new UIntPtr(131074u);
            NativeMethods.SendMessage(Handle, WM_UPDATEUISTATE, UISFHA, IntPtr.Zero);
        }

        /// <summary>
        /// The order of these calls matters: FYearId and UserId must be set before any query that
        /// filters on them, and the configuration must be loaded before the panels and grid columns
        /// that depend on it. The first exception jumps to the catch below and skips all remaining
        /// setup.
        /// </summary>
        private void MarbleBill_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds only the print formats whose Form is 'Bill'. SelectedIndex 1 picks the
                // second entry, so at least two formats must be bound; otherwise the exception
                // lands in the catch and the rest of Load does not run.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                cbReportType.SelectedIndex = 1;

                label1.Text = this.Text;
                VoucherList = "";
                ClearHideAccel();
                // DateRange runs on the bill date picker, and then the financial year and user are
                // copied from objdal. Both values are spliced into the SQL used by
                // GetBillConfigDtls, getCustDtls and the template code below.
                objdal.DateRange(dateTimePickerBilldate);
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;

                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();

                bindBankName();

                // Adding the ItemName column a second time to the same DataTable would throw, so
                // this setup can run only once for each form instance.
                dtForLinq.Columns.Add("ItemName", typeof(string));

                bindCustName();
                ReportType();

                cbBillType.SelectedIndex = 0;

                btnGenerateBill.Enabled = true;
                btnSaveOnly.Enabled = true;

                // GetBillConfigDtls must run before MaxBillid, ExtraFieldVisibilty,
                // AddMechAndService and the TempletType branch, because all of them read the
                // values it assigns.
                GetBillConfigDtls();
                MaxBillid();
                BindState();
                cbStateType.SelectedIndex = 0;
                // Selects a fixed default entry in the state list, so BindState must bind at least
                // thirteen items.
                comboStateName.SelectedIndex = 12;

                // When QID is set, bindCustDetails prefills the form from that record.
                if (QID != string.Empty)
                {
                    bindCustDetails();
                }

                btnDuplicate.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnTriplicate.Visible = false;

                visibilityBillFormat();
                bindContact();

                objdal.AutomaticBarcodeUpdate();
                objdal.AutomaticSerialNoUpdate();

                objdal.GridViewAllowUserToAddRows(dgvVoucherDtls, false);
                objdal.GridViewColumnHeaderCellBold(dgvVoucherDtls);
                objdal.GridViewColumnHeaderCellBold(dgvServiceName);

                cbFieldValue5.SelectedIndex = 0;

                // ExtraFieldVisibilty decides which field panels are shown, and pnlFieldLocation
                // reads that later. GridExtraField sets CalculationUnit, which the UnitQty width
                // code near the end converts to a number.
                ExtraFieldVisibilty();
                GridExtraField();

                ColumnVisiablity();
                cbBillGstPer.SelectedIndex = 0;

                pnlVoucherDtls.Visible = false;
                pnlVoucherPrePaid.Visible = false;
                // When opened with a voucher id, the voucher's customer is bound and the id is
                // appended to VoucherList with a leading comma; for example "" becomes ",5".
                // FrmVoucherPaid must be numeric text, and a positive amount opens the prepaid
                // panel showing that value.
                if (VOCHERID != string.Empty)
                {
                    VoucherNo = VOCHERID;
                    bindVoucherCustDtls(VoucherNo);
                    VoucherList = VoucherList + "," + VoucherNo;

                    if (Convert.ToDouble(FrmVoucherPaid) > 0)
                    {
                        pnlVoucherPrePaid.Visible = true;
                        txtVoucherPrePaidAmt.Text = FrmVoucherPaid;
                    }
                }
                // A delivery id prefills items through bindDCCustDtls, after GetBillConfigDtls has
                // set GstCalculation and ItemDescr, which that method uses when it builds each
                // row.
                if (DeliveryID != string.Empty)
                {
                    DeliveryNo = DeliveryID;

                    bindDCCustDtls(DeliveryNo);
                }

                // Runs after ExtraFieldVisibilty and ColumnVisiablity so the panel visibility it
                // tests is already decided.
                pnlFieldLocation();
                panelItemControls.Height = 950;

                AddMechAndService();
                objdal.bindComboBoxByProductNameAndBarcode(txtbarcode, "ItemName", "Barcode", "ProductDtls", false);

                pnlLocation.Visible = false;

                objdal.AutoComplete(txtDestination, "Select Distinct Field2Value From ProductDtls");

                CheckAllowedStockAndDirectSales();

                AutoCompleteField6Value(); // AutoComplete Field6Value

                // CustomRoundOff comes from the first ProductLabelMaster row. If the table is
                // empty it keeps its previous value.
                str = "select * from ProductLabelMaster";
                DataTable dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    CustomRoundOff = Convert.ToString(dt.Rows[0]["CustomRoundOff"]); ;

                }
                labletext();
                pnlTemplete.Visible = false;
                btnTemplate.Visible = false;
                // In CUSTOMER WISE mode, TemplateType("1") only hides the template panel, because
                // that method shows the panel only in TEMPLATE WISE mode. Then user "1" gets an
                // editable Price column and a SET TEMPLATE button, and every other user gets Price
                // as read-only.
                if (TempletType == "CUSTOMER WISE")
                {
                    TemplateType("1");
                    if (UserId == "1")
                    {
                        string[] columnName = new string[] { "Price" };
                        objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, columnName);
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "SET TEMPLATE";
                        btnTemplate.Location = new System.Drawing.Point(1217, 39);
                        btnTemplate.Size = new System.Drawing.Size(120, 25);
                        btnTemplate.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
                    }
                    else
                    {
                        string[] columnName = new string[] { "Price" };
                        objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, columnName);
                    }
                }
                else if (TempletType == "TEMPLATE WISE")
                {
                    // In TEMPLATE WISE mode all templates are bound, and user "1" also gets a
                    // small "+" button placed at the right end of the row.
                    TemplateType("");
                    if (UserId == "1")
                    {
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "+";
                        btnTemplate.Location = new System.Drawing.Point(1319, 39);
                        btnTemplate.Size = new System.Drawing.Size(18, 25);
                        btnTemplate.Font = new Font("Microsoft Sans Serif", 12.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
                    }
                }
                else
                {
                    pnlTemplete.Visible = false;
                    btnTemplate.Visible = false;
                }
                pnlImage.Visible = false;

                if (ShowAddrAndGstinOnBill == "True")
                {
                    pnlAddrAndGstin.Visible = true;
                }
                else
                {
                    pnlAddrAndGstin.Visible = false;
                }

                // The address and GSTIN panel sits at y 37 when neither the barcode panel nor the
                // voucher panel is visible, and moves down to y 68 to clear them when either one
                // is shown.
                if (!pnlBarcode.Visible && !pnlVoucherno.Visible)
                {
                    pnlAddrAndGstin.Location = new Point(3, 37);
                }
                else
                {
                    pnlAddrAndGstin.Location = new Point(3, 68);
                }

                // Multiline mode makes fields 4 and 6 multiline, resizes their panels, and moves
                // field 2 to the right of field 4 on the same row.
                if (MultilineTextBox == "True")
                {
                    txtFieldValue4.Multiline = true;
                    txtFieldValue4.Size = new Size(269, 24);
                    txtFieldValue4.Location = new Point(120, 2);
                    pnlField4.Size = new Size(392, 26);
                    pnlField4.Location = new Point(2, 1);

                    txtFieldValue6.Multiline = true;
                    pnlField6.Size = new Size(466, 38);
                    pnlField6.Location = new Point(0, 38);
                    txtFieldValue6.Size = new Size(271, 24);
                    txtFieldValue6.Location = new Point(120, 2);

                    pnlField2.Location = new Point(400, 2);
                    lblField2Label.Location = new Point(15, 5);
                    txtFieldValue2.Location = new Point(130, 2);
                }

                // Reads the rate configured for the REGULAR customer type, and falls back to "0"
                // when there is no active row.
                str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A' and  Type='CUSTOMER RATE'";
                CustTypeRateAmt = objCU.getvalue(str);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                    CustTypeRateAmt = "0";

                companyName = DataAccessClass._CName.ToLower();

                //Calculation UnitQty column
                if (Convert.ToDouble(CalculationUnit) > 0)
                {
                    UnitQty.Width = 55;
                    unit.HeaderText = "SQ FT";
                }

                cbFormat2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The IN list is built from the DeliveryNo field, which Load sets just before calling; the
        /// text can be several comma-separated delivery numbers. Only notes with a null or zero
        /// BillId match, so notes that are already billed are left out.
        /// </summary>
        private void bindDCCustDtls(string DCId)
        {
            try
            {

                // Switches the print format to the challan-cum-invoice layout and sets
                // DeliveryNoteFlag to "True" before anything is loaded. Both changes remain even
                // when no note is found.
                cbReportType.Text = "CHALLANCUM TAX INVOICE";

                DeliveryNoteFlag = "True";

                MaxBillid();

                DataTable dtDelivery = new DataTable();

                dtDelivery = objdal.GetDataTable("select * from DeliveryNote v inner join CustomerMaster cm on v.Custid=cm.Custid where DeliveryNo in(" + DeliveryNo + ")AND " +
                       "(BillId IS  NULL or Billid = 0)  ");

                if (dtDelivery.Rows.Count > 0)
                {
                    // The customer name is taken from the first matching note, so the listed notes
                    // are expected to belong to a single customer.
                    cbCustName.Text = dtDelivery.Rows[0]["Custname"].ToString();
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }

                // Reads the lines of every listed note. Each line whose item exists in ProductDtls
                // becomes one grid row.
                DataTable dt1 = objdal.GetDataTable("select ItemName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from DeliveryDtls where DeliveryNo in(" + DeliveryNo + ")");
                if (dt1.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt1.Rows)
                    {
                        flag = "Yes";
                        MaterialName = Convert.ToString(dr["ItemName"]);
                        VQty = Convert.ToString(dr["Qty"]);

                        // ItemDescr is either empty or ",ItemDesc ", so the product query selects
                        // ItemDesc only when item descriptions are enabled. Itemdesc is read only
                        // in that case and otherwise keeps its previous value.
                        str = " select Itemname " + ItemDescr + ", HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'" + dr["ItemName"].ToString().Replace("'", "''") + "'";
                        dt.Clear();
                        dt = objdal.GetDataTable(str);
                        if (dt.Rows.Count > 0)
                        {
                            Double GSTrate, CalculatePrice, Oprice;
                            Double amount = 0;
                            string HSNcode, uom;
                            string prod_name = MaterialName;
                            if (ItemDescr != string.Empty)
                                Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);

                            double price = Convert.ToDouble(dt.Rows[0]["MRP"]);
                            // The row's rate is the PricePerUnit on the delivery line, rounded to
                            // 2 places, not the price in ProductDtls.
                            Oprice = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                            string qty = VQty;
                            HSNcode = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            uom = Convert.ToString(dt.Rows[0]["UOM"]);

                            // With bill-wise GST each row carries a 0% rate and the tax is left to
                            // the bill level. Otherwise the product's own GST rate is used.
                            if (GstCalculation == "BillWise")
                            {
                                GSTrate = 0;
                            }
                            else
                            {
                                GSTrate = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                            }

                            Oprice = Math.Round(Convert.ToDouble(Oprice), 2);
                            // Example: a rate of 125.5 with qty 4 gives an amount of 502.00; at
                            // 18% GST the tax is 90.36, and the row total is 592.36.
                            amount = Math.Round((Oprice * Convert.ToDouble(qty)), 2);
                            CalculatePrice = Math.Round(amount * GSTrate / 100, 2);

                            string available_qty = Convert.ToString(dt.Rows[0]["Stock"]);
                            Double ItemAmt = amount;
                            Double rowTotal = Math.Round(ItemAmt + Convert.ToDouble(CalculatePrice), 2);

                            // Values are added by position, so their order must match the grid's
                            // column order: serial, name, description, stock, HSN, qty, then 0,
                            // UOM, rate, amount, two zeros, item amount, GST rate as text, GST
                            // amount, total.
                            dataGridViewBillGeneration.Rows.Add(0, prod_name, Itemdesc, available_qty, HSNcode, qty, 0, uom,
                                Oprice, amount, 0, 0, ItemAmt, GSTrate.ToString(), CalculatePrice, rowTotal);
                        }
                        else
                        {
                            // An item that is missing from ProductDtls is skipped. Because
                            // continue jumps to the next line, the row counter and the total
                            // recalculation are skipped for it too.
                            continue;
                            if (dataGridViewBillGeneration["Qty", i].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", i].Value = 0;
                            }
                            dataGridViewBillGeneration["Discount", i].Value = 0;
                            dataGridViewBillGeneration["GSTrate", i].Value = "0";
                            dataGridViewBillGeneration["MinDis", i].Value = 0;
                            dataGridViewBillGeneration["MaxDis", i].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", i].Value = 0;
                        }
                        // After each added row, i moves forward and sumOfGridColumn and cal
                        // recompute the bill totals.
                        i++;
                        sumOfGridColumn();
                        cal();
                    }
                }
                else
                {
                    MessageBox.Show("Voucher details Not available");
                    return;

                }

            }
            catch (Exception)
            {
                // Errors are rethrown unchanged to the caller. From Load they reach its catch,
                // which logs and shows them.
                throw;
            }
        }

        /// <summary>
        /// Acts only in TEMPLATE WISE mode. A non-empty id is spliced without quotes as a custid
        /// filter, so it must be numeric; an empty id binds every template. In any other mode the
        /// template panel is hidden.
        /// </summary>
        public void TemplateType(string cUSTiD)
        {
            if (TempletType == "TEMPLATE WISE")
            {
                pnlTemplete.Visible = true;
                if (cUSTiD != "")
                {
                    objdal.bindComboBox(cbTempleteType, "Tid", "TemplateName", "ProductTemplate WHERE custid=" + cUSTiD);
                }
                else
                {
                    objdal.bindComboBox(cbTempleteType, "TemplateName", "ProductTemplate", false);
                }
            }
            else
            {
                pnlTemplete.Visible = false;
            }

        }

        /// <summary>
        /// Replaces the customer name and contact captions with the custom text in the first
        /// CustomerMasterLabel row. The result is written to the shared dt.
        /// </summary>
        public void labletext()
        {
            string str = "select * from CustomerMasterLabel ";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblCustname.Text = Convert.ToString(dt.Rows[0]["lblCustname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
            }
        }

        /// <summary>
        /// If any of the six bill field labels is configured, all six inputs get autocomplete lists
        /// of the distinct values already saved on bills, including fields whose label is empty.
        /// </summary>
        public void AutoCompleteField6Value()
        {
            if (Field1LabelValue != string.Empty || Field2LabelValue != string.Empty || Field3LabelValue != string.Empty || Field4LabelValue != string.Empty || Field5LabelValue != string.Empty || Field6LabelValue != string.Empty)
            {
                objdal.AutoComplete(txtFieldValue1, "Select Distinct Field1Value From BILL");
                objdal.AutoComplete(txtFieldValue2, "Select Distinct Field2Value From BILL");
                objdal.AutoComplete(txtFieldValue3, "Select Distinct Field3Value From BILL");
                objdal.AutoComplete(txtFieldValue4, "Select Distinct Field4Value From BILL");
                objdal.AutoComplete(cbFieldValue5, "Select Distinct Field5Value From BILL");
                objdal.AutoComplete(txtFieldValue6, "Select Distinct Field6Value From BILL");
            }
        }

        /// <summary>
        /// Reads the BillConfig row for the current FYearId. The flags are kept as strings and
        /// compared elsewhere with text such as "True". When there is no row, every field keeps its
        /// previous value.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                str = "Select * from BillConfig where FYearID=" + FYearId + "";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    BillByProductOrBarcode = Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]);
                    GstCalculation = Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowHsnCode = Convert.ToString(dt.Rows[0]["ShowHsnCode"]); ;
                    ShowUom = Convert.ToString(dt.Rows[0]["ShowUom"]);
                    ShowStock = Convert.ToString(dt.Rows[0]["ShowStock"]);
                    VoucherNoVisiablity = Convert.ToString(dt.Rows[0]["ShowVoucherNoOnBill"]);
                    ShowItemDesc = Convert.ToString(dt.Rows[0]["ShowItemDesc"]);

                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);

                    AddServiceInBill = Convert.ToString(dt.Rows[0]["AddServiceInBill"]);
                    AddMechanicInBill = Convert.ToString(dt.Rows[0]["AddMechanicInBill"]);
                    BillDiscount = Convert.ToString(dt.Rows[0]["BillDiscount"]);
                    QtyCalculation = Convert.ToString(dt.Rows[0]["QtyCalculation"]);
                    ItemPriceGstCalculation = Convert.ToString(dt.Rows[0]["ItemRateGstCalculation"]);
                    EditableFinalAmount = Convert.ToString(dt.Rows[0]["EditableFinalAmount"]);
                    CustWiseProductRate = Convert.ToString(dt.Rows[0]["CustWiseProductRate"]);
                    UnitQtyCalculation = Convert.ToString(dt.Rows[0]["UnitQtyCalculation"]);
                    CalculationBySalePrice = Convert.ToString(dt.Rows[0]["CalculationBySalePrice"]);
                    ProductTemplateCustWise = Convert.ToString(dt.Rows[0]["ProductTemplateCustWise"]);
                    TempletType = Convert.ToString(dt.Rows[0]["TempletType"]);
                    ShowAddrAndGstinOnBill = Convert.ToString(dt.Rows[0]["ShowAddrAndGstinOnBill"]);
                    QtyZeroDispayOnPrint = Convert.ToString(dt.Rows[0]["QtyZeroDispayOnPrint"]);
                    MultilineTextBox = Convert.ToString(dt.Rows[0]["MultilineTextBox"]);
                    FreeQtyCalculation = Convert.ToString(dt.Rows[0]["FreeQtyCalculation"]);
                    LPPrice = Convert.ToString(dt.Rows[0]["LastPurPrice"]);
                    CalculationFieldLabel = Convert.ToString(dt.Rows[0]["CalculationFieldLabel"]);
                    OtherChargesLabel = Convert.ToString(dt.Rows[0]["OtherChargesLabel"]);
                    ProductWiseDiscountCalculationbyPerOrAmt = Convert.ToString(dt.Rows[0]["ProductWiseDiscountCalculationbyPerOrAmt"]);
                    CalculationByUnitSize = Convert.ToString(dt.Rows[0]["CalculationByUnitSize"]);
                    CalculationByWholesaleUnit = Convert.ToString(dt.Rows[0]["CalculationByWholesaleUnit"]);
                    // The discount mode makes exactly one discount column editable:
                    // "ProductWiseDisPer" makes CellDisPercent editable and Discount read-only,
                    // and any other value does the reverse.
                    if (ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisPer")
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = false;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = true;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = false;
                    }
                }
                // This check sits outside the row test, so when there is no config row ItemDescr
                // follows whatever ShowItemDesc already held.
                if (ShowItemDesc == "True")
                {
                    ItemDescr = ",ItemDesc ";
                }
                else
                {
                    ItemDescr = "";
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one text column per non-empty ProductLabelMaster label, named by the label text,
        /// after the grid's designed columns.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                str = "Select * from ProductLabelMaster";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    Field1Label = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2Label = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3Label = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4Label = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5Label = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6Label = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    Operator1 = Convert.ToString(dt.Rows[0]["Operator1"]);
                    Operator2 = Convert.ToString(dt.Rows[0]["Operator2"]);
                    CalculationUnit = Convert.ToString(dt.Rows[0]["CalculationUnit"]);
                }
                if ((string.IsNullOrEmpty(CalculationUnit)))
                    CalculationUnit = "0";

                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field1Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);
                }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field2Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);
                }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field3Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);

                    // When a calculation unit is set, the Field3 column is still added but hidden.
                    if (Convert.ToDouble(CalculationUnit) > 0)
                    {
                        txtcol.Visible = false;
                    }
                }
                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field4Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);
                }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field5Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);
                }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
                    txtcol.Name = Field6Label;
                    dataGridViewBillGeneration.Columns.Add(txtcol);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Shows the service panel only when services are allowed on bills, and switches the total
        /// caption to match. The mechanic column is bound and shown only when mechanics are also
        /// enabled.
        /// </summary>
        public void AddMechAndService()
        {
            try
            {
                if (AddServiceInBill == "True")
                {
                    pnlServiceMaster.Visible = true;
                    lblOtherPlusTotal.Text = "OTHER+TOTAL+SERVICE";

                    string[] coloumnname = new string[] { "cbMechanicName" };

                    if (AddMechanicInBill == "True")
                    {
                        objdal.bindComboBoxOfGridviewCol(cbMechanicName, "MechId", "MechanicName", "MechanicMaster", "Without Select");
                        objdal.GridColumnVisibleTrue(dgvServiceName, coloumnname);
                    }
                    else
                    {
                        objdal.GridColumnVisibleFalse(dgvServiceName, coloumnname);
                    }
                }
                else
                {
                    pnlServiceMaster.Visible = false;
                    lblOtherPlusTotal.Text = "OTHER+TOTAL";
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the configuration, then builds two matching comma-prefixed fragments for each
        /// configured field: ExtraField holds the column names and ExtraFieldValue holds the label
        /// and the typed text. For example, a Field1 label "Site" with text A'B gives
        /// ",Field1Label,Field1Value" and ",'Site',N'A''B'". Both strings capture the text boxes'
        /// contents at the moment of the call.
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            GetBillConfigDtls();
            ExtraField = "";
            ExtraFieldValue = "";
            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                ExtraFieldValue = ",'" + Field1LabelValue + "',N'" + txtFieldValue1.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue + "',N'" + txtFieldValue2.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue + "',N'" + txtFieldValue3.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue + "',N'" + txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                // Field 5 is added to the fragments only when a real choice is selected, not the
                // "--Select--" placeholder or an empty value.
                if (cbFieldValue5.Text != "--Select--" && cbFieldValue5.Text != string.Empty)
                {
                    ExtraField = ExtraField + ",Field5Label,Field5Value";
                    ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue + "',N'" + cbFieldValue5.Text.ToString().Replace("'", "''") + "'";
                }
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue + "',N'" + txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }

            // The calculation-field panel is shown only when a label for it is configured. The
            // other-charges caption is replaced only when its label is set, and otherwise keeps
            // its designed text.
            if (!string.IsNullOrEmpty(CalculationFieldLabel))
            {
                pnlCalField.Visible = true;
                lblCalculationField.Text = CalculationFieldLabel;
            }
            else
            {
                pnlCalField.Visible = false;
            }
            if (!string.IsNullOrEmpty(OtherChargesLabel))
            {
                lblOtherCharges.Text = OtherChargesLabel;
            }
        }

        /// <summary>
        /// When a field panel is hidden, every later panel moves up into the slot of the one before
        /// it. The checks run from 1 to 5 and each works on locations the earlier checks may
        /// already have moved. For example, if only field 2 is hidden, field 3 takes field 2's
        /// spot, field 4 takes field 3's old spot, and so on.
        /// </summary>
        public void pnlFieldLocation()
        {
            if (!pnlField1.Visible)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            if (!pnlField2.Visible)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
            }
            if (!pnlField3.Visible)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
            }
            if (!pnlField4.Visible)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
            }
            if (!pnlField5.Visible)
            {
                pnlField6.Location = pnlField5.Location;
            }
            // The total panels are compacted the same way: a hidden discount panel moves GST,
            // round-off and final amount up one slot each, and a hidden GST panel moves round-off
            // and final amount up.
            if (!pnlDiscount.Visible)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
                pnlGst.Location = pnlDiscount.Location;
            }
            if (!pnlGst.Visible)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
            }
        }
        #endregion
    }
}
