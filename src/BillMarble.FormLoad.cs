/*
 * Builds the bill-entry form at load time. Bill and label settings are read from the database into
 * the form's string fields, and panels and grid columns are then shown, hidden, resized and moved
 * to match those settings. A customer is looked up by the typed name to fill the balance, advance
 * and contact boxes and to pick the price column used for that customer. A delivery note passed in
 * is turned into grid rows whose price and quantity come from the note, while GST, stock and HSN
 * come from the product table. Many methods share fields such as dt, str, FYearId, the FieldN
 * label strings and the panels' Visible state, so the order of calls in the load handler matters.
 * Settings are read before visibility is set, and visibility is set before pnlFieldLocation packs
 * the visible panels together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace MelraRia
{
    public partial class BillMarble : System.Windows.Forms.Form
    {
        #region  Get Customer Details
        /// <summary>
        /// Finds the customer whose name exactly equals cbCustName.Text, joined to their opening
        /// row for the current FYearId. Because the join is inner, a customer with no opening row
        /// for this year is handled as not found. Only the first matching row is used.
        /// </summary>
        private void getCustDtls()
        {
            try
            {

                DataTable dt = new DataTable();
                //Data base call for check the value in customer master
                dt = objdal.GetDataTable("SELECT cm.custid,cm.Custname,cm.Contno,cm.Custadd,cm.Gstinnumber,cm.PendingAmtlimit,co.Advance,co.OpeningBal,cm.CustType FROM CustomerMaster cm inner join CustomerOpening co on cm.custid=co.custid where Custname=N'" + cbCustName.Text.Replace("'", "''") + "' AND CO.FYearID='" + FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    //from this condition for the previous screen credit details add on current sreen
                    CustId = dt.Rows[0]["custid"].ToString();
                    // Pending amount is the sum of billDue over this customer's bills in this year
                    // that are flagged 'A' and have a positive due. ISNULL turns an empty set into
                    // 0 instead of null.
                    txtPreBillPendingAmt.Text = objCU.getvalue("SELECT ISNULL( SUM(billDue),0) FROM bill WHERE custid='" + CustId + "' AND billDue>0 AND flag='A'  and FYearId='" + FYearId + "'");
                    // Covers getvalue returning empty text, so the pending box always holds a
                    // number string.
                    if (txtPreBillPendingAmt.Text == "")
                    {
                        txtPreBillPendingAmt.Text = "0";
                    }

                    //get the value and added in control
                    custName = dt.Rows[0]["Custname"].ToString();
                    // cont, address and gstin keep the loaded values apart from the text boxes
                    // filled below, so later edits to those boxes leave these fields as they were
                    // loaded.
                    cont = dt.Rows[0]["Contno"].ToString();
                    address = dt.Rows[0]["Custadd"].ToString();
                    gstin = dt.Rows[0]["Gstinnumber"].ToString();
                    txtAdvance.Text = dt.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dt.Rows[0]["OpeningBal"].ToString();
                    Plimit = NumericCompatibilityHelper.ToDouble(dt.Rows[0]["PendingAmtlimit"]);
                    txtContactNo.Text = dt.Rows[0]["Contno"].ToString();
                    txtAddress.Text = dt.Rows[0]["Custadd"].ToString();
                    txtGstin.Text = dt.Rows[0]["Gstinnumber"].ToString();
                    // PriceCalculation holds a column name chosen from the customer's CustType
                    // through GetCustTypeRate.
                    PriceCalculation = GetCustTypeRate(Convert.ToString(dt.Rows[0]["CustType"]));
                }
                else
                {
                    // When no customer matches, every customer field is reset so nothing from a
                    // previously selected customer remains. Money boxes get "0" and text boxes get
                    // empty text.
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
                    Plimit = Convert.ToDouble(0);
                    txtAddress.Text = string.Empty;
                    txtGstin.Text = string.Empty;
                    // Config flags are stored as text and compared to "True". Any other value,
                    // including empty when no BillConfig row was read, falls to PricePerUnit. The
                    // column names are padded with spaces on both sides.
                    if (CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged through SendExcepToDB, shown, and then swallowed, so the
                // form keeps whatever fields were set before the failure.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion



        #region SHOWKEYBOARD
        /// <summary>
        /// Clear Hide Accelerator Keys from form like Alt+F
        /// </summary>
        private void ClearHideAccel()
        {
            // The packed wParam is sent as WM_UPDATEUISTATE to this form's own handle, which
            // applies the UI-state change to the form and its child controls.
            UIntPtr UiUpdAccel = (UIntPtr)(0x20002);
            BillMarble.NativeMethods.SendMessage(base.Handle, WM_UPDATEUISTATE, UiUpdAccel, new IntPtr());
        }
        #endregion

        #region Bill Generation Page Load
        /// <summary>
        /// Load sequence: read the year and user, read the settings, bind lists, set visibility,
        /// then lay out. Any exception stops the rest of the sequence and is logged in the catch at
        /// the end.
        /// </summary>
        private void BillGeneration_Load(object sender, EventArgs e)
        {
            try
            {

                // Binds the print formats registered for Form='Bill', then selects index 1. At
                // least two formats must exist, or the selection throws and the rest of the load
                // is skipped.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                cbReportType.SelectedIndex = 1;

                label1.Text = this.Text;
                // VoucherList starts empty, and each voucher is appended after a comma, so it
                // always begins with one. For example, voucher 12 gives ",12".
                VoucherList = "";
                ClearHideAccel();
                //Method for Date Fill and Get Financial Id,User Id
                objdal.DateRange(dateTimePickerBilldate);
                // FYearId and UserId come from objdal after DateRange runs. Later queries filter
                // on FYearId, so these assignments must precede GetBillConfigDtls and any customer
                // lookup.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                bindBankName();

                //For linq Declare
                dtForLinq.Columns.Add("ItemName", typeof(string));

                //Bind Coustmer Name
                bindCustName();
                ReportType();

                //This is the step one.. when your selected the then bill format type
                cbBillType.SelectedIndex = 0;
                btnGenerateBill.Enabled = true;
                btnSaveOnly.Enabled = true;
                // Fills the config fields read by everything below, such as TempletType,
                // MultilineTextBox and ShowAddrAndGstinOnBill. ExtraFieldVisibilty reads them
                // again.
                GetBillConfigDtls();
                MaxBillid();
                BindState();
                cbStateType.SelectedIndex = 0;
                // Fixed default index, so BindState must supply at least thirteen entries.
                comboStateName.SelectedIndex = 12;
                // When QID is set, that record's customer details are loaded straight away.
                if (QID != string.Empty)
                {
                    bindCustDetails();
                }

                //Set Visible false to button
                btnDuplicate.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnTriplicate.Visible = false;
                btnMeasurement.Visible = false;


                //All controls are visible then according to bill format.These controls are hidden.
                visibilityBillFormat();
                bindContact();
                objdal.AutomaticBarcodeUpdate();
                objdal.AutomaticSerialNoUpdate();
                //Data Grid View CSS
                objdal.GridViewAllowUserToAddRows(dgvVoucherDtls, false);
                objdal.GridViewColumnHeaderCellBold(dgvVoucherDtls);
                objdal.GridViewColumnHeaderCellBold(dgvServiceName);
                cbFieldValue5.SelectedIndex = 0;
                //Extra Label Name Visible
                ExtraFieldVisibilty();
                // GridExtraField also sets CalculationUnit, which the SQ FT check near the end of
                // the load depends on.
                GridExtraField();
                ColumnVisiablity();
                cbBillGstPer.SelectedIndex = 0;

                // Both voucher panels start hidden. The prepaid panel is shown only for a
                // passed-in voucher with a positive paid amount.
                pnlVoucherDtls.Visible = false;
                pnlVoucherPrePaid.Visible = false;
                if (VOCHERID != string.Empty)
                {
                    VoucherNo = Convert.ToString(VOCHERID);
                    bindVoucherCustDtls(Convert.ToString(VoucherNo));
                    VoucherList = VoucherList + "," + VoucherNo;
                    if (Convert.ToDouble(FrmVoucherPaid) > 0)
                    {
                        pnlVoucherPrePaid.Visible = true;
                        txtVoucherPrePaidAmt.Text = FrmVoucherPaid;
                    }

                }
                // bindDCCustDtls rethrows its errors, so a failing delivery-note load ends up in
                // this method's catch.
                if (DeliveryID != string.Empty)
                {
                    DeliveryNo = Convert.ToString(DeliveryID);
                    bindDCCustDtls(Convert.ToString(DeliveryNo));
                }

                //Method To Position To change
                pnlFieldLocation();
                panelItemControls.Height = 950;
                // Uses AddServiceInBill and AddMechanicInBill, so it must run after the config has
                // been read.
                AddMechAndService();

                //Selection the text of the items
                objdal.bindComboBoxByProductNameAndBarcode(txtbarcode, "ItemName", "Barcode", "ProductDtls", false);
                pnlLocation.Visible = false;
                // Destination suggestions come from the distinct Field2Value entries in
                // ProductDtls.
                objdal.AutoComplete(txtDestination, "Select Distinct Field2Value From ProductDtls");

                CheckAllowedStockAndDirectSales();

                //Template Control Start
                AutoCompleteField6Value();
                // CustomRoundOff is taken from the first ProductLabelMaster row. If the table is
                // empty, it keeps its previous value.
                str = "select * from ProductLabelMaster";
                DataTable dttl = objdal.GetDataTable(str);
                if (dttl.Rows.Count > 0)
                {
                    CustomRoundOff = Convert.ToString(dttl.Rows[0]["CustomRoundOff"]);
                }
                labletext();
                pnlTemplete.Visible = false;
                btnTemplate.Visible = false;
                // In CUSTOMER WISE mode, TemplateType("1") takes its hiding branch, because it
                // only shows the panel in TEMPLATE WISE mode. This branch therefore only changes
                // whether Price can be edited and whether the SET TEMPLATE button appears.
                if (TempletType == "CUSTOMER WISE")
                {
                    TemplateType("1");
                    // Only UserId "1" gets an editable Price column and the template button. Any
                    // other user gets Price set read-only.
                    if (UserId == "1")
                    {
                        string[] columnWrite = { "Price" };
                        objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, columnWrite);
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "SET TEMPLATE";
                        // Location, size and font are set in code because the same button is a
                        // wide labelled button in this mode and a narrow "+" button in TEMPLATE
                        // WISE mode.
                        btnTemplate.Location = new System.Drawing.Point(1217, 39);
                        btnTemplate.Size = new System.Drawing.Size(120, 25);
                        btnTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    }
                    else
                    {
                        string[] columnWrite = { "Price" };
                        objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, columnWrite);
                    }
                }
                else if (TempletType == "TEMPLATE WISE")
                {
                    // An empty argument makes TemplateType bind every template with no customer
                    // filter.
                    TemplateType("");
                    if (UserId == "1")
                    {
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "+";
                        btnTemplate.Location = new System.Drawing.Point(1319, 39);
                        btnTemplate.Size = new System.Drawing.Size(18, 25);
                        btnTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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

                // When both the barcode and voucher panels are hidden, the address/GSTIN panel
                // moves up into their row so no gap is left.
                if (pnlBarcode.Visible == false && pnlVoucherno.Visible == false)
                {
                    pnlAddrAndGstin.Location = new System.Drawing.Point(3, 37);
                }
                else
                {
                    pnlAddrAndGstin.Location = new System.Drawing.Point(3, 68);
                }
                // Multiline mode makes fields 4 and 6 multiline, resizes and moves their panels,
                // and shifts field 2's panel to x=400 so it sits beside field 4.
                if (MultilineTextBox == "True")
                {
                    txtFieldValue4.Multiline = true;
                    txtFieldValue4.Size = new System.Drawing.Size(269, 24);
                    txtFieldValue4.Location = new System.Drawing.Point(120, 2);
                    pnlField4.Size = new System.Drawing.Size(392, 26);
                    pnlField4.Location = new System.Drawing.Point(2, 1);

                    txtFieldValue6.Multiline = true;
                    pnlField6.Size = new System.Drawing.Size(466, 38);
                    pnlField6.Location = new System.Drawing.Point(0, 38);
                    txtFieldValue6.Size = new System.Drawing.Size(271, 24);
                    txtFieldValue6.Location = new System.Drawing.Point(120, 2);

                    pnlField2.Location = new System.Drawing.Point(400, 2);
                    lblField2Label.Location = new System.Drawing.Point(15, 5);
                    txtFieldValue2.Location = new System.Drawing.Point(130, 2);
                }
                // Reads the REGULAR customer rate. An empty result becomes "0" so it can later be
                // parsed as a number.
                str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A' and  Type='CUSTOMER RATE'";
                CustTypeRateAmt = objCU.getvalue(str);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }
                // The company name is stored in lower case, so any comparison against it has to
                // use lower-case text.
                companyName = DataAccessLayer.DataAccessClass._CName.ToLower();


                // CalculationUnit defaults to "0" in GridExtraField. A positive value narrows
                // UnitQty and relabels the unit header SQ FT; the same test hides the Field3 grid
                // column.
                if (Convert.ToDouble(CalculationUnit) > 0)
                {
                    UnitQty.Width = 55;
                    unit.HeaderText = "SQ FT";
                }
                //Template Control end
                cbFormat2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Every step of the load shares this single handler, so one failing step skips all
                // the steps after it.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region template control
        /// <summary>
        /// Binds the template combo only in TEMPLATE WISE mode and hides the panel in every other
        /// mode. A non-empty argument is spliced unquoted as a custid filter, so it must be numeric
        /// text such as "1".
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
        #endregion
        #region label text
        /// <summary>
        /// Replaces the customer-name and contact label captions with the first CustomerMasterLabel
        /// row. It overwrites the shared dt field, and an empty table leaves the designer captions
        /// in place.
        /// </summary>
        public void labletext()
        {
            string strr = "select * from CustomerMasterLabel ";
            dt = objdal.GetDataTable(strr);
            if (dt.Rows.Count > 0)
            {
                lblCustname.Text = Convert.ToString(dt.Rows[0]["lblCustname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
            }
        }
        #endregion
        #region AutoCompleteField6Value
        public void AutoCompleteField6Value()
        {
            // If any one of the six bill field labels is set, all six inputs get suggestions from
            // earlier bills, including inputs whose label is empty.
            if (Field1LabelValue != string.Empty || Field2LabelValue != string.Empty || Field3LabelValue != string.Empty || Field4LabelValue != string.Empty || Field5LabelValue != string.Empty || Field6LabelValue != string.Empty)
            {
                objdal.AutoComplete(txtFieldValue1, "Select Distinct Field1Value From BILL");
                objdal.AutoComplete(txtFieldValue2, "Select Distinct Field2Value From BILL");
                objdal.AutoComplete(txtFieldValue3, "Select Distinct Field3Value From BILL");
                objdal.AutoComplete(txtFieldValue4, "Select Distinct Field4Value From BILL");
                // Field 5 is a combo box, unlike the other five text boxes.
                objdal.AutoComplete(cbFieldValue5, "Select Distinct Field5Value From BILL");
                objdal.AutoComplete(txtFieldValue6, "Select Distinct Field6Value From BILL");
            }
        }
        #endregion
        #region Bill config get details

        /// <summary>
        /// Reads this year's BillConfig row into string fields. FYearId is spliced unquoted, so it
        /// must be numeric text. With no row, every flag keeps its earlier value, though ItemDescr
        /// is still set.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                str = "Select * from BillConfig where FYearID=" + FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    BillByProductOrBarcode = Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]);
                    GstCalculation = Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowHsnCode = Convert.ToString(dt.Rows[0]["ShowHsnCode"]);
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
                    SqftCalculation = Convert.ToString(dt.Rows[0]["SqftCalculation"]);

                    // Only one of the two discount columns can be edited. ProductWiseDisPer makes
                    // the percent column editable and the amount column read-only; any other value
                    // does the reverse.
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

                // ItemDescr is a column fragment with a leading comma. Product queries insert it
                // after Itemname so that ItemDesc is selected only when item descriptions are
                // shown.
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Grid Extra Field Heading Name
        /// <summary>
        /// Appends one text column to the bill grid for each non-empty product label, named after
        /// the label. Columns are added on every call, and the shown load calls this once.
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
                if (string.IsNullOrEmpty(CalculationUnit))
                {
                    CalculationUnit = "0";
                }
                // With no ProductLabelMaster row, the label fields keep their earlier values, so
                // the checks below use those values.
                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field1 = new DataGridViewTextBoxColumn();
                    Field1.Name = Field1Label;
                    dataGridViewBillGeneration.Columns.Add(Field1);
                }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field2 = new DataGridViewTextBoxColumn();
                    Field2.Name = Field2Label;
                    dataGridViewBillGeneration.Columns.Add(Field2);

                }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field3 = new DataGridViewTextBoxColumn();
                    Field3.Name = Field3Label;
                    dataGridViewBillGeneration.Columns.Add(Field3);
                    // A positive calculation unit hides the Field3 column while still adding it to
                    // the grid.
                    if (Convert.ToDouble(CalculationUnit) > 0)
                    {
                        Field3.Visible = false;
                    }
                }
                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field4 = new DataGridViewTextBoxColumn();

                    Field4.Name = Field4Label;
                    dataGridViewBillGeneration.Columns.Add(Field4);

                }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field5 = new DataGridViewTextBoxColumn();
                    Field5.Name = Field5Label;
                    dataGridViewBillGeneration.Columns.Add(Field5);

                }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn Field6 = new DataGridViewTextBoxColumn();
                    Field6.Name = Field6Label;
                    dataGridViewBillGeneration.Columns.Add(Field6);

                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }
        #endregion

        #region bindDCCustDtls
        /// <summary>
        /// Loads delivery notes whose numbers are in DeliveryNo and that are not yet billed (BillId
        /// null or 0). Their lines are turned into bill-grid rows. DeliveryNo is spliced inside
        /// IN(...), so it can be a single number or a comma-separated list.
        /// </summary>
        private void bindDCCustDtls(string DCId)
        {
            try
            {
                // Switches the report type and sets DeliveryNoteFlag before MaxBillid runs, so the
                // bill number is taken with the delivery-note flag already set.
                cbReportType.Text = "CHALLANCUM TAX INVOICE";
                DeliveryNoteFlag = "True";
                MaxBillid();
                DataTable resData = new DataTable();
                resData = objdal.GetDataTable("select * from DeliveryNote v inner join CustomerMaster cm on v.Custid=cm.Custid where DeliveryNo in(" + DeliveryNo + ")AND  (BillId IS  NULL or Billid = 0)  ");
                if (resData.Rows.Count > 0)
                {
                    cbCustName.Text = resData.Rows[0]["Custname"].ToString();
                }
                else
                {
                    // If no unbilled note matches, the method stops with the grid unchanged.
                    MessageBox.Show("Record Not Found");
                    return;
                }
                // The lines of every listed note are read together. Each line's name and quantity
                // drive one grid row.
                DataTable customerData = objdal.GetDataTable("select ItemName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from DeliveryDtls where DeliveryNo in(" + DeliveryNo + ")");
                if (customerData.Rows.Count > 0)
                {
                    foreach (DataRow dr in customerData.Rows)
                    {
                        flag = "Yes";
                        MaterialName = Convert.ToString(dr["ItemName"]);
                        VQty = Convert.ToString(dr["Qty"]);

                        //Pass the condition on the query whether item is exsist or not
                        str = " select Itemname " + ItemDescr + ", HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'" + dr["ItemName"].ToString().Replace("'", "''") + "'";
                        // Clears the shared dt, which is then replaced by the product lookup for
                        // this line.
                        dt.Clear();
                        //Method To get Values In Database
                        dt = objdal.GetDataTable(str);

                        //According to serach Item name reflect Data in dataGridView in coulmn
                        if (dt.Rows.Count > 0)
                        {
                            //Declaration
                            double gstPer;
                            double Price;
                            double amt = 0;
                            double gstAmt;

                            string ItemNameNewCol = MaterialName;

                            if (ItemDescr != string.Empty)
                            {
                                Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                            }

                            double MRPNewColValue = Convert.ToDouble(dt.Rows[0]["MRP"]);
                            // The price comes from the delivery line, not from ProductDtls, so the
                            // bill keeps the price recorded on the note.
                            Price = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                            string QtyNewCol = VQty;
                            string HSNcodeNewCol = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            string UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                            // In BillWise GST mode the line's GST rate is 0. Otherwise the
                            // product's GST rate is used.
                            if (GstCalculation == "BillWise")
                            {
                                gstPer = Convert.ToDouble(0);
                            }
                            else
                            {
                                gstPer = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                            }
                            Price = Math.Round(Convert.ToDouble(Price), 2);
                            // Example: price 25.50 and qty "4" give amt 102.00. With GST 18 that
                            // gives gstAmt 18.36 and NetTotal 120.36. A non-numeric Qty on the
                            // note throws here.
                            amt = Math.Round(Price * Convert.ToDouble(QtyNewCol), 2);
                            gstAmt = Math.Round(Convert.ToDouble((amt * gstPer) / 100), 2);
                            string Stock = Convert.ToString(dt.Rows[0]["Stock"]);




                            double TAmt = (amt);
                            double NetTotal = Math.Round(TAmt + Convert.ToDouble(gstAmt), 2);
                            // Values are positional and must follow the grid's column order. The
                            // discount entries are 0 and TAmt equals amt, because the note carries
                            // no discount.
                            dataGridViewBillGeneration.Rows.Add(new object[] {0, ItemNameNewCol,
                                    Itemdesc , Stock ,HSNcodeNewCol,
                            QtyNewCol, 0, UOM, Price,
                                    amt , 0, 0, TAmt ,gstPer.ToString() , gstAmt ,NetTotal});
                        }
                        else
                        {
                            // A note item missing from ProductDtls still gets a row, with zero
                            // qty, discount, GST and limits so that totals treat it as numeric.
                            i = dataGridViewBillGeneration.Rows.Add();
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
                        i++;
                        // Totals and the bill calculation are rerun after every added row, so the
                        // figures stay current as the loop goes.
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
                // Rethrows to the caller. From the load handler, the exception reaches its catch
                // and is logged there.
                throw;
            }
        }
        #endregion





        #region add mechanic and service details
        /// <summary>
        /// The service panel appears only when AddServiceInBill is "True". The mechanic column
        /// inside it is shown only when AddMechanicInBill is also "True".
        /// </summary>
        public void AddMechAndService()
        {
            try
            {
                if (AddServiceInBill == "True")
                {

                    pnlServiceMaster.Visible = true;
                    // The caption shows that services are counted in the total whenever the
                    // service panel is shown.
                    lblOtherPlusTotal.Text = "OTHER+TOTAL+SERVICE";
                    if (AddMechanicInBill == "True")
                    {
                        objdal.bindComboBoxOfGridviewCol(cbMechanicName, "MechId", "MechanicName", "MechanicMaster", "Without Select");
                        string[] columnEditable = { "cbMechanicName" };
                        objdal.GridColumnVisibleTrue(dgvServiceName, columnEditable);
                    }
                    else
                    {
                        string[] columnReadOnly = { "cbMechanicName" };
                        objdal.GridColumnVisibleFalse(dgvServiceName, columnReadOnly);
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
                // Unlike the other handlers, this one only shows the message and does not log it
                // through SendExcepToDB.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion




        #region Extra field visibility or less
        /// <summary>
        /// This is An External Field
        /// External Field Use For Labeling and Value Based ON TextBox
        ///  FieldName and Value Stored in Bill Table
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            // Rereads BillConfig, then rebuilds ExtraField (column list) and ExtraFieldValue
            // (values). Both start with a comma and pair up in the same order. Example: with only
            // labels 1 and 3 set, ExtraField is
            // ",Field1Label,Field1Value,Field3Label,Field3Value".
            GetBillConfigDtls();
            ExtraField = "";
            ExtraFieldValue = "";
            //Field1
            if (Field1LabelValue != string.Empty)
            {
                //External Field Heading Name
                lblField1Label.Text = Field1LabelValue;
                //External Field visiblity Control
                pnlField1.Visible = true;
                // The first field assigns the string and later fields append to it, so each call
                // builds both strings from scratch.
                ExtraField = ",Field1Label,Field1Value";
                //External Field value store in Bill Table
                ExtraFieldValue = ",'" + Field1LabelValue + "',N'" + txtFieldValue1.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField1.Visible = false;

            }

            //Field2
            if (Field2LabelValue != string.Empty)
            {
                //External Field Heading Name
                lblField2Label.Text = Field2LabelValue;
                //External Field visiblity Control
                pnlField2.Visible = true;
                ExtraField += ",Field2Label,Field2Value";
                //External Field value store in Bill Table
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue + "',N'" + txtFieldValue2.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField2.Visible = false;


            }

            //Field3
            if (Field3LabelValue != string.Empty)
            {
                //External Field Heading Name

                lblField3Label.Text = Field3LabelValue;
                //External Field visiblity Control
                pnlField3.Visible = true;
                ExtraField += ",Field3Label,Field3Value";
                //External Field value store in Bill Table
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue + "',N'" + txtFieldValue3.Text.Replace("'", "''") + "'";


            }
            else
            {
                pnlField3.Visible = false;

            }

            //Field4
            if (Field4LabelValue != string.Empty)
            {
                //External Field Heading Name
                lblField4Label.Text = Field4LabelValue;
                //External Field visiblity Control
                pnlField4.Visible = true;
                ExtraField += ",Field4Label,Field4Value";
                //External Field value store in Bill Table
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue + "',N'" + txtFieldValue4.Text.Replace("'", "''") + "'";

            }
            else
            {
                pnlField4.Visible = false;

            }

            //Field5
            if (Field5LabelValue != string.Empty)
            {
                //External Field Heading Name
                lblField5Label.Text = Field5LabelValue;
                //External Field visiblity Control
                pnlField5.Visible = true;
                // Field 5 is added only for a real choice. A "--Select--" or empty combo leaves
                // out both the column pair and the value pair, so the two strings stay aligned.
                if (cbFieldValue5.Text != "--Select--" && cbFieldValue5.Text != string.Empty)
                {
                    ExtraField += ",Field5Label,Field5Value";
                    //External Field value store in Bill Table
                    ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue + "',N'" + cbFieldValue5.Text.Replace("'", "''") + "'";
                }
            }
            else
            {
                pnlField5.Visible = false;

            }

            //Field6
            if (Field6LabelValue != string.Empty)
            {
                //External Field Heading Name
                lblField6Label.Text = Field6LabelValue;
                //External Field visiblity Control
                pnlField6.Visible = true;
                ExtraField += ",Field6Label,Field6Value";
                // Quotes in the user's text are doubled before being placed between quotes, while
                // the label is inserted as read from BillConfig.
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue + "',N'" + txtFieldValue6.Text.Replace("'", "''") + "'";


            }
            else
            {
                pnlField6.Visible = false;

            }

            // The calculation field panel is shown only when a label for it is configured.
            if (!string.IsNullOrEmpty(CalculationFieldLabel))
            {
                pnlCalField.Visible = true;
                lblCalculationField.Text = CalculationFieldLabel;
            }
            else
            {
                pnlCalField.Visible = false;

            }
            // The other-charges caption is replaced only when a label is configured; otherwise the
            // designer text stays.
            if (!string.IsNullOrEmpty(OtherChargesLabel))
            {
                lblOtherCharges.Text = OtherChargesLabel;
            }

        }
        #endregion



        #region Move Field Position
        /// <summary>
        /// Packs the extra-field panels upward. Whenever a panel is hidden, each panel after it
        /// takes the position of the one before it. The shifts run from field 6 down so each panel
        /// copies its neighbour's location before that neighbour moves.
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

            // The blocks build on each other. If fields 1 and 2 are both hidden, the first block
            // moves field 2 into slot 1's position and the second moves field 3 there too, so
            // field 3 ends up in the first slot.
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
            // The amount panels use the same packing. A hidden discount panel moves GST, round-off
            // and final amount up one slot each.
            if (pnlDiscount.Visible == false)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
                pnlGst.Location = pnlDiscount.Location;

            }
            // Runs after the discount check, so if both discount and GST are hidden, round-off and
            // final amount move up a second time.
            if (pnlGst.Visible == false)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
            }
        }
        #endregion
    }
}
