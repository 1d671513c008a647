/*
 * Prepares the Bill form when it opens and fills it from stored data. Bill_Load binds the lookups
 * and applies the DataAccessClass settings to panels, buttons and grid columns. It then reloads
 * lines kept in billDtlsTemp and any voucher or delivery note given through VOCHERID or
 * DeliveryID. getCustDtls fills the chosen customer's balances and extra field values, and it asks
 * GetCustTypeRate for PriceCalculation, the SQL price expression that CustTypeRate splices into
 * its select. ExtraFieldVisibilty sets which field panels show, and pnlFieldLocation then closes
 * the gaps left by hidden panels, so it has to run after the visibility is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Drawing.Imaging;

namespace MelraRia {
public partial class Bill : Form {
        #region METHOD

        /// <summary>
        /// The result is an SQL expression over ProductDtls columns, not a number. It is built from
        /// the current year's active CUSTOMER RATE row for the type, on SalePrice when
        /// CalculationBySalePrice is "True" and on PricePerUnit otherwise.
        /// </summary>
        private string GetCustTypeRate(string CustType)
        {
            str = "Select * from CustomerTypeRate where CustType=N'" + (CustType ?? string.Empty).Replace("'", "''") + "' and FyearID='" + FYearId + "' AND flag='A' and Type='CUSTOMER RATE'";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                string TypeRate = dt.Rows[0]["Rate"].ToString();
                // A rate of "0", like a missing row, gives the plain base column. Any other rate
                // is applied by RateType. For example, rate 10 with "INCREMENT IN %" gives "
                // SalePrice +(SalePrice*10/100) ", which turns a sale price of 200 into 220.
                if (TypeRate == "0")
                {
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }
                }
                else
                {
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    {
                        // RateType is compared exactly, and the amount-increment text has two
                        // spaces. In this sale-price branch a RateType matching none of the four
                        // leaves PriceCalculation at its previous value. The PricePerUnit branch
                        // sets the plain column first.
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                        {
                            PriceCalculation = " SalePrice +(SalePrice*" + TypeRate + "/100)  ";

                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                        {
                            PriceCalculation = " SalePrice + " + TypeRate + "  ";

                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                        {
                            PriceCalculation = " SalePrice -(SalePrice*" + TypeRate + "/100) ";

                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                        {
                            PriceCalculation = " SalePrice - " + TypeRate + " ";

                        }
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                        {
                            PriceCalculation = " PricePerUnit +(PricePerUnit*" + TypeRate + "/100)  ";


                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                        {
                            PriceCalculation = " PricePerUnit + " + TypeRate + "  ";

                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                        {
                            PriceCalculation = " PricePerUnit -(PricePerUnit*" + TypeRate + "/100) ";

                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                        {
                            PriceCalculation = " PricePerUnit - " + TypeRate + " ";

                        }
                    }
                }
            }
            else
            {
                if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                {
                    PriceCalculation = " SalePrice ";
                }
                else
                {
                    PriceCalculation = " PricePerUnit ";
                }
            }
            // The expression is also left in the PriceCalculation field, and getCustDtls assigns
            // the returned value to it again.
            return PriceCalculation;
        }

        private void getCustDtls()
        {
            try
            {


                DataTable dt = new DataTable();
                // The customer is matched by the exact name in the combo, joined to its opening
                // row for the current financial year. Without that opening row the customer is
                // treated as not found.
                dt = objdal.GetDataTable("SELECT cm.custid,cm.Custname,cm.Contno,cm.Custadd,cm.Gstinnumber,cm.PendingAmtlimit,co.Advance,co.OpeningBal,cm.CustType,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value FROM CustomerMaster cm inner join CustomerOpening co on cm.custid=co.custid where Custname=N'" + cbCustName.Text.Replace("'", "''") + "' AND CO.FYearID='" + FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    CustId = dt.Rows[0]["custid"].ToString();
                    // The pending amount is the sum of billDue over this customer's active bills
                    // of the year whose billDue is above 0. An empty result is shown as "0".
                    txtPreBillPendingAmt.Text = objCU.getvalue("SELECT " + NumericCompatibilityHelper.SqlSum("billDue") + " FROM bill WHERE custid='" + CustId + "' AND " + NumericCompatibilityHelper.SqlNumber("billDue") + ">0 AND flag='A'  and FYearId='" + FYearId + "'");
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
                    Plimit = NumericCompatibilityHelper.ToDouble(dt.Rows[0]["PendingAmtlimit"]);
                    txtContactNo.Text = dt.Rows[0]["Contno"].ToString();
                    txtAddress.Text = dt.Rows[0]["Custadd"].ToString();
                    txtGstin.Text = dt.Rows[0]["Gstinnumber"].ToString();
                    // The price expression follows the customer's type, so CustTypeRate re-prices
                    // by it.
                    PriceCalculation = GetCustTypeRate(Convert.ToString(dt.Rows[0]["CustType"]));
                    // Each extra field box is filled from the customer only when it is empty, so
                    // values already typed or loaded are kept.
                    if (string.IsNullOrEmpty(txtFieldValue1.Text))
                    {
                        txtFieldValue1.Text = Convert.ToString(dt.Rows[0]["Field1Value"]);
                    }
                    if (string.IsNullOrEmpty(txtFieldValue2.Text))
                    {
                        txtFieldValue2.Text = Convert.ToString(dt.Rows[0]["Field2Value"]);
                    }
                    if (string.IsNullOrEmpty(txtFieldValue3.Text))
                    {
                        txtFieldValue3.Text = Convert.ToString(dt.Rows[0]["Field3Value"]);
                    }
                    if (string.IsNullOrEmpty(txtFieldValue4.Text))
                    {
                        txtFieldValue4.Text = Convert.ToString(dt.Rows[0]["Field4Value"]);
                    }
                    if (string.IsNullOrEmpty(cbFieldValue5.Text))
                    {
                        cbFieldValue5.Text = Convert.ToString(dt.Rows[0]["Field5Value"]);
                    }
                    if (string.IsNullOrEmpty(txtFieldValue6.Text))
                    {
                        txtFieldValue6.Text = Convert.ToString(dt.Rows[0]["Field6Value"]);
                    }

                }
                else
                {
                    // For an unknown name the customer data is cleared, the balances are set to 0
                    // and the price expression reverts to the plain base column. The contact,
                    // address and GSTIN boxes keep their text.
                    CustId = "";
                    custName = "";
                    cont = "";
                    address = "";
                    gstin = "";
                    txtAdvance.Text = "0";
                    txtCurrentAdvance.Text = "0";
                    txtOpeningBal.Text = "0";
                    txtPreBillPendingAmt.Text = "0";
                    Plimit = 0;
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void ClearHideAccel()
        {
            // Sends WM_UPDATEUISTATE to the form's own window with this wParam and a zero lParam.
            UIntPtr wParam = (UIntPtr)131074u;
            Bill.NativeMethods.SendMessage(Handle, WM_UPDATEUISTATE, wParam, IntPtr.Zero);
        }

        private void Bill_Load(object sender, EventArgs e)
        {
            try
            {
                browserName = objdal.getBrowserName();
                CpName = DataAccessLayer.DataAccessClass._CName;
                ItemName.Width = 200;
                // Setting SelectedIndex to 1 needs the bound format list to hold at least two
                // entries. Otherwise it throws, and the catch below skips the rest of the setup.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                cbReportType.SelectedIndex = 1;
                label1.Text = Text;
                // VoucherList starts empty, so the duplicate check in bindVoucherCustDtls finds
                // nothing for the first voucher.
                VoucherList = "";
                ClearHideAccel();
                objdal.DateRange(dateTimePickerBilldate);
                objdal.DateRange(txtNextDt);
                // FYearId and UserId are copied from objdal before the later steps that query by
                // year or branch on user "1".
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                bindBankName();

                dtForLinq.Columns.Add("ItemName", typeof(string));
                //get customers name
                bindCustName();
                ReportType();
                cbBillType.SelectedIndex = 0;
                btnGenerateBill.Enabled = true;
                btnSaveOnly.Enabled = true;
                MaxBillid();
                BindState();
                cbStateType.SelectedIndex = 0;
                // The state combo starts at index 12, so BindState has to supply at least 13
                // states.
                comboStateName.SelectedIndex = 12;

                // A non-empty QID is loaded as an estimation through EstimationNo.
                if (QID != string.Empty)
                {
                    EstimationNo = QID;
                    bindCustDetails();
                }
                btnDuplicate.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnWhatsapp.Visible = false;
                btnTriplicate.Visible = false;
                visibilityBillFormat();
                bindContact();
                objdal.AutomaticBarcodeUpdate();
                objdal.AutomaticSerialNoUpdate();

                objdal.GridViewAllowUserToAddRows(dgvVoucherDtls, false);
                objdal.GridViewColumnHeaderCellBold(dgvVoucherDtls);
                objdal.GridViewColumnHeaderCellBold(dgvServiceName);
                cbFieldValue5.SelectedIndex = 0;
                ExtraFieldVisibilty();
                ColumnVisiablity();
                cbBillGstPer.SelectedIndex = 0;
                pnlVoucherDtls.Visible = false;
                pnlVoucherPrePaid.Visible = false;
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
                // DeliveryNo is set before the call because bindDCCustDtls builds its queries from
                // that field.
                if (DeliveryID != string.Empty)
                {
                    DeliveryNo = DeliveryID;
                    bindDCCustDtls(DeliveryNo);
                }
                objdal.bindComboBox(cbSalesManName, "Salesmanid", "Salesmanname", "SalesmanMaster where Flag='A'", "Without_Select");
                // pnlFieldLocation runs after ExtraFieldVisibilty has decided which field panels
                // are visible.
                pnlFieldLocation();
                panelItemControls.Height = 950;
                AddMechAndService();
                pnlLocation.Visible = false;
                // The label-named product columns have to exist before the billDtlsTemp lines are
                // reloaded below, because AddItemsInGridOnBarTextChange writes into them.
                GridExtraField();
                objdal.AutoComplete(txtDestination, "Select Distinct Field2Value From ProductDtls where flag='A'");
                CheckAllowedStockAndDirectSales();
                cbFormat2.SelectedIndex = 2;
                AutoCompleteField6Value();
                // The bill type comes from the setting, and an empty setting is replaced by "CASH"
                // further down.
                cbBillType.Text = DataAccessLayer.DataAccessClass.BillType;
                str = "select * from ProductLabelMaster";
                DataTable dt1binstr = objdal.GetDataTable(str);
                // CustomRoundOff comes from the first ProductLabelMaster row and is left unchanged
                // when the table is empty.
                if (dt1binstr.Rows.Count > 0)
                {
                    CustomRoundOff = Convert.ToString(dt1binstr.Rows[0]["CustomRoundOff"]);
                }
                labletext();
                pnlTemplete.Visible = false;
                btnTemplate.Visible = false;
                // Under CUSTOMER WISE, TemplateType hides the template panel, since it shows the
                // panel only for TEMPLATE WISE. User "1" gets an editable Price column and the SET
                // TEMPLATE button, while other users get a read-only Price column. Under TEMPLATE
                // WISE the panel lists every template, and user "1" also gets the "+" button.
                if (DataAccessLayer.DataAccessClass.TempletType == "CUSTOMER WISE")
                {
                    TemplateType("1");
                    if (UserId == "1")
                    {
                        string[] CellColumnName7 = { "Price" };
                        objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, CellColumnName7);
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "SET TEMPLATE";
                        btnTemplate.Location = new Point(1217, 39);
                        btnTemplate.Size = new Size(120, 25);
                        btnTemplate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                    }
                    else
                    {
                        string[] CellColumnName7 = { "Price" };
                        objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, CellColumnName7);
                    }
                }
                else if (DataAccessLayer.DataAccessClass.TempletType == "TEMPLATE WISE")
                {
                    TemplateType("");
                    if (UserId == "1")
                    {
                        btnTemplate.Visible = true;
                        btnTemplate.Text = "+";
                        btnTemplate.Location = new Point(1319, 39);
                        btnTemplate.Size = new Size(18, 25);
                        btnTemplate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                    }
                }
                else
                {
                    pnlTemplete.Visible = false;
                    btnTemplate.Visible = false;
                }
                pnlImage.Visible = false;
                if (DataAccessLayer.DataAccessClass.ShowAddrAndGstinOnBill == "True")
                {
                    pnlAddrAndGstin.Visible = true;
                }
                else
                {
                    pnlAddrAndGstin.Visible = false;
                }
                // The address and GSTIN panel moves up to the barcode row when both the barcode
                // and voucher panels are hidden.
                if (pnlBarcode.Visible == false && pnlVoucherno.Visible == false)
                {
                    pnlAddrAndGstin.Location = new Point(3, 37);
                }
                else
                {
                    pnlAddrAndGstin.Location = new Point(3, 68);
                }
                // In multiline mode field boxes 4 and 6 become multiline and the field 2, 4 and 6
                // panels move to new fixed positions.
                if (DataAccessLayer.DataAccessClass.MultilineTextBox == "True")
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
                    lblField2Label.Location = new Point(20 - 5, 5);
                    txtFieldValue2.Location = new Point(120 + 10, 2);
                }
                // The REGULAR customer-type rate is read without a year filter, and "0" is used
                // when none is found.
                str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A' and  Type='CUSTOMER RATE'";
                CustTypeRateAmt = objCU.getvalue(str);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }
                // companyName is kept lower-cased for the name test that CustTypeRate makes.
                companyName = DataAccessLayer.DataAccessClass._CName.ToLower();
                if (DataAccessLayer.DataAccessClass.PartNoSearchCriteria == "True")
                {
                    // The barcode combo searches item names together with Field1Value when
                    // part-number search is on, and with Barcode otherwise.
                    objdal.bindComboBoxByProductNameAndBarcode(txtbarcode, "ItemName", "Field1Value", "ProductDtls where flag='A'", false);
                }
                else
                {
                    objdal.bindComboBoxByProductNameAndBarcode(txtbarcode, "ItemName", "Barcode", "ProductDtls where flag='A'", false);
                }
                if (cbReportType.Text == "AUTOMOBILE BILL FORMAT" || cbReportType.Text == "TRANSPORT FORMAT ZENROVAN")
                {
                    dataGridViewBillGeneration.Columns[2].HeaderText = "PartNo";
                }
                // Each line kept in billDtlsTemp is looked up by exact item name and added with
                // its stored quantity as addQty. A repeated item therefore adds up in one row, and
                // an empty quantity throws into the catch. The variable Barcode holds that
                // quantity.
                str = " SELECT ITEMNAME,qty FROM   billDtlsTemp";
                DataTable dt1 = objdal.GetDataTable(str);
                if (dt1.Rows.Count > 0)
                {
                    foreach (DataRow ItemName in dt1.Rows)
                    {
                        query = "select *,HSN as HSNcode,GST as GSTrate from ProductDtls  where Itemname=N'" + ItemName["Itemname"].ToString().Replace("'", "''") + "' and flag='A'";
                        string Barcode = ItemName["qty"].ToString();
                        double v = Convert.ToDouble(Barcode);
                        AddItemsInGridOnBarTextChange(query, true, false, v);
                    }
                }
                if (DataAccessLayer.DataAccessClass.BillType == string.Empty)
                {
                    cbBillType.Text = "CASH";
                }
                pnlSalesManDtls.Visible = false;
                // The salesman panel takes the template panel's place and size only when the
                // template panel is hidden.
                if (DataAccessLayer.DataAccessClass.ShowSalesManDtls == "True" && !pnlTemplete.Visible)
                {
                    pnlSalesManDtls.Visible = true;
                    pnlSalesManDtls.Location = pnlTemplete.Location;
                    pnlSalesManDtls.Size = pnlTemplete.Size;
                }
                // Screen fitting runs last, after all sizes and positions above are set.
                UITheme.OptimizeForScreen(this);
            }
            catch (Exception k)
            {
                // A failure at any step skips the remaining setup; it is logged and shown.
                DataAccessLayer.DataAccessClass.SendExcepToDB(k);
                MessageBox.Show(k.Message);
            }
        }

        private void bindDCCustDtls(string DCId)
        {
            try
            {
                // The report type and the delivery-note flag are set before the lookups, so they
                // stay set even when the customer is not found.
                cbReportType.Text = "CHALLANCUM TAX INVOICE";
                DeliveryNoteFlag = "True";
                MaxBillid();
                DataTable dtCust = new DataTable();
                // DeliveryNo is spliced in as a comma list of note numbers. Only notes with a
                // BillId that is null or 0 count, and the customer comes from the first row.
                dtCust = objdal.GetDataTable("select * from DeliveryNote v inner join CustomerMaster cm on v.Custid=cm.Custid where DeliveryNo in(" + DeliveryNo + ")AND  (BillId IS  NULL or Billid = 0)  ");


                if (dtCust.Rows.Count > 0)
                {
                    cbCustName.Text = dtCust.Rows[0]["Custname"].ToString();
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }
                // Lines are read for every listed note, because the BillId condition applies only
                // to the header query above.
                DataTable dtDTL = objdal.GetDataTable("select ItemName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from DeliveryDtls where DeliveryNo in(" + DeliveryNo + ")");

                if (dtDTL.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtDTL.Rows)
                    {
                        flag = "Yes";
                        MaterialName = Convert.ToString(dr["ItemName"]);
                        VQty = Convert.ToString(dr["Qty"]);
                        VPricePerUnit = Convert.ToString(dr["PricePerUnit"]);
                        str = " select Itemname " + ItemDescr + ", HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'" + dr["ItemName"].ToString().Replace("'", "''") + "' and flag='A'";
                        dt.Clear();
                        dt = objdal.GetDataTable(str);
                        if (dt.Rows.Count > 0)
                        {
                            double GST = 0, Price = 0, CalAmt = 0;
                            string HSNCode, UOM;
                            double MRP = 0;
                            string desc = MaterialName;
                            if (ItemDescr != string.Empty)
                            {
                                Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                            }
                            MRP = Convert.ToDouble(dt.Rows[0]["MRP"]);
                            // The note's own price is used unless it is "0" or empty, in which
                            // case the product's PricePerUnit rounded to two decimals is used.
                            if (VPricePerUnit == Convert.ToString(0) || VPricePerUnit == "")
                            {
                                Price = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            }
                            else
                            {
                                Price = Convert.ToDouble(VPricePerUnit);
                            }
                            string Qty = VQty;
                            HSNCode = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            UOM = Convert.ToString(dt.Rows[0]["UOM"]);

                            // GST falls back to GetActiveProductGstRateForGrid when it is 0 or
                            // less, as on the scan path.
                            if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                            {
                                GST = 0;
                            }
                            else
                            {
                                GST = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                            }
                            if (GST <= 0)
                            {
                                GST = NumericCompatibilityHelper.ToDouble(GetActiveProductGstRateForGrid(desc));
                            }

                            EnsureGstRateComboValue(NormalizeGstRateForGrid(GST));
                            Price = Math.Round(Price, 2);
                            CalAmt = Math.Round(Price * Convert.ToDouble(Qty), 2);
                            double GSTCalamt = Math.Round((CalAmt * GST) / 100, 2);
                            string Stock = Convert.ToString(dt.Rows[0]["Stock"]);
                            double FinalAmt = Math.Round(CalAmt + GSTCalamt, 2);
                            // Example: quantity "5" at 80 with 12% GST gives CalAmt 400, GSTCalamt
                            // 48 and FinalAmt 448. Unlike the other paths, the calculation column
                            // gets 0 and the GST column gets GST.ToString() instead of the
                            // normalised text.
                            dataGridViewBillGeneration.Rows.Add(0, desc, Itemdesc, Stock, HSNCode, Qty, 0, UOM, 0, 0, 0, Price, CalAmt, 0, 0, CalAmt, 0, GST.ToString(), GSTCalamt, FinalAmt);

                        }
                        else
                        {
                            // Items that are no longer active products are skipped, without
                            // counting in i or recomputing totals.
                            continue;
                        }
                        i++;
                        sumOfGridColumn();
                        cal();
                    }

                }
                else
                {
                    MessageBox.Show("Voucher details Not available");
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so the caller's handler deals with it, which is the
                // catch in Bill_Load when the form loads.
                throw;
            }
        }

        public void TemplateType(string cUSTiD)
        {

            // The template panel shows only under TEMPLATE WISE, and any other type hides it
            // whatever id is passed. A non-empty id lists only that customer's templates, and an
            // empty id lists them all.
            if (DataAccessLayer.DataAccessClass.TempletType == "TEMPLATE WISE")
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

        public void labletext()
        {
            // The customer name and contact captions come from the first CustomerMasterLabel row
            // and stay unchanged when the table is empty.
            string query = "select * from CustomerMasterLabel ";
            dt = objdal.GetDataTable(query);
            if (dt.Rows.Count > 0)
            {
                lblCustname.Text = Convert.ToString(dt.Rows[0]["lblCustname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
            }
        }

        public void AutoCompleteField6Value()
        {
            // When any one field label is set, autocomplete is attached to all six field boxes
            // from values already saved on bills.
            if (DataAccessLayer.DataAccessClass.Field1LabelValue != string.Empty || DataAccessLayer.DataAccessClass.Field2LabelValue != string.Empty ||
                DataAccessLayer.DataAccessClass.Field3LabelValue != string.Empty || DataAccessLayer.DataAccessClass.Field4LabelValue != string.Empty ||
                DataAccessLayer.DataAccessClass.Field5LabelValue != string.Empty || DataAccessLayer.DataAccessClass.Field6LabelValue != string.Empty)
            {
                objdal.AutoComplete(txtFieldValue1, "Select Distinct Field1Value From BILL");
                objdal.AutoComplete(txtFieldValue2, "Select Distinct Field2Value From BILL");
                objdal.AutoComplete(txtFieldValue3, "Select Distinct Field3Value From BILL");
                objdal.AutoComplete(txtFieldValue4, "Select Distinct Field4Value From BILL");
                objdal.AutoComplete(cbFieldValue5, "Select Distinct Field5Value From BILL");
                objdal.AutoComplete(txtFieldValue6, "Select Distinct Field6Value From BILL");
            }
        }



        public void GetBillConfigDtls()
        {
            try
            {
                // The year's BillConfig rows are left in the shared dt field.
                str = "Select * from BillConfig where FYearID=" + FYearId;
                dt = objdal.GetDataTable(str);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        public void GridExtraField()
        {
            try
            {
                str = "Select * from ProductLabelMaster";
                dt = objdal.GetDataTable(str);
                // The labels come from the first ProductLabelMaster row along with Operator1 and
                // Operator2, and they keep their earlier values when the table is empty. Each
                // non-empty label becomes a text column named by the label, added after the
                // existing grid columns.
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

                }
                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field1Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field2Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field3Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field4Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field5Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn g = new DataGridViewTextBoxColumn();
                    g.Name = Field6Label;
                    dataGridViewBillGeneration.Columns.Add(g);
                }
            }

            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, Text);
            }
        }

        public void AddMechAndService()
        {
            try
            {
                // The service panel and its total caption follow AddServiceInBill, and the
                // mechanic column is shown only when mechanics are also enabled. Errors here are
                // shown but not logged.
                if (DataAccessLayer.DataAccessClass.AddServiceInBill == "True")
                {
                    pnlServiceMaster.Visible = true;
                    lblOtherPlusTotal.Text = "OTHER+TOTAL+SERVICE";
                    string[] CellColumnName6 = { "cbMechanicName" };
                    if (DataAccessLayer.DataAccessClass.AddMechanicInBill == "True")
                    {
                        objdal.bindComboBoxOfGridviewCol(cbMechanicName, "MechId", "MechanicName", "MechanicMaster", "Without Select");
                        objdal.GridColumnVisibleTrue(dgvServiceName, CellColumnName6);
                    }
                    else
                    {
                        objdal.GridColumnVisibleFalse(dgvServiceName, CellColumnName6);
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

        public void ExtraFieldVisibilty()
        {
            // ExtraField and ExtraFieldValue are built in matching order, and each part starts
            // with a comma. For example, label "Lot" with text "A7" gives
            // ",Field1Label,Field1Value" and ",'Lot',N'A7'". The values are taken from the boxes
            // as they stand at call time.
            ExtraField = "";
            ExtraFieldValue = "";
            if (DataAccessLayer.DataAccessClass.Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = DataAccessLayer.DataAccessClass.Field1LabelValue;
                pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                ExtraFieldValue = ",'" + DataAccessLayer.DataAccessClass.Field1LabelValue + "',N'" + txtFieldValue1.Text.Replace("'", "''") + "'";

            }
            else
            {
                pnlField1.Visible = false;

            }
            if (DataAccessLayer.DataAccessClass.Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = DataAccessLayer.DataAccessClass.Field2LabelValue;
                pnlField2.Visible = true;
                ExtraField = ExtraField + ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field2LabelValue + "',N'" + txtFieldValue2.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (DataAccessLayer.DataAccessClass.Field3LabelValue != string.Empty)
            {
                lblField3Label.Text = DataAccessLayer.DataAccessClass.Field3LabelValue;
                pnlField3.Visible = true;
                ExtraField = ExtraField + ",Field3Label,Field3Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field3LabelValue + "',N'" + txtFieldValue3.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField3.Visible = false;
            }
            if (DataAccessLayer.DataAccessClass.Field4LabelValue != string.Empty)
            {
                lblField4Label.Text = DataAccessLayer.DataAccessClass.Field4LabelValue;
                pnlField4.Visible = true;
                ExtraField = ExtraField + ",Field4Label,Field4Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field4LabelValue + "',N'" + txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (DataAccessLayer.DataAccessClass.Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = DataAccessLayer.DataAccessClass.Field5LabelValue;
                pnlField5.Visible = true;
                // Field 5 is added to the lists only when a real choice is made, not "--Select--"
                // or empty, although its panel shows whenever its label is set.
                if (cbFieldValue5.Text != "--Select--" && cbFieldValue5.Text != string.Empty)
                {
                    ExtraField = ExtraField + ",Field5Label,Field5Value";
                    ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field5LabelValue + "',N'" + cbFieldValue5.Text.Replace("'", "''") + "'";
                }
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (DataAccessLayer.DataAccessClass.Field6LabelValue != string.Empty)
            {
                lblField6Label.Text = DataAccessLayer.DataAccessClass.Field6LabelValue;
                pnlField6.Visible = true;
                ExtraField = ExtraField + ",Field6Label,Field6Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field6LabelValue + "',N'" + txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
            // The calculation field panel shows only when its label is set, while the
            // other-charges label changes only when a caption is configured.
            if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.CalculationFieldLabel))
            {
                pnlCalField.Visible = true;
                lblCalculationField.Text = DataAccessLayer.DataAccessClass.CalculationFieldLabel;
            }
            else
            {
                pnlCalField.Visible = false;
            }
            if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.OtherChargesLabel))
            {
                lblOtherCharges.Text = DataAccessLayer.DataAccessClass.OtherChargesLabel;
            }
        }

        public void pnlFieldLocation()
        {
            // Each hidden field panel, checked in order 1 to 5, shifts every panel after it up one
            // slot using the positions current at that moment. For example, with only field 2
            // hidden, panels 3 to 6 take the places of 2 to 5. Running the method again would
            // shift them again.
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
            // A hidden discount panel moves GST, round-off and final amount up one place. A hidden
            // GST panel then moves round-off and final amount up from wherever the first block
            // left them.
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
