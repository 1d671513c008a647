/*
 * Loads a saved bill into the edit form and runs the search panel that picks it. GetCustomerDtls
 * reads the bill header joined to its customer and fills the header controls. It then calls
 * fillGrid2, which rebuilds the item grid from billDtls and calls GridExtraField for every row so
 * that the configurable label columns exist before their values are written by name. After that it
 * fills the customer's other unpaid dues, opening balance and advance for the financial year, and
 * recomputes the totals. fillGrid lists matching active bills in the search grid, and bindBankName
 * fills the bank account combo that UpdateBill reads. Resolution moves and resizes the controls
 * only on narrow screens. These methods share form fields: dt, str, i, the Field labels, CustId,
 * BillId, billNo, Advance and finalbillAmt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RicherTextBox;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        //This function get data from Bill table
        public void GetCustomerDtls()
        {
            String str1;
            // CustomerId goes into the SQL unquoted and InvoiceNo goes in quoted. Only the first
            // returned row is read below, so one bill number should match one row per customer.
            str1 = "select * from Bill b inner join CustomerMaster cm on cm.Custid=b.Custid where cm.Custid=" + CustomerId + " and b.BillNo='" + InvoiceNo + "'";
            dtBill = objdal.GetDataTable(str1);
            // When no bill matches, every control keeps its old value and the item grid is not
            // rebuilt, so the form still shows whatever was loaded before.
            if (dtBill.Rows.Count > 0)
            {
                lblBillno.Text = Convert.ToString(dtBill.Rows[0]["BillNo"]);
                txtCustomerName.Text = Convert.ToString(dtBill.Rows[0]["Custname"]);
                txtCustomerPhone.Text = Convert.ToString(dtBill.Rows[0]["Contno"]);

                lblBillTotal.Text = Convert.ToString(dtBill.Rows[0]["Totalbillamt"]);
                lblFinalamt.Text = Convert.ToString(dtBill.Rows[0]["Finalbillamt"]);
                txtPrePaidAmt.Text = Convert.ToString(dtBill.Rows[0]["Billpaid"]);
                lblPendingAmt.Text = Convert.ToString(dtBill.Rows[0]["Billdue"]);
                txtOtherCharges.Text = Convert.ToString(dtBill.Rows[0]["OtherCharges"]);
                txtCalculationField.Text = Convert.ToString(dtBill.Rows[0]["CalculationFieldValue"]);
                txtRoundOff.Text = Convert.ToString(dtBill.Rows[0]["RoundOffValue"]);
                txtNextDt.Text = Convert.ToString(dtBill.Rows[0]["NxtServieDt"]);
                txtcheque.Text = Convert.ToString(dtBill.Rows[0]["Chequekdtls"]);
                txtBankname.Text = Convert.ToString(dtBill.Rows[0]["BankName"]);
                CustId = Convert.ToString(dtBill.Rows[0]["Custid"]);
                // finalbillAmt keeps the final amount exactly as loaded. UpdateBill compares the
                // edited final amount with it to decide whether the difference goes to the DayBook
                // as a debit or a credit, so it must not change while the user edits.
                finalbillAmt = Convert.ToDouble(dtBill.Rows[0]["Finalbillamt"]);
                txtFieldValue1.Text = Convert.ToString(dtBill.Rows[0]["Field1Value"]);
                txtFieldValue2.Text = Convert.ToString(dtBill.Rows[0]["Field2Value"]);
                txtFieldValue3.Text = Convert.ToString(dtBill.Rows[0]["Field3Value"]);
                txtFieldValue4.Text = Convert.ToString(dtBill.Rows[0]["Field4Value"]);
                txtFieldValue5.Text = Convert.ToString(dtBill.Rows[0]["Field5Value"]);
                txtFieldValue6.Text = Convert.ToString(dtBill.Rows[0]["Field6Value"]);
                // ItemRateGstCalculation is kept in a field and is not shown in any control here.
                ItemRateGstCalculation = Convert.ToString(dtBill.Rows[0]["ItemRateGstCalculation"]);
                txtDisPercent.Text = Convert.ToString(dtBill.Rows[0]["DiscountSlab"]);
                BillId = Convert.ToString(dtBill.Rows[0]["Billid"]);
                // billNo is set before fillGrid2 runs because fillGrid2's guard tests this field
                // and ignores its own parameter.
                billNo = InvoiceNo;
                // fillGrid2 clears and refills the item grid and runs sumOfGridColumn once itself,
                // before the discount and balance boxes below are filled.
                fillGrid2(billNo);

                /////////////////// Get Bill Wise Discount Amount
                txtDisAmtBillWise.Text = Convert.ToString(dtBill.Rows[0]["Discountamt"]);

                //////////////////// Get Pending amount of previous bill
                txtPreBillPendingAmt.Text = objCU.getvalue("SELECT ISNULL( SUM(billDue),0)" +
                                                        " FROM bill WHERE custid='" + CustId + "' AND billDue>0 AND flag='A' " +
                                                        " AND FYearId='" + FYearId + "' AND billid!=" + BillId + "");

                ///////////////// Get Opening Balance and Advance
                DataTable dtGetOpening = new DataTable();
                // Opening balance and advance are kept per customer per financial year, so the
                // same FYearId filter as the queries above applies.
                dtGetOpening = objdal.GetDataTable("SELECT * FROM  CustomerOpening WHERE CustId='" + CustId + "' AND FYearId='" + FYearId + "'");
                if (dtGetOpening.Rows.Count > 0)
                {
                    txtAdvance.Text = dtGetOpening.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dtGetOpening.Rows[0]["OpeningBal"].ToString();
                }
                else
                {
                    txtOpeningBal.Text = "0";
                    txtAdvance.Text = "0";
                }
                // Advance holds the advance still available. UpdateBill spends it against the
                // pending amount and writes the remainder back to CustomerOpening.
                Advance = Convert.ToDouble(txtAdvance.Text);
                // The totals run again here because the earlier pass inside fillGrid2 came before
                // the discount, opening and advance boxes were filled.
                sumOfGridColumn();
            }
        }

        //This function modify form controls location and size for differnt monitors size
        private void Resolution()
        {
            // WorkingArea leaves out the taskbar. Screens wider than 1100 px skip this whole block
            // and keep the designer layout.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth <= 1100)
            {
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
                cbReportType.Location = new Point(693, 22);
                label13.Location = new Point(690, 3);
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


                // The header panel gets the full 1364 px width while the title label is recentred
                // within it.
                panelHeader.Location = new Point(0, 0);
                label1.Location = new Point(464, 3);
                label1.Size = new Size(308, 26);
               
                // The sizes below pair with the locations above. A control moved without its
                // matching size change may overlap its neighbours in this compact layout.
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
                
                cbReportType.Size = new Size(140, 23);
                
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

                // These item grid columns add up to 932 px
                // (25+250+45+40+40+50+60+70+45+55+60+47+65+80), just inside the 942 px grid width
                // set above. Columns not listed here keep their designer widths.
                SrNo.Width = 25;
                ItemName.Width = 250;
                Stock.Width = 45;
                HSNcode.Width = 40;
                Qty.Width = 40;
                unit.Width = 50;
                Price.Width = 60;
                Total.Width = 70;
                CellDisPercent.Width = 45;
                Discount.Width = 55;

                Taxableamt.Width = 60;
                GSTrate.Width = 47;
                GSTamt.Width = 65;
                subtotal.Width = 80;


            }
        }

        //This function binds bank account list in combobox
        private void bindBankName()
        {
            try
            {
                // ddlan shows SubHead and returns SubId as its SelectedValue. The fourth argument
                // is a table name followed by a WHERE clause that picks the account rows.
                // UpdateBill saves this SelectedValue as the bill's SubId and as the SubId of bank
                // DayBook entries.
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7' and Action ='ON'");
            }
            catch (Exception ex)
            {
                // On failure the exception is logged to the database and shown, and the form goes
                // on with ddlan unbound.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        //This function filled gridview using searching bill no or customer name or contact no    
        private void fillGrid()
        {
            try
            {
                string str = "";
                // dt is a shared form field that fillGrid2 also fills, so it is emptied before
                // reuse.
                dt.Clear();
                // The non-short-circuit & evaluates both sides. The prompt appears only when both
                // the search-by list and the search text still show the placeholder.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" &
                                   cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select Bill no or customer name or contact no...");
                }
                else
                {
                    // A query is built only when a search-by option is chosen and the text is not
                    // empty. In any other case str stays at its initial value.
                    if (dropDownSearchBy.SelectedItem.ToString() != "--Select--" && cbSearchParam.Text != String.Empty)
                    {
                        // Doubling single quotes keeps a value such as an apostrophe in a name
                        // inside the SQL literal.
                        string searchText = cbSearchParam.Text.Trim().Replace("'", "''");
                        // The aliases in this SELECT fix the column order of the search grid. The
                        // width settings below depend on that order, and the hidden-column names
                        // depend on these exact names.
                        string searchQuery = "select b.BillNo AS BILLNO,ci.Custname AS CUSTOMER_NAME,ci.Contno AS CONTACT,ci.Custadd as ADDRESSS,b.Totalbillamt AS TOTAL_BILLAMT,b.Billdiscount AS BILL_DISCOUNT,b.Finalbillamt AS FINAL_BILLAMT,b.Billpaid AS BILL_PAID,b.Billdue AS BILL_DUE,b.OtherCharges,b.RoundOffValue,b.NxtServieDt,b.Billdate AS DATE,b.Chequekdtls,b.BankName,b.Flag,ci.custid,b.billid,b.discountslab AS [Dis Per],b.discountAmt AS [Dis Amt],b.Field1Value,b.Field2Value,b.Field3Value,b.Field4Value,b.Field5Value,b.Field6Value,ItemRateGstCalculation,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,CustType,CalculationFieldValue,TotalBillGstSlab,TotalBillGstAmt,PaymentMode,VehicleName,Subid  from bill b inner join CustomerMaster ci on b.Custid=ci.Custid ";

                        // Every option filters a different column but always keeps only active
                        // (Flag='A') bills of the current FYearId, sorted by customer name.
                        // Customer name uses an N'' literal so Unicode names match.
                        if (dropDownSearchBy.SelectedItem.Equals("BILL NO"))
                        {
                            str = searchQuery + " where BillNo='" + searchText + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                        }
                        else if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER NAME"))
                        {
                            str = searchQuery + " where ci.Custname=N'" + searchText + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                        }
                        else if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER CONTACT"))
                        {
                            str = searchQuery + " where ci.Contno ='" + searchText + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                        }
                        else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NO"))
                        {
                            str = searchQuery + " where b.Field1Value ='" + searchText + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                        }
                        else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NAME"))
                        {
                            str = searchQuery + " where b.VehicleName ='" + searchText + "' AND  Flag='A' And b.FYearId='" + FYearId + "' order by ci.Custname asc";
                        }
                    }
                    dt = (objdal.GetDataTable(str));
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewBillDetails.DataSource = dt;
                        // Widths are set by position, so they follow the SELECT order: 1 is
                        // CUSTOMER_NAME, 2 CONTACT, 3 ADDRESSS, 4 to 8 the amount columns up to
                        // BILL_DUE, and 12 is DATE. Adding a column earlier in the SELECT shifts
                        // all of these.
                        dataGridViewBillDetails.Columns[1].Width = 120;
                        dataGridViewBillDetails.Columns[2].Width = 125;
                        dataGridViewBillDetails.Columns[3].Width = 80;
                        dataGridViewBillDetails.Columns[4].Width = 80;
                        dataGridViewBillDetails.Columns[5].Width = 80;
                        dataGridViewBillDetails.Columns[6].Width = 80;
                        dataGridViewBillDetails.Columns[7].Width = 80;
                        dataGridViewBillDetails.Columns[8].Width = 80;
                        dataGridViewBillDetails.Columns[12].Width = 80;
                        // Hidden columns stay in the bound table and are only made invisible in
                        // the grid.
                        string[] hideColumns = { "OtherCharges","RoundOffValue", "NxtServieDt", 
                                                "Chequekdtls","BankName","Flag", "custid", "billid", "Field1Value","Field2Value"
                                            ,"Field3Value","Field4Value","Field5Value","Field6Value","ItemRateGstCalculation","BuyerOrderNo", 
                                            "OrderDate", "DispatchedThrough","PaymentMode",
                                                "VehicleName","Subid"};

                        objdal.GridColumnVisibleFalse(dataGridViewBillDetails, hideColumns);

                        // Form fields are cleared once the results are shown, so no earlier bill's
                        // values remain while the user picks a row.
                        clearFormFields();

                    }
                    else
                    {
                        // With no match the search grid is unbound, so rows from an earlier search
                        // disappear.
                        dataGridViewBillDetails.DataSource = null;
                        MessageBox.Show("Records not found...");
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        //This function find extra fields from ProductLabelMaster and from bill items table show in billItemsgrid of particualr bill no
        public void GridExtraField()
        {
            try
            {
                DataTable dtLabels = new DataTable();

                // This assigns the form-level str field instead of a local, so it overwrites
                // whatever str held before. Only the first ProductLabelMaster row is read. When
                // the table is empty, the label fields keep their previous values.
                str = "Select * from ProductLabelMaster";
                dtLabels = objdal.GetDataTable(str);
                if (dtLabels.Rows.Count > 0)
                {
                    Field1Label = Convert.ToString(dtLabels.Rows[0]["Field1Label"]);
                    Field2Label = Convert.ToString(dtLabels.Rows[0]["Field2Label"]);
                    Field3Label = Convert.ToString(dtLabels.Rows[0]["Field3Label"]);
                    Field4Label = Convert.ToString(dtLabels.Rows[0]["Field4Label"]);
                    Field5Label = Convert.ToString(dtLabels.Rows[0]["Field5Label"]);
                    Field6Label = Convert.ToString(dtLabels.Rows[0]["Field6Label"]);
                    Operator1 = Convert.ToString(dtLabels.Rows[0]["Operator1"]);
                    Operator2 = Convert.ToString(dtLabels.Rows[0]["Operator2"]);
                    CalculationUnit = Convert.ToString(dtLabels.Rows[0]["CalculationUnit"]);
                }
                if (string.IsNullOrEmpty(CalculationUnit))
                {
                    CalculationUnit = "0";
                }

                // Each non-empty label becomes a text column named after the label, and later code
                // reads and writes it by that name. fillGrid2 calls this method once per item row,
                // so the Contains checks are what keep the columns from being added again.
                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field1Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field1Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field2Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field2Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field3Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field3Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                    // When CalculationUnit parses above zero, the Visible flag of the column
                    // object created in this call is set to false. Example: "2.5" hides it and "0"
                    // leaves it shown.
                    if (Convert.ToDouble(CalculationUnit) > 0)
                    {
                        col.Visible = false;

                    }
                }

                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field4Label;

                    if (!dataGridViewBillGeneration.Columns.Contains(Field4Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field5Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field5Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = Field6Label;
                    if (!dataGridViewBillGeneration.Columns.Contains(Field6Label))
                    {
                        this.dataGridViewBillGeneration.Columns.Add(col);
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                // Unlike the other handlers here, this message box takes the form's caption as its
                // title.
                MessageBox.Show(ex.Message, this.Text);
            }

        }

        //This function filled gridview2(billitems gridview) using billno
        private void fillGrid2(string billno)
        {
            try
            {
                string str = "";
                // dt is the shared form table that fillGrid also uses, so earlier search results
                // are dropped here.
                dt.Clear();
                // Mono raises CellLeave when Rows.Clear drops the current cell; its totals would run on an empty grid.
                dataGridViewBillGeneration.CellLeave -= dataGridViewBillGeneration_CellLeave;
                dataGridViewBillGeneration.Rows.Clear();
                dataGridViewBillGeneration.CellLeave += dataGridViewBillGeneration_CellLeave;
                if (billNo != "")
                {
                    // (2-2) makes Stock always 0 for these rows. ISNULL turns a missing UnitQty,
                    // DiscountPer or PcsPrice into 0. Only active lines of this bill in the
                    // current FYearId are read.
                    str = "Select Itemname,ItemDesc,(2-2) AS Stock ,HSN,qty,ISNULL(UnitQty,0) as UnitQty,UOM, PricePerUnit as PricePerUnit, total,ISNULL (DiscountPer,0) as dis,discount,"
                        + "taxableAmt,GSTrate,GSTamt,TotalAmt ,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,boxSize,GSTCalculator,ISNULL(PcsPrice,0) AS PcsPrice,Height,Width from billDtls where billno='" + billno + "' and Flag='A' and FYearId='" + FYearId + "'";
                }

                dt = (objdal.GetDataTable(str));
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // Values are passed by position and must match the grid's column order:
                        // serial i, item, description, stock, HSN, height, width, qty, unit qty,
                        // unit, box size, piece price, price, total, discount %, discount, taxable
                        // amount, GST calculator, GST rate, GST amount, line total. Reordering the
                        // grid's designer columns makes this misplace values.
                        int n = dataGridViewBillGeneration.Rows.Add(i, r["Itemname"].ToString(),
                            Convert.ToString(r["ItemDesc"]), r["Stock"].ToString(), r["HSN"].ToString(),
                            Convert.ToString(r["Height"]), Convert.ToString(r["Width"]),
                                                    r["qty"].ToString(), r["UnitQty"].ToString(), r["UOM"].ToString(),
                            r["boxSize"].ToString(), r["PcsPrice"].ToString(),
                            r["PricePerUnit"].ToString(), r["total"].ToString(), r["dis"].ToString(),
                            r["discount"].ToString(), r["taxableAmt"].ToString(), r["GSTCalculator"].ToString(), r["GSTrate"].ToString(),
                                                    r["GSTamt"].ToString(), r["TotalAmt"].ToString());
                        // Running GridExtraField before each row makes sure the label columns
                        // exist before the by-name writes below.
                        GridExtraField();
                        if (Field1Label != string.Empty)
                        {
                            // Extra values are written by column name into row n, the index that
                            // Rows.Add just returned. A label that is empty gets no column and no
                            // value.
                            dataGridViewBillGeneration[Field1Label,
                           n].Value = Convert.ToString(r["Field1Value"]);
                        }

                        if (Field2Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field2Label,
                                n].Value = Convert.ToString(r["Field2Value"]);
                        }

                        if (Field3Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field3Label,
                                n].Value = Convert.ToString(r["Field3Value"]);
                        }

                        if (Field4Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field4Label,
                                n].Value = Convert.ToString(r["Field4Value"]);
                        }

                        if (Field5Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field5Label,
                                n].Value = Convert.ToString(r["Field5Value"]);
                        }

                        if (Field6Label != string.Empty)
                        {
                            dataGridViewBillGeneration[Field6Label,
                                n].Value = Convert.ToString(r["Field6Value"]);
                        }
                        // i supplies the serial number in the first cell and goes up by one per
                        // row. This method only increments it and never resets it.
                        i = i + 1;
                    }
                }
                else
                {
                    // When the bill has no item lines, the search grid is unbound and the item
                    // grid stays empty from the Rows.Clear above.
                    dataGridViewBillDetails.DataSource = null;
                    MessageBox.Show("Records not found...");
                }

                // Totals are recomputed even when no rows were added, so the total labels reflect
                // an empty grid.
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        public void GetBillConfigDtls()
        {
        }
    }
}
