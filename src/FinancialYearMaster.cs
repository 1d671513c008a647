/*
 * Closes the current financial year and opens the next one. The constructors fill the start date,
 * and the TextChanged handler derives the end date from it. Submit first queues SQL statements in
 * objdal.dtTransaction: it deactivates the old years, inserts the new year, and carries forward
 * customer, supplier, non-GST customer and DayBook sub-head balances. Every queued row is tied to
 * the new year through a MAX(FYEARID) subquery, and the whole batch runs in one call. If that call
 * reports affected rows, the latest row of each of five config tables is copied and stamped with
 * the new year, one statement at a time, and the user is sent back to Login, as Cancel also does.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace MelraRia
{
    public partial class FinancialYearMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Submit works on objdal's dtTransaction queue and UserId. objcu's getvalue reads a single
        /// query result as a string, and its todaysDate stamps the copied config rows.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objcu = new CommonUtility();

        /// <summary>
        /// Each call to GetCurrentTime overwrites both fields: serverTime gets the raw machine
        /// clock reading and _localTime gets the converted value.
        /// </summary>
        DateTime serverTime;
        DateTime _localTime;

        /// <summary>
        /// InitializeComponent must run before the Text assignment so the text box exists. The end
        /// date box is filled by txtStartDate_TextChanged whenever this text changes, so
        /// "01-04-2025" yields "31-03-2026".
        /// </summary>
        public FinancialYearMaster(string str)
        {
            InitializeComponent();
            txtStartDate.Text = str;
        }

        // From the menu: the year after the one logged in.
        public FinancialYearMaster() : this("01-04-" + DataAccessLayer.DataAccessClass._enddt.Year)
        {
        }

        /// <summary>
        /// This runs when the form loads, before the user can click Submit. Submit clears and fills
        /// objdal.dtTransaction on this same objdal instance.
        /// </summary>
        private void FinancialYearMaster_Load(object sender, EventArgs e)
        {
            objdal.CreateDtTransation();
        }

        /// <summary>
        /// Keeps the end date one financial year after the start, always 31 March of the following
        /// calendar year.
        /// </summary>
        private void txtStartDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToDateTime uses the current culture. Only the year is read afterwards,
                // so "01-04-2025" gives year 2025 whether it is read as day-month or month-day.
                DateTime dt = Convert.ToDateTime(txtStartDate.Text);
                dt = dt.AddYears(1);
                // Text that does not parse, such as a half-typed date, throws here. The empty
                // catch then leaves the previous end date in the box.
                txtEndDate.Text = Convert.ToString("31-03-" + dt.Year.ToString());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Nothing is written. The form closes and a new Login form is shown.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                Login auth = new Login();
                auth.Show();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Reads the machine clock and converts it from the machine's own zone to the "India
        /// Standard Time" system zone. On a machine already set to that zone the value comes back
        /// unchanged. TimeZoneInfo throws if that zone id is not registered on the machine.
        /// </summary>
        public DateTime GetCurrentTime()
        {
            serverTime = DateTime.Now;
            _localTime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(serverTime, TimeZoneInfo.Local.Id, "India Standard Time");
            return _localTime;
        }


        /// <summary>
        /// Works in two phases. The year and balance statements are queued and run as one batch.
        /// Only if that batch reports affected rows are the config tables copied, each with its own
        /// immediate call.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // strYear becomes SQL subquery text, not a value. It is concatenated unquoted into
            // each insert, so the database evaluates it when that statement runs. The new
            // FinancialYear insert is queued ahead of every insert that uses it, so by then
            // MAX(FYEARID) already sees the new row.
            String strYear = "";

            try
            {
                // Clearing the queue means statements left over from an earlier Submit that did
                // not complete are never run again.
                objdal.dtTransaction.Clear();

                //To Insert FinancialYear
                strYear = "(SELECT MAX(FYEARID) FROM FinancialYear)";
                
                // The same user id is written as UserID on every opening row, DayBook row and
                // config row created here.
                String sUser = objdal.UserId;


                // Moving both entered dates back one year recovers the outgoing year's range. For
                // example, start 01-04-2025 and end 31-03-2026 give 01-04-2024 to 31-03-2025,
                // which filters the DayBook totals below.
                DateTime stdate = Convert.ToDateTime(txtStartDate.Text);
                stdate = stdate.AddYears(-1);

                DateTime enddate = Convert.ToDateTime(txtEndDate.Text);
                enddate = enddate.AddYears(-1);

                // These two variables are shared by all four carry-forward loops. Every iteration
                // assigns both before building its insert, so nothing leaks from one party to the
                // next.
                double openbal = 0;
                double advance = 0;


                objdal.dtTransaction.Clear();
                // sFyear is read now, while the deactivating update is only queued and not yet
                // run, so the query still finds the outgoing active year. All balances are
                // computed from that year's id.
                String sFyear = objcu.getvalue("Select FyearId from FinancialYear where isActive=1");
                // Queued rows run later in this order. Every year is set inactive, and then the
                // new year is inserted with its dates converted using style 103 (dd/mm/yyyy). The
                // object array alternates parameter name and value.
                objdal.dtTransaction.Rows.Add("Update FinancialYear set IsActive=0");
                objdal.dtTransaction.Rows.Add("INSERT INTO FinancialYear(StartDate,EndDate)" +
                    "VALUES(convert(date,@StartDate,103),convert(date,@EndDate,103))", new object[] { "@StartDate", txtStartDate.Text, "@EndDate", txtEndDate.Text });


                //To Make Customers New Opening Balance start here
                DataTable dtc = objdal.GetDataTable("Select distinct cm.custid from CustomerMaster cm inner join customerOpening co on cm.Custid=co.CustId where co.FYearId='" + sFyear + "'");
                // Only customers that already have a customerOpening row in the outgoing year are
                // carried forward. A customer with none gets no row in the new year.
                if (dtc.Rows.Count > 0)
                {
                    foreach (DataRow drc in dtc.Rows)
                    {
                        string sCustId = drc["Custid"].ToString();
                        // Passing false asks for the balance used with customerOpening. The
                        // non-GST loop below passes true for NonGSTCustomerOpening.
                        double balance =
                            CustomerBalanceHelper.GetCustomerNetBalance(objdal, sCustId, sFyear, false);

                        // A balance of zero or more becomes the opening balance, and a negative
                        // one becomes an advance with the sign dropped. For example, 1200 gives
                        // OpeningBal 1200 and Advance 0, while -250 gives OpeningBal 0 and Advance
                        // 250.
                        if (balance >= 0)
                        {
                            openbal = balance;
                            advance = 0;
                        }
                        else
                        {
                            openbal = 0;
                            advance = Math.Abs(balance);
                        }


                        // OpeningBal and openBal both receive the same amount. FyearID is left as
                        // the strYear subquery so the row attaches to the newly inserted year.
                        objdal.dtTransaction.Rows.Add("INSERT INTO customerOpening" +
                            " (custid,OpeningBal,Advance,openBal,FyearID,UserID)" +
                            " VALUES('" + sCustId + "','" + openbal.ToString() + "','" + advance.ToString() + "','" +
                            openbal.ToString() + "'," + strYear + ",'" + sUser + "')");
                    }
                }
                //To Make Customers New Opening Balance end here


                //To Make Supplier New Opening Balance start here
                DataTable dtsup = objdal.GetDataTable("Select distinct cm.StoreId from SupplierMaster cm inner join SupplierOpening co on cm.StoreId=co.StoreId where co.FYearId='" + sFyear + "'");
                // Follows the same carry-forward rule as customers, keyed by StoreId and limited
                // to suppliers with a SupplierOpening row in the outgoing year.
                if (dtsup.Rows.Count > 0)
                {
                    openbal = 0;
                    advance = 0;
                    foreach (DataRow drsup in dtsup.Rows)
                    {
                        string sQ = drsup["StoreId"].ToString();
                        double balance =
                            SupplierVoucherBalanceHelper.GetSupplierNetBalance(objdal, sQ, sFyear);
                        if (balance >= 0)
                        {
                            openbal = balance;
                            advance = 0;
                        }
                        else
                        {
                            openbal = 0;
                            advance = Math.Abs(balance);
                        }
                        objdal.dtTransaction.Rows.Add("INSERT INTO SupplierOpening (StoreId,OpeningBal,Advance,openBal,FyearID,UserID)" +
                       " VALUES('" + sQ + "','" + openbal.ToString() + "','" + advance.ToString() + "','" + openbal.ToString() + "'," + strYear + ",'" + sUser + "')");
                    }
                }
                //To Make Supplier New Opening Balance end here




                //To Make Customers Non-GST Opening Balance start here
                DataTable dtn = objdal.GetDataTable("Select distinct cm.custid from CustomerMaster cm inner join NonGSTCustomerOpening co on cm.Custid=co.CustId where co.FYearId='" + sFyear + "'");
                // Non-GST customer balances are kept in their own opening table. They are carried
                // forward separately with the helper's flag set to true.
                if (dtn.Rows.Count > 0)
                {
                    foreach (DataRow drn in dtn.Rows)
                    {
                        string sCustId = drn["Custid"].ToString();
                        double balance =
                            CustomerBalanceHelper.GetCustomerNetBalance(objdal, sCustId, sFyear, true);
                        if (balance >= 0)
                        {
                            openbal = balance;
                            advance = 0;
                        }
                        else
                        {
                            openbal = 0;
                            advance = Math.Abs(balance);
                        }


                        objdal.dtTransaction.Rows.Add("INSERT INTO NonGSTCustomerOpening" +
                            " (custid,OpeningBal,Advance,openBal,FyearID,UserID)" +
                            " VALUES('" + sCustId + "','" + openbal.ToString() + "','" + advance.ToString() + "','" + openbal.ToString()
                            + "'," + strYear + ",'" + sUser + "')");
                    }
                }
                //To Make Customers Non-GST Opening Balance end here


                //To Migrate daybook data start here
                if (objdal.GetDataTable("select * from DayBook where FYearId='" + sFyear + "'").Rows.Count > 0)
                {
                    openbal = 0;
                    advance = 0;
                    // The outer query yields one row per SubId and SubHead that has flag 'A'
                    // entries dated inside the outgoing year. Its Debit and Credit sums are not
                    // read. The loop body recomputes both totals per SubId with separate queries.
                    foreach (DataRow drsub in objdal.GetDataTable("SELECT a.SubId,SubHead, SUM(HRS_A) Debit, SUM(HRS_B)Credit FROM(SELECT SubHead,d.TransDt,Paymode,Flag,CASE WHEN d.AccType = 'Debit' THEN Amount ELSE 0 END HRS_A,CASE WHEN d.AccType = 'Credit' THEN Amount ELSE 0 END HRS_B,d.SubId FROM DayBook d inner join SubHead s on d.SubId=s.SubId " +
                        " where d.FYearID='" + sFyear + "') A where flag='A' and TransDt BETWEEN Convert(DATE,'" + stdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND Convert(DATE,'" + enddate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) GROUP BY SubHead,a.SubId").Rows)
                    {
                        string sSub = drsub["SubId"].ToString();
                        String sAccType;
                        string sCredit = objcu.getvalue("select sum(Amount) as Credit" +
                             "   from Daybook WHERE flag='A' and SubId='" + sSub + "' and TransDt BETWEEN Convert(DATE,'" + stdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND Convert(DATE,'" + enddate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND AccType='Credit' and FyearId='" + sFyear + "'");
                        if (sCredit == "")
                        { sCredit = "0.00"; }
                        string sDebit = objcu.getvalue("select sum(Amount) as Debit" +
                                   "   from Daybook WHERE flag='A' and SubId='" + sSub + "' and TransDt BETWEEN Convert(DATE,'" + stdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND Convert(DATE,'" + enddate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND AccType='Debit' and FyearId='" + sFyear + "'");
                        if (sDebit == "")
                        { sDebit = "0.00"; }
                        // The larger side wins and the difference is stored as a positive amount
                        // under that side. For example, credit 1500 and debit 400 give Credit
                        // 1100. Equal totals fall to the else branch and give Debit 0.
                        if (Convert.ToDouble(sCredit) > Convert.ToDouble(sDebit))
                        {
                            openbal = Convert.ToDouble(sCredit) - Convert.ToDouble(sDebit);
                            sAccType = "Credit";
                        }
                        else
                        {
                            openbal = Convert.ToDouble(sDebit) - Convert.ToDouble(sCredit);
                            sAccType = "Debit";
                        }
                        // Each sub-head gets one 'Opening Balance' entry with flag 'A', dated on
                        // the new start date. The next rollover's date range begins on that same
                        // date, so this entry is counted in the next year's totals.
                        objdal.dtTransaction.Rows.Add("INSERT INTO DayBook" +
                    " (SubId,AccType,Amount,Paymode,Remark,Flag,EntryType,TransDt,FyearID,UserID)" +
                    " VALUES('" + sSub + "','" + sAccType + "','" + openbal.ToString() + "','Other','Opening Balance','A','Daybook',convert(date,@StartDate,103)," + strYear + ",'" + sUser + "')", new object[] { "@StartDate", txtStartDate.Text });
                    }
                }
                //To Migrate daybook data end here


                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    //bill config migrate start here for default
                    String billconfig = "Select * from BillConfig where BillConfigId=(select Isnull(Max(BillConfigId),0) from BillConfig) and FyearID <> (" + strYear + ")";
                    // Picks the row with the highest BillConfigId, but only if it does not already
                    // belong to the new year. An empty table yields 0 from Isnull and matches
                    // nothing, so the copy is skipped.
                    DataTable bConfig = objdal.GetDataTable(billconfig);
                    if (bConfig.Rows.Count > 0)
                    {
                        billconfig = "INSERT INTO BillConfig ([BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt]" +
                                        ",[BillDiscount],[Juridiction],[Logo],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate]" +
                                        ",[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise]" +
                                    ",[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI]" +
                                    ",[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label]" +
                                    ",[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation]" +
                                    ",[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation]" +
                                    ",[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation]" +
                                    ",[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[ProductWiseDiscountCalculationbyPerOrAmt],[CalculationByUnitSize],[BatteryFollowup],[CalculationByWholesaleUnit]" +
                                    ",[CustomerWiseFollowup],[ProductWiseInclusiveandExclusiveGstCalculation],[OnlyDisplayWholesaleUnit],[SearchBy],[PaymentSearch],[PartNoSearchCriteria],[SetProductName],[SqftCalculation])" +
                                    " SELECT [BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation],[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation],[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation],[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[ProductWiseDiscountCalculationbyPerOrAmt],[CalculationByUnitSize],[BatteryFollowup],[CalculationByWholesaleUnit],[CustomerWiseFollowup],[ProductWiseInclusiveandExclusiveGstCalculation],[OnlyDisplayWholesaleUnit],[SearchBy],[PaymentSearch],[PartNoSearchCriteria],[SetProductName],[SqftCalculation] " +
                                    " FROM BillConfig where BillConfigId='" + bConfig.Rows[0]["BillConfigId"] + "'";
                        // Copies that row with FYearId, Transdate and UserID left out of the
                        // column list. This runs immediately and outside the dtTransaction batch.
                        objdal.InsertUpdateDeleteData(billconfig);

                        // Stamps every BillConfig row whose FyearId is null, which includes the
                        // fresh copy, with today's date, the new year and the current user.
                        billconfig = "UPDATE BillConfig" +
                                    " SET Transdate='" + objcu.todaysDate() + "',FYearId=(" + strYear + "),UserID='" + sUser + "' where FyearId is Null";
                        objdal.InsertUpdateDeleteData(billconfig);

                    }
                    //bill config migrate end here for default

                    //bill config migrate start here for purchase or bill wise
                    String purConfig = "Select * from PurchaseConfig where PurchaseConfigId=(select Isnull(Max(PurchaseConfigId),0) from PurchaseConfig) and FyearID <> (" + strYear + ")";
                    // Follows the same latest-row copy as BillConfig. Transdate and UserID are
                    // copied as well, then overwritten by the UPDATE that follows.
                    DataTable pConfig = objdal.GetDataTable(purConfig);
                    if (pConfig.Rows.Count > 0)
                    {
                        purConfig = "INSERT INTO PurchaseConfig ([BillNoIntial],[BillNo],[Transdate],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[UserID],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[ShowBarcode],[ShowItemLocation],[ShowCompanyName],[ShowGroupName],[ItemRateGstCalculation],[ShowPoAndProjectname],[FreeQtyCalculation],[LastPurPrice],[CalculationByUomSize],[ProductDiscountCalculationByRateOrAmt],[CalculationByWholesaleUnit],[ProductRateGst],[OnlyDisplayWholesaleUnit],[ProductWiseInclusiveandExclusiveGstCalculation])" +
                                    " SELECT [BillNoIntial],[BillNo],[Transdate],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[UserID],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[ShowBarcode],[ShowItemLocation],[ShowCompanyName],[ShowGroupName],[ItemRateGstCalculation],[ShowPoAndProjectname],[FreeQtyCalculation],[LastPurPrice],[CalculationByUomSize],[ProductDiscountCalculationByRateOrAmt],[CalculationByWholesaleUnit],[ProductRateGst],[OnlyDisplayWholesaleUnit],[ProductWiseInclusiveandExclusiveGstCalculation] " +
                                    " FROM PurchaseConfig where PurchaseConfigId='" + pConfig.Rows[0]["PurchaseConfigId"] + "'";
                        objdal.InsertUpdateDeleteData(purConfig);

                        purConfig = "UPDATE PurchaseConfig " +
                                    " SET Transdate='" + objcu.todaysDate() + "',FYearId=(" + strYear + "),UserID='" + sUser + "' where FyearId is Null";

                        objdal.InsertUpdateDeleteData(purConfig);
                    }
                    //bill config migrate end here for purchase or bill wise


                    //bill config migrate start here for GST
                    String billconfigGST = "Select * from BillConfigWithoutGST where BillConfigId=(select Isnull(Max(BillConfigId),0) from BillConfigWithoutGST) and FyearID <> (" + strYear + ")";
                    // The non-GST bill settings table is copied the same way, with its smaller
                    // column set.
                    DataTable bConfigGST = objdal.GetDataTable(billconfigGST);
                    if (bConfigGST.Rows.Count > 0)
                    {
                        billconfigGST = "INSERT INTO BillConfigWithoutGST ([BillNoIntial],[BillNo],[Transdate],[BankDetails],[UserID],[ReduceStockValue],[SaleProductDuplicate],[BillFormat],[SystemDateTime],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[Juridiction],[Logo],[QtyCalculation],[UnitQtyCalculation],[CalculationBySalePrice])" +
                                        " SELECT  [BillNoIntial],[BillNo],[Transdate],[BankDetails],[UserID],[ReduceStockValue],[SaleProductDuplicate],[BillFormat],[SystemDateTime],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[Juridiction],[Logo],[QtyCalculation],[UnitQtyCalculation],[CalculationBySalePrice] " +
                                        " FROM [BillConfigWithoutGST] where BillConfigId='" + bConfigGST.Rows[0]["BillConfigId"] + "'";
                        objdal.InsertUpdateDeleteData(billconfigGST);

                        billconfigGST = "UPDATE BillConfigWithoutGST" +
                                        " SET Transdate='" + objcu.todaysDate() + "',FYearId=(" + strYear + "),UserID='" + sUser + "' where FyearId is Null";
                        objdal.InsertUpdateDeleteData(billconfigGST);

                    }
                    //bill config migrate end here for GST



                    //salary config migrate start here
                    String sconfig = "Select * from SalaryConfig where Scid=(select Isnull(Max(Scid),0) from SalaryConfig) and FyearID <> (" + strYear + ")";
                    // Only SetSalaryBy and Userid are copied. The UPDATE then sets Transdate,
                    // FYearId and UserID on every row whose FyearId is null.
                    DataTable salConfig = objdal.GetDataTable(sconfig);
                    if (salConfig.Rows.Count > 0)
                    {
                        sconfig = "INSERT INTO SalaryConfig ([SetSalaryBy],[Userid])" +
                                    " SELECT [SetSalaryBy],[Userid]" +
                                    " FROM [SalaryConfig] where Scid='" + salConfig.Rows[0]["Scid"] + "'  ";
                        objdal.InsertUpdateDeleteData(sconfig);

                        sconfig = "UPDATE SalaryConfig" +
                                    " SET Transdate='" + objcu.todaysDate() + "',FYearId=(" + strYear + "),UserID='" + sUser + "' where FyearId is Null";
                        objdal.InsertUpdateDeleteData(sconfig);

                    }
                    //salary config migrate end here




                    //estimation config migrate start here
                    String econfig = "Select * from EstimationConfig where EstConfigId=(select Isnull(Max(EstConfigId),0) from EstimationConfig) and FyearID <> (" + strYear + ")";
                    // Estimation settings follow the same pattern. UserID is copied while
                    // Transdate is not, and both are set by the UPDATE below.
                    DataTable esConfig = objdal.GetDataTable(econfig);
                    if (esConfig.Rows.Count > 0)
                    {
                        econfig = "INSERT INTO EstimationConfig ([BillNoIntial],[BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[UserID],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation],[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation],[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation],[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[TNC])" +
                                    " SELECT [BillNoIntial],[BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[UserID],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation],[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation],[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation],[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[TNC] " +
                                    " FROM [EstimationConfig] where EstConfigId='" + esConfig.Rows[0]["EstConfigId"] + "'";
                        objdal.InsertUpdateDeleteData(econfig);

                        econfig = "UPDATE EstimationConfig" +
                                    " SET Transdate='" + objcu.todaysDate() + "',FYearId=(" + strYear + "),UserID='" + sUser + "' where FyearId is Null";
                        objdal.InsertUpdateDeleteData(econfig);

                    }
                    //estimation config migrate end here



                    MessageBox.Show("Record saved successfully.");
                    // This is reached only when the batch call returns more than zero. Otherwise
                    // no message appears and the form stays open, and the queue is cleared at the
                    // start of the next Submit.
                    this.Close();
                    Login auth = new Login();
                    auth.Show();
                }

            }
            catch (Exception ex)
            {
                // An exception from either phase shows its message and leaves the form open.
                // Statements that had already run before the exception are not reversed by this
                // handler.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
