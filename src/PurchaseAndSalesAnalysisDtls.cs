/*
 * Shows purchase lines and sales (bill) lines side by side, filtered by a criterion picked in a
 * combo box, with quantity and amount totals and an average price for each side. Choosing a
 * criterion shows only the date pickers and name combos it uses, and fills those combos from the
 * supplier, customer or product tables. The Generate Report button builds one purchase SQL string
 * and one sales SQL string from that criterion. It runs each non-empty string through the
 * data-access object, binds the results to the two grids and calls the matching sum method, which
 * reads grid cells by their column aliases. The fields dt, dtt and the four query strings are
 * state shared between the handlers, and each click resets them first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class PurchaseAndSalesAnalysisDtls : Form
    {
        /// <summary>
        /// Lets Escape close the form from any focused control, because ProcessCmdKey sees command
        /// keys before the child control does.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            // The base call still runs after Close, so every other key keeps its normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Holds the last purchase result, which is bound to dgvPurchaseAnalysis. It is cleared at
        /// the start of each report run.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Holds the last sales result, which is bound to dgvSalesAnalysis. It follows the same
        /// clearing rule as dt.
        /// </summary>
        DataTable dtt = new DataTable();
        /// <summary>
        /// Shared data-access object used for grid setup, combo binding, the financial year and
        /// every query on this form.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        CommonUtility objCu = new CommonUtility();

        string sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// strQuery is the base purchase SELECT, and conditionentry is that SELECT plus the WHERE
        /// clause for the chosen criterion. An empty conditionentry means the purchase query is
        /// skipped.
        /// </summary>
        string strQuery = ""; string conditionentry = ""; string UserId = ""; string FYearId = "";

        /// <summary>
        /// strQry is the base sales SELECT, and StrCon is the full sales statement. An empty StrCon
        /// means the sales query is skipped.
        /// </summary>
        string strQry = ""; string StrCon = "";
        public PurchaseAndSalesAnalysisDtls()
        {
            // InitializeComponent has to run first, because it creates the grids that the two
            // font-size calls act on.
            InitializeComponent();
            objdal.SetGridViewFontSize(dgvPurchaseAnalysis);
            objdal.SetGridViewFontSize(dgvSalesAnalysis);
        }

        /// <summary>
        /// Sets up both grids, copies the financial year and user ids from objdal, resets the
        /// criterion and fills the year combo. Any exception is shown and passed to SendExcepToDB.
        /// </summary>
        private void PurchaseAndSalesAnalysisDtls_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the form caption into the heading label, so the heading follows whatever
                // Text the form is given.
                label1.Text = this.Text;
                objdal.GridViewReadOnlyTrueFalse(dgvSalesAnalysis, true);
                objdal.GridViewAllowUserToAddRows(dgvSalesAnalysis, false);
                objdal.GridViewReadOnlyTrueFalse(dgvPurchaseAnalysis, true);
                objdal.GridViewAllowUserToAddRows(dgvPurchaseAnalysis, false);
                this.FYearId = objdal.FYearId;
                this.UserId = objdal.UserId;
                // Index 0 is "--Select--". Setting it raises
                // cbSearchCriteria_SelectedIndexChanged, which hides the date pickers and both
                // name combos until a real criterion is chosen.
                cbSearchCriteria.SelectedIndex = 0;
                objdal.bindFinancialYear(cbFinancialYear);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Sets both pickers to midnight today and switches their display to 12-hour time. Changing
        /// CustomFormat also changes the Text that btnGenerateReport reads as the from and to
        /// dates.
        /// </summary>
        public void SetTime()
        {
            dateTimePickerFromDate.Value = DateTime.Now.Date;
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "hh:mm:ss tt";

            dateTimePickerToDate.Value = DateTime.Now.Date;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.CustomFormat = "hh:mm:ss tt";
        }

        /// <summary>
        /// Runs the purchase and sales queries for the chosen criterion and fills both grids and
        /// their totals. Date criteria reject a from date later than the to date before any query
        /// is built.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the rows of dt and dtt empties any grid still bound to them. A
                // criterion that skips one side therefore leaves that grid empty rather than
                // showing old rows.
                dt.Rows.Clear(); dtt.Rows.Clear();
                this.dgvPurchaseAnalysis.Refresh(); this.dgvSalesAnalysis.Refresh();

                // The query strings are fields, so they must be reset here. Otherwise a criterion
                // with no branch on one side would rerun the previous click's statement.
                strQry = ""; strQuery = ""; conditionentry = ""; StrCon = "";
                string fromdate = dateTimePickerFromDate.Text;
                string todate = dateTimePickerToDate.Text;
                // Doubling each single quote lets a name sit inside the N'...' T-SQL literals
                // below; for example, O'Neil becomes O''Neil.
                string custName = cbCustName.Text.Replace("'", "''");
                string productName = cbProductName.Text.Replace("'", "''");

                // Both picker texts are in dd/MM/yyyy format. Convert.ToDateTime parses them with
                // the current culture, and a parse failure lands in the catch block below.
                if (Convert.ToDateTime(fromdate) > Convert.ToDateTime(todate))
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }

                // The aliases QTY and TOTAL PUR AMT are the column names SumofPurchaseGrid reads,
                // so they must stay in step with it.
                strQuery = "select sm.StoreName as [STORE NAME],pd.Itemname AS [ITEM NAME],pd.Qty AS [QTY],pd.PricePerUnit AS [PRICE],pd.Total AS [TOTAL PUR AMT],pp.PurDate AS [PUR DATE] from PurchaseProductDtls pd inner join PurchaseProduct pp on pp.PPId=pd.PPId inner join SupplierMaster sm on sm.StoreId=pp.StoreId       ";

                // Only "--Select--", DATE, the product criteria and the supplier criteria get a
                // purchase branch. The customer-only criteria leave conditionentry empty, so the
                // purchase grid is not queried.
                if (cbSearchCriteria.Text == "--Select--")
                {
                    conditionentry = strQuery;
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    // SQL Server style 103 reads the text as dd/mm/yyyy, matching the pickers'
                    // format. BETWEEN includes both end dates, and flag 'A' limits the rows to
                    // those with that flag.
                    conditionentry = strQuery + "where pp.purdate between Convert(date,'" + fromdate + "',103) and Convert(date,'" + todate + "',103) AND pp.flag='A' ";
                }
                else if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    // The supplier filter reuses cbCustName, which is bound to SupplierMaster when
                    // a supplier criterion is selected.
                    conditionentry = strQuery + "where pp.purdate between Convert(date,'" + fromdate + "',103) and Convert(date,'" + todate + "',103) AND pp.flag='A' AND sm.StoreName=N'" + custName + "'";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    conditionentry = strQuery + "where pp.purdate between Convert(date,'" + fromdate + "',103) and Convert(date,'" + todate + "',103) AND pp.flag='A'  AND pd.ItemName=N'" + productName + "'";
                }
                else if (cbSearchCriteria.Text == "DATE SUPLLIER AND PRODUCT NAME")
                {
                    conditionentry = strQuery + "where pp.purdate between Convert(date,'" + fromdate + "',103) and Convert(date,'" + todate + "',103) AND pp.flag='A' AND  pd.ItemName=N'" + productName + "' AND sm.StoreName=N'" + custName + "'";
                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    // When the product combo still shows "--Select--", the product filter is
                    // dropped and every flagged purchase line is returned.
                    if (cbProductName.Text != "--Select--")
                        conditionentry = strQuery + "where  pp.flag='A' AND pd.ItemName=N'" + productName + "'";
                    else
                        conditionentry = strQuery + "where  pp.flag='A'";
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND SUPPLIER NAME")
                {
                    conditionentry = strQuery + "where pp.flag='A' AND pd.ItemName=N'" + productName + "' AND sm.StoreName=N'" + custName + "'";
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    // The same fallback applies to supplier: with "--Select--" shown, the supplier
                    // condition is left out.
                    if (cbCustName.Text != "--Select--")
                        conditionentry = strQuery + "where pp.flag='A' AND  sm.StoreName=N'" + custName + "'";
                    else
                        conditionentry = strQuery + "where pp.flag='A'";
                }
                // Sales use QTY and TOTAL BILL AMT, the aliases SumofSalesGrid reads. Bill rows
                // join CustomerMaster rather than SupplierMaster.
                strQry = "select cm.Custname as [CUST NAME],bd.Itemname as [ITEM NAME],BD.Qty AS [QTY],BD.PricePerUnit AS [PRICE],BD.Total AS [TOTAL BILL AMT] ,Billdate AS [BILL DATE] from BillDtls bd inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.Custid=b.Custid";

                // Sales branches exist for "--Select--", DATE, the product criteria and the
                // customer criteria. Supplier-only criteria leave StrCon empty, so only the
                // purchase grid is filled.
                if (cbSearchCriteria.Text == "--Select--")
                {
                    StrCon = strQry;
                }
                if (cbSearchCriteria.Text == "DATE")
                {
                    // Casting billdate to date drops any time of day, so bills on the to date
                    // itself still fall inside BETWEEN. Each end is parsed with style 103 and
                    // rewritten in style 121 (yyyy-mm-dd hh:mi:ss.mmm). Both the bill header flag
                    // and the detail flag must be 'A'.
                    StrCon = strQry + " where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + todate + "',103),121) AND b.flag='A' AND bd.FLAG='A' ";
                }
                else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
                    StrCon = strQry + " where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + todate + "',103),121) AND b.flag='A' AND bd.FLAG='A'  AND cm.CustName=N'" + custName + "' ";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    StrCon = strQry + " where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + todate + "',103),121) AND b.flag='A' AND bd.FLAG='A'  AND bd.ItemName=N'" + productName + "' ";
                }
                else if (cbSearchCriteria.Text == "DATE CUSTOMER AND PRODUCT NAME")
                {
                    StrCon = strQry + " where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + todate + "',103),121) AND b.flag='A' AND bd.FLAG='A'  AND cm.CustName=N'" + custName + "' AND bd.ItemName=N'" + productName + "' ";
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND CUSTOMER NAME")
                {
                    // Product and customer are both required here. There is no "--Select--"
                    // fallback, so a combo left at "--Select--" is matched literally.
                    StrCon = strQry + " where  b.flag='A' AND bd.FLAG='A'  AND cm.CustName=N'" + custName + "' AND bd.ItemName=N'" + productName + "' ";
                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    if (cbProductName.Text != "--Select--")
                        StrCon = strQry + " where  b.flag='A' AND bd.FLAG='A'  AND bd.ItemName=N'" + productName + "' ";
                    else
                        StrCon = strQry + " where  b.flag='A' AND bd.FLAG='A'    ";
                }
                else if (cbSearchCriteria.Text == "CUSTOMER NAME")
                {
                    if (cbCustName.Text != "--Select--")
                        StrCon = strQry + " where  b.flag='A' AND bd.FLAG='A'   AND cm.CustName=N'" + custName + "'";
                    else
                        StrCon = strQry + " where  b.flag='A' AND bd.FLAG='A' ";
                }

                // Each side runs on its own. An empty result shows a message and unbinds only that
                // grid, and the sum method is called only when rows came back.
                if (conditionentry != "")
                {
                    dt = objdal.GetDataTable(conditionentry);
                    // With zero rows, SumofPurchaseGrid is not called, so the purchase total
                    // labels and average box keep their previous text.
                    if (dt.Rows.Count > 0)
                    {
                        dgvPurchaseAnalysis.DataSource = dt;
                        SumofPurchaseGrid();
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found");
                        this.dgvPurchaseAnalysis.DataSource = null;
                    }
                }
                // The sales side can show its own "Record Not Found", so a date criterion with no
                // data on either side shows the message twice.
                if (StrCon != "")
                {
                    dtt = objdal.GetDataTable(StrCon);
                    if (dtt.Rows.Count > 0)
                    {
                        dgvSalesAnalysis.DataSource = dtt;
                        SumofSalesGrid();
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found");
                        this.dgvSalesAnalysis.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text); DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Totals the QTY and TOTAL PUR AMT cells of every purchase grid row and writes the sums,
        /// rounded to 2 places, to the purchase labels and the average box. Failures are shown and
        /// passed to SendExcepToDB.
        /// </summary>
        public void SumofPurchaseGrid()
        {
            try
            {
                // The sums are doubles, so amounts that looked exact in the table can show small
                // rounding errors before Math.Round(…, 2) trims them.
                double lineQty, qtySum = 0, amtSum = 0;
                double lineAmt;
                for (int i = 0; i < dgvPurchaseAnalysis.Rows.Count; i++)
                {
                    // A cell that fails to parse sets lineQty to 0, so it adds nothing. The names "QTY"
                    // and "TOTAL PUR AMT" must match the column aliases in the purchase query.
                    double.TryParse(Convert.ToString(dgvPurchaseAnalysis.Rows[i].Cells["QTY"].Value), out lineQty);
                    qtySum += lineQty;

                    // The labels are rewritten on every row, so after the loop they hold the
                    // totals over all rows.
                    lblPurQtySum.Text = Math.Round(qtySum, 2).ToString();
                    double.TryParse(Convert.ToString(dgvPurchaseAnalysis.Rows[i].Cells["TOTAL PUR AMT"].Value), out lineAmt);
                    amtSum += lineAmt;
                    lblPurTotalSum.Text = Math.Round(amtSum, 2).ToString();
                    // The average is total amount divided by total quantity, not a mean of the
                    // unit prices. For example, rows (2, 100) and (3, 200) give 300 / 5 = 60. A
                    // zero quantity sum makes the double division yield NaN or Infinity rather
                    // than throw.
                    txtAvgPurPrice.Text = Convert.ToString(Math.Round(amtSum / qtySum, 2));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text); DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Mirrors SumofPurchaseGrid for the sales grid, reading QTY and TOTAL BILL AMT and writing
        /// the bill labels and the sales average box.
        /// </summary>
        public void SumofSalesGrid()
        {
            try
            {
                double lineQty, qtySum = 0, amtSum = 0;
                double lineAmt;
                for (int i = 0; i < dgvSalesAnalysis.Rows.Count; i++)
                {
                    double.TryParse(Convert.ToString(dgvSalesAnalysis.Rows[i].Cells["QTY"].Value), out lineQty);
                    qtySum += lineQty;

                    lblBillQtySum.Text = Math.Round(qtySum, 2).ToString();
                    double.TryParse(Convert.ToString(dgvSalesAnalysis.Rows[i].Cells["TOTAL BILL AMT"].Value), out lineAmt);
                    amtSum += lineAmt;
                    lblBillTotalSum.Text = Math.Round(amtSum, 2).ToString();
                    // Like the purchase average, this is amount over quantity. Unparseable cells
                    // count as 0 in both sums.
                    txtAvgSalesPrice.Text = Convert.ToString(Math.Round(amtSum / qtySum, 2));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text); DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Shows only the inputs the chosen criterion uses and relabels the shared cbCustName as
        /// SUPPLIER NAME or CUSTOMER NAME. Every branch except "--Select--" and DATE then calls
        /// bindCustomerAndUserName to load the matching lists.
        /// </summary>
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSearchCriteria.Text == "--Select--")
                {
                    // For "--Select--", all filter inputs are hidden, which matches the unfiltered
                    // queries built for that choice.
                    lblCustName.Visible = cbProductName.Visible = cbCustName.Visible = lblProductName.Visible = lblFromDate.Visible = false;
                    dateTimePickerFromDate.Visible = false; lblToDate.Visible = false; dateTimePickerToDate.Visible = false;
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    lblCustName.Visible = cbProductName.Visible = cbCustName.Visible = lblProductName.Visible = false;
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                }
                else if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                    lblProductName.Visible = cbProductName.Visible = false;
                    // cbCustName serves both suppliers and customers. The label text is the only
                    // visible sign of which table it is bound to at the moment.
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "SUPPLIER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                    lblProductName.Visible = cbProductName.Visible = false;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "CUSTOMER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                    lblProductName.Visible = cbProductName.Visible = true;
                    lblCustName.Visible = cbCustName.Visible = false;
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "DATE SUPLLIER AND PRODUCT NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                    lblProductName.Visible = cbProductName.Visible = true;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "SUPPLIER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "DATE CUSTOMER AND PRODUCT NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = true; lblToDate.Visible = dateTimePickerToDate.Visible = true;
                    lblProductName.Visible = cbProductName.Visible = true;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "CUSTOMER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND SUPPLIER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = false; lblToDate.Visible = dateTimePickerToDate.Visible = false;
                    lblProductName.Visible = cbProductName.Visible = true;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "SUPPLIER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND CUSTOMER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = false; lblToDate.Visible = dateTimePickerToDate.Visible = false;
                    lblProductName.Visible = cbProductName.Visible = true;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "CUSTOMER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = false; lblToDate.Visible = dateTimePickerToDate.Visible = false;
                    lblProductName.Visible = cbProductName.Visible = false;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "SUPPLIER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "CUSTOMER NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = false; lblToDate.Visible = dateTimePickerToDate.Visible = false;
                    lblProductName.Visible = cbProductName.Visible = false;
                    lblCustName.Visible = cbCustName.Visible = true; lblCustName.Text = "CUSTOMER NAME";
                    bindCustomerAndUserName();
                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    lblFromDate.Visible = dateTimePickerFromDate.Visible = false; lblToDate.Visible = dateTimePickerToDate.Visible = false;
                    lblProductName.Visible = cbProductName.Visible = true;
                    // The label is set while hidden, and bindCustomerAndUserName sets it to the
                    // same text again.
                    lblCustName.Visible = cbCustName.Visible = false; lblCustName.Text = "PRODUCT NAME";
                    bindCustomerAndUserName();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text); DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// Fills cbCustName, cbProductName or both from the master table that the criterion filters
        /// on, with autocomplete lists. Exceptions are only shown here, not passed to
        /// SendExcepToDB.
        /// </summary>
        public void bindCustomerAndUserName()
        {
            try
            {
                // Each supplier criterion rebinds cbCustName to StoreId/StoreName, replacing any
                // customer list it held, and the reverse happens for customer criteria.
                if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME" || cbSearchCriteria.Text == "SUPPLIER NAME" || cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    objdal.bindComboBox(cbCustName, "StoreId", "StoreName", "SupplierMaster");
                    objdal.AutoComplete(cbCustName, "select Distinct StoreName from SupplierMaster");
                    lblCustName.Text = "SUPPLIER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME" || cbSearchCriteria.Text == "CUSTOMER NAME" || cbSearchCriteria.Text == "CUSTOMER NAME")
                {
                    objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbCustName, "SELECT Distinct Custname FROM CustomerMaster");
                    lblCustName.Text = "CUSTOMER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    objdal.bindComboBox(cbProductName, "Itemname", "ProductDtls");
                    objdal.AutoComplete(cbProductName, "SELECT Distinct Itemname FROM ProductDtls");
                    lblCustName.Text = "PRODUCT NAME";
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND SUPPLIER NAME" || cbSearchCriteria.Text == "DATE SUPLLIER AND PRODUCT NAME")
                {
                    objdal.bindComboBox(cbProductName, "Itemname", "ProductDtls");
                    objdal.AutoComplete(cbProductName, "SELECT Distinct Itemname FROM ProductDtls");
                    lblCustName.Text = "PRODUCT NAME";

                    // In the combined branches the label is written twice, and the second write
                    // wins, so it ends as SUPPLIER NAME (or CUSTOMER NAME below).
                    objdal.bindComboBox(cbCustName, "StoreId", "StoreName", "SupplierMaster");
                    objdal.AutoComplete(cbCustName, "select Distinct StoreName from SupplierMaster");
                    lblCustName.Text = "SUPPLIER NAME";
                }
                else if (cbSearchCriteria.Text == "PRODUCT AND CUSTOMER NAME" || cbSearchCriteria.Text == "DATE CUSTOMER AND PRODUCT NAME")
                {
                    objdal.bindComboBox(cbProductName, "Itemname", "ProductDtls");
                    objdal.AutoComplete(cbProductName, "SELECT Distinct Itemname FROM ProductDtls");
                    lblCustName.Text = "PRODUCT NAME";

                    objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbCustName, "SELECT Distinct Custname FROM CustomerMaster");
                    lblCustName.Text = "CUSTOMER NAME";
                }
            }
            catch (Exception ex)
            {
                // A binding failure is caught here, so the caller's catch never sees it and the
                // combo may keep its previous list.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes the year combo, the prefix "d." and an empty string to GetFYearIdQuery whenever
        /// the selected year changes. This handler keeps no result from that call.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            objdal.GetFYearIdQuery(cbFinancialYear, "d.", "");
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void cbCustName_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Character 39 is the single quote. Marking it handled keeps it out of the typed text,
            // alongside the quote doubling in btnGenerateReport.
            if (e.KeyChar == 39)  //('''ASCII Value=39)
                e.Handled = true;
        }

        /// <summary>
        /// Applies the same single-quote block to the product combo.
        /// </summary>
        private void cbProductName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 39)  //('''ASCII Value=39)
                e.Handled = true;
        }


    }
}
