/*
 * Runs the voucher report screen. The voucher type, status, search mode, financial year and the
 * name or date inputs decide which SQL bindGrid builds, and each result row is copied into a fixed
 * set of grid columns with a serial number. The combo change handlers chain into each other: the
 * voucher type rebuilds the search modes, and the search mode resets the visible inputs and the
 * name list. Links in each grid row reprint one voucher, flag it rejected, or open a bill or
 * purchase form, and btnMultiConvertBill does the last for all ticked rows. The print buttons call
 * SearchCustOrSuppWiseRpt to set shared SQL pieces, queue name/query pairs in
 * objdal.dtTransactionForDataSet, and pass the resulting DataSet to a Crystal report file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public partial class VoucherRpt : Form
    {
        // dt for DataBind to datagridview...        
        private DataTable dt = new System.Data.DataTable();

        // object for DataAccessClass
        private DataAccessClass objdal = new DataAccessClass();

        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        string sGetString = CommonUtility.sDecrpt;
        string UserId = "";
        /// <summary>
        /// Copied from objdal at load. The cancel updates use it to pick Voucher rows, and the bill
        /// and purchase forms receive it. It does not follow whatever year cbFinancialYear shows
        /// later.
        /// </summary>
        string FYearId = "";
        /// <summary>
        /// This field and the four after it are set together by SearchCustOrSuppWiseRpt and spliced
        /// into the print and cancel queries. They keep the values from the last call, so btnPrint,
        /// btnPrintWithDtls, btnPrintMultiple and the cancel link each call that method before
        /// building SQL.
        /// </summary>
        string CustSupInnerJoin = "";
        string CustOrSuppName = "";
        string VoucherType = "";
        string PpidOrBillID = "";
        string Name = "";
        /// <summary>
        /// TableName and query are scratch fields for the name/query pairs added to
        /// objdal.dtTransactionForDataSet by btnPrint and PrintShowBill, and btnPrintWithDtls uses
        /// TableName as well. bindGrid, btnPrintWithDtls and btnPrintMultiple declare a local query
        /// that hides this field.
        /// </summary>
        string TableName = "";
        string query = "";
        private int idColIndex;

        /// <summary>
        /// addDataGridHeaders creates columns 0 to 13, so the check-box column, when it is added,
        /// lands next at index 14. btnMultiConvertBill reads the tick state through this index, so
        /// the two must change together.
        /// </summary>
        int checkBoxColIndex = 14;
        /// <summary>
        /// SQL fragment built by cbFinancialYear_SelectedIndexChanged with a "V." prefix and
        /// appended to every report WHERE clause. It is empty until a year is selected, and while
        /// it is empty the queries carry no year condition.
        /// </summary>
        string ActiveYear = "";
        /// <summary>
        /// Same kind of fragment built with a "bc." prefix. Only PrintShowBill reads it, because
        /// that query alone joins BillConfig under the alias bc.
        /// </summary>
        string ActiveYearForDtls = "";

        // constructor 
        public VoucherRpt()
        {
            // The grid only exists after InitializeComponent has run, so the font setup for it has
            // to come second.
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {

        }

        #region SqlValue

        /// <summary>
        /// escape single quotes of a value used inside a sql string literal
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubling each single quote keeps the value inside the surrounding '...' literal, so
            // Men's Wear becomes Men''s Wear. A null value gives an empty string, which makes a
            // name filter compare against ''. Callers still write the N prefix and the enclosing
            // quotes themselves.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region Visibility

        /// <summary>
        /// visibility
        /// </summary>
        private void visibility()
        {
            // Shows or hides the date pickers, the name box and the multi-convert button to suit
            // the search mode, and for modes that need a name it refills the name list. Text in
            // cbSearchBy that matches none of the seven modes, such as the empty text at first
            // load, changes nothing. It runs from load, from the search-mode change and from the
            // status change.
            try
            {
                if (cbSearchBy.Text == "DATE AND CUSTOMER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = true;
                    // bindCustNameOrProductName also writes lblName.Text. This branch sets no
                    // label itself, so it depends on that call to put CUSTOMER NAME back after a
                    // product or supplier search has changed the label.
                    bindCustNameOrProductName();
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchBy.Text == "DATE")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    // In DATE mode the name list is not rebound. It keeps its previous items but
                    // stays hidden, and bindGrid's DATE queries never read it.
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    btnMultiConvertBill.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchBy.Text == "CUSTOMER")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = true;
                    txtCustomerName.Focus();
                    bindCustNameOrProductName();
                }
                else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = false;
                    // bindCustNameOrProductName, called two lines later, writes the same label
                    // text again.
                    lblName.Text = "PRODUCT NAME";
                    txtCustomerName.Focus();
                    bindCustNameOrProductName();
                }
                else if (cbSearchBy.Text == "PRODUCT NAME")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = false;
                    lblName.Text = "PRODUCT NAME";
                    txtCustomerName.Focus();
                    bindCustNameOrProductName();
                }
                else if (cbSearchBy.Text == "DATE AND SUPPLIER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = true;
                    lblName.Text = "SUPPLIER NAME";
                    bindCustNameOrProductName();
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchBy.Text == "SUPPLIER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    btnMultiConvertBill.Visible = true;
                    lblName.Text = "SUPPLIER NAME";
                    dateTimePickerFromDate.Focus();
                    bindCustNameOrProductName();
                }
            }
            catch (Exception ex)
            {
                // Errors from rebinding the list are shown and not rethrown. By then the
                // visibility changes above have already been applied.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region VoucherRpt_Load

        /// <summary>
        /// VoucherRpt_Load
        /// </summary>
        private void VoucherRpt_Load(object sender, EventArgs e)
        {
            // Order matters here. visibility runs while cbSearchBy has no items and so matches no
            // branch. Setting cbVoucherType below fills cbSearchBy through its change handlers,
            // and those rerun visibility and the list binding for the first search mode.
            try
            {
                // The heading label copies the window title, so it reads VOUCHER REPORT as the
                // designer sets it, and btnPrint puts the same title into its query.
                label1.Text = this.Text;
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                visibility();
                setDateFormats();         
                // Creates the shared name/query table. btnPrint and btnPrintWithDtls clear and
                // fill it later but never create it; PrintShowBill and btnPrintMultiple create it
                // again themselves.
                objdal.CreateDtTransationForDataSet();
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, false);
                objdal.GridViewColumnHeaderCellBold(dataGridViewReport);
                // cbSearchBy has no selection yet, so no branch in this call matches and the name
                // list stays empty. It is filled once the voucher type change below selects a
                // search mode.
                bindCustNameOrProductName();
                // Selecting INVOICE raises both SelectedIndexChanged and TextChanged. Each one
                // runs AddItemsInCBsearchBy, which fills the invoice search modes and selects
                // DATE.
                cbVoucherType.SelectedIndex = 0;
                // Selecting NON CONVERT BILL runs cbStatus_SelectedIndexChanged, which reruns
                // visibility for the DATE mode chosen just before.
                cbStatus.SelectedIndex = 0;
                objdal.bindFinancialYear(cbFinancialYear);
                // Index 1 raises cbFinancialYear_SelectedIndexChanged, which builds ActiveYear and
                // ActiveYearForDtls. The list needs at least two entries. With fewer, the setter
                // throws, the catch shows the message, and cbVoucherFormat is never selected.
                cbFinancialYear.SelectedIndex = 1;
                cbVoucherFormat.SelectedIndex = 0;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }        
        #endregion

        #region bind Names and ProductNames for comboBoxt

        /// <summary>
        /// bind Names and ProductNames for comboBox
        /// </summary>
        public void bindCustNameOrProductName()
        {
            // Refills txtCustomerName from the table that matches the search mode and sets lblName
            // to match. For DATE, or an empty mode, it does nothing and the list keeps its earlier
            // items.
            if (cbSearchBy.Text == "DATE AND CUSTOMER NAME" || cbSearchBy.Text == "CUSTOMER")
            {

                // Customers and suppliers are bound with an id column and a name column. The
                // product call below passes only Itemname. The queries later compare the shown
                // text, not an id, against the name columns.
                objdal.bindComboBox(txtCustomerName, "CustId", "CustName", "CustomerMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                lblName.Text = "CUSTOMER NAME";
            }
            else if (cbSearchBy.Text == "DATE AND PRODUCT NAME" || cbSearchBy.Text == "PRODUCT NAME")
            {
                objdal.bindComboBox(txtCustomerName, "Itemname", "ProductDtls");
                // Only products with Flag='A' are offered for autocomplete. The customer and
                // supplier autocomplete queries have no flag condition.
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Itemname FROM ProductDtls where Flag='A'");
                lblName.Text = "PRODUCT NAME";
            }
            else if (cbSearchBy.Text == "DATE AND SUPPLIER NAME" || cbSearchBy.Text == "SUPPLIER NAME")
            {
                objdal.bindComboBox(txtCustomerName, "StoreId", "StoreName", "SupplierMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct StoreName FROM SupplierMaster");
                lblName.Text = "SUPPLIER NAME";
            }
        }
        #endregion

        #region Bind Grid

        /// <summary>
        /// Bind Grid
        /// </summary>
        private void bindGrid()
        {
            // Builds one SELECT from the voucher type, search mode, status and year fragment, runs
            // it, and copies each row into the 14 fixed grid columns. query and query1 are locals;
            // query1 holds the SELECT and FROM that most branches extend with their own WHERE.
            string query = "";
            string query1 = "";
            dt.Clear();                        
            string fromDate = dateTimePickerFromDate.Text;
            string toDate = dateTimePickerToDate.Text;
            // The pickers show dd-MM-yyyy (see setDateFormats), and their Text is parsed back with
            // the current culture. If the start is later than the end, the method stops at the
            // message and leaves the grid as it was.
            DateTime dtpFromDate = Convert.ToDateTime(fromDate);
            DateTime dtpToDate = Convert.ToDateTime(toDate);
            if (dtpFromDate > dtpToDate)
            {
                MessageBox.Show("Please enter valid dates !");          
                return;
            }
            
            if (cbVoucherType.Text == "INVOICE")
            {
                query1 = "SELECT Vdate AS DATE , V.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],CM.Custname AS [NAME],cm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                        + "TotalQty AS [TOTAL QTY],V.TotalVocAmt AS [TOTAL AMT],v.VoucherPaid as [PAID AMT],V.BillType AS [PAYMENT MODE],"
                        + "'PRINT' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL],'CONVERT' as [CONVERT TO BILL] "
                        + " FROM Voucher V inner join CustomerMaster cm on cm.CustId=v.Custid ";
                if (cbSearchBy.Text == "DATE")
                {
                    // Each DateTime is concatenated through its default ToString, and SQL Server's
                    // Convert with style 103 reads that text as day/month/year. ActiveYear sits
                    // between two conditions, so it has to be empty or begin with its own AND.
                    query = query1 + " WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A'     " + ActiveYear + " and VoucherType='Invoice' ";
                }
                else if (cbSearchBy.Text == "DATE AND CUSTOMER NAME")
                {
                    // The name box showing --Select-- means no name was picked, and the query then
                    // leaves out the name condition and lists every active invoice in the range.
                    if (txtCustomerName.Text != "--Select--")
                    {
                        query = query1 + " WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A' AND Cm.Custname=N'" + SqlValue(txtCustomerName.Text) + "'    " + ActiveYear + " and VoucherType='Invoice'";
                    }
                    else
                    {
                        query = query1 + " WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A'    " + ActiveYear + " and VoucherType='Invoice'";
                    }
                }
                else if (cbSearchBy.Text == "CUSTOMER")
                {
                    if (txtCustomerName.Text != "--Select--")
                    {
                        // CUSTOMER mode has no date condition. Every active invoice of that
                        // customer that passes the ActiveYear fragment is listed, whatever the
                        // pickers show.
                        query = query1 + " where V.Flag='A' AND Cm.Custname=N'" + SqlValue(txtCustomerName.Text) + "'     " + ActiveYear + " and VoucherType='Invoice' ";
                    }
                    else
                    {
                        query = query1 + " where V.Flag='A'     " + ActiveYear + " and VoucherType='Invoice' ";
                    }
                }
                else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                {
                    // Product searches start from VoucherDtls, so a voucher with two matching
                    // lines appears twice. The inner join to CustomerMaster on v.Custid drops
                    // detail lines whose voucher row is absent. There is no --Select-- test: the
                    // chosen text is matched against MaterialName as it stands.
                    query = "SELECT V.Vdate as DATE,vd.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],CM.Custname AS [NAME],cm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                           + "TotalQty AS [TOTAL QTY],v.TotalVocAmt as [TOTAL AMT],v.VoucherPaid as [PAID AMT],v.BillType as [PAYMENT MODE],'PRINT' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL] ,'CONVERT' as [CONVERT TO BILL] "
                           + " FROM VoucherDtls vd left outer join Voucher v on v.VoucherNo=vd.VoucherNo "
                           + " inner join CustomerMaster cm on cm.CustId=v.Custid "
                           + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103)"
                           + " and vd.Flag='A' AND vd.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + " and v.VoucherType='Invoice'";
                }
                else if (cbSearchBy.Text == "PRODUCT NAME")
                {
                    query = "SELECT  V.Vdate as DATE,vd.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],CM.Custname AS [NAME],cm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                          + "TotalQty AS [TOTAL QTY],v.TotalVocAmt as [TOTAL AMT],v.VoucherPaid as [PAID AMT],v.BillType as [PAYMENT MODE],'PRINT' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL] ,'CONVERT' as [CONVERT TO BILL]"
                          + " FROM VoucherDtls vd left outer join Voucher v on v.VoucherNo=vd.VoucherNo "
                          + " inner join CustomerMaster cm on cm.CustId=v.Custid"
                          + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName WHERE vd.Flag='A' AND vd.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + " and v.VoucherType='Invoice'";
                }
                // The status filter is added after every invoice branch. NON CONVERT BILL keeps
                // vouchers without a BillId, CONVERT BILL keeps those with one, and BOTH adds
                // nothing.
                if (cbStatus.Text == "NON CONVERT BILL")
                {
                    query = query + " AND BillId IS NULL";
                }
                else if (cbStatus.Text == "CONVERT BILL")
                {
                    query = query + " AND BillId IS NOT NULL";
                }
            }
            else if (cbVoucherType.Text == "PRE PURCHASE" || cbVoucherType.Text == "POST PURCHASE")
            {
                // Pre-purchase vouchers are stored with type 'Purchase' and post-purchase with
                // 'PostPurchase'. Only post-purchase turns the status into a PpId condition, so
                // for PRE PURCHASE the status box, which AddItemsInCBsearchBy hides, does not
                // change the grid.
                string voType = "";
                string appendInWhere = "";
                if (cbVoucherType.Text == "PRE PURCHASE")
                {
                    voType = "Purchase";
                    appendInWhere = "";

                }
                else if (cbVoucherType.Text == "POST PURCHASE")
                {
                    voType = "PostPurchase";
                    if (cbStatus.Text == "NON CONVERT BILL")
                    {
                        appendInWhere = " and PpId is Null ";
                    }
                    else if (cbStatus.Text == "CONVERT BILL")
                    {
                        appendInWhere = " and PpId is NOT Null ";
                    }
                }
                // Purchase rows take NAME and CONTACT from SupplierMaster by StoreId and keep the
                // same column aliases as the invoice query, so the row copy loop below serves both
                // kinds.
                query1 = "select Vdate AS DATE , V.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],sm.StoreName AS [NAME],sm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                        + "TotalQty AS [TOTAL QTY],V.TotalVocAmt AS [TOTAL AMT],v.VoucherPaid as [PAID AMT],V.BillType AS [PAYMENT MODE],'PRINT' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL],'CONVERT' as [CONVERT TO BILL] "
                        + "from Voucher V inner join SupplierMaster sm on sm.StoreId=V.StoreId";
                if (cbSearchBy.Text == "DATE")
                {
                    query = query1 + " WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A'     " + ActiveYear + " and VoucherType='" + voType + "' " + appendInWhere + " ";
                }
                else if (cbSearchBy.Text == "DATE AND SUPPLIER NAME")
                {
                    if (txtCustomerName.Text != "--Select--")
                    {
                        query = query1 + "  WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A' AND sm.StoreName=N'" + SqlValue(txtCustomerName.Text) + "'    " + ActiveYear + " and VoucherType='" + voType + "' " + appendInWhere;
                    }
                    else
                    {
                        query = query1 + "  WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) and V.Flag='A'    " + ActiveYear + " and VoucherType='" + voType + "' " + appendInWhere;
                    }
                }
                else if (cbSearchBy.Text == "SUPPLIER NAME")
                {
                    if (txtCustomerName.Text != "--Select--")
                    {
                        query = query1 + " where V.Flag='A' AND sm.StoreName=N'" + SqlValue(txtCustomerName.Text) + "'     " + ActiveYear + " and VoucherType='" + voType + "' " + appendInWhere;
                    }
                    else
                    {
                        query = query1 + " where V.Flag='A'     " + ActiveYear + " and VoucherType='" + voType + "' " + appendInWhere;
                    }
                }
                else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                {
                    // Both vd.VoucherType and v.VoucherType must equal voType, so a detail line is
                    // kept only when it and its voucher carry the same type.
                    query = "SELECT Vdate AS DATE, vd.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],sm.StoreName AS [NAME],sm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                          + "TotalQty AS [TOTAL QTY],V.TotalVocAmt AS [TOTAL AMT],v.VoucherPaid as [PAID AMT],V.BillType AS [PAYMENT MODE],'Print' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL],'CONVERT' as [CONVERT TO BILL] "
                          + " FROM VoucherDtls vd left outer join Voucher v on v.VoucherNo=vd.VoucherNo "
                          + " inner join SupplierMaster sm on sm.StoreId=V.StoreId"
                          + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName WHERE Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103)"
                          + " and vd.Flag='A' AND vd.MaterialName=N'" + SqlValue(txtCustomerName.Text) + "'    " + ActiveYear + " and vd.VoucherType='" + voType + "' and v.VoucherType='" + voType + "' " + appendInWhere;
                }
                else if (cbSearchBy.Text == "PRODUCT NAME")
                {
                    query = "SELECT Vdate AS DATE, vd.VoucherNo AS [VOUCHER NO],VehcNo AS [VEHC NO],sm.StoreName AS [NAME],sm.Contno AS [CONTACT],AllMaterialName AS [PRODUCT NAME],"
                            + "TotalQty AS [TOTAL QTY],V.TotalVocAmt AS [TOTAL AMT],v.VoucherPaid as [PAID AMT],V.BillType AS [PAYMENT MODE],'Print' AS [DUPLICATE VOUCHER NOTE],'Cancel/Reject' as [REJECT/CANCEL],'CONVERT' as [CONVERT TO BILL] "
                            + " FROM VoucherDtls vd left outer join Voucher v on v.VoucherNo=vd.VoucherNo  "
                            + " inner join SupplierMaster sm on sm.StoreId=V.StoreId"
                            + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName WHERE vd.Flag='A' AND vd.MaterialName=N'" + SqlValue(txtCustomerName.Text) + "'    " + ActiveYear + " and vd.VoucherType='" + voType + "' and v.VoucherType='" + voType + "' " + appendInWhere;
                }
            }

            // Headers come before the rows because Rows.Add fills cells by position and needs the
            // columns to exist already.
            addDataGridHeaders();
            // dt now points to the new result table, and the row loop reads its columns by the
            // aliases given in the SELECT.
            dt = objdal.GetDataTable(query);
            int srno = 1;
            if (dt.Rows.Count > 0)
            {
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string[] hideCloumns;
                foreach (DataRow dtrow in dt.Rows)
                {
                    // Values follow the column order of addDataGridHeaders: the serial number,
                    // then 13 query columns. Remove(11) keeps the first 11 characters of the date
                    // text, so DD/MM/YYYY 00:00:00 becomes DD/MM/YYYY plus the space, and a
                    // shorter string throws. A check-box column, when present, gets no value here,
                    // so its cells start as null.
                    dataGridViewReport.Rows.Add(srno, dtrow["DATE"].ToString().Remove(11), dtrow["VOUCHER NO"].ToString(), dtrow["VEHC NO"].ToString(),
                        dtrow["NAME"].ToString(), dtrow["CONTACT"].ToString(), dtrow["PRODUCT NAME"].ToString(), dtrow["TOTAL QTY"].ToString(),
                        dtrow["TOTAL AMT"].ToString(), dtrow["PAID AMT"].ToString(), dtrow["PAYMENT MODE"].ToString(), dtrow["DUPLICATE VOUCHER NOTE"].ToString(), dtrow["REJECT/CANCEL"].ToString(), dtrow["CONVERT TO BILL"].ToString());
                    srno++;
                }
                //gridview rows
                if (cbSearchBy.Text == "PRODUCT NAME" || cbSearchBy.Text == "DATE AND PRODUCT NAME" || cbSearchBy.Text == "DATE")
                {
                    // If neither this branch nor the next matches the filters, neither visibility
                    // call runs, and CONVERT TO BILL keeps the state the previous search left it
                    // in.
                    hideCloumns = new string[] { "CONVERT TO BILL" };
                    objdal.GridColumnVisibleFalse(dataGridViewReport,hideCloumns);
                }
                else if ((cbSearchBy.Text == "DATE AND CUSTOMER NAME" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "CUSTOMER" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "DATE" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "DATE AND SUPPLIER NAME" && cbVoucherType.Text == "POST PURCHASE" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "SUPPLIER NAME" && cbVoucherType.Text == "POST PURCHASE" && cbStatus.Text == "NON CONVERT BILL"))
                {
                    // Apart from the DATE term, these are the same combinations for which
                    // addDataGridHeaders adds the check-box column. In those cases single
                    // conversion and multi-select are offered together.
                    hideCloumns = new string[] { "CONVERT TO BILL" };
                    objdal.GridColumnVisibleTrue(dataGridViewReport,hideCloumns);                    
                }
                //record number rows
                lblTotalRecord.Text = dataGridViewReport.Rows.Count.ToString();

                
                // The names match the headers set in addDataGridHeaders. SrNo, PAID AMOUNT and
                // chk_column are not in the list, so they are not passed to
                // GridColumnReadOnlyTrue.
                hideCloumns = new string[] { "VOUCHER NO",
                                             "NAME",
                                             "CONTACT",
                                             "TOTAL QTY",
                                             "DATE",
                                             "VEHC NO",
                                             "PRODUCT NAME",
                                             "TOTAL AMOUNT",
                                             "PAY MODE",
                                             "DUPLICATE VOUCHER NOTE",
                                             "REJECT/CANCEL",
                                             "CONVERT TO BILL"
            };
                objdal.GridColumnReadOnlyTrue(dataGridViewReport, hideCloumns);
            }
            else
            {
                // An empty result clears the rows but keeps the columns that addDataGridHeaders
                // just set.
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
               
                MessageBox.Show("No Records Found");
            }
        }
        #endregion

        #region generat Report Button

        /// <summary>
        /// generate Report button click
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Any exception while building or running the query, including date text that cannot
            // be parsed, is shown as a message. The grid stays as bindGrid left it when the error
            // occurred.
            try
            {
                bindGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region addDataGridHeaders

        /// <summary>
        /// add DataGrid Headers
        /// </summary>
        private void addDataGridHeaders()
        {            
            // On the first run, setting ColumnCount to 14 creates the text columns. On later runs
            // it removes any column past index 13, so a check-box column from an earlier search is
            // dropped here and added back below only if the current filters call for it.
            dataGridViewReport.ColumnCount = 14;

            dataGridViewReport.Columns[0].Name = "SrNo";
            dataGridViewReport.Columns[1].Name = "DATE";
            dataGridViewReport.Columns[2].Name = "VOUCHER NO";
            dataGridViewReport.Columns[3].Name = "VEHC NO";
            dataGridViewReport.Columns[4].Name = "NAME";
            dataGridViewReport.Columns[5].Name = "CONTACT";
            dataGridViewReport.Columns[6].Name = "PRODUCT NAME";
            dataGridViewReport.Columns[7].Name = "TOTAL QTY";
            dataGridViewReport.Columns[8].Name = "TOTAL AMOUNT";
            dataGridViewReport.Columns[9].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[10].Name = "PAY MODE";
            dataGridViewReport.Columns[11].Name = "DUPLICATE VOUCHER NOTE";
            dataGridViewReport.Columns[12].Name = "REJECT/CANCEL";
            dataGridViewReport.Columns[13].Name = "CONVERT TO BILL";

            
            // The check-box column is added only for non-converted vouchers searched by customer,
            // or by supplier for post-purchase. Those are the rows whose numbers
            // btnMultiConvertBill collects.
            if ((cbSearchBy.Text == "DATE AND CUSTOMER NAME" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "CUSTOMER" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "DATE AND SUPPLIER NAME" && cbVoucherType.Text == "POST PURCHASE" && cbStatus.Text == "NON CONVERT BILL")
                        || (cbSearchBy.Text == "SUPPLIER NAME" && cbVoucherType.Text == "POST PURCHASE" && cbStatus.Text == "NON CONVERT BILL"))
            {
                DataGridViewCheckBoxColumn chkColumn = new DataGridViewCheckBoxColumn();
                chkColumn.Name = "chk_column";
                // With empty header text only the boxes show. Code finds the column by its name,
                // chk_column, which btnMultiConvertBill also reads.
                chkColumn.HeaderText = "";
                chkColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The name check keeps a second chk_column from being added to the grid.
                if (!this.dataGridViewReport.Columns.Contains("chk_column"))
                {
                    this.dataGridViewReport.Columns.Add(chkColumn);
                    
                }
                
            }
            
        }
        #endregion

        #region setDateFormats
        /// <summary>
        /// setDateFormats like drd type value
        /// </summary>
        private void setDateFormats()
        {
            // The custom format makes both pickers show day-month-year with dashes. bindGrid and
            // the three print buttons parse this Text back into a DateTime.
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;                     
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }
        #endregion

        #region searchCustOrSuppNameWiseRpt
        
        /// <summary>
        /// search Customer or Supplier Name Wise Report
        /// </summary>
        private void SearchCustOrSuppWiseRpt()
        {
            // Turns the voucher type combo into the SQL pieces used by the print and cancel code.
            // INVOICE uses CustomerMaster and BillId, and any other text uses SupplierMaster and
            // Ppid.
            if (cbVoucherType.Text == "INVOICE")
            {
                CustOrSuppName = "";
                CustSupInnerJoin = " inner join CustomerMaster cm on cm.CustId=v.Custid ";
                PpidOrBillID = " Billid ";
                VoucherType = "Invoice";
                Name = " cm.CustName";
            }
            else
            {
                // Supplier rows expose StoreName under the alias CustName, the column name the
                // customer queries return. The supplier table is still aliased cm, so Name and the
                // join read the same way for both types.
                CustOrSuppName = " StoreName as CustName, ";
                CustSupInnerJoin = " inner join SupplierMaster cm on cm.StoreId=v.StoreId ";
                PpidOrBillID = " Ppid ";
                // PRE PURCHASE maps to the stored type 'Purchase'. Any other non-invoice text,
                // POST PURCHASE included, maps to 'PostPurchase'.
                if (cbVoucherType.Text == "PRE PURCHASE")
                {
                    VoucherType = "Purchase";
                }
                else
                {
                    VoucherType = "PostPurchase";
                }
                Name = " cm.StoreName";
            }
        }    
        #endregion

        #region Print VoucherReport

        /// <summary>
        /// print Voucher Report
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the filtered voucher list through VoucherRepotWithDtls.rpt. It queries the
            // database again from the current filter controls and does not read the grid; the grid
            // only has to hold at least one row.
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fromDate = dateTimePickerFromDate.Text;
                    string query;
                    string toDate = dateTimePickerToDate.Text;
                    // Same date parsing and range check as in bindGrid. A reversed range shows the
                    // message and prints nothing.
                    DateTime dtpFromDate = Convert.ToDateTime(fromDate);
                    DateTime dtpToDate = Convert.ToDateTime(toDate);
                    if (dtpFromDate > dtpToDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // Runs first so that the join, the name column, the type and the status
                        // column below match the current voucher type.
                        SearchCustOrSuppWiseRpt();
                        // Depends on dtTransactionForDataSet having been created in VoucherRpt_Load.
                        objdal.dtTransactionForDataSet.Clear();
                        TableName = "";
                        TableName = "CompanyDtls";
                        // Each row added to dtTransactionForDataSet pairs a table name with its
                        // query. This first pair carries the company details plus the form title
                        // as a HeaderName column.
                        query = "SELECT *,'" + this.Text + "' as HeaderName FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                "" + TableName + "", query);                        
                        if (cbSearchBy.Text == "DATE")
                        {
                            // The inner join to VehicleDtls keeps only vouchers whose VehcNo has a
                            // row in that table.
                            query = "SELECT " + CustOrSuppName + " * FROM Voucher v " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  and VoucherType='" + VoucherType + "'";
                        }
                        else if (cbSearchBy.Text == "DATE AND CUSTOMER NAME" || cbSearchBy.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                // Name is cm.CustName or cm.StoreName, as set by
                                // SearchCustOrSuppWiseRpt, so one branch serves both the customer
                                // and the supplier form of this search mode.
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) AND Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  AND " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'  and VoucherType='" + VoucherType + "' ";
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) AND Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "   and VoucherType='" + VoucherType + "' ";
                            }

                        }
                        else if (cbSearchBy.Text == "CUSTOMER" || cbSearchBy.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  inner join VehicleDtls vd on v.VehcNo=vd.VehcNo " + CustSupInnerJoin + " where v.flag='A'    " + ActiveYear + "  AND " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'  and VoucherType='" + VoucherType + "' ";
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  inner join VehicleDtls vd on v.VehcNo=vd.VehcNo " + CustSupInnerJoin + " where v.flag='A'    " + ActiveYear + "    and VoucherType='" + VoucherType + "' ";
                            }

                        }
                        else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                // Product prints join VoucherDtls as vod, because vd already
                                // stands for VehicleDtls, and return one row per matching detail
                                // line. Here --Select-- removes the product condition.
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                         + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                         + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                         + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                         + "     where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' "
                                         + "and vod.VoucherType='" + VoucherType + "' and vod.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'";                                
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                        + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                        + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                        + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                        + "     where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' "
                                        + "and vod.VoucherType='" + VoucherType + "'";
                            }

                        }
                        else if (cbSearchBy.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                       + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                       + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                       + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                       + "     where  v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' "
                                       + "and vod.VoucherType='" + VoucherType + "' and vod.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'";
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                       + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                       + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                       + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                       + "     where  v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' "
                                       + "and vod.VoucherType='" + VoucherType + "'";
                            }

                        }
                        // PpidOrBillID names the column for the current type, so the status filter
                        // tests BillId for invoices and Ppid for purchases. BOTH adds no
                        // condition.
                        if (cbStatus.Text == "NON CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NULL ";
                        }
                        else if (cbStatus.Text == "CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NOT NULL";
                        }
                        TableName = "";
                        TableName = "Voucher";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                  "" + TableName + "", query);
                        // Both pairs go to GetDataSet together, and the DataSet it returns is
                        // handed to Print with the report file name.
                        DataSet dsGetString = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(dsGetString, "VoucherRepotWithDtls.rpt");
                    }                    
                }
                else
                {
                    // This branch is reached only when the grid has no rows, for example before
                    // any report has been generated.
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
                // The exception is passed to SendExcepToDB before its message is shown.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion 

        #region dateTimePickerFromDate_ValueChanged

        /// <summary>
        /// dateTimePickerFromDate ValueChanged
        /// </summary>
        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region txtCustomerName_KeyDown

        /// <summary>
        /// txtCustomerName KeyDown
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only moves focus to GENERATE REPORT; the grid is rebuilt when that button is
            // clicked.
            if (e.KeyCode == Keys.Enter)
            {
                btnGenerateReport.Select();
            }
        }
        #endregion

        #region dataGridViewReport For CellEvents
        /// <summary>
        /// dataGridViewReport CellContentClick
        /// </summary>
        private void dataGridViewReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the header row, and clicks there do nothing.
                if (e.RowIndex == -1)
                {
                    return;
                }
                string voucherNo = "";
                string voucherPaidAmt = "";
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "DUPLICATE VOUCHER NOTE")
                {
                    // The action depends on the clicked column's Name from addDataGridHeaders, so
                    // renaming a column there stops its link from working here.
                    voucherNo = dataGridViewReport.Rows[e.RowIndex].Cells["VOUCHER NO"].Value.ToString();
                    if (voucherNo == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {
                        Voucher objVoucher = new Voucher();
                        objVoucher.maxVocNo = voucherNo;
                        objVoucher.maxVocNo = voucherNo;                        
                        // PrintShowBill prints only the voucher in the clicked row, in the layout
                        // chosen in cbVoucherFormat.
                        PrintShowBill(voucherNo);
                    }
                }
                else if (dataGridViewReport.Columns[e.ColumnIndex].Name == "REJECT/CANCEL")
                {
                    // Button2 (No) is the default, so pressing Enter at this prompt leaves the
                    // record unchanged.
                    DialogResult dr1 = MessageBox.Show("Are you sure want to Reject/Cancel this record.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                    if (dr1.ToString() == "Yes")
                    {
                        voucherNo = dataGridViewReport.Rows[e.RowIndex].Cells["VOUCHER NO"].Value.ToString();
                        if (voucherNo == string.Empty)
                        {
                            MessageBox.Show("Please select valid record.");
                        }
                        else
                        {
                            // Sets VoucherType from the voucher type combo. The lookup and the
                            // updates below find the voucher by its number, FYearId and that type.
                            SearchCustOrSuppWiseRpt();
                            // The customer and store ids are read before the flags change. This
                            // local dt hides the form's dt field, so the grid's data table is not
                            // touched.
                            DataTable dt = objdal.GetDataTable("Select CustId,StoreId from Voucher where VoucherNo='" + SqlValue(voucherNo) + "' and FYearID='" + FYearId + "' AND VoucherType='" + VoucherType + "'");
                            // The voucher and its detail lines are both flagged 'R'. The report
                            // queries look for flag 'A', so the voucher drops out of the next
                            // bindGrid.
                            objdal.InsertUpdateDeleteData("Update Voucher set flag='R' where VoucherNo='" + SqlValue(voucherNo) + "' and FYearID='" + FYearId + "' AND VoucherType='" + VoucherType + "'");
                            objdal.InsertUpdateDeleteData("Update VoucherDtls set flag='R' where VoucherNo='" + SqlValue(voucherNo) + "' and FYearID='" + FYearId + "' AND VoucherType='" + VoucherType + "'");
                            if (VoucherType == "Invoice")
                            {
                                // For invoices, the voucher's active receipt rows are also set to
                                // 'R' with a remark. Then NormalizeVoucherBalanceAfterEntry runs
                                // for the CustId, but only if the lookup above returned a row.
                                objdal.InsertUpdateDeleteData("Update VoucherReceiptDtls set VFlag='R',VRemark='By Voucher Cancel' where VoucherNo='"+SqlValue(voucherNo)+"' and FYearID='"+FYearId+"' and VFlag='A'");
                                if (dt.Rows.Count > 0)
                                {
                                    SupplierVoucherBalanceHelper.NormalizeVoucherBalanceAfterEntry(objdal, Convert.ToString(dt.Rows[0]["CustId"]), FYearId);
                                }
                            }
                            else if (VoucherType == "PostPurchase")
                            {
                                // Post-purchase cancels recompute the supplier's balance by
                                // StoreId. Pre-purchase cancels only change the flags.
                                if (dt.Rows.Count > 0)
                                {
                                    SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, Convert.ToString(dt.Rows[0]["StoreId"]), FYearId);
                                }
                            }

                            // Reloading with the same filters removes the rejected row. The
                            // success message comes after the reload, so a bindGrid error skips it
                            // and goes to the catch.
                            bindGrid();                           
                            MessageBox.Show("Record rejected successfully.");
                        }
                    }
                }
                else if (dataGridViewReport.Columns[e.ColumnIndex].Name == "CONVERT TO BILL")
                {                    
                    voucherNo = dataGridViewReport.Rows[e.RowIndex].Cells["VOUCHER NO"].Value.ToString();
                    // Convert.ToString turns a null PAID AMOUNT cell into an empty string instead
                    // of throwing. The amount reaches the bill forms as text.
                    voucherPaidAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PAID AMOUNT"].Value);
                    if (voucherNo == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {
                        
                        if (cbVoucherType.Text == "INVOICE")
                        {
                            // Yes opens the GST Bill form, No opens BillWithoutGST, and Cancel
                            // closes the prompt with nothing else done. The form that opens gets
                            // the voucher number, its paid amount and FYearId, and opens inside
                            // this form's MDI parent.
                            DialogResult dr = MessageBox.Show("Are you sure U want to Convert Voucher In GST NONGSTBill\nYES For GSTBILL\nNO For NONGSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                                                       
                            if (dr.ToString() == "Yes")
                            {
                                Bill objBill = new Bill();
                                objBill.VOCHERID = voucherNo; 
                                objBill.FYearId = FYearId;
                                objBill.FrmVoucherPaid = voucherPaidAmt;
                                objBill.MdiParent = this.ParentForm;
                                objBill.Show();
                            }
                            else if (dr.ToString() == "No")
                            {
                                BillWithoutGST objBill = new BillWithoutGST();
                                objBill.VOCHERID = voucherNo;                                
                                objBill.FrmVoucherPaid = voucherPaidAmt;
                                objBill.FYearId = FYearId;
                                objBill.MdiParent = this.ParentForm;
                                objBill.Show();
                            }
                        }
                        else if (cbVoucherType.Text == "POST PURCHASE")
                        {
                            // Only Yes opens the Purchase form, which gets the voucher number and
                            // FYearId. No does nothing here, and PRE PURCHASE rows get no
                            // conversion from this column.
                            DialogResult dr = MessageBox.Show("Are you sure U want to Convert Voucher In Purchase\nYES For Convert.\nNO For Return.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (dr.ToString() == "Yes")
                            {
                                Purchase objPurchase = new Purchase();
                                objPurchase.VOCHERID = voucherNo;
                                objPurchase.FYearId = FYearId;
                                objPurchase.MdiParent = this.ParentForm ;
                                objPurchase.Show();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
                // A cancel can fail after the voucher was flagged, so the grid is reloaded as GENERATE REPORT does.
                btnGenerateReport_Click(sender, EventArgs.Empty);
            }
        }
        #endregion

        #region PrintShowBill
        /// <summary>
        /// Print And Show Bill
        /// </summary>
        private void PrintShowBill(string voucherNo)
        {            
            // Recreates and clears the shared name/query table, then adds two pairs: one for the
            // company details and one for the voucher with its lines, customer and bill settings.
            objdal.CreateDtTransationForDataSet();
            objdal.dtTransactionForDataSet.Clear();           
            
            TableName = "CompanyDtls";
            query = "SELECT * FROM CompanyDtls";
            objdal.dtTransactionForDataSet.Rows.Add(
                                  "" + TableName + "", query);

            TableName = "Voucher";
            // The BillConfig join condition names no voucher column, so each voucher line is
            // repeated once per BillConfig row that has an id: 3 lines and 2 config rows give 6
            // rows. The type is fixed to Invoice and BillID must be null, so a purchase voucher or
            // a voucher already converted to a bill returns no rows.
            query = "select * from Voucher v inner join  VoucherDtls vd on vd.VoucherNo=v.VoucherNo "
                                    + " inner join CustomerMaster cm on cm.Custid=v.Custid "
                                    + " full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " 
                                    + " where v.VoucherNo='" + SqlValue(voucherNo) + "' AND V.Flag='A'  " + ActiveYear + "  " + ActiveYearForDtls + "   and " 
                                    + " v.VoucherType='Invoice' and  vd.VoucherType='Invoice' AND BillID IS NULL";            
            objdal.dtTransactionForDataSet.Rows.Add(
                      "" + TableName + "", query);

            DataSet dsGetString = objdal.GetDataSet(objdal.dtTransactionForDataSet);
            // These strings have to match the cbVoucherFormat items word for word. If none
            // matches, nothing is printed. With no selection, SelectedItem is null and this line
            // throws, which is why VoucherRpt_Load selects index 0.
            if (cbVoucherFormat.SelectedItem.Equals("A5 FORMAT"))
            {
                // Each format sends the same DataSet to a different report file; only the layout
                // changes.
                objdal.Print(dsGetString, "VoucherA5Format.rpt");                
            }
            else if (cbVoucherFormat.SelectedItem.Equals("Voucher A5 Format Rate And Total"))
            {
                objdal.Print(dsGetString, "VoucherA5FormatRateAndTotal.rpt");
            }
            else if (cbVoucherFormat.SelectedItem.Equals("4 X 6 FORMAT"))
            {
                objdal.Print(dsGetString, "Voucher4by6Format.rpt");
            }          
           
        }
        #endregion

        #region dataGridViewReport_MouseHover

        /// <summary>
        /// dataGridViewReport_MouseHover
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Full-row selection is switched on the first time the pointer rests on the grid and
            // then stays on. Later hovers assign the same value again.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        #endregion

        #region btnFirst_Click

        /// <summary>
        /// btnFirst Click
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // All four paging buttons call the same GridViewPaging routine, and only the
                // button passed as the last argument differs between them.
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnPrevious_Click
        /// <summary>
        /// btnPrevious Click
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {

            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnNext_Click

        /// <summary>
        /// btnNext Click
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnLast_Click

        /// <summary>
        /// btnLast Click
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnMultiConvertBill_Click

        /// <summary>
        /// btnMultiConvertBill Click
        /// </summary>
        private void btnMultiConvertBill_Click(object sender, EventArgs e)
        {
            // Collects the voucher numbers and paid amounts of every ticked row and opens one bill
            // or purchase form for all of them together.
            string voucherNo = "";
            try
            {                
                double frmVoucherPaid = 0;
                for (int i = 0; i < dataGridViewReport.Rows.Count; i++)
                {
                    // The null test comes first because a box that was never ticked holds null,
                    // and casting that to bool would throw. A box ticked and then cleared holds
                    // false and is skipped. If the grid has no check-box column, indexing cell 14
                    // throws and the catch shows the error.
                    if (dataGridViewReport.Rows[i].Cells[checkBoxColIndex].Value != null && (bool)dataGridViewReport.Rows[i].Cells["chk_column"].Value) 
                    {
                        string voNo = dataGridViewReport.Rows[i].Cells["VOUCHER NO"].Value.ToString();
                        // Each number is added with a leading comma, so ticking 444 and then 10
                        // builds ",444" and then ",444,10".
                        voucherNo = voucherNo + "," + voNo;
                        frmVoucherPaid = frmVoucherPaid + Convert.ToDouble(dataGridViewReport.Rows[i].Cells["PAID AMOUNT"].Value);
                    }
                }
                // An empty string here means no row was ticked.
                if (voucherNo != string.Empty)
                {
                    voucherNo = voucherNo.Substring(1);//After this line i get a variable with a value such as: 444,10,2
                    // The forms receive the comma list in VOCHERID, and the bill forms also get
                    // the summed amount as text. Cancel, or a voucher type other than INVOICE or
                    // POST PURCHASE, opens nothing.
                    if (cbVoucherType.Text == "INVOICE")
                    {
                        DialogResult dr = MessageBox.Show("Are you sure U want to Convert Voucher In GST NONGSTBill\nYES For GSTBILL\nNO For NONGSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        if (dr.ToString() == "Yes")
                        {
                            Bill objBill = new Bill();
                            objBill.VOCHERID = voucherNo;
                            objBill.FrmVoucherPaid=Convert.ToString(frmVoucherPaid);
                            objBill.FYearId = FYearId;
                            objBill.MdiParent = this.ParentForm;
                            objBill.Show();
                        }
                        else if (dr.ToString() == "No")
                        {
                            BillWithoutGST objBill = new BillWithoutGST();
                            objBill.VOCHERID = voucherNo;
                            objBill.FYearId = FYearId;
                            objBill.FrmVoucherPaid = Convert.ToString(frmVoucherPaid);
                            objBill.MdiParent = this.ParentForm;
                            objBill.Show();
                        }

                    }
                    else if (cbVoucherType.Text == "POST PURCHASE")
                    {
                        DialogResult dr = MessageBox.Show("Are you sure U want to Convert Voucher In Purchase\nYES For Convert.\nNO For Return.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (dr.ToString() == "Yes")
                        {
                            Purchase objPurchase = new Purchase();
                            objPurchase.VOCHERID = voucherNo;
                            objPurchase.FYearId = FYearId;
                            objPurchase.MdiParent = this.ParentForm;
                            objPurchase.Show();
                        }
                    }
                    
                }
                else
                {
                    MessageBox.Show("Please Select At Least One Record");
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region cbSearchBy_SelectedIndexChanged

        /// <summary>
        /// cbSearchBy SelectedIndexChanged
        /// </summary>
        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // visibility already rebinds the name list for every mode except DATE, so for those
            // modes the list is bound a second time here.
            visibility();
            bindCustNameOrProductName();
        }
        #endregion

        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        #region AddItemsInCBsearchBy
        /// <summary>
        /// AddItemsInCBsearchBy (comboBox)
        /// </summary>
        private void AddItemsInCBsearchBy()
        {
            // Rebuilds the search modes for the chosen voucher type: customer modes for INVOICE
            // and supplier modes for both purchase types, with the status filter hidden for PRE
            // PURCHASE.
            if (cbVoucherType.Text == "INVOICE")
            {
                cbSearchBy.Items.Clear();
                cbSearchBy.Refresh();
                cbSearchBy.Items.Add("DATE");
                cbSearchBy.Items.Add("DATE AND CUSTOMER NAME");
                cbSearchBy.Items.Add("CUSTOMER");
                cbSearchBy.Items.Add("DATE AND PRODUCT NAME");
                cbSearchBy.Items.Add("PRODUCT NAME");
                // Clearing the items resets SelectedIndex to -1, so setting it to 0 counts as a
                // change. That raises cbSearchBy_SelectedIndexChanged, which updates the inputs
                // for DATE.
                cbSearchBy.SelectedIndex = 0;
                cbStatus.Visible = true;
                lblStatus.Visible = true;

            }
            else if (cbVoucherType.Text == "POST PURCHASE")
            {
                cbSearchBy.Items.Clear();
                cbSearchBy.Refresh();
                cbSearchBy.Items.Add("DATE");
                cbSearchBy.Items.Add("DATE AND SUPPLIER NAME");
                cbSearchBy.Items.Add("SUPPLIER NAME");
                cbSearchBy.Items.Add("DATE AND PRODUCT NAME");
                cbSearchBy.Items.Add("PRODUCT NAME");
                cbSearchBy.SelectedIndex = 0;
                cbStatus.Visible = true;
                lblStatus.Visible = true;

            }
            else
            {
                cbSearchBy.Items.Clear();
                cbSearchBy.Refresh();
                cbSearchBy.Items.Add("DATE");
                cbSearchBy.Items.Add("DATE AND SUPPLIER NAME");
                cbSearchBy.Items.Add("SUPPLIER NAME");
                cbSearchBy.Items.Add("DATE AND PRODUCT NAME");
                cbSearchBy.Items.Add("PRODUCT NAME");
                cbSearchBy.SelectedIndex = 0;
                // Hiding cbStatus does not change its selected text, and the print buttons still
                // read that text.
                cbStatus.Visible = false;
                lblStatus.Visible = false;
                // The multi-convert button is hidden because btnMultiConvertBill has no path for
                // PRE PURCHASE rows.
                btnMultiConvertBill.Visible = false;
            }
        } 
        #endregion

        #region btnPrintWithDtls Click
        /// <summary>
        /// btnPrintWithDtls Click
        /// </summary>
        private void btnPrintWithDtls_Click(object sender, EventArgs e)
        {
            // Prints every voucher line for the current filters through
            // VoucherReportPrintWithDtls.rpt. Unlike btnPrint, it joins VoucherDtls instead of
            // VehicleDtls and names the title column HeaderType.
            string query = "";
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fromDate = dateTimePickerFromDate.Text;
                    string toDate = dateTimePickerToDate.Text;
                    DateTime dtpFromDate = Convert.ToDateTime(fromDate);
                    DateTime dtpToDate = Convert.ToDateTime(toDate);
                    if (dtpFromDate > dtpToDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        SearchCustOrSuppWiseRpt();
                        // Clearing removes pairs left in the shared table by an earlier print, so
                        // only the two pairs added here reach GetDataSet.
                        objdal.dtTransactionForDataSet.Clear();

                        TableName = "CompanyDtls";
                        query = "SELECT *,'"+this.Text+"' as HeaderType  FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                "" + TableName + "", query);

                        #region if cbsearchBy 
                        if (cbSearchBy.Text == "DATE")
                        {
                            query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                    + " " + CustSupInnerJoin + "  where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                        }
                        else if (cbSearchBy.Text == "DATE AND CUSTOMER NAME" || cbSearchBy.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                        + " " + CustSupInnerJoin + "  where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A' and " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                            }
                            else
                            {
                                query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                        + " " + CustSupInnerJoin + "  where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                            }

                        }
                        else if (cbSearchBy.Text == "CUSTOMER" || cbSearchBy.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                        + " " + CustSupInnerJoin + "  where v.flag='A' and " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                            }
                            else
                            {
                                query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                        + " " + CustSupInnerJoin + "  where v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                            }

                        }
                        else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                        {
                            // The product modes have no --Select-- test, so the selected text is
                            // matched against MaterialName as it stands.
                            query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                    + " " + CustSupInnerJoin + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName "
                                    + " where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A' and vd.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                        }
                        else if (cbSearchBy.Text == "PRODUCT NAME")
                        {
                            query = "select " + CustOrSuppName + " * from Voucher v inner join VoucherDtls vd on v.VoucherNo=vd.VoucherNo "
                                    + " " + CustSupInnerJoin + " inner join ProductDtls pd on pd.Itemname=vd.MaterialName "
                                    + " where v.flag='A' and vd.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vd.VoucherType='" + VoucherType + "'";
                        }
                        #endregion
                        // Same status rule as btnPrint, applied to the column named by
                        // PpidOrBillID.
                        if (cbStatus.Text == "NON CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NULL ";
                        }
                        else if (cbStatus.Text == "CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NOT NULL";
                        }
                        TableName = "";
                        TableName = "Voucher";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                  "" + TableName + "", query);
                        DataSet dsGetString = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(dsGetString, "VoucherReportPrintWithDtls.rpt");
                        
                    }                    
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
                // Errors here are only shown; unlike btnPrint, this handler does not pass them to
                // SendExcepToDB.
                MessageBox.Show(ex.Message);
            }
        } 
        #endregion

        #region Print All Voucher On A4 Page

        /// <summary>
        /// btnPrintMultiple_Click
        /// </summary>
        private void btnPrintMultiple_Click(object sender, EventArgs e)
        {
            // Prints the full layout of every matching voucher with VoucherA5Format2.rpt. It joins
            // VoucherDtls as vod and VehicleDtls as vd, so it returns rows per detail line and
            // only for vouchers that have a VehicleDtls row.
            string tableName = "";
            string query = "";
            string path = Application.StartupPath;
           
            try
            {

                if (dataGridViewReport.Rows.Count != 0)
                {

                    string fromDate = dateTimePickerFromDate.Text;
                    string toDate = dateTimePickerToDate.Text;
                    DateTime dtpFromDate = Convert.ToDateTime(fromDate);
                    DateTime dtpToDate = Convert.ToDateTime(toDate);
                    if (dtpFromDate > dtpToDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        SearchCustOrSuppWiseRpt();
                        // This handler recreates the shared table before clearing it, as
                        // PrintShowBill does, so it works without the table made at load.
                        objdal.CreateDtTransationForDataSet();
                        objdal.dtTransactionForDataSet.Clear();


                        tableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                "" + tableName + "", query);
                        if (cbSearchBy.Text == "DATE")
                        {
                            query = "SELECT " + CustOrSuppName + " * FROM Voucher v inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                    + " " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + " and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "'";
                        }
                        else if (cbSearchBy.Text == "DATE AND CUSTOMER NAME" || cbSearchBy.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                    + " " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) AND Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + "  AND " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "' and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "'";
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                    + " " + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo where v.Vdate between Convert(date,'" + dtpFromDate + "',103) AND Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + " and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "'";
                            }
                        }
                        else if (cbSearchBy.Text == "CUSTOMER" || cbSearchBy.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                    + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo " + CustSupInnerJoin + " where v.flag='A'    " + ActiveYear + "  AND " + Name + "=N'" + SqlValue(txtCustomerName.Text.Trim()) + "' and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "'";
                            }
                            else
                            {
                                query = "SELECT " + CustOrSuppName + " * FROM Voucher v inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                    + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo " + CustSupInnerJoin + " where v.flag='A'    " + ActiveYear + "  and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "'";
                            }

                        }
                        else if (cbSearchBy.Text == "DATE AND PRODUCT NAME")
                        {
                            query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                   + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                   + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                   + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                   + "     where v.Vdate between Convert(date,'" + dtpFromDate + "',103) and Convert(date,'" + dtpToDate + "',103) AND v.flag='A'    " + ActiveYear + " and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "' and vod.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'";
                        }
                        else if (cbSearchBy.Text == "PRODUCT NAME")
                        {
                            query = "SELECT " + CustOrSuppName + " * FROM Voucher v  "
                                   + " inner join VoucherDtls vod on v.VoucherNo=vod.VoucherNo "
                                   + CustSupInnerJoin + " inner join VehicleDtls vd on v.VehcNo=vd.VehcNo "
                                   + " inner join ProductDtls pd on pd.Itemname=vod.MaterialName "
                                   + "     where  v.flag='A'    " + ActiveYear + " and v.VoucherType='" + VoucherType + "' and vod.VoucherType='" + VoucherType + "' and vod.MaterialName=N'" + SqlValue(txtCustomerName.Text.Trim()) + "'";
                        }
                        if (cbStatus.Text == "NON CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NULL ";
                        }
                        else if (cbStatus.Text == "CONVERT BILL")
                        {
                            query = query + " AND " + PpidOrBillID + " IS NOT NULL";
                        }
                        tableName = "";
                        tableName = "Voucher";
                        objdal.dtTransactionForDataSet.Rows.Add(
                                  "" + tableName + "", query);

                        DataSet dsGetString = objdal.GetDataSet(objdal.dtTransactionForDataSet);                        
                        objdal.Print(dsGetString, "VoucherA5Format2.rpt");                        
                    }
                    
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region txtCustomerName_KeyPress

        /// <summary>
        /// txtCustomerName KeyPress
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed apostrophes are discarded. Names picked from the list can still contain them,
            // and SqlValue doubles those quotes.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region dataGridViewReport_CellClick
        /// <summary>
        /// dataGridViewReport CellClick
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        } 
        #endregion

        #region cbVoucherType_SelectedIndexChanged

        /// <summary>
        /// cbVoucherType SelectedIndexChanged
        /// </summary>
        private void cbVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler and the TextChanged handler both run AddItemsInCBsearchBy, so a single
            // selection can rebuild the list twice. Each rebuild clears the list, refills it and
            // selects DATE again.
            AddItemsInCBsearchBy();                          
        }
        #endregion

        #region cbVoucherType_TextChanged

        /// <summary>
        /// cbVoucherType TextChanged
        /// </summary>
        private void cbVoucherType_TextChanged(object sender, EventArgs e)
        {
            AddItemsInCBsearchBy(); 
        }
        #endregion

        #region cbStatus_SelectedIndexChanged

        /// <summary>
        /// cbStatus SelectedIndexChanged
        /// </summary>
        private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CONVERT BILL hides multi-convert, since addDataGridHeaders adds check boxes only for
            // non-converted vouchers. Any other status reruns visibility, which shows the button
            // again for the customer and supplier modes.
            if (cbStatus.Text == "CONVERT BILL")
            {
                if (btnMultiConvertBill.Visible == true)
                {
                    btnMultiConvertBill.Visible = false;
                }
            }
            else
            {
                visibility();
            }
               
        }
        #endregion

        #region cbFinancialYear_SelectedIndexChanged
        /// <summary>
        /// cbFinancialYear_SelectedIndexChanged
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both fragments are reset first, so if GetFYearIdQuery throws, no year filter from
            // the earlier selection remains.
            ActiveYear = "";
            ActiveYearForDtls = "";
            // GetFYearIdQuery leaves its result in the static DataAccessClass.FyearIdValue, so
            // each value has to be copied before the next call overwrites it. The "V." prefix
            // targets Voucher columns, and "bc." targets the BillConfig alias used in
            // PrintShowBill.
            objdal.GetFYearIdQuery(cbFinancialYear, "V.", "");
            ActiveYear = DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "bc.", "");
            ActiveYearForDtls = DataAccessClass.FyearIdValue;
        }
        #endregion

    }
}
