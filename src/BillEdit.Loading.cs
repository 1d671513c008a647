/*
 * Loads an existing bill into the edit form and provides the bill search that lists bills to pick
 * from. BillEdit_Load reads the active financial year's end date to limit the bill date, then
 * binds the combo boxes and lays out the screen. In edit mode it calls GetCustomerDtls, which
 * fills the header fields from one Bill row and then calls fillGrid2 to rebuild the item grid from
 * billDtls. fillGrid answers the search panel, and GridExtraField adds one grid column for each
 * configured extra label. These methods share form fields such as FYearId, billNo, dt and the
 * FieldNLabel values, so the order of calls decides what each query sees.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        /// <summary>
        /// Sets up the form for either search mode or edit mode. Any exception is logged through
        /// SendExcepToDB and shown, and every step after the one that failed is skipped. So a bad
        /// end date or a missing table leaves the rest of the form unbound.
        /// </summary>
        private void BillEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Stores the company name in lower case, so later comparisons against it do not
                // depend on case.
                companyName = DataAccessLayer.DataAccessClass._CName.ToLower();
                str = "select EndDate from FinancialYear where IsActive='true'";
                // getvalue returns the single value as a string. If that text cannot be parsed as
                // a date, the Convert.ToDateTime calls below throw and control jumps straight to
                // the catch block.
                enddate = objCU.getvalue(str);
                // Compares only the day part, because both sides are formatted as dd-MM-yyyy. The
                // time of day on the picker therefore never makes the dates differ.
                if (dtpBilldate.Value.ToString("dd-MM-yyyy") != Convert.ToDateTime(enddate).ToString("dd-MM-yyyy"))
                {
                    // DateRange is applied to both pickers only when the bill date is not the
                    // year-end date. When the two are equal, the next block takes over instead.
                    objdal.DateRange(dtpBilldate);
                    objdal.DateRange(txtNextDt);
                }
                // Max date set Bill Date
                if (dtpBilldate.Value.ToString("dd-MM-yyyy") == Convert.ToDateTime(enddate).ToString("dd-MM-yyyy"))
                {
                    // Style 103 reads the picker text as dd/mm/yyyy. DATEADD then returns the
                    // following day, so MaxDate becomes the day after the current bill date. For
                    // example, if the picker shows the year's last day, the picker can go one day
                    // past it.
                    str = "SELECT DATEADD(day, 1, CONVERT(DATE,'" + dtpBilldate.Text + "',103)) AS DateAdd;";
                    string MaxDate = objCU.getvalue(str);
                    dtpBilldate.MaxDate = Convert.ToDateTime(MaxDate);
                }

                // Fills the report-type combo from PrintFormat rows whose Form is 'Bill'. The
                // SelectedIndex = 1 further down needs at least two rows here, or WinForms throws
                // ArgumentOutOfRangeException.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                label1.Text = this.Text;
                bindCustName();
                // Runs before the grids are configured because it repositions and resizes
                // controls, including the grid column widths.
                Resolution();
                // Copies the financial year and user from the data layer. GetCustomerDtls and
                // fillGrid2 run later in this method and filter their queries by FYearId, so this
                // copy has to come first.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                objdal.CreateDtTransationForDataSet();
                objdal.CreateDtTransation();
                // Binds the account combo ddlan before edit mode loads the bill. GetCustomerDtls
                // sets ddlan.SelectedValue, which can only select an item that is already bound.
                bindBankName();
                // Adds the ItemName column that dtForLinq needs. Running this load a second time
                // on the same table would add the column again, and DataTable throws
                // DuplicateNameException.
                dtForLinq.Columns.Add("ItemName", typeof(string));


                dropDownSearchBy.Text = "Bill No";
                cbReportType.SelectedIndex = 1;
                cbBillType.SelectedIndex = 0;
                cbStateType.SelectedIndex = 0;
                // pnlName is assigned just before each pnlVisibility call: first BillSearch here,
                // and again as BillEdit in edit mode below.
                pnlName = "BillSearch";
                pnlVisibility();
                cbSearchParam.Select();
                // Turns off the blank new row, makes the search results grid read-only and bolds
                // its headers, so it can only be used to pick a bill.
                objdal.GridViewAllowUserToAddRows(dataGridViewBillDetails, false);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewBillDetails, true);
                objdal.GridViewColumnHeaderCellBold(dataGridViewBillDetails);
                ExtraFieldVisibilty();
                cbFormat2.SelectedIndex = 0;
                // Runs before GetCustomerDtls, which only writes the remark when txtDynamicRemark
                // is not null.
                EnsureRemarkControls();
                // The flag is a string compared with "True", not a bool. It is reset to "False" at
                // the end of the block, so reloading the form without setting it again opens in
                // search mode.
                if (BillEditFlag == "True")
                {
                    // Chooses the price column name, padded with spaces on both sides, from the
                    // global CalculationBySalePrice setting. It is kept in PriceCalculation for
                    // use elsewhere in the form.
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }
                    pnlName = "BillEdit";
                    pnlVisibility();
                    GetCustomerDtls();
                    BillEditFlag = "False";
                    
                }
                
                  str = "select * from ProductLabelMaster";
                  DataTable productlabeldt = objdal.GetDataTable(str);
                  // Only the first ProductLabelMaster row is read. When the table is empty,
                  // CustomRoundOff keeps whatever value it already had.
                  if (productlabeldt.Rows.Count > 0)
                  {
                     
                      
                      CustomRoundOff = Convert.ToString(productlabeldt.Rows[0]["CustomRoundOff"]);

                  }
                

                  str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A' and Type='CUSTOMER RATE' and Type='CUSTOMER RATE'";
                  CustTypeRateAmt = objCU.getvalue(str);
                  // A missing REGULAR rate becomes "0", so CustTypeRateAmt always holds text that
                  // parses as a number.
                  if (string.IsNullOrEmpty(CustTypeRateAmt))
                  {
                      CustTypeRateAmt = "0";
                  }



            }
            
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }        
       }
        /// <summary>
        /// Loads the bill named by InvoiceNo for the customer in CustomerId into every header
        /// field, then rebuilds the item grid and the totals. Nothing changes if no row matches.
        /// This method has no try/catch, so conversion errors reach the caller: from BillEdit_Load,
        /// that is its catch block.
        /// </summary>
        public void GetCustomerDtls()
        {
            // The join adds the CustomerMaster columns, such as Custname and Contno, to the Bill
            // row. Only row 0 is used from here on.
            string strcustdtls = "select * from Bill b inner join CustomerMaster cm on cm.Custid=b.Custid where cm.Custid=" + CustomerId.ToString() + " and b.BillNo='" + EscapeSqlLiteral(InvoiceNo) + "'";
            dtBill = objdal.GetDataTable(strcustdtls);
            if (dtBill.Rows.Count > 0)
            {
                lblBillno.Text = Convert.ToString(dtBill.Rows[0]["BillNo"]);
                txtCustomerName.Text = Convert.ToString(dtBill.Rows[0]["Custname"]);
                txtCustomerPhone.Text = Convert.ToString(dtBill.Rows[0]["Contno"]);
                lblBillTotal.Text = Convert.ToString(dtBill.Rows[0]["Totalbillamt"]);
                lblFinalamt.Text = Convert.ToString(dtBill.Rows[0]["Finalbillamt"]);
                txtPrePaidAmt.Text = Convert.ToString(dtBill.Rows[0]["Billpaid"]);
                lblPendingAmt.Text = Convert.ToString(dtBill.Rows[0]["Billdue"]);
                PrePaidAmtFromBEdit = Convert.ToDouble(txtPrePaidAmt.Text);
                txtOtherCharges.Text = Convert.ToString(dtBill.Rows[0]["OtherCharges"]);
                txtCalculationField.Text = Convert.ToString(dtBill.Rows[0]["CalculationFieldValue"]);
              
                txtRoundOff.Text = Convert.ToString(dtBill.Rows[0]["RoundOffValue"]);
                txtNextDt.Text = Convert.ToString(dtBill.Rows[0]["NxtServieDt"]);
                txtcheque.Text = Convert.ToString(dtBill.Rows[0]["Chequekdtls"]);
                txtBankname.Text = Convert.ToString(dtBill.Rows[0]["BankName"]);
                if (txtDynamicRemark != null)
                {
                    txtDynamicRemark.Text = Convert.ToString(dtBill.Rows[0]["Remark"]);
                }
                // The chained assignment gives PaymentModeBE and the combo text the same string
                // read from PaymentMode. The CHEQUE/BANK test below reads cbBillType.Text back.
                PaymentModeBE = cbBillType.Text = Convert.ToString(dtBill.Rows[0]["PaymentMode"]);
                // NormalizeBillStateType converts the stored StateType before it is put into the
                // combo.
                cbStateType.Text = NormalizeBillStateType(Convert.ToString(dtBill.Rows[0]["StateType"]));
                CustId = Convert.ToString(dtBill.Rows[0]["Custid"]);
                // Keeps the stored final amount as a double, separate from the lblFinalamt text
                // set above.
                finalbillAmt = Convert.ToDouble(dtBill.Rows[0]["Finalbillamt"]);
                // BILL EDIT ADD EXTRA FIELDS

                txtFieldValue1.Text = Convert.ToString(dtBill.Rows[0]["Field1Value"]);
                txtFieldValue2.Text = Convert.ToString(dtBill.Rows[0]["Field2Value"]);
                txtFieldValue3.Text = Convert.ToString(dtBill.Rows[0]["Field3Value"]);
                txtFieldValue4.Text = Convert.ToString(dtBill.Rows[0]["Field4Value"]);
                txtFieldValue5.Text = Convert.ToString(dtBill.Rows[0]["Field5Value"]);
                txtFieldValue6.Text = Convert.ToString(dtBill.Rows[0]["Field6Value"]);
                ItemRateGstCalculation = Convert.ToString(dtBill.Rows[0]["ItemRateGstCalculation"]);
                txtDisPercent.Text = Convert.ToString(dtBill.Rows[0]["DiscountSlab"]);
                txtOrderNo.Text = Convert.ToString(dtBill.Rows[0]["BuyerOrderNo"]);
                dtpOrderDate.Text = Convert.ToString(dtBill.Rows[0]["OrderDate"]);
                txtDispatchThrough.Text = Convert.ToString(dtBill.Rows[0]["DispatchedThrough"]);
                txtPaymentTerms.Text = Convert.ToString(dtBill.Rows[0]["PaymentTerms"]);
                txtDestination.Text = Convert.ToString(dtBill.Rows[0]["Destination"]);
                vehicleName = Convert.ToString(dtBill.Rows[0]["VehicleName"]);
                cbBillGstPer.Text = Convert.ToString(dtBill.Rows[0]["TotalBillGstSlab"]);
                txtBillGstAmt.Text = Convert.ToString(dtBill.Rows[0]["TotalBillGstAmt"]);
                dtpBilldate.Text = Convert.ToString(dtBill.Rows[0]["Billdate"]);
                // The account is selected only for CHEQUE or BANK bills that have a Subid. For
                // cash bills, ddlan keeps its current selection.
                if ((cbBillType.Text == "CHEQUE" || cbBillType.Text == "BANK") && !string.IsNullOrEmpty(Convert.ToString(dtBill.Rows[0]["Subid"])))
                {
                    // Works only because bindBankName already filled ddlan with SubId values.
                    ddlan.SelectedValue = Convert.ToString(dtBill.Rows[0]["Subid"]);
                }
                BillId = Convert.ToString(dtBill.Rows[0]["Billid"]);
                // BILL EDIT ADD EXTRA FIELDS END
                billNo = InvoiceNo;
                // fillGrid2 tests the billNo field rather than its parameter, so billNo must be
                // assigned from InvoiceNo on the line above first.
                fillGrid2(billNo);
                // Set after fillGrid2 returns, so the bill-wise discount shown is the stored one
                // from dtBill.
                txtDisAmtBillWise.Text = Convert.ToString(dtBill.Rows[0]["Discountamt"]);
               
                // Adds up the positive billDue of this customer's other active bills in the same
                // financial year. The current bill is left out through billid != BillId. For
                // example, other dues of 500, 0 and 250 give 750.
                txtPreBillPendingAmt.Text = (objCU.getvalue("SELECT " + NumericCompatibilityHelper.SqlSum("billDue") + " FROM bill WHERE custid='" + EscapeSqlLiteral(CustId) + "' AND " + NumericCompatibilityHelper.SqlNumber("billDue") + ">0 AND flag='A'  AND FYearId='" + FYearId + "' AND billid!=" + BillId));

                DataTable dtOpening = new DataTable();
                // Looks up the customer's opening balance and advance for this financial year
                // only.
                dtOpening = objdal.GetDataTable("SELECT * FROM  CustomerOpening WHERE CustId='" + EscapeSqlLiteral(CustId) + "' AND FYearId='" + FYearId + "'");
                if (dtOpening.Rows.Count > 0)
                {
                    txtAdvance.Text = dtOpening.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dtOpening.Rows[0]["OpeningBal"].ToString();

                }
                else
                {
                    txtOpeningBal.Text = "0";
                    txtAdvance.Text = "0";
                }
                Advance = Convert.ToDouble(txtAdvance.Text);
                // Recalculates the totals only after every header field and grid row is in place.
                sumOfGridColumn();
            }
        }

        #region Resolution_and_bindBankName

        /// <summary>
        /// Applies a fixed compact layout when the primary screen's working area is 1100 pixels
        /// wide or less. For example, at 1024 every location and size below is applied. At 1366 the
        /// method does nothing and the designer layout stays.
        /// </summary>
        private void Resolution()
        {
            // WorkingArea leaves out the taskbar, so this is the usable width rather than the full
            // screen width.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth <= 1100)
            {

                // Each Point is relative to the control's own parent container, not to the form.
                // Moving a control to a different panel changes what these numbers mean.
                mainPanel.Location = new Point(0, 0);
                pnlBillSearch.Location = new Point(20, 32);
                dataGridViewBillDetails.Location = new Point(17, 58);
                cbSearchParam.Location = new Point(421, 14);
                label4.Location = new Point(664, 20);
                btnSearch.Location = new Point(687, 14);
                dropDownSearchBy.Location = new Point(167, 15);
                lblSearchBy.Location = new Point(42, 22);

                panel2.Location = new Point(27, 402);
                pnlAccName.Location = new Point(3, 103);
                ddlan.Location = new Point(168, 2);
                label25.Location = new Point(283, 5);
                label26.Location = new Point(7, 5);

                txtDisAmtBillWise.Location = new Point(843, 74);
                pnlBank.Location = new Point(3, 77);
                txtBankname.Location = new Point(168, 3);
                lblBankName.Location = new Point(7, 3);
                label19.Location = new Point(741, 76);
                txtDisPercent.Location = new Point(843, 51);
                label20.Location = new Point(741, 55);
                btnTransferBill.Location = new Point(7, 132);
                txtOpeningBal.Location = new Point(408, 54);
                label14.Location = new Point(302, 56);
                txtAdvance.Location = new Point(630, 52);
                label18.Location = new Point(528, 56);
                txtPreBillPendingAmt.Location = new Point(630, 101);
                label22.Location = new Point(429, 105);
                txtPrePaidAmt.Location = new Point(630, 76);
                label15.Location = new Point(521, 80);
                txtOtherPlusTot.Location = new Point(842, 28);
                label9.Location = new Point(695, 34);

                pnlPaidAmt.Location = new Point(4, 26);
                txtPaidamt.Location = new Point(164, 4);
                lblAmountDue.Location = new Point(281, 7);
                lblPendingAmt.Location = new Point(435, 7);
                lblAmountPaid.Location = new Point(3, 6);
                pnlBankDetails.Location = new Point(4, 46);
                label16.Location = new Point(282, 8);
                label2.Location = new Point(6, 8);
                txtcheque.Location = new Point(167, 8);
                pnlFinalAmt.Location = new Point(715, 125);
                lblTotalAmount.Location = new Point(53, 2);
                lblFinalamt.Location = new Point(52, 21);
                txtRoundOff.Location = new Point(888, 97);
                label6.Location = new Point(748, 101);
                txtOtherCharges.Location = new Point(125, 2);
                lblOtherCharges.Location = new Point(10, 5);
                SubTotalg.Location = new Point(855, 2);
                btnUpdate.Location = new Point(388, 132);
                btnBack.Location = new Point(614, 132);
                lblTotalSgst.Location = new Point(786, 2);
                lblTotalTaxableAmt.Location = new Point(686, 1);
                lblDisTotProductWise.Location = new Point(611, 1);
                lblBillTotal.Location = new Point(491, 1);
                
                lblTotQty.Location = new Point(347, 1);
                txtNextDt.Location = new Point(408, 76);
                label11.Location = new Point(290, 4);
                lblDueDate.Location = new Point(314, 80);
                btnPrint.Location = new Point(501, 132);
                btnCancel.Location = new Point(177, 132);
                pnlBillEdit.Location = new Point(20, 220);
                cbCustName.Location = new Point(109, 43);
                btnpreview.Location = new Point(859, 18);
                label17.Location = new Point(30, 5);
                cbStateType.Location = new Point(671, 22);
                lblStateType.Location = new Point(671, 3);
                cbReportType.Location = new Point(771, 22);
                label13.Location = new Point(771, 3);
                label10.Location = new Point(475, 23);
                label7.Location = new Point(319, 24);
                label12.Location = new Point(660, 25);
                cbBillType.Location = new Point(512, 22);
                label8.Location = new Point(511, 3);
                lblBillno.Location = new Point(42, 27);
                txtCustomerName.Location = new Point(109, 20);
                txtCustomerPhone.Location = new Point(349, 21);
                lblCustomerName.Location = new Point(106, 4);
                lblCustomerPhone.Location = new Point(350, 3);

                
                dataGridViewBillGeneration.Location = new Point(13, 68);
                panelHeader.Location = new Point(0, 0);
                label1.Location = new Point(464, 3);


                label1.Size = new Size(308, 26);
                panelHeader.Size = new Size(1364, 796);
                dataGridViewBillGeneration.Size = new Size(942, 103);
                lblCustomerPhone.Size = new Size(69, 15);
                lblCustomerName.Size = new Size(98, 15);
                txtCustomerPhone.Size = new Size(120, 21);
                txtCustomerName.Size = new Size(199, 21);
                lblBillno.Size = new Size(15, 15);
                label8.Size = new Size(74, 15);
                cbBillType.Size = new Size(143, 23);
                label12.Size = new Size(14, 17);
                label7.Size = new Size(14, 17);
                label10.Size = new Size(14, 17);
                label13.Size = new Size(96, 15);
                cbReportType.Size = new Size(78, 23);
                cbStateType.Size = new Size(92, 23);
                lblStateType.Size = new Size(82, 15);
                label17.Size = new Size(60, 15);
                btnpreview.Size = new Size(69, 32);
                cbCustName.Size = new Size(200, 21);
                pnlBillEdit.Size = new Size(1294, 517);
                btnCancel.Size = new Size(201, 35);
                btnPrint.Size = new Size(103, 35);
                lblDueDate.Size = new Size(77, 13);
                label11.Size = new Size(43, 13);
                txtNextDt.Size = new Size(106, 20);
               
                lblTotQty.Size = new Size(53, 20);
                lblBillTotal.Size = new Size(99, 20);
                lblDisTotProductWise.Size = new Size(70, 20);
                lblTotalTaxableAmt.Size = new Size(73, 20);
                lblTotalSgst.Size = new Size(63, 20);
                btnBack.Size = new Size(85, 35);
                btnUpdate.Size = new Size(103, 35);
                SubTotalg.Size = new Size(90, 20);
                lblOtherCharges.Size = new Size(158, 15);
                txtOtherCharges.Size = new Size(92, 20);
                label6.Size = new Size(123, 13);
                txtRoundOff.Size = new Size(55, 20);
                lblFinalamt.Size = new Size(27, 24);
                lblTotalAmount.Size = new Size(120, 13);
                pnlFinalAmt.Size = new Size(230, 55);
                txtcheque.Size = new Size(109, 20);
                label2.Size = new Size(128, 20);
                label16.Size = new Size(16, 20);
                pnlBankDetails.Size = new Size(298, 33);
                lblAmountPaid.Size = new Size(158, 15);
                lblPendingAmt.Size = new Size(18, 13);
                lblAmountDue.Size = new Size(150, 13);
                txtPaidamt.Size = new Size(110, 20);
                pnlPaidAmt.Size = new Size(510, 26);
                label9.Size = new Size(97, 13);
                txtOtherPlusTot.Size = new Size(104, 20);
                label15.Size = new Size(95, 13);
                txtPrePaidAmt.Size = new Size(82, 20);
                label22.Size = new Size(193, 15);
                txtPreBillPendingAmt.Size = new Size(82, 20);
                label18.Size = new Size(158, 15);
                txtAdvance.Size = new Size(81, 20);
                label14.Size = new Size(119, 15);
                txtOpeningBal.Size = new Size(105, 20);
                btnTransferBill.Size = new Size(161, 35);
                label20.Size = new Size(49, 15);
                txtDisPercent.Size = new Size(102, 20);
                label19.Size = new Size(65, 18);
                lblBankName.Size = new Size(111, 20);
                txtBankname.Size = new Size(109, 20);
                pnlBank.Size = new Size(299, 26);
                txtDisAmtBillWise.Size = new Size(102, 20);
                label26.Size = new Size(105, 13);
                label25.Size = new Size(16, 20);
                ddlan.Size = new Size(109, 21);
                pnlAccName.Size = new Size(299, 26);

                panel2.Size = new Size(956, 205);
                lblSearchBy.Size = new Size(114, 18);
                dropDownSearchBy.Size = new Size(236, 32);
                btnSearch.Size = new Size(155, 35);
                label4.Size = new Size(16, 20);
                cbSearchParam.Size = new Size(236, 32);
                dataGridViewBillDetails.Size = new Size(938, 108);
                pnlBillSearch.Size = new Size(1272, 190);
                mainPanel.Size = new Size(1364, 749);

                // These fourteen widths add up to 932 pixels, just under the 942-pixel width set
                // for dataGridViewBillGeneration above. Grid columns not listed here keep their
                // designer widths.
                SrNo.Width = 25;
                ItemName.Width = 250;
                Stock.Width = 45;
                HSNcode.Width = 40;
                Qty.Width = 40;
                unit.Width = 50;
                Price.Width = 60;
                CellDisPercent.Width = 45;
                Discount.Width = 55;
                Taxableamt.Width = 60;
                GSTrate.Width = 47;
                GSTamt.Width = 65;
                Total.Width = 70;
                subtotal.Width = 80;
            }
        }
        /// <summary>
        /// Fills the ddlan combo from SUBHEAD rows with MainId '7' and Action 'ON', passing SubId
        /// and SubHead as the column names. Errors are logged and shown, and the combo is left as
        /// it was.
        /// </summary>
        private void bindBankName()
        {
            try
            {
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7' and Action ='ON'");
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion  
        #region Fill_grid
        /// <summary>
        /// Runs the bill search chosen in the search panel and shows the matches in
        /// dataGridViewBillDetails.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                string strQuery = "";
                // Empties the shared dt before the query. The same dt is reassigned by
                // GetDataTable and is also the table fillGrid2 fills.
                dt.Clear();
                // Gives a message and stops only when both the search type and the search text are
                // still at the placeholder.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select Bill no or customer name or contact no...");
                    return;
                }
                // A search runs only when a search type is chosen and the text is not empty.
                if (dropDownSearchBy.SelectedItem.ToString() != "--Select--" && cbSearchParam.Text != string.Empty)
                {
                    // Every search returns the same column list. Position matters here, because
                    // the widths set below are applied by column index.
                    string strBillInformation = "select b.BillNo AS BILLNO,ci.Custname AS CUSTOMER_NAME,ci.Contno AS CONTACT,ci.Custadd as ADDRESSS,b.Totalbillamt AS TOTAL_BILLAMT,b.Billdiscount AS BILL_DISCOUNT,b.Finalbillamt AS FINAL_BILLAMT,b.Billpaid AS BILL_PAID,b.Billdue AS BILL_DUE,b.OtherCharges,b.RoundOffValue,b.NxtServieDt,b.Billdate AS DATE,b.Chequekdtls,b.BankName,b.Flag,ci.custid,b.billid,b.discountslab AS [Dis Per],b.discountAmt AS [Dis Amt],b.Field1Value,b.Field2Value,b.Field3Value,b.Field4Value,b.Field5Value,b.Field6Value,ItemRateGstCalculation,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,CustType,CalculationFieldValue,TotalBillGstSlab,TotalBillGstAmt,PaymentMode,VehicleName,Subid,ISNULL(b.StateType,'IN STATE') AS StateType,ISNULL(b.Remark,'') AS Remark  from bill b inner join CustomerMaster ci on b.Custid=ci.Custid ";
                    if (dropDownSearchBy.SelectedItem.Equals("BILL NO"))
                    {
                        // Each branch doubles any single quotes in the trimmed search text, limits
                        // results to active bills (Flag 'A') in the current financial year, and
                        // sorts by customer name.
                        strQuery = strBillInformation + " where BillNo='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc"; 
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER NAME"))
                    {
                        // The N prefix makes the customer-name literal Unicode, so names in
                        // non-Latin scripts can still match.
                        strQuery = strBillInformation + " where ci.Custname=N'" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";                 
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER CONTACT"))
                    {
                        strQuery = strBillInformation + " where ci.Contno ='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NO"))
                    {
                        // A vehicle-number search matches Field1Value, the first extra field
                        // stored on the bill.
                        strQuery = strBillInformation + " where b.Field1Value ='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NAME"))
                    {
                        strQuery = strBillInformation + " where b.VehicleName ='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                    }
                }
                dt = objdal.GetDataTable(strQuery);

                if (dt.Rows.Count > 0)
                {
                    dataGridViewBillDetails.DataSource = dt;
                    // Indexes 1 to 8 are CUSTOMER_NAME through BILL_DUE, and index 12 is DATE.
                    // Adding or removing a column before DATE in the select above changes which
                    // column gets which width.
                    dataGridViewBillDetails.Columns[1].Width = 120;
                    dataGridViewBillDetails.Columns[2].Width = 125;
                    dataGridViewBillDetails.Columns[3].Width = 80;
                    dataGridViewBillDetails.Columns[4].Width = 80;
                    dataGridViewBillDetails.Columns[5].Width = 80;
                    dataGridViewBillDetails.Columns[6].Width = 80;
                    dataGridViewBillDetails.Columns[7].Width = 80;
                    dataGridViewBillDetails.Columns[8].Width = 80;
                    dataGridViewBillDetails.Columns[12].Width = 80;


                    // This local array hides the form's str field inside this block. It lists 22
                    // columns to hide. Columns not listed, such as PaymentTerms, Destination and
                    // Remark, stay visible.
                    string[] str = { "OtherCharges", "RoundOffValue", "NxtServieDt", "Chequekdtls", "BankName", "Flag", "custid", "billid", "Field1Value", "Field2Value", "Field3Value", "Field4Value", "Field5Value", "Field6Value", "ItemRateGstCalculation", "BuyerOrderNo", "OrderDate", "DispatchedThrough", "PaymentMode", "VehicleName", "Subid", "StateType" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillDetails, str);
                    // Clears the edit fields only when results were found, so a failed search
                    // keeps what is on screen.
                    clearFormFields();
                }
                else
                {
                    dataGridViewBillDetails.DataSource = null;
                    MessageBox.Show("Records not found...");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region GridExtraField

        /// <summary>
        /// Reads the six extra-field labels and two operators from the first ProductLabelMaster
        /// row. It then makes sure the bill item grid has one text column named after each
        /// non-empty label. When the table is empty, the label fields keep their previous values.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                DataTable dt = new DataTable();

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
                }
                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field1Label;
                    // The Contains check makes repeated calls harmless. fillGrid2 calls this once
                    // per item row, and without the check each call would add another column with
                    // the same name.
                    if (!dataGridViewBillGeneration.Columns.Contains(Field1Label))
                    {
                        // New columns go after all existing grid columns, so the extra fields
                        // always appear at the right of the fixed columns.
                        dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                    col2.Name = Field2Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field2Label))
                    {
                        dataGridViewBillGeneration.Columns.Add(col2);
                    }
                }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                    col3.Name = Field3Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field3Label))
                    {
                        dataGridViewBillGeneration.Columns.Add(col3);
                    }
                }
                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                    col4.Name = Field4Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field4Label))
                    {
                        dataGridViewBillGeneration.Columns.Add(col4);
                    }
                }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                    col5.Name = Field5Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field5Label))
                    {
                        dataGridViewBillGeneration.Columns.Add(col5);
                    }
                }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
                    col6.Name = Field6Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field6Label))
                    {
                        dataGridViewBillGeneration.Columns.Add(col6);
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }
        #endregion
        #region  Fill_Grid_2
        /// <summary>
        /// Rebuilds the bill item grid from the active billDtls rows of the given bill in the
        /// current financial year, then recalculates the totals.
        /// </summary>
        private void fillGrid2(string billno)
        {
            try
            {
                string strQuery = "";
                dt.Clear();
                // Mono raises CellLeave when Rows.Clear drops the current cell; its totals would run on an empty grid.
                dataGridViewBillGeneration.CellLeave -= dataGridViewBillGeneration_CellLeave;
                dataGridViewBillGeneration.Rows.Clear();
                // The handler is attached again right away, so edits made by the user after
                // loading still fire CellLeave.
                dataGridViewBillGeneration.CellLeave += dataGridViewBillGeneration_CellLeave;
                if (billNo != "")
                {
                    // The Stock column is computed as 0 in the query itself. ISNULL gives UnitQty,
                    // DiscountPer and PcsPrice a value of 0 when they are NULL.
                    strQuery = "Select Itemname,ItemDesc,(2-2) AS Stock ,HSN,qty,ISNULL(UnitQty,0) as UnitQty,UOM, PricePerUnit as PricePerUnit, total,ISNULL (DiscountPer,0) as dis,discount,taxableAmt,GSTrate,GSTamt,TotalAmt ,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,boxSize,GSTCalculator,ISNULL(PcsPrice,0) AS PcsPrice from billDtls where billno='" + EscapeSqlLiteral(billno) + "' and Flag='A' and FYearId='" + FYearId + "'";
                }
                dt = objdal.GetDataTable(strQuery);

                if (dt.Rows.Count > 0)
                {

                    foreach (DataRow dr in dt.Rows)
                    {
                        // The unit price is rounded to two decimals before it is shown. For
                        // example, 10.456 becomes 10.46.
                        rate = Math.Round(Convert.ToDouble(dr["PricePerUnit"].ToString()), 2);
                        double taxableamt = 0;
                        taxableamt = Convert.ToDouble(dr["taxableAmt"]);
                        // The values are added by position and must follow the grid's column
                        // order: serial, item, description, stock, HSN, quantity, unit quantity,
                        // UOM, box size, piece price, rate, total, discount percent, discount,
                        // taxable amount, GST calculator, GST rate, GST amount, total amount. The
                        // field i gives the serial cell and goes up by one for each row.
                        int rowIndex = dataGridViewBillGeneration.Rows.Add(i, dr["Itemname"].ToString(), dr["ItemDesc"].ToString(), dr["Stock"].ToString(), dr["HSN"].ToString(), dr["qty"].ToString(), dr["UnitQty"].ToString(), dr["UOM"].ToString(),dr["boxSize"].ToString(),dr["PcsPrice"].ToString(), rate, dr["total"].ToString(), dr["dis"].ToString(), dr["discount"].ToString(), taxableamt, dr["GSTCalculator"].ToString(), dr["GSTrate"].ToString(), dr["GSTamt"].ToString(), dr["TotalAmt"].ToString());

                        // Makes sure the extra-label columns exist before the lines below write to
                        // them by name. Otherwise the indexer would throw for a missing column.
                        GridExtraField();
                        if (Field1Label != string.Empty)
                        {
                            // Each extra value is placed in the column named by its label. A label
                            // left empty in ProductLabelMaster means that value is not shown.
                            dataGridViewBillGeneration[Field1Label, rowIndex].Value = Convert.ToString(dr["Field1Value"]);
                        }
                        if (Field2Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field2Label, rowIndex].Value = Convert.ToString(dr["Field2Value"]);
                        }
                        if (Field3Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field3Label, rowIndex].Value = Convert.ToString(dr["Field3Value"]);
                        }
                        if (Field4Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field4Label, rowIndex].Value = Convert.ToString(dr["Field4Value"]);
                        }
                        if (Field5Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field5Label, rowIndex].Value = Convert.ToString(dr["Field5Value"]);
                        }
                        if (Field6Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field6Label, rowIndex].Value = Convert.ToString(dr["Field6Value"]);
                        }
                        i++;
                    }
                }
                else
                {
                    dataGridViewBillDetails.DataSource = null;
                    MessageBox.Show("Records not found...");
                }
                // Runs whether or not any rows were loaded, so the totals match the grid, even
                // when it is empty.
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        public void GetBillConfigDtls()
        {
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s. A null value gives an empty string, because
        /// Convert.ToString returns one for null.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
