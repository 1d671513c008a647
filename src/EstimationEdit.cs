/*
 * Drives a Windows Forms screen for finding a saved estimation, then editing, re-pricing,
 * reassigning and printing it. The search panel queries Estimation joined to CustomerMaster by
 * quotation number, customer name or contact. Clicking a result copies its header fields into the
 * edit panel and loads its EstimationDtls lines into an editable grid. Every edit funnels through
 * sumOfGridColumn, which recomputes each line and the column totals, and then cal, which applies
 * bill discount, other charges, P and F, bill-wise GST and round-off. Saving queues SQL strings in
 * objdal.dtTransaction and runs them only after the user confirms; printing binds either a
 * named-table dataset or Crystal Reports tables for the chosen format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    /// <summary>
    /// State is shared through fields rather than parameters. QuoNo, QuoId and CustId identify the
    /// open estimation, pnlName picks the visible panel, and the string flags filled by
    /// GetBillConfigDtls steer how lines, GST and columns behave. Handlers therefore depend on the
    /// order in which those fields are set.
    /// </summary>
    public class EstimationEdit : Form
    {
        #region----------Variable Declaration---------------------

        /// <summary>
        /// Written by updateBill while it walks the saved detail rows, so after a save it holds the
        /// last item name read from EstimationDtls.
        /// </summary>
        public string itemName;
        string query;
        /// <summary>
        /// Financial-year id copied from objdal during load and spliced into this form's queries,
        /// so it has to be set before GetBillConfigDtls or any search runs.
        /// </summary>
        string FYearId;
        string UserId;
        /// <summary>
        /// Running sum of the widths of grid columns hidden by ColumnVisiablity; the edit grid is
        /// narrowed by this amount and moved right by half of it.
        /// </summary>
        int ColStockWidth = 0;
        /// <summary>
        /// Holds "True" or "False" as text from EstimationConfig; only the exact string "False"
        /// hides the bill discount panel.
        /// </summary>
        string BillDiscount;
        /// <summary>
        /// Escape is caught here, before the focused control sees it, so the form closes from any
        /// field; the key is still passed on to the base class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Single data-access object for the form; its dtTransaction table collects the statements
        /// that updateBill executes together.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objcu = new CommonUtility();
        /// <summary>
        /// Shared scratch table that is reassigned by search, line loading, product lookup and
        /// autocomplete; whichever method ran last decides what it holds.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One report document kept for the form's lifetime; each print in the Crystal branch loads
        /// the chosen .rpt file into it again.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// Either "BillSearch" or "BillEdit"; pnlVisibility reads it to decide which panel to show
        /// and how to size it.
        /// </summary>
        string pnlName = "";
        /// <summary>
        /// CustId is the customer of the open estimation and is used by the dataset print query;
        /// QuoNo keys the detail queries, the delete and the inserts.
        /// </summary>
        public string CustId = "", QuoNo = "";
        int screenWidth;
        double subtotal;
        /// <summary>
        /// Name of the ProductDtls column used as the unit price, switched between PricePerUnit and
        /// SalePrice by the CalculationBySalePrice flag in CellLeave.
        /// </summary>
        string PriceCalculation = " PricePerUnit ";
        string hsn, UOM, productname, gstrate, ProductDesc;
        double rate, creditRate;
        double stk, total;
        public string str = "", maxid = "", TableName = "";
        double RatefromPurchaseProduct, totPurProd, profitLoss;
        string companyName = "";
        /// <summary>
        /// "IncludedGst" means grid prices already contain GST and the taxable value is backed out
        /// of them; any other value treats the price as pre-tax.
        /// </summary>
        string ItemRateGstCalculation = "";
        string ShowItemDesc = "";
        string ItemDescr = "";
        /// <summary>
        /// Report format name from EstimationConfig; when present it is preselected in cbReportType
        /// at load.
        /// </summary>
        string BillFormat = "";
        string CalculationBySalesPrice = "";
        /// <summary>
        /// "BillWise" hides per-line GST columns and applies a single GST percentage to the whole
        /// bill in cal; other values keep GST per line.
        /// </summary>
        string GstCalculation = "";
        string ShowDiscount = "";
        string ShowHsnCode = "";
        string ShowUom = "";
        string ShowStock = "";
        /// <summary>
        /// Product limits read in CellLeave; the discount and price limits are written into the
        /// hidden MinDis, MaxDis, MinPrice and MaxPrice columns of the row.
        /// </summary>
        double Minqty = 0, mindis, maxdis, minprice, maxprice;
        /// <summary>
        /// Editing TextBoxes captured in EditingControlShowing so each key filter can inspect the
        /// text typed so far, for example to refuse a second decimal point.
        /// </summary>
        TextBox tbQty, tbPrice, tbDiscount, tbCell;
        string reportPath;
        #endregion
        /// <summary>
        /// Primary key of the open Estimation row; the header update and the customer transfer are
        /// both filtered by it together with FYearId.
        /// </summary>
        string QuoId = "";
        /// <summary>
        /// One-column table of item names, rebuilt at every save so the duplicate check can count
        /// how often each name appears in the grid.
        /// </summary>
        DataTable dtForLinq = new DataTable();
        /// <summary>
        /// Customer id picked in cbCustName for a transfer, taken from the combo's SelectedValue.
        /// </summary>
        string NewCustID = "";
        #region-----------Method And Function-------------------

        public EstimationEdit()
        {
            // Font sizing is applied after InitializeComponent, because both grids have to exist
            // first.
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewEstimationDtls);
            objdal.SetGridViewFontSize(dataGridViewEstimationEdit);
        }

        /// <summary>
        /// The order matters here: FYearId and UserId are copied from objdal before the search
        /// combo is bound and before GetBillConfigDtls, both of which put FYearId into their
        /// queries. Any exception is only reported through SendExcepToDB, so a failure here leaves
        /// the form partly set up without showing a message.
        /// </summary>
        private void EstimationEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the format list from PrintFormat rows marked for the Estimation form; the
                // designer items of cbReportType are only a starting list.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Estimation'", true);
                label3.Text = this.Text;
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                Resolution();
                objdal.DateRange(dateTimePickerEstimatedate);
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Lower-cased so the Contains checks in this form match the company name
                // regardless of how it is stored.
                companyName = DataAccessLayer.DataAccessClass._CName.ToLower();
                if (companyName.Contains("northwind traders"))
                {
                    cbReportType.Text = "NORMAL VER";
                }
                else
                {
                    cbReportType.SelectedIndex = 0;
                }
                // With a DropDownList combo, setting Text selects the matching item and can raise
                // SelectedIndexChanged, which loads this year's quotation numbers into
                // cbSearchParam.
                ddlSearchBy.Text = "QUO NO";
                pnlName = "BillSearch";
                pnlVisibility();
                bindCustName();
                cbSearchParam.Select();
                // Must run before the next check, because it is what fills BillFormat.
                GetBillConfigDtls();
                // updateBill adds rows to dtForLinq and reads them by the "ItemName" column, so
                // the column is created once, here.
                dtForLinq.Columns.Add("ItemName", typeof(string));
                // The configured BillFormat overrides the format chosen a few lines above; with no
                // configured format the choice is STANDARD FORMAT.
                if (!string.IsNullOrEmpty(BillFormat))
                {
                    cbReportType.Text = BillFormat;
                }
                else
                {
                    cbReportType.Text = "STANDARD FORMAT";
                }
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "select Distinct Custname from CustomerMaster");
                objdal.DateRange(dateTimePickerEstimatedate);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }


        /// <summary>
        /// Reads the first EstimationConfig row for the current year into string flags. Each flag
        /// is compared later as the literal text "True" or "False". When no row exists the fields
        /// keep their earlier values, which start as empty strings, so tests such as == "False"
        /// fail and the matching columns stay visible.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                EstimationTncCompatibilityHelper.EnsureColumns(objdal);
                str = "Select * from EstimationConfig where FYearID=" + FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    BillFormat = Convert.ToString(dt.Rows[0]["BillFormat"]);
                    ItemRateGstCalculation = Convert.ToString(dt.Rows[0]["ItemRateGstCalculation"]);
                    ShowItemDesc = Convert.ToString(dt.Rows[0]["ShowItemDesc"]);
                    GstCalculation = Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowHsnCode = Convert.ToString(dt.Rows[0]["ShowHsnCode"]);
                    ShowUom = Convert.ToString(dt.Rows[0]["ShowUom"]);
                    ShowStock = Convert.ToString(dt.Rows[0]["ShowStock"]);
                    BillDiscount = Convert.ToString(dt.Rows[0]["BillDiscount"]);
                    CalculationBySalesPrice = Convert.ToString(dt.Rows[0]["CalculationBySalePrice"]);
                    // ItemDescr holds a column-list fragment: ",ItemDesc " when descriptions are
                    // shown and an empty string otherwise.
                    if (ShowItemDesc == "True")
                    {
                        ItemDescr = ",ItemDesc ";
                    }
                    else
                    {
                        ItemDescr = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides grid columns according to the config flags and shrinks the grid by the total
        /// hidden width. The flags are reloaded first so the current EstimationConfig row is used.
        /// ColStockWidth is a field and is not reset here, so widths from earlier calls stay in the
        /// sum.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                GetBillConfigDtls();
                if (BillDiscount == "False")
                {
                    pnlDiscount.Visible = false;
                }
                else
                {
                    pnlDiscount.Visible = true;
                }
                if (ShowDiscount == "False")
                {
                    string[] strcol = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    lblDisTot.Visible = false;
                    // Each hidden column's designer width is added so the grid can be narrowed by
                    // the space it no longer needs.
                    ColStockWidth += dataGridViewEstimationEdit.Columns["CellDisPercent"].Width;
                    ColStockWidth += dataGridViewEstimationEdit.Columns["Discount"].Width;
                    ColStockWidth += dataGridViewEstimationEdit.Columns["Taxableamt"].Width;
                    ColStockWidth += dataGridViewEstimationEdit.Columns["Total"].Width;
                }
                if (GstCalculation == "BillWise")
                {
                    string[] strcol = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;
                    // When discounts are hidden, Taxableamt's width was already added in the
                    // discount block, so it is added here only in the other case to avoid counting
                    // it twice.
                    if (ShowDiscount != "False")
                    {
                        ColStockWidth += dataGridViewEstimationEdit.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth += dataGridViewEstimationEdit.Columns["GSTrate"].Width;
                    ColStockWidth += dataGridViewEstimationEdit.Columns["GSTamt"].Width;
                }
                if (ShowHsnCode == "False")
                {
                    string[] strcol = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    ColStockWidth += dataGridViewEstimationEdit.Columns["HSNcode"].Width;
                }
                if (ShowUom == "False")
                {
                    string[] strcol = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    ColStockWidth += dataGridViewEstimationEdit.Columns["unit"].Width;
                }
                if (ShowStock == "False")
                {
                    string[] strcol = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    ColStockWidth += dataGridViewEstimationEdit.Columns["Stock"].Width;
                }
                if (ShowItemDesc == "False")
                {
                    string[] strcol = { "ItemDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewEstimationEdit, strcol);
                    ColStockWidth += dataGridViewEstimationEdit.Columns["ItemDesc"].Width;
                }
                // Example: hiding HSNcode (70) and unit (60) gives 130, so the grid loses 130
                // pixels of width and shifts right by 65, staying centred over its old position;
                // the height is fixed at 260.
                dataGridViewEstimationEdit.Size = new Size(dataGridViewEstimationEdit.Width - ColStockWidth, 260);
                dataGridViewEstimationEdit.Location = new Point(dataGridViewEstimationEdit.Location.X + (ColStockWidth / 2), 51);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// On a primary working area 1100 pixels wide or less, repositions and resizes the controls
        /// for a compact layout and narrows the grid columns; wider screens keep the designer
        /// layout.
        /// </summary>
        public void Resolution()
        {
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth <= 1100)
            {
                panelHeader.Location = new System.Drawing.Point(1, 1);
                label3.Location = new Point(329, 7);
                pnlEstimationEdit.Location = new System.Drawing.Point(20, 227);
                txtStateType.Location = new Point(769, 8);
                txtCustName.Location = new System.Drawing.Point(390, 9);
                panel2.Location = new Point(3, 340);
                txtSubTotal.Location = new System.Drawing.Point(879, 5);
                lblTotalSgst.Location = new System.Drawing.Point(810, 5);
                lblTotalTaxableAmt.Location = new System.Drawing.Point(715, 5);
                lblDisTot.Location = new System.Drawing.Point(648, 5);
                lblEstimateTotal.Location = new System.Drawing.Point(514, 6);
                lblTotQty.Location = new System.Drawing.Point(373, 5);
                label11.Location = new System.Drawing.Point(222, 8);
                txtDisAmt.Location = new System.Drawing.Point(822, 56);
                label16.Location = new System.Drawing.Point(722, 58);
                txtDisPercent.Location = new System.Drawing.Point(822, 31);
                label10.Location = new System.Drawing.Point(722, 35);
                txtRoundOff.Location = new System.Drawing.Point(871, 79);
                label6.Location = new System.Drawing.Point(722, 85);
                panel6.Location = new System.Drawing.Point(698, 103);
                lblFinalamt.Location = new System.Drawing.Point(53, 30);
                lblTotalAmount.Location = new System.Drawing.Point(53, 6);
                btnUpdate.Location = new System.Drawing.Point(162, 104);
                btnBack.Location = new System.Drawing.Point(513, 104);
                btnPrint.Location = new System.Drawing.Point(341, 104);
                dataGridViewEstimationEdit.Location = new System.Drawing.Point(16, 51);
                label2.Location = new System.Drawing.Point(228, 12);
                label17.Location = new System.Drawing.Point(18, 11);
                lblEstimationNo.Location = new System.Drawing.Point(178, 12);
                pnlEstimationSearch.Location = new System.Drawing.Point(20, 39);
                dataGridViewEstimationDtls.Location = new System.Drawing.Point(16, 62);
                cbSearchParam.Location = new System.Drawing.Point(497, 14);
                btnSearch.Location = new System.Drawing.Point(763, 13);
                ddlSearchBy.Location = new System.Drawing.Point(243, 14);
                lblSearchBy.Location = new System.Drawing.Point(50, 21);


                lblSearchBy.Size = new Size(180, 18);
                ddlSearchBy.Size = new System.Drawing.Size(236, 32);
                btnSearch.Size = new Size(155, 35);
                cbSearchParam.Size = new System.Drawing.Size(236, 32);
                dataGridViewEstimationDtls.Size = new Size(950, 120);
                pnlEstimationSearch.Size = new Size(1284, 191);
                lblEstimationNo.Size = new System.Drawing.Size(15, 15);
                label17.Size = new Size(137, 18);
                label2.Size = new Size(155, 18);
                dataGridViewEstimationEdit.Size = new Size(950, 288);
                btnPrint.Size = new System.Drawing.Size(103, 35);
                btnBack.Size = new System.Drawing.Size(102, 35);
                btnUpdate.Size = new System.Drawing.Size(103, 35);
                lblTotalAmount.Size = new Size(120, 13);
                lblFinalamt.Size = new Size(18, 13);
                panel6.Size = new Size(264, 55);
                label6.Size = new Size(123, 13);
                txtRoundOff.Size = new Size(89, 20);
                label10.Size = new Size(49, 15);
                txtDisPercent.Size = new Size(138, 20);
                label16.Size = new Size(65, 18);
                txtDisAmt.Size = new Size(138, 20);
                label11.Size = new Size(43, 13);
                lblTotQty.Size = new Size(71, 20);
                lblEstimateTotal.Size = new Size(101, 20);
                lblDisTot.Size = new Size(61, 20);
                lblTotalTaxableAmt.Size = new Size(80, 20);
                lblTotalSgst.Size = new Size(62, 20);
                txtSubTotal.Size = new Size(81, 20);
                panel2.Size = new Size(963, 177);
                txtCustName.Size = new Size(222, 26);
                txtStateType.Size = new Size(182, 26);
                pnlEstimationEdit.Size = new System.Drawing.Size(1284, 548);
                label3.Size = new Size(263, 29);
                panelHeader.Size = new System.Drawing.Size(1369, 748);
                // These compact widths replace the designer widths, so ColumnVisiablity, if run
                // later, subtracts these smaller values.
                SrNo.Width = 30;
                ItemName.Width = 225;
                Stock.Width = 50;
                HSNcode.Width = 50;
                Qty.Width = 50;
                unit.Width = 50;
                Price.Width = 70;
                Total.Width = 70;
                CellDisPercent.Width = 45;
                Discount.Width = 50;
                Taxableamt.Width = 70;
                GSTrate.Width = 47;
                GSTamt.Width = 50;
                FinalAmt.Width = 70;
                MinDis.Width = 40;
                MaxDis.Width = 40;
                MinPrice.Width = 40;
                MaxPrice.Width = 40;
                BtnImage.Width = 18;
            }
        }
        /// <summary>
        /// Shows either the search panel or the edit panel according to pnlName, with a separate
        /// set of sizes for screens up to 1100 pixels wide and for wider ones. Any other pnlName
        /// value leaves the panels unchanged.
        /// </summary>
        private void pnlVisibility()
        {
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth <= 1100)
            {
                if (pnlName == "BillSearch")
                {
                    pnlEstimationSearch.Visible = true;
                    pnlEstimationEdit.Visible = false;
                    dataGridViewEstimationDtls.Location = new System.Drawing.Point(0, 55);
                    dataGridViewEstimationDtls.Size = new System.Drawing.Size(956, 500);
                    pnlEstimationSearch.Size = new System.Drawing.Size(956, 561);
                    panel2.Visible = false;
                }
                else if (pnlName == "BillEdit")
                {
                    pnlEstimationSearch.Visible = false;
                    pnlEstimationEdit.Visible = true;
                    pnlEstimationEdit.Location = new System.Drawing.Point(20, 55);
                    pnlEstimationEdit.Size = new System.Drawing.Size(990, 800);
                    dataGridViewEstimationDtls.Size = new System.Drawing.Size(956, 282);
                    dataGridViewEstimationEdit.Size = new System.Drawing.Size(956, 330);
                    panel2.Location = new Point(15, 402);
                    panel2.Visible = true;
                }
            }
            else
            {
                if (pnlName == "BillSearch")
                {
                    pnlEstimationSearch.Visible = true;
                    pnlEstimationEdit.Visible = false;
                    dataGridViewEstimationDtls.Location = new System.Drawing.Point(0, 55);
                    dataGridViewEstimationDtls.Size = new System.Drawing.Size(1270, 500);
                    pnlEstimationSearch.Size = new System.Drawing.Size(1270, 561);
                    panel2.Visible = false;
                }
                else if (pnlName == "BillEdit")
                {
                    pnlEstimationSearch.Visible = false;
                    pnlEstimationEdit.Visible = true;
                    pnlEstimationEdit.Location = new System.Drawing.Point(40, 64);
                    pnlEstimationEdit.Size = new System.Drawing.Size(1284, 700);
                    dataGridViewEstimationDtls.Size = new System.Drawing.Size(1170, 561);
                    dataGridViewEstimationEdit.Size = new System.Drawing.Size(1169, 320);
                    panel2.Location = new Point(15, 402);
                    panel2.Visible = true;
                }
            }
        }
        private void bindCustName()
        {
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        /// <summary>
        /// Runs the estimation search. A SELECT list is built in str and a FROM/WHERE clause in
        /// str2 that depends on the search type, then the two are joined and the result is bound to
        /// the search grid.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                string str2 = ""; dt.Clear();
                // Both controls still at "--Select--" means nothing was chosen; the warning is
                // shown and no query runs.
                if (ddlSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select Bill no or customer name or contact no...");
                }
                else
                {
                    // A search needs both a search type and non-empty search text; otherwise the
                    // user is warned and the method returns before any SQL is built.
                    if (ddlSearchBy.SelectedItem.ToString() != "--Select--" && cbSearchParam.Text != String.Empty)
                    {
                        // The header columns fetched here are the ones the row click later copies
                        // into the edit panel; the internal ones are hidden after binding but stay
                        // readable from the cells.
                        str = "select e.QuoNo AS QUONO,cm.Custname AS CUSTOMER_NAME,CM.Contno AS CONTACT,cm.Custadd AS ADDRESS,E.TotalQuoAmt AS TOTAL_QUOAMT,E.Quodiscount AS QUO_DISCOUNT,E.FinalQuoamt AS FINAL_QUOAMT,E.RoundOffValue,E.Quodate AS DATE,e.StateType as STATETYPE ,e.quoid,e.custid,e.Discountper,e.Discountamt,e.Remark,TotalBillGstSlab,TotalBillGstAmt,EstimationPrintHeader,EstimationHeaderPrintFormat,OtherCharges,PAndF,e.TNC ";
                        if (ddlSearchBy.SelectedItem.Equals("QUO NO"))
                        {
                            // A quotation number must match exactly, while name and contact
                            // searches use LIKE with wildcards on both sides. Single quotes in the
                            // typed text are doubled, so a name such as O'Neil stays a single SQL
                            // literal.
                            str2 = " from Estimation e inner join CustomerMaster cm on e.Custid=cm.Custid where QuoNo='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' and Flag='A' and e.FYearId='" + FYearId + "'order by cm.Custname ASC";
                        }
                        else if (ddlSearchBy.SelectedItem.Equals("CUSTOMER NAME"))
                        {
                            str2 = "   from Estimation e inner join CustomerMaster cm on e.Custid=cm.Custid where cm.Custname like N'%" + cbSearchParam.Text.Trim().Replace("'", "''") + "%' and Flag='A' and e.FYearId='" + FYearId + "'order by cm.Custname ASC";
                        }
                        else if (ddlSearchBy.SelectedItem.Equals("CUSTOMER CONTACT"))
                        {
                            str2 = "  from Estimation e inner join CustomerMaster cm on e.Custid=cm.Custid where CM.Contno like'%" + cbSearchParam.Text.Trim().Replace("'", "''") + "%' and Flag='A' and e.FYearId='" + FYearId + "'order by cm.Custname ASC";

                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select Bill no or customer name or contact no...");
                        return;
                    }
                    str2 = str + str2;
                    // dt now points at the table bound to the search grid; a later dt.Clear() in
                    // fillGrid2 empties that same table.
                    dt = objdal.GetDataTable(str2);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewEstimationDtls.DataSource = dt;
                        // Hidden rather than left out of the query, because
                        // dataGridViewEstimationDtls_CellClick reads these cells by name.
                        dataGridViewEstimationDtls.Columns["RoundOffValue"].Visible = false;
                        dataGridViewEstimationDtls.Columns["STATETYPE"].Visible = false;
                        dataGridViewEstimationDtls.Columns[dt.Columns["Quoid"].ColumnName].Visible = false;
                        dataGridViewEstimationDtls.Columns[dt.Columns["CustId"].ColumnName].Visible = false;
                        dataGridViewEstimationDtls.Columns["EstimationPrintHeader"].Visible = false;
                        dataGridViewEstimationDtls.Columns["EstimationHeaderPrintFormat"].Visible = false;
                        dataGridViewEstimationDtls.Columns["TNC"].Visible = false;
                    }
                    else
                    {
                        dataGridViewEstimationDtls.DataSource = null;
                        MessageBox.Show("Records not found...");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clears the search text and rebinds cbSearchParam and its autocomplete list to customer
        /// names, contact numbers or this year's active quotation numbers, matching the chosen
        /// search type. Any exception is swallowed.
        /// </summary>
        private void ddlSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbSearchParam.Select();
                cbSearchParam.Text = "";
                if (ddlSearchBy.SelectedItem.Equals("CUSTOMER NAME"))
                {
                    objdal.bindComboBox(cbSearchParam, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT Custname FROM CustomerMaster");
                }
                else if (ddlSearchBy.SelectedItem.Equals("CUSTOMER CONTACT"))
                {
                    objdal.bindComboBox(cbSearchParam, "custid", "ContNo", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT ContNo FROM CustomerMaster");
                }
                else if (ddlSearchBy.SelectedItem.Equals("QUO NO"))
                {
                    objdal.bindComboBox(cbSearchParam, "QuoNo", "Estimation WHERE flag='A' AND FYearId=" + FYearId + "", false);
                    objdal.AutoComplete(cbSearchParam, "select QuoNo from Estimation WHERE flag='A' AND FYearId=" + FYearId);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the clicked estimation for editing. The panel is switched first, then every header
        /// value is copied from the hidden and visible cells into the edit controls, and only then
        /// are the detail lines loaded.
        /// </summary>
        private void dataGridViewEstimationDtls_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared first, so that if reading the row fails partway, CustId does not keep
                // the previous estimation's customer.
                CustId = "";
                pnlName = "BillEdit";
                pnlVisibility();
                QuoNo = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["QuoNo"].Value.ToString();
                lblEstimationNo.Text = QuoNo;
                txtCustName.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["CUSTOMER_NAME"].Value.ToString();
                txtStateType.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["STATETYPE"].Value.ToString();
                lblEstimateTotal.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["TOTAL_QUOAMT"].Value.ToString();
                lblFinalamt.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["FINAL_QUOAMT"].Value.ToString();
                txtDisPercent.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["Discountper"].Value.ToString();
                txtDisAmt.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["Discountamt"].Value.ToString();
                txtRoundOff.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["RoundOffValue"].Value.ToString();
                CustId = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["custid"].Value.ToString();
                QuoId = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["QuoId"].Value.ToString();
                // The DATE cell goes through Convert.ToDateTime, so a NULL date would throw and
                // the empty catch would stop the loading at this point.
                dateTimePickerEstimatedate.Value = Convert.ToDateTime(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["DATE"].Value);
                txtRemark.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["Remark"].Value);
                cbBillGstPer.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["TotalBillGstSlab"].Value);
                txtBillGstAmt.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["TotalBillGstAmt"].Value);
                cbHeaderPrintFormat.Text = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["EstimationHeaderPrintFormat"].Value.ToString();
                // The print header is stored as RTF, so it is assigned to Rtf rather than Text to
                // keep its formatting.
                txtPrintHeader.Rtf = dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["EstimationPrintHeader"].Value.ToString();
                txtOtherCharges.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["OtherCharges"].Value);
                txtPandF.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["PAndF"].Value);
                txtTNC.Text = Convert.ToString(dataGridViewEstimationDtls.Rows[e.RowIndex].Cells["TNC"].Value);
                // Update is offered and Print hidden until a save succeeds; updateBill swaps them
                // back.
                btnUpdate.Visible = true;
                btnPrint.Visible = false;
                // Loaded last, because fillGrid2 ends with cal, which reads the discount, GST,
                // other-charge and P and F fields filled just above.
                fillGrid2();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Turns the grid subtotal into the bill total. P and F and other charges are added to
        /// txtSubTotal, the bill discount percentage is taken off, bill-wise GST is added when
        /// configured, and the result is rounded to a whole amount with the difference shown as
        /// round-off. Exceptions, such as non-numeric text, are swallowed and leave the fields as
        /// they were.
        /// </summary>
        private void cal()
        {
            try
            {
                if (txtRoundOff.Text == ("") || txtRoundOff.Text == string.Empty)
                {
                    txtRoundOff.Text = "0";
                }
                if (lblFinalamt.Text == ("") || lblFinalamt.Text == string.Empty)
                {
                    lblFinalamt.Text = "0";
                }
                if (txtSubTotal.Text == ("") || txtSubTotal.Text == string.Empty)
                {
                    txtSubTotal.Text = "0";
                }
                if ((txtDisPercent.Text == ("")) || (txtDisPercent.Text == string.Empty))
                {
                    txtDisPercent.Text = "0";
                }
                if ((cbBillGstPer.Text == ("")) || (cbBillGstPer.Text == string.Empty))
                {
                    cbBillGstPer.Text = "0";
                }
                if ((txtOtherCharges.Text == ("")) || (txtOtherCharges.Text == string.Empty))
                {
                    txtOtherCharges.Text = "0";
                }
                if ((txtPandF.Text == ("")) || (txtPandF.Text == string.Empty))
                {
                    txtPandF.Text = "0";
                }
                double tot = 0;
                double sub = 0;
                double disperc = 0;
                double thisdis = 0;
                double thistot = 0;
                double gstpercnt = 0;
                double gstper = 0;
                double subtotal = 0;
                sub = Convert.ToDouble(txtSubTotal.Text);
                disperc = Convert.ToDouble(txtDisPercent.Text);
                gstpercnt = Convert.ToDouble(cbBillGstPer.Text);
                double OtherCharges = Convert.ToDouble(txtOtherCharges.Text.Trim());
                double PandF = Convert.ToDouble(txtPandF.Text.Trim());
                // Charges are added before the discount, so the discount applies to them too.
                // Example: subtotal 1000, other charges 50 and P and F 0 give 1050.
                subtotal = Math.Round(OtherCharges + sub + PandF, 2);
                if (disperc != 0)
                {
                    // Continuing the example with 10 percent, the discount is 105.00 and the
                    // discounted total 945.00.
                    thisdis = Math.Round((subtotal * disperc) / 100, 2);
                    thistot = Math.Round(subtotal-thisdis, 2);
                }
                else
                {
                    thistot = subtotal;
                    thisdis = 0;
                }
                // Only for bill-wise GST. GST is computed on subtotal, the amount before the bill
                // discount: 1050 at 18 percent gives 189, so the total becomes 945 + 189 = 1134.
                if (GstCalculation == "BillWise")
                {
                    if (gstpercnt != 0)
                    {
                        // For one particular company name, the bill discount is taken off before
                        // GST. txtDisAmt still holds the value from the previous run here, because
                        // it is rewritten only further down.
                        if(companyName.Contains("fabrikam plastics"))
                        {
                            subtotal -= Convert.ToDouble(txtDisAmt.Text);
                        }
                        gstper = Math.Round((subtotal * gstpercnt) / 100, 2);
                        thistot += gstper;
                    }
                    else
                    {
                        thistot += gstper;
                        gstper = 0;
                    }
                    txtBillGstAmt.Text = gstper.ToString();
                }
                txtDisAmt.Text = thisdis.ToString();
                // Math.Round with no mode rounds halves to the nearest even whole number, so
                // 1000.5 becomes 1000 and 1001.5 becomes 1002.
                lblFinalamt.Text = Convert.ToString(Math.Round(thistot));
                tot = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
                // Round-off is the rounded total minus the exact one. Example: an exact total of
                // 1000.40 shows a final amount of 1000 and a round-off of -0.4.
                txtRoundOff.Text = Convert.ToString(Math.Round((tot - thistot), 2));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads the active detail lines of QuoNo for this year into the edit grid, then recomputes
        /// the line values, the totals and the bill figures.
        /// </summary>
        public void fillGrid2()
        {
            try
            {
                // dt still refers to the table bound to the search grid at this point, so clearing
                // it empties the search results as well.
                string str2 = ""; dt.Clear();
                if (QuoNo != "")
                {
                    // (2-2) always yields 0, so loaded lines show zero stock; a NULL DiscountPer
                    // becomes 0 through ISNULL.
                    str2 = "select Itemname,ItemDesc,(2-2) as Stock,HSN,Qty,UOM,PricePerUnit,Total,ISNULL(DiscountPer,0)as dis,Discount,TaxableAmt,GSTrate,GSTamt,TotalAmt from EstimationDtls where QuoNo='" + QuoNo.Replace("'", "''") + "' and Flag='A' and FYearId='" + FYearId + "'";
                }
                dt = objdal.GetDataTable(str2);
                if (dt.Rows.Count > 0)
                {
                    int count = 1;
                    // Rows.Add fills cells by position, so the values must follow the grid's
                    // column order from SrNo through FinalAmt. The hidden limit columns and the
                    // delete column are left empty. Rows are appended, not replaced; btnBack_Click
                    // clears the grid before another estimation is opened.
                    foreach (DataRow dr in dt.Rows)
                    {
                            dataGridViewEstimationEdit.Rows.Add(
                                count, dr["Itemname"].ToString(),
                                Convert.ToString(dr["ItemDesc"]),
                                dr["Stock"].ToString(),
                                dr["HSN"].ToString(),
                                dr["qty"].ToString(),
                                dr["UOM"].ToString(),
                                dr["PricePerUnit"].ToString(),
                                dr["total"].ToString(),
                                dr["dis"].ToString(),
                                dr["discount"].ToString(),
                                dr["taxableAmt"].ToString(),
                                dr["GSTrate"].ToString(),
                                dr["GSTamt"].ToString(),
                                dr["TotalAmt"].ToString()
                                );
                        count++;                    
                    }
                }
                else
                {
                    dataGridViewEstimationEdit.DataSource = null;
                    MessageBox.Show("Records not found...");
                }
                // sumOfGridColumn has to run first, because cal reads the txtSubTotal value that
                // it writes.
                sumOfGridColumn();
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Recomputes every grid line and the footer totals. For each row: Total = Qty × Price,
        /// Discount = Total × DIS % / 100, then the taxable amount, GST amount and final amount,
        /// each rounded to 2 places. The running sums go to the footer boxes and the sum of the
        /// final amounts to txtSubTotal. Blank or non-numeric cells parse as 0. Any exception is
        /// swallowed and stops the loop at that row.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                double QtyTot = 0;
                double price = 0;
                double tot = 0;
                double dis = 0;
                double taxableTotal = 0;
                double Taxableamt = 0;
                double gstTotal = 0;
                double gstRate = 0;
                double gstamt = 0;
                double estimateTotal = 0;
                double finalTotal = 0;
                double alldis = 0;
                double finaltot = 0;
                double Qty = 0;

                for (int i = 0; i < dataGridViewEstimationEdit.Rows.Count; i++)
                {
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["Qty"].Value), out Qty);
                    QtyTot = QtyTot + Qty;
                    lblTotQty.Text = Math.Round(QtyTot, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["Price"].Value), out price);
                    // The stored Total is always overwritten from quantity and price, so an edited
                    // Qty or Price changes Total on the next pass.
                    dataGridViewEstimationEdit.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Qty * price, 2));

                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["Total"].Value), out tot);
                    estimateTotal = estimateTotal + tot;
                    lblEstimateTotal.Text = Math.Round(estimateTotal, 2).ToString();

                    // The discount amount is derived from the percentage whenever a percentage is
                    // present, so typing into Discount directly is overwritten on the next
                    // recalculation.
                    if (dataGridViewEstimationEdit.Rows[i].Cells["CellDisPercent"].Value.ToString() != String.Empty)
                    {
                        dataGridViewEstimationEdit.Rows[i].Cells["Discount"].Value = Math.Round(Convert.ToDouble(dataGridViewEstimationEdit.Rows[i].Cells["Total"].Value) * Convert.ToDouble(dataGridViewEstimationEdit.Rows[i].Cells["CellDisPercent"].Value) / 100, 2);
                    }
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["Discount"].Value), out dis);
                    alldis = alldis + dis;
                    lblDisTot.Text = Math.Round(alldis, 2).ToString();
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["GSTrate"].Value), out gstRate);

                    double thisTaxable;
                    // With prices that include GST, the taxable value is backed out. Example:
                    // total 1180, no discount, rate 18 gives 1180 / 118 × 100 = 1000.00, GST
                    // 180.00 and a final amount of 1180.00. Without IncludedGst, the taxable value
                    // stays 1180, GST is 212.40 and the final amount is 1392.40.
                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        thisTaxable = Math.Round((Math.Round(tot - dis, 2)) / (gstRate + 100) * 100, 2);
                    }
                    else
                    {
                        thisTaxable = Math.Round(tot - dis, 2);
                    }
                    dataGridViewEstimationEdit.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(thisTaxable);
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["Taxableamt"].Value), out Taxableamt);
                    taxableTotal = taxableTotal + Taxableamt;
                    lblTotalTaxableAmt.Text = Math.Round(taxableTotal, 2).ToString();

                    // GST is taken from the parsed taxable amount, so rounding at each step
                    // carries into the next.
                    dataGridViewEstimationEdit.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Taxableamt * gstRate / 100, 2));
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["GSTamt"].Value), out gstamt);
                    gstTotal = gstTotal + gstamt;
                    lblTotalSgst.Text = Math.Round(gstTotal, 2).ToString();
                    dataGridViewEstimationEdit.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(Math.Round(Taxableamt + gstamt, 2));
                    double.TryParse(Convert.ToString(dataGridViewEstimationEdit.Rows[i].Cells["FinalAmt"].Value), out finaltot);
                    finalTotal = finalTotal + finaltot;
                    txtSubTotal.Text = Math.Round(finalTotal, 2).ToString();
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(txtSubTotal.Text)).ToString();

                }
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes a line when the image column is clicked, after a Yes/No prompt that defaults to
        /// No. Removing the row raises RowStateChanged, which recomputes the totals.
        /// </summary>
        private void dataGridViewEstimationEdit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row to remove comes from CurrentCell, while the column test uses the clicked
                // cell.
                int currentMouseOverRow = dataGridViewEstimationEdit.CurrentCell.RowIndex;
                DataGridViewCell cell = dataGridViewEstimationEdit[e.ColumnIndex, e.RowIndex];

                if (currentMouseOverRow > -1)
                {
                    if (cell.OwningColumn.Name == "BtnImage")
                    {
                        if (MessageBox.Show("Are you sure you want to remove record?", "Close"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Information
                        , MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewEstimationEdit.Rows.RemoveAt(currentMouseOverRow);
                            dataGridViewEstimationEdit.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Moves focus past computed columns (serial number, stock, total, taxable amount, final
        /// amount and the names listed) by sending a Tab key, so keyboard entry lands only on
        /// editable cells.
        /// </summary>
        private void dataGridViewEstimationEdit_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "SrNo")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "Stock")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "Total")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "Taxableamt")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "CGSTra")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "CGSTamt")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "SGSTr")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "SGSTamt")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "IGSTr")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "IGSTamt")
            {
                SendKeys.Send("{TAB}");
            }
            else if (dataGridViewEstimationEdit.Columns[e.ColumnIndex].Name == "FinalAmt")
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// When the ItemName cell is left, looks up the typed product in ProductDtls and fills HSN,
        /// description, unit, GST rate, price and limits for the row. Quantity, price and DIS % are
        /// filled only where they are still empty, so user edits survive. Whatever column was left,
        /// the line and bill totals are then recomputed.
        /// </summary>
        private void dataGridViewEstimationEdit_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewEstimationEdit[e.ColumnIndex, e.RowIndex].OwningColumn.Name == "ItemName")
                {
                    double itmRate;
                    // EditedFormattedValue gives the text as typed, even before the edit is
                    // committed to the cell's Value.
                    string str = dataGridViewEstimationEdit.CurrentCell.EditedFormattedValue.ToString();
                    if (!str.Equals(""))
                    {
                        dt.Clear();
                        // CalculationBySalePrice = "True" prices new lines from SalePrice; any
                        // other value uses PricePerUnit. The column is aliased as PricePerUnit, so
                        // the code below reads the same name either way.
                        if (CalculationBySalesPrice == "True")
                        {
                            PriceCalculation = " SalePrice ";
                        }
                        else
                        {
                            PriceCalculation = " PricePerUnit ";
                        }
                        // The name must match exactly, apart from leading spaces, and belong to an
                        // active product; N'' keeps non-ASCII names intact.
                        dt = objdal.GetDataTable("select Itemname,ItemDesc , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice from ProductDtls  where Itemname=N'" + str.TrimStart().Replace("'", "''") + "' and Flag='A'");
                        if (dt.Rows.Count > 0)
                        {
                            productname = dt.Rows[0]["Itemname"].ToString();
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            {
                                Minqty = 0;
                            }
                            else
                            {
                                Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());
                            }
                            ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                            UOM = dt.Rows[0]["UOM"].ToString();
                            // Under bill-wise GST, lines carry rate 0 so the tax comes only from
                            // cal, except for one company name, which keeps the product's rate on
                            // each line.
                            if (GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("fabrikam plastics"))
                                {
                                    gstrate = dt.Rows[0]["GSTrate"].ToString();
                                }
                                else
                                {
                                    gstrate = "0";
                                }
                            }
                            else
                            {
                                gstrate = dt.Rows[0]["GSTrate"].ToString();
                            }
                            itmRate = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            // Example: a stored price of 118 at 18 percent stays 118 under
                            // IncludedGst; otherwise it becomes 118 / 118 × 100 = 100.00.
                            if (ItemRateGstCalculation == "IncludedGst")
                            {
                                rate = Math.Round(itmRate, 2);
                            }
                            else
                            {
                                rate = Math.Round(itmRate / (Convert.ToDouble(gstrate) + 100) * 100, 2);
                            }
                            int colIndx = dataGridViewEstimationEdit.CurrentCell.ColumnIndex;
                            dataGridViewEstimationEdit["Stock", e.RowIndex].Value = stk;
                            dataGridViewEstimationEdit["HSNcode", e.RowIndex].Value = hsn;
                            dataGridViewEstimationEdit["ItemDesc", e.RowIndex].Value = ProductDesc;
                            // Only empty cells receive defaults, so a quantity or price already
                            // typed for this row is kept when the item cell is left again.
                            if (dataGridViewEstimationEdit["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewEstimationEdit["Qty", e.RowIndex].Value = 0;
                            }
                            dataGridViewEstimationEdit["unit", e.RowIndex].Value = UOM;
                            if (dataGridViewEstimationEdit["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewEstimationEdit["Price", e.RowIndex].Value = rate;
                            }
                            if (dataGridViewEstimationEdit["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewEstimationEdit["CellDisPercent", e.RowIndex].Value = 0;
                            }
                            if (dt.Rows[0]["MinDiscount"].ToString() == string.Empty)
                            {
                                mindis = 0;
                            }
                            else
                            {
                                mindis = Convert.ToDouble(dt.Rows[0]["MinDiscount"].ToString());
                            }

                            if (dt.Rows[0]["MaxDiscount"].ToString() == string.Empty)
                            {
                                maxdis = 0;
                            }
                            else
                            {
                                maxdis = Convert.ToDouble(dt.Rows[0]["MaxDiscount"].ToString());
                            }
                            dataGridViewEstimationEdit["MinDis", e.RowIndex].Value = mindis;
                            dataGridViewEstimationEdit["MaxDis", e.RowIndex].Value = maxdis;
                            if (dt.Rows[0]["MinPrice"].ToString() == string.Empty)
                            {
                                minprice = 0;
                            }
                            else
                            {
                                minprice = Convert.ToDouble(dt.Rows[0]["MinPrice"].ToString());
                            }

                            if (dt.Rows[0]["MaxPrice"].ToString() == string.Empty)
                            {
                                maxprice = 0;
                            }
                            else
                            {
                                maxprice = Convert.ToDouble(dt.Rows[0]["MaxPrice"].ToString());
                            }
                            dataGridViewEstimationEdit["MinPrice", e.RowIndex].Value = minprice;
                            dataGridViewEstimationEdit["MaxPrice", e.RowIndex].Value = maxprice;                            
                            // Recomputed from the row's current Total and DIS %; for a fresh row
                            // Total may still be empty and convert to 0.
                            if (dataGridViewEstimationEdit["CellDisPercent", e.RowIndex].Value.ToString() != String.Empty)
                            {
                                dataGridViewEstimationEdit["Discount", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewEstimationEdit["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewEstimationEdit["CellDisPercent", e.RowIndex].Value) / 100, 2);
                            }
                            if (dataGridViewEstimationEdit["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewEstimationEdit["Discount", e.RowIndex].Value = 0;
                            }
                            dataGridViewEstimationEdit["GSTrate", e.RowIndex].Value = gstrate;
                            // The taxable amount is written only for a non-zero price;
                            // sumOfGridColumn below recomputes it for every row anyway.
                            if (Convert.ToDouble(dataGridViewEstimationEdit["Price", e.RowIndex].Value) != 0)
                            {
                                if (dataGridViewEstimationEdit["Price", e.RowIndex].Value.ToString() != string.Empty)
                                {
                                    dataGridViewEstimationEdit["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewEstimationEdit["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewEstimationEdit["Discount", e.RowIndex].Value), 2);
                                }
                            }
                        }
                        else
                        {
                            // An item not found in ProductDtls keeps its typed name, with zero
                            // discount, GST rate and limits. On save, updateBill inserts such a
                            // name into ProductDtls.
                            if (dataGridViewEstimationEdit["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewEstimationEdit["Qty", e.RowIndex].Value = 0;
                            }
                            dataGridViewEstimationEdit["Discount", e.RowIndex].Value = 0;
                            dataGridViewEstimationEdit["GSTrate", e.RowIndex].Value = "0";
                            dataGridViewEstimationEdit["MinDis", e.RowIndex].Value = 0;
                            dataGridViewEstimationEdit["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewEstimationEdit["CellDisPercent", e.RowIndex].Value = 0;
                        }

                    }
                }
                sumOfGridColumn();
                cal();
            }
            catch (Exception)
            {
            }
        }      
        // Mono raises CellValueChanged also for an equal value; the totals written back would recurse.
        private bool inCellValueChanged;

        private void dataGridViewEstimationEdit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (inCellValueChanged)
            {
                return;
            }
            inCellValueChanged = true;
            try
            {
                sumOfGridColumn();
            }
            finally
            {
                // The finally block clears the flag even when sumOfGridColumn throws, so later
                // edits still trigger a recalculation.
                inCellValueChanged = false;
            }
        }
        /// <summary>
        /// Allows only digits, backspace and one decimal point in the quantity editor. A leading
        /// "." is refused, as is a second one: "12.5" can be typed, while the fourth key of "1.2."
        /// is dropped.
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbQty.Text.Length == 0) && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
            if (!Char.IsDigit(e.KeyChar) && (!(e.KeyChar == '\b')) && (!(e.KeyChar == '.')))
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && (tbQty.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }
 
        /// <summary>
        /// Attaches the right key filter and autocomplete list to the cell editor for the column
        /// being edited.
        /// </summary>
        private void dataGridViewEstimationEdit_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                int colIndx = dataGridViewEstimationEdit.CurrentCell.ColumnIndex;
                TextBox editText = e.Control as TextBox;
                if (editText != null)
                {
                    // DataGridView reuses the same editing TextBox across columns, so every
                    // handler is detached first; otherwise handlers from earlier columns would
                    // pile up and a quantity filter could run on a product name.
                    editText.KeyPress -= ColItemName_KeyPress;
                    editText.KeyPress -= Uom_KeyPress;
                    editText.KeyPress -= Hsn_KeyPress;
                    editText.KeyPress -= CellPrice_KeyPress;
                    editText.KeyPress -= CellQty_KeyPress;
                    editText.KeyPress -= KeyPress_For_Float;
                    editText.KeyPress -= CellDiscount_KeyPress;
                    editText.TextChanged -= Cell_TextChanged;
                }
                if (colIndx == dataGridViewEstimationEdit.Columns["ItemName"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        // The suggestion list is rebuilt from ProductDtls each time an item cell
                        // starts editing, so newly added products appear without reopening the
                        // form.
                        autoText.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection DataCollection = new AutoCompleteStringCollection();
                        addItems(DataCollection, autoText, "itemname");
                        autoText.AutoCompleteCustomSource = DataCollection;
                    }
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["unit"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        autoText.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection DataCollection = new AutoCompleteStringCollection();
                        addUom(DataCollection, autoText, "uom");
                        autoText.AutoCompleteCustomSource = DataCollection;
                    }
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["HSNcode"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        autoText.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection DataCollection = new AutoCompleteStringCollection();
                        addHsn(DataCollection, autoText, "hsn");
                        autoText.AutoCompleteCustomSource = DataCollection;
                    }
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["Price"].Index)
                {
                    // Price, quantity, DIS % and discount editors use plain casts; the editor is
                    // assumed to be a TextBox for these text columns.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["Qty"].Index)
                {
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["CellDisPercent"].Index)
                {
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (colIndx == dataGridViewEstimationEdit.Columns["Discount"].Index)
                {
                    tbDiscount = e.Control as TextBox;
                    tbDiscount.KeyPress += new KeyPressEventHandler(CellDiscount_KeyPress);
                }
                else
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        // Other columns get no suggestions, so a list left on the reused editor
                        // does not carry over.
                        autoText.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The DIS % editor delegates to the shared float filter in objdal instead of the local
        /// filters used for price and quantity.
        /// </summary>
        private void KeyPress_For_Float(Object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        /// <summary>
        /// Apostrophes are refused in product names typed into the grid.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }
        /// <summary>
        /// Adds every active product name to the autocomplete collection. param names the selected
        /// column, while the rows are read through "Itemname"; DataTable column lookup falls back
        /// to a case-insensitive match, so "itemname" works. A NULL name fails the string cast, and
        /// the catch shows the exception, ending the list at that row.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, String param)
        {
            try
            {
                // This reuses the shared dt; the table it held before is cleared and replaced.
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where Flag='A'");
                List<string> listcoll = new List<string>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    col.Add((string)dr["Itemname"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Same pattern as addItems, but DISTINCT lists each unit once, and a separate local table
        /// leaves the shared dt untouched.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, String param)
        {
            try
            {
                DataTable dt2 = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where Flag='A'");
                List<string> listcollUom = new List<string>(dt2.Rows.Count);
                foreach (DataRow dr in dt2.Rows)
                {
                    col.Add((string)dr["uom"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }
        /// <summary>
        /// Distinct HSN codes of active products for the HSN cell's suggestions; a NULL code fails
        /// the string cast and is reported by the catch.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, String param)
        {
            try
            {
                DataTable dt3 = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where Flag='A'");
                List<string> listcollHsn = new List<string>(dt3.Rows.Count);
                foreach (DataRow dr in dt3.Rows)
                {
                    col.Add((string)dr["hsn"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Same rule as the quantity filter, applied to the price editor captured in tbPrice.
        /// </summary>
        private void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbPrice.Text.Length == 0) && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
            if (!Char.IsDigit(e.KeyChar) && (!(e.KeyChar == '\b')) && (!(e.KeyChar == '.')))
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && (tbPrice.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same rule again, for the discount amount editor captured in tbDiscount.
        /// </summary>
        private void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbDiscount.Text.Length == 0) && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
            if (!Char.IsDigit(e.KeyChar) && (!(e.KeyChar == '\b')) && (!(e.KeyChar == '.')))
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && (tbDiscount.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }
        private void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);

        }
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }
        /// <summary>
        /// Fires on row state changes such as selection as well as on removal, so totals are
        /// recomputed often; that keeps the footer correct after a row is deleted.
        /// </summary>
        private void dataGridViewEstimationEdit_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                updateBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Saves the open estimation as one batch. An update of the header, a delete of all its
        /// current detail rows, one insert per complete grid line and an insert into ProductDtls
        /// for each unknown product are queued in objdal.dtTransaction. Validation failures return
        /// before anything executes, because statements are only queued until
        /// InsertUpdateDeleteData runs after the confirmation.
        /// </summary>
        public void updateBill()
        {
            try
            {
                string headerprint = "";
                // Cleared first, so statements left over from a cancelled or failed earlier
                // attempt are not executed with this one.
                objdal.dtTransaction.Clear();

                // An empty header is saved as an empty string rather than as the RTF skeleton of
                // an empty box.
                if (txtPrintHeader.Text == string.Empty)
                {
                    headerprint = txtPrintHeader.Text;
                }
                else
                {
                    headerprint = txtPrintHeader.Rtf;
                }

                // Header totals are taken from the footer boxes as text. Quodate uses SQL Server
                // CONVERT style 103, which expects day/month/year, so the picker's Text has to be
                // in that order.
                str = "update Estimation set TotalQuoAmt='" + lblEstimateTotal.Text.Replace("'", "''") +
                    "',Quodiscount='" + lblDisTot.Text.Replace("'", "''") +
                    "',Discountper='" + txtDisPercent.Text.Replace("'", "''") +
                    "',Discountamt='" + txtDisAmt.Text.Replace("'", "''") +
                    "',RoundOffValue='" + txtRoundOff.Text.Replace("'", "''") +
                    "',FinalQuoamt='" + lblFinalamt.Text.Replace("'", "''") +
                    "',UserId='" + UserId +
                    "',Remark=N'" + txtRemark.Text.Trim().Replace("'", "''") +
                    "',Quodate=CONVERT(DATETIME,'" + dateTimePickerEstimatedate.Text.Replace("'", "''") + "',103)," +
                    "EstimationPrintHeader='" + headerprint.Replace("'", "''") + "'," +
                    "EstimationHeaderPrintFormat='" + cbHeaderPrintFormat.Text.Trim().Replace("'", "''") + "'," +
                    "OtherCharges='" + txtOtherCharges.Text.Trim().Replace("'", "''") + "'," +
                    "PAndF='" + txtPandF.Text.Trim().Replace("'", "''") + "'," +
                    "TNC=N'" + txtTNC.Text.Trim().Replace("'", "''") + "' " +
                    "where QuoId='" + QuoId + "' and FYearId='" + FYearId + "'";
                objdal.dtTransaction.Rows.Add(str);
                // Detail lines are replaced wholesale: the delete is queued only when active lines
                // exist, and the inserts below rebuild them from the grid.
                dt = objdal.GetDataTable("select Itemname,Qty from EstimationDtls where QuoNo='" + QuoNo.Replace("'", "''") + "' and flag='A' and FYearId='" + FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {

                        itemName = dr.Field<string>(0);
                        string qty = Convert.ToString(dr.Field<Double>(1));
                        objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + (itemName ?? "").Replace("'", "''") + "' and Flag='A'");
                    }
                    str = "delete from EstimationDtls where QuoNo='" + QuoNo.Replace("'", "''") + "' and FYearId='" + FYearId + "' and Flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                }

                // All non-empty item names are collected before validation, so every row is
                // checked against the complete grid.
                dtForLinq.Clear();
                foreach (DataGridViewRow dr in dataGridViewEstimationEdit.Rows)
                {
                    if (dr.Cells["ItemName"].Value != null)
                    {
                        dtForLinq.Rows.Add(dr.Cells["ItemName"].Value);
                    }
                }
                // A row is saved only when item, quantity, price, total, GST rate, taxable amount
                // and final amount are all non-null; incomplete rows, such as the blank new row,
                // are skipped without a message.
                foreach (DataGridViewRow dr in dataGridViewEstimationEdit.Rows)
                {
                    if (dr.Cells["ItemName"].Value != null)
                    {
                        if (dr.Cells["Qty"].Value != null)
                        {
                            if (dr.Cells["Price"].Value != null)
                            {
                                if (dr.Cells["Total"].Value != null)
                                {

                                    if (dr.Cells["GSTrate"].Value != null)
                                    {
                                        if (dr.Cells["Taxableamt"].Value != null)
                                        {
                                            if (dr.Cells["FinalAmt"].Value != null)
                                            {
                                                string IName = dr.Cells["ItemName"].Value.ToString();
                                                // When BillConfig's SaleProductDuplicate is "False",
                                                // a name occurring more than once aborts the save.
                                                // Example: grid rows A, B, A give A a count of 2, so
                                                // the first A is selected and the save stops.
                                                if (objcu.getvalue("Select SaleProductDuplicate from BillConfig where FyearID='" + FYearId + "'") == "False")
                                                {
                                                    int productid = 0;
                                                    foreach (var matches in dtForLinq.Rows)
                                                    {
                                                        if (((System.Data.DataRow)(matches))["ItemName"].ToString() == IName)
                                                        {
                                                            productid += 1;
                                                        }
                                                    }
                                                    if (productid > 1)
                                                    {
                                                        dr.Selected = true;
                                                        MessageBox.Show("Some product already exists. Delete this record");
                                                        return;
                                                    }
                                                }
                                                string hsn;
                                                if (dr.Cells["HSNcode"].Value != null)
                                                {
                                                    hsn = dr.Cells["HSNcode"].Value.ToString();
                                                }
                                                else
                                                {
                                                    hsn = "";
                                                }
                                                string Item_Desc = string.Empty;
                                                double qty = Convert.ToDouble(dr.Cells["Qty"].Value);
                                                // A zero quantity, or a zero price below, selects
                                                // the row and aborts; nothing queued so far has been
                                                // executed.
                                                if (qty == 0)
                                                {
                                                    dr.Selected = true;
                                                    MessageBox.Show("Product  :" + IName + "'s   Qty should be greater than zero. Otherwise delete this record");
                                                    return;
                                                }
                                                string unit;
                                                if (dr.Cells["unit"].Value != null)
                                                {
                                                    unit = dr.Cells["unit"].Value.ToString();
                                                }
                                                else
                                                {
                                                    unit = "";
                                                }
                                                double ItemRate = Convert.ToDouble(dr.Cells["Price"].Value);

                                                if (ItemRate == 0)
                                                {
                                                    dr.Selected = true;
                                                    MessageBox.Show("Product  :" + IName + "'s   Price should be greater than zero. Otherwise delete this record");
                                                    return;
                                                }
                                                double Total = Convert.ToDouble(dr.Cells["Total"].Value);
                                                string Cellper;
                                                if (dr.Cells["CellDisPercent"].Value != null)
                                                {
                                                    Cellper = dr.Cells["CellDisPercent"].Value.ToString();
                                                }
                                                else
                                                {
                                                    Cellper = "0";
                                                }
                                                double Dis;
                                                if (dr.Cells["Discount"].Value != null)
                                                {
                                                    Dis = Convert.ToDouble(dr.Cells["Discount"].Value);
                                                }
                                                else
                                                {
                                                    Dis = 0;
                                                }

                                                double Taxableamt = Convert.ToDouble(dr.Cells["Taxableamt"].Value);
                                                double GSTrate = Convert.ToDouble(dr.Cells["GSTrate"].Value);
                                                double GSTamt = Convert.ToDouble(dr.Cells["GSTamt"].Value);
                                                Item_Desc = Convert.ToString(dr.Cells["ItemDesc"].Value);
                                                double FinlAmt = Convert.ToDouble(dr.Cells["FinalAmt"].Value);

                                                // Values are written as the grid holds them after
                                                // sumOfGridColumn; text fields have quotes doubled
                                                // and names use N'' for Unicode.
                                                str = "insert  into EstimationDtls(QuoNo,Itemname,Qty,UOM,PricePerUnit,Total,DiscountPer,Discount,TaxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId,ItemDesc) values('" + QuoNo.Replace("'", "''") + "',N'" + IName.Replace("'", "''") + "','" + qty.ToString() + "',N'" + unit.Replace("'", "''") + "','" + ItemRate.ToString() + "','" + Total.ToString() + "','" + Cellper.Replace("'", "''") + "','" + Dis.ToString() + "','" + Taxableamt.ToString() + "',N'" + hsn.Replace("'", "''") + "','" + GSTrate.ToString() + "','" + GSTamt.ToString() + "','" + FinlAmt.ToString() + "','" + FYearId + "','" + UserId + "','" + Item_Desc.Replace("'", "''") + "')";
                                                objdal.dtTransaction.Rows.Add(str);
                                                // An item typed freely into the grid is added to
                                                // ProductDtls, with its quantity as stock and its
                                                // rate, unit, HSN and GST, so later lookups find it.
                                                if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + IName.Replace("'", "''") + "' and Flag='A'").Rows.Count <= 0)
                                                {
                                                    str = "Insert into ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearID)values(N'" + IName.Replace("'", "''") + "','" + qty.ToString() + "','" + ItemRate.ToString() + "',N'" + unit.Replace("'", "''") + "',N'" + hsn.Replace("'", "''") + "','" + GSTrate.ToString() + "','" + FYearId + "')";
                                                    objdal.dtTransaction.Rows.Add(str);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Cancel returns without executing; Yes saves and prints; No only saves.
                DialogResult result2 = MessageBox.Show("Are you sure you want to Update and print Estimation?\nPress Yes to Update and print.\nPress No to Update.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                if (result2.ToString() == "Cancel")
                {
                    return;
                }
                else
                {
                    // A positive return value from InsertUpdateDeleteData is treated as success.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        if (result2.ToString() == "Yes")
                        {
                            PrintShowEstimate();
                        }
                        else
                        {
                            MessageBox.Show("Record Updated Successsfully");
                        }
                        // After a successful save, Print replaces Update.
                        btnUpdate.Visible = false;
                        btnPrint.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show("Something Went Wrong");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Prints the open estimation in the format named in cbReportType. POLYMER FORMAT, A5
        /// VERTICAL and A4 HALF send named queries to objdal.Print; every other name loads an .rpt
        /// from the Report folder and binds tables directly through Crystal Reports.
        /// </summary>
        public void PrintShowEstimate()
        {
            try
            {
                objdal.dtTransactionForDataSet.Clear();
                // This branch only lists table names and SQL; objdal.GetDataSet runs them, and the
                // report file names carry no folder.
                if (cbReportType.Text.Equals("POLYMER FORMAT") || cbReportType.Text.Equals("A5 VERTICAL") || cbReportType.Text.Equals("A4 HALF"))
                {
                    TableName = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "CustomerMaster";
                    query = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId + "' AND cm.CUSTID='" + CustId + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "Estimation";
                    // The BillConfig join carries bill settings on every detail row, and the where
                    // clause keeps only the config rows of the current year.
                    query = " SELECT ed.DiscountPer as DiscountPer, * " +
                            "FROM Estimation e " +
                            "inner join CustomerMaster ci on e.Custid=ci.Custid " +
                            "full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                            "full OUTER JOIN EstimationDtls ed on ed.QuoNo=e.QuoNo where e.QuoNo='" + QuoNo.Replace("'", "''") + "' AND ed.FLAG='A' AND e.FLAG='A' AND e.FYEARID=" + FYearId + " AND ed.FYEARID=" + FYearId +
                            " and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    if (cbReportType.Text.Equals("POLYMER FORMAT"))
                    {
                        reportPath = "EstimationPolymerFormat.rpt";
                    }
                    else if (cbReportType.Text.Equals("A4 HALF"))
                    {
                        reportPath = "EstimationGenerateDratanor.rpt";
                    }
                    else if (cbReportType.Text.Equals("A5 VERTICAL"))
                    {
                        reportPath = "EstimationGenerateA5Vertical.rpt";
                    }
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(ds, reportPath);
                }
                else
                {
                    // Direct Crystal Reports binding: dt1 holds the joined estimation lines, dt2 a
                    // GST summary for the subreport and dt3 company details.
                    DataTable dt1 = new DataTable();
                    dt1.Clear();


                    string reportFolderPath = Application.StartupPath;
                    
                    
                    dt1 = objdal.GetDataTable("SELECT * " +
                            "FROM Estimation e " +
                            "inner join CustomerMaster ci on e.Custid=ci.Custid " +
                            "full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                            "full OUTER JOIN EstimationDtls ed on ed.QuoNo=e.QuoNo where e.QuoNo='" + QuoNo.Replace("'", "''") + "' AND ed.FLAG='A' AND e.FLAG='A' AND e.FYEARID=" + FYearId + " AND ed.FYEARID=" + FYearId +
                            " and  bc.FYearID='" + FYearId + "'");
                    // Groups lines by GST rate and state type. For IN STATE the rate and amount
                    // are halved into CGST and SGST; for OUT STATE the whole amount is IGST.
                    // Example: taxable 1000 at 18 percent with GST 180 in state gives CGST 9 / 90
                    // and SGST 9 / 90.
                    DataTable dt2 = objdal.GetDataTable("SELECT distinct ed.QuoNo, case WHEN e.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN e.StateType='IN STATE' THEN sum(ed.GSTamt)/2 END AS CGSTamt,case WHEN e.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN e.StateType='IN STATE' THEN sum(ed.GSTamt)/2 END AS SGSTamt ,case WHEN e.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN e.StateType='OUT STATE' THEN sum(ed.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt " +
                                               "FROM Estimation e left  outer  join EstimationDtls ed on e.QuoNo=ed.QuoNo where  e.FYearId='" + FYearId + "' and ed.FYearId='" + FYearId + "' and e.Flag='A' and ed.Flag='A' and ed.QuoNo='" + QuoNo.Replace("'", "''") + "' group by ed.QuoNo, GSTrate,e.StateType");
                    DataTable dt3 = objdal.GetDataTable("Select * from CompanyDtls");
                    // STANDARD FORMAT is the fallback for any format name not matched below.
                    reportPath = Path.Combine(reportFolderPath, "Report\\StandardEstimate.rpt");
                    if (cbReportType.Text == "SIMPLE FORMAT")
                    {
                        reportPath = Path.Combine(reportFolderPath, "Report\\SimpleEstimate.rpt");
                    }
                    else if (cbReportType.Text.Equals("NORMAL VER"))
                    {
                        reportPath = Path.Combine(reportFolderPath, "Report\\EstimateVerticalFormat.rpt");
                    }
                    else if (cbReportType.Text.Equals("STANDARD FORMAT"))
                    {
                        reportPath = Path.Combine(reportFolderPath, "Report\\StandardEstimate.rpt");
                    }
                    else if (cbReportType.Text.Equals("STANDARD FORMAT WITHOUTGST"))
                    {

                        reportPath = Path.Combine(reportFolderPath, "Report\\StandardEstimateWithOutGst.rpt");
                    }
                    rd.Load(reportPath);

                    // Only the subreport named CgstRt gets a data source, and it receives the GST
                    // summary in dt2.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject reportObj in rd.ReportDefinition.ReportObjects)
                    {
                        if (reportObj.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string subReportName = ((CrystalDecisions.CrystalReports.Engine.SubreportObject)reportObj).SubreportName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument subReportDoc = rd.Subreports[subReportName];
                            if (subReportName.Equals("CgstRt"))
                            {
                                subReportDoc.SetDataSource(dt2);
                            }
                        }
                    }
                    // Sets the Text4 object in Section1 of every template except NORMAL VER, so
                    // those templates need that object.
                    if (cbReportType.Text != "NORMAL VER")
                    {
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "Original Copy";
                    }
                    // Tables are bound by position: index 0 takes the estimation lines and index 1
                    // the company details, so the templates must declare them in that order.
                    rd.Database.Tables[0].SetDataSource(dt1);
                    rd.Database.Tables[1].SetDataSource(dt3);
                    rd.Refresh();
                    // Each print opens a new viewer window for the report document.
                    ReportViewer RV = new ReportViewer(rd);
                    RV.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Enter moves focus on through objdal and runs the search, so the user can search without
        /// clicking.
        /// </summary>
        private void cbSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                objdal.KeyDownToPressTab(sender, e);
                fillGrid();
            }
        }
        /// <summary>
        /// Returns to the search panel and clears the edit state. A data-bound grid cannot have its
        /// rows cleared directly, so the binding is removed when there is one; otherwise the rows
        /// added by fillGrid2 are cleared.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (dataGridViewEstimationEdit.DataSource != null)
            {
                dataGridViewEstimationEdit.DataSource = null;
            }
            else
            {
                dataGridViewEstimationEdit.Rows.Clear();
            }
            pnlName = "BillSearch";
            pnlVisibility();
            QuoNo = "";
            // Resets the bill GST choice to its first item, "0"; a change of index raises
            // SelectedIndexChanged, which calls cal.
            cbBillGstPer.SelectedIndex = 0;
            cbCustName.SelectedIndex = 0;
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintShowEstimate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Each change to the bill discount percentage recalculates the bill; errors, such as a
        /// partly typed value, are swallowed.
        /// </summary>
        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cal();
            }
            catch (Exception)
            {

            }
        }
        private void lblEstimationNo_Click(object sender, EventArgs e)
        {

        }
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        private void txtRemark_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtRemark);
        }

        /// <summary>
        /// Recalculates when the bill GST percentage changes; the value only matters under
        /// bill-wise GST.
        /// </summary>
        private void cbBillGstPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cal();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Moves the open estimation to the customer chosen in cbCustName. A single update of
        /// custid is run, then the estimation is printed for the new customer and the form returns
        /// to the search panel.
        /// </summary>
        private void btnTransferBill_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbCustName.Text != ("--Select--"))
                {
                    // Compares display names only; choosing the current customer shows a message
                    // and changes nothing.
                    if (cbCustName.Text == txtCustName.Text)
                    {
                        MessageBox.Show("No need to transfer the bill.");
                    }
                    else
                    {
                        objdal.dtTransaction.Clear();
                        NewCustID = Convert.ToString(cbCustName.SelectedValue);
                        if (string.IsNullOrEmpty(NewCustID))
                        {
                            MessageBox.Show("Customer Name is not available.");
                        }
                        else
                        {
                            // NewCustID comes from the combo's SelectedValue and goes into the SQL
                            // without quotes.
                            str = "update Estimation set custid=" + NewCustID + " where QuoId='" + QuoId + "' and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                // CustId is updated before printing, because the dataset print
                                // query selects the customer by CustId.
                                CustId = NewCustID;
                                PrintShowEstimate();
                                btnUpdate.Visible = false;
                                btnPrint.Visible = true;
                                // PerformClick runs btnBack_Click, so the grid is cleared and the
                                // search panel is shown again.
                                btnBack.PerformClick();
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try Again.");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select customer name.");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Non-empty text triggers a recalculation; empty text is selected so the next key replaces
        /// it.
        /// </summary>
        private void txtOtherCharges_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if((txtOtherCharges.Text != "" || txtOtherCharges.Text!=string.Empty))
                {
                    cal();
                }
                else 
                {
                    txtOtherCharges.SelectAll();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Repeats the TextChanged logic when focus leaves, so the bill reflects the final value.
        /// </summary>
        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((txtOtherCharges.Text != "" || txtOtherCharges.Text != string.Empty))
                {
                    cal();
                }
                else
                {
                    txtOtherCharges.SelectAll();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// Restricts other charges to numeric input through objdal's shared float filter.
        /// </summary>
        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender,e);
        }

        /// <summary>
        /// Selecting all on click lets a new amount overwrite the default "0".
        /// </summary>
        private void txtOtherCharges_Click(object sender, EventArgs e)
        {
            try
            {
                txtOtherCharges.SelectAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPandF_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtPandF_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Same handling as other charges: a non-empty P and F value recalculates the bill, an
        /// empty one is selected.
        /// </summary>
        private void txtPandF_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((txtPandF.Text != "" || txtPandF.Text != string.Empty))
                {
                    cal();
                }
                else
                {
                    txtPandF.SelectAll();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPandF_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((txtPandF.Text != "" || txtPandF.Text != string.Empty))
                {
                    cal();
                }
                else
                {
                    txtPandF.SelectAll();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPandF_Click(object sender, EventArgs e)
        {
            try
            {
                txtPandF.SelectAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region----------Form Layout---------------------

        private IContainer components = null;
        private Panel panelHeader;
        private Panel pnlEstimationSearch;
        private ComboBox cbSearchParam;
        private Button btnSearch;
        private ComboBox ddlSearchBy;
        private Label lblSearchBy;
        private DataGridView dataGridViewEstimationDtls;
        private Panel pnlEstimationEdit;
        private Label label17;
        private Label lblEstimationNo;
        private Label label2;
        private Label label1;
        private Label label3;
        private Panel panel2;
        private TextBox txtDisAmt;
        private Label label16;
        private TextBox txtDisPercent;
        private Label label10;
        private TextBox txtRoundOff;
        private Label label6;
        private Panel panel6;
        private Label lblFinalamt;
        private Label lblTotalAmount;
        private Button btnUpdate;
        private Button btnBack;
        private Button btnPrint;
        private DataGridView dataGridViewEstimationEdit;
        private DataGridViewTextBoxColumn SrNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn ItemDesc;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn HSNcode;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn CellDisPercent;
        private DataGridViewTextBoxColumn Discount;
        private DataGridViewTextBoxColumn Taxableamt;
        private DataGridViewComboBoxColumn GSTrate;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewTextBoxColumn FinalAmt;
        private DataGridViewTextBoxColumn MinDis;
        private DataGridViewTextBoxColumn MaxDis;
        private DataGridViewTextBoxColumn MinPrice;
        private DataGridViewTextBoxColumn MaxPrice;
        private DataGridViewImageColumn BtnImage;
        private TextBox txtSubTotal;
        private TextBox lblTotalSgst;
        private TextBox lblTotalTaxableAmt;
        private TextBox lblDisTot;
        private TextBox lblEstimateTotal;
        private TextBox lblTotQty;
        private Label label11;
        private TextBox txtCustName;
        private TextBox txtStateType;
        private ComboBox cbReportType;
        private Label label5;
        private Label label30;
        private TextBox txtRemark;
        private DateTimePicker dateTimePickerEstimatedate;
        private Label label18;
        private Panel pnlGst;
        private Label label29;
        private ComboBox cbBillGstPer;
        private Label label28;
        private TextBox txtBillGstAmt;
        private Panel pnlDiscount;
        private ComboBox cbCustName;
        private Button btnTransferBill;
        private Panel panel1;
        private Label lblHeaderContent;
        private Label lblHeaderImage;
        private ComboBox cbHeaderPrintFormat;
        private Label label22;
        private RicherTextBox.RicherTextBox txtPrintHeader;
        private TextBox txtOtherCharges;
        private Label lblOtherCharges;
        private TextBox txtPandF;
        private Label label8;
        private Label lblTNC;
        private TextBox txtTNC;

        /// <summary>
        /// Disposes the designer component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels and wires every handler named above. The edit grid's column order
        /// fixes the positional layout used by fillGrid2. GSTrate is a combo column limited to 0,
        /// 5, 12, 18 and 28. The MinDis, MaxDis, MinPrice and MaxPrice columns are hidden and only
        /// carry product limits. BtnImage is the read-only column that CellContentClick treats as
        /// the delete button.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            panelHeader = new Panel();
            label3 = new Label();
            pnlEstimationEdit = new Panel();
            cbCustName = new ComboBox();
            cbReportType = new ComboBox();
            label5 = new Label();
            txtStateType = new TextBox();
            txtCustName = new TextBox();
            panel2 = new Panel();
            txtPandF = new TextBox();
            label8 = new Label();
            txtOtherCharges = new TextBox();
            lblOtherCharges = new Label();
            lblTNC = new Label();
            txtTNC = new TextBox();
            panel1 = new Panel();
            lblHeaderContent = new Label();
            lblHeaderImage = new Label();
            cbHeaderPrintFormat = new ComboBox();
            label22 = new Label();
            txtPrintHeader = new RicherTextBox.RicherTextBox();
            btnTransferBill = new Button();
            pnlDiscount = new Panel();
            txtDisPercent = new TextBox();
            label10 = new Label();
            label16 = new Label();
            txtDisAmt = new TextBox();
            pnlGst = new Panel();
            label29 = new Label();
            cbBillGstPer = new ComboBox();
            label28 = new Label();
            txtBillGstAmt = new TextBox();
            dateTimePickerEstimatedate = new DateTimePicker();
            label18 = new Label();
            label30 = new Label();
            txtRemark = new TextBox();
            txtSubTotal = new TextBox();
            lblTotalSgst = new TextBox();
            lblTotalTaxableAmt = new TextBox();
            lblDisTot = new TextBox();
            lblEstimateTotal = new TextBox();
            lblTotQty = new TextBox();
            label11 = new Label();
            txtRoundOff = new TextBox();
            label6 = new Label();
            panel6 = new Panel();
            lblFinalamt = new Label();
            lblTotalAmount = new Label();
            btnUpdate = new Button();
            btnBack = new Button();
            btnPrint = new Button();
            label1 = new Label();
            dataGridViewEstimationEdit = new DataGridView();
            SrNo = new DataGridViewTextBoxColumn();
            ItemName = new DataGridViewTextBoxColumn();
            ItemDesc = new DataGridViewTextBoxColumn();
            Stock = new DataGridViewTextBoxColumn();
            HSNcode = new DataGridViewTextBoxColumn();
            Qty = new DataGridViewTextBoxColumn();
            unit = new DataGridViewTextBoxColumn();
            Price = new DataGridViewTextBoxColumn();
            Total = new DataGridViewTextBoxColumn();
            CellDisPercent = new DataGridViewTextBoxColumn();
            Discount = new DataGridViewTextBoxColumn();
            Taxableamt = new DataGridViewTextBoxColumn();
            GSTrate = new DataGridViewComboBoxColumn();
            GSTamt = new DataGridViewTextBoxColumn();
            FinalAmt = new DataGridViewTextBoxColumn();
            MinDis = new DataGridViewTextBoxColumn();
            MaxDis = new DataGridViewTextBoxColumn();
            MinPrice = new DataGridViewTextBoxColumn();
            MaxPrice = new DataGridViewTextBoxColumn();
            BtnImage = new DataGridViewImageColumn();
            label2 = new Label();
            label17 = new Label();
            lblEstimationNo = new Label();
            pnlEstimationSearch = new Panel();
            dataGridViewEstimationDtls = new DataGridView();
            cbSearchParam = new ComboBox();
            btnSearch = new Button();
            ddlSearchBy = new ComboBox();
            lblSearchBy = new Label();
            panelHeader.SuspendLayout();
            pnlEstimationEdit.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            pnlDiscount.SuspendLayout();
            pnlGst.SuspendLayout();
            panel6.SuspendLayout();
            ((ISupportInitialize)dataGridViewEstimationEdit).BeginInit();
            pnlEstimationSearch.SuspendLayout();
            ((ISupportInitialize)dataGridViewEstimationDtls).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            panelHeader.BackColor = Color.Teal;
            panelHeader.Controls.Add(label3);
            panelHeader.Controls.Add(pnlEstimationEdit);
            panelHeader.Controls.Add(pnlEstimationSearch);
            panelHeader.Location = new Point(1, 1);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(1369, 748);
            panelHeader.TabIndex = 0;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = SystemColors.ControlLightLight;
            label3.Location = new Point(572, 7);
            label3.Name = "label3";
            label3.Size = new Size(263, 29);
            label3.TabIndex = 62;
            label3.Text = "ESTIMATION UPDATE";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlEstimationEdit
            // 
            pnlEstimationEdit.BackColor = Color.WhiteSmoke;
            pnlEstimationEdit.Controls.Add(cbCustName);
            pnlEstimationEdit.Controls.Add(cbReportType);
            pnlEstimationEdit.Controls.Add(label5);
            pnlEstimationEdit.Controls.Add(txtStateType);
            pnlEstimationEdit.Controls.Add(txtCustName);
            pnlEstimationEdit.Controls.Add(panel2);
            pnlEstimationEdit.Controls.Add(label1);
            pnlEstimationEdit.Controls.Add(dataGridViewEstimationEdit);
            pnlEstimationEdit.Controls.Add(label2);
            pnlEstimationEdit.Controls.Add(label17);
            pnlEstimationEdit.Controls.Add(lblEstimationNo);
            pnlEstimationEdit.Location = new Point(44, 227);
            pnlEstimationEdit.Name = "pnlEstimationEdit";
            pnlEstimationEdit.Size = new Size(1284, 548);
            pnlEstimationEdit.TabIndex = 1;
            // 
            // cbCustName
            // 
            cbCustName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCustName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbCustName.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            cbCustName.Location = new Point(369, 30);
            cbCustName.Name = "cbCustName";
            cbCustName.Size = new Size(243, 21);
            cbCustName.TabIndex = 7;
            // 
            // cbReportType
            // 
            cbReportType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbReportType.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbReportType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbReportType.FormattingEnabled = true;
            cbReportType.Items.AddRange(new object[] { "SIMPLE FORMAT", "STANDARD FORMAT", "NORMAL VER", "A5 VERTICAL" });
            cbReportType.Location = new Point(989, 8);
            cbReportType.Name = "cbReportType";
            cbReportType.Size = new Size(282, 24);
            cbReportType.TabIndex = 89;
            cbReportType.SelectedIndexChanged += new EventHandler(cbReportType_SelectedIndexChanged);
            cbReportType.KeyPress += new KeyPressEventHandler(cbReportType_KeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(908, 11);
            label5.Name = "label5";
            label5.Size = new Size(77, 18);
            label5.TabIndex = 90;
            label5.Text = "FORMAT";
            // 
            // txtStateType
            // 
            txtStateType.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStateType.Location = new Point(731, 7);
            txtStateType.Name = "txtStateType";
            txtStateType.Size = new Size(172, 26);
            txtStateType.TabIndex = 88;
            // 
            // txtCustName
            // 
            txtCustName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCustName.Location = new Point(369, 1);
            txtCustName.Name = "txtCustName";
            txtCustName.Size = new Size(243, 26);
            txtCustName.TabIndex = 87;
            // 
            // panel2
            // 
            panel2.Controls.Add(txtPandF);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(txtOtherCharges);
            panel2.Controls.Add(lblOtherCharges);
            panel2.Controls.Add(lblTNC);
            panel2.Controls.Add(txtTNC);
            panel2.Controls.Add(panel1);
            panel2.Controls.Add(btnTransferBill);
            panel2.Controls.Add(pnlDiscount);
            panel2.Controls.Add(pnlGst);
            panel2.Controls.Add(dateTimePickerEstimatedate);
            panel2.Controls.Add(label18);
            panel2.Controls.Add(label30);
            panel2.Controls.Add(txtRemark);
            panel2.Controls.Add(txtSubTotal);
            panel2.Controls.Add(lblTotalSgst);
            panel2.Controls.Add(lblTotalTaxableAmt);
            panel2.Controls.Add(lblDisTot);
            panel2.Controls.Add(lblEstimateTotal);
            panel2.Controls.Add(lblTotQty);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(txtRoundOff);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(btnUpdate);
            panel2.Controls.Add(btnBack);
            panel2.Controls.Add(btnPrint);
            panel2.Location = new Point(3, 240);
            panel2.Name = "panel2";
            panel2.Size = new Size(1277, 270);
            panel2.TabIndex = 86;
            // 
            // txtPandF
            // 
            txtPandF.Location = new Point(114, 34);
            txtPandF.MaxLength = 100;
            txtPandF.Name = "txtPandF";
            txtPandF.Size = new Size(161, 20);
            txtPandF.TabIndex = 101;
            txtPandF.Text = "0";
            txtPandF.Click += new EventHandler(txtPandF_Click);
            txtPandF.TextChanged += new EventHandler(txtPandF_TextChanged);
            txtPandF.KeyDown += new KeyEventHandler(txtPandF_KeyDown);
            txtPandF.KeyPress += new KeyPressEventHandler(txtPandF_KeyPress);
            txtPandF.Leave += new EventHandler(txtPandF_Leave);
            // 
            // label8
            // 
            label8.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.Location = new Point(7, 34);
            label8.Name = "label8";
            label8.Size = new Size(96, 18);
            label8.TabIndex = 102;
            label8.Text = "P AND F";
            // 
            // txtOtherCharges
            // 
            txtOtherCharges.Location = new Point(114, 10);
            txtOtherCharges.MaxLength = 100;
            txtOtherCharges.Name = "txtOtherCharges";
            txtOtherCharges.Size = new Size(161, 20);
            txtOtherCharges.TabIndex = 99;
            txtOtherCharges.Text = "0";
            txtOtherCharges.Click += new EventHandler(txtOtherCharges_Click);
            txtOtherCharges.TextChanged += new EventHandler(txtOtherCharges_TextChanged);
            txtOtherCharges.KeyDown += new KeyEventHandler(txtOtherCharges_KeyDown);
            txtOtherCharges.KeyPress += new KeyPressEventHandler(txtOtherCharges_KeyPress);
            txtOtherCharges.Leave += new EventHandler(txtOtherCharges_Leave);
            // 
            // lblOtherCharges
            // 
            lblOtherCharges.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOtherCharges.Location = new Point(7, 12);
            lblOtherCharges.Name = "lblOtherCharges";
            lblOtherCharges.Size = new Size(102, 18);
            lblOtherCharges.TabIndex = 100;
            lblOtherCharges.Text = "OTHER CHARGES";
            // 
            // lblTNC
            // 
            lblTNC.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTNC.Location = new Point(771, 126);
            lblTNC.Name = "lblTNC";
            lblTNC.Size = new Size(132, 15);
            lblTNC.TabIndex = 103;
            lblTNC.Text = "TERMS && CONDITIONS";
            // 
            // txtTNC
            // 
            txtTNC.Location = new Point(771, 145);
            txtTNC.Multiline = true;
            txtTNC.Name = "txtTNC";
            txtTNC.ScrollBars = ScrollBars.Vertical;
            txtTNC.Size = new Size(230, 118);
            txtTNC.TabIndex = 104;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblHeaderContent);
            panel1.Controls.Add(lblHeaderImage);
            panel1.Controls.Add(cbHeaderPrintFormat);
            panel1.Controls.Add(label22);
            panel1.Controls.Add(txtPrintHeader);
            panel1.Location = new Point(10, 63);
            panel1.Name = "panel1";
            panel1.Size = new Size(748, 200);
            panel1.TabIndex = 98;
            // 
            // lblHeaderContent
            // 
            lblHeaderContent.Anchor = AnchorStyles.Top;
            lblHeaderContent.BackColor = Color.DarkSeaGreen;
            lblHeaderContent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHeaderContent.Location = new Point(360, 32);
            lblHeaderContent.Name = "lblHeaderContent";
            lblHeaderContent.Size = new Size(382, 17);
            lblHeaderContent.TabIndex = 105;
            lblHeaderContent.Text = "CONTENT";
            // 
            // lblHeaderImage
            // 
            lblHeaderImage.Anchor = AnchorStyles.Top;
            lblHeaderImage.BackColor = Color.DarkKhaki;
            lblHeaderImage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHeaderImage.Location = new Point(8, 33);
            lblHeaderImage.Name = "lblHeaderImage";
            lblHeaderImage.Size = new Size(350, 17);
            lblHeaderImage.TabIndex = 104;
            lblHeaderImage.Text = "IMAGE";
            // 
            // cbHeaderPrintFormat
            // 
            cbHeaderPrintFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbHeaderPrintFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbHeaderPrintFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHeaderPrintFormat.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbHeaderPrintFormat.FormattingEnabled = true;
            cbHeaderPrintFormat.Items.AddRange(new object[] { "LEFT IMAGE RIGHT CONTENT", "LEFT CONTENT RIGHT IMAGE", "LEFT IMAGE RIGHT CONTENT  50%", "LEFT CONTENT RIGHT IMAGE 50%", "IMAGE 100%" });
            cbHeaderPrintFormat.Location = new Point(235, 5);
            cbHeaderPrintFormat.Name = "cbHeaderPrintFormat";
            cbHeaderPrintFormat.Size = new Size(248, 24);
            cbHeaderPrintFormat.TabIndex = 103;
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Top;
            label22.AutoSize = true;
            label22.BackColor = Color.Transparent;
            label22.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.Location = new Point(57, 8);
            label22.Name = "label22";
            label22.Size = new Size(172, 17);
            label22.TabIndex = 102;
            label22.Text = "HEADER PRINT FORMAT";
            // 
            // txtPrintHeader
            // 
            txtPrintHeader.AlignCenterVisible = true;
            txtPrintHeader.AlignLeftVisible = true;
            txtPrintHeader.AlignRightVisible = true;
            txtPrintHeader.BackColor = Color.White;
            txtPrintHeader.BoldVisible = true;
            txtPrintHeader.BulletsVisible = true;
            txtPrintHeader.ChooseFontVisible = true;
            txtPrintHeader.FindReplaceVisible = true;
            txtPrintHeader.FontColorVisible = true;
            txtPrintHeader.FontFamilyVisible = true;
            txtPrintHeader.FontSizeVisible = true;
            txtPrintHeader.ForeColor = SystemColors.Desktop;
            txtPrintHeader.GroupAlignmentVisible = true;
            txtPrintHeader.GroupBoldUnderlineItalicVisible = true;
            txtPrintHeader.GroupFontColorVisible = true;
            txtPrintHeader.GroupFontNameAndSizeVisible = true;
            txtPrintHeader.GroupIndentationAndBulletsVisible = true;
            txtPrintHeader.GroupInsertVisible = true;
            txtPrintHeader.GroupSaveAndLoadVisible = true;
            txtPrintHeader.GroupZoomVisible = true;
            txtPrintHeader.INDENT = 10;
            txtPrintHeader.IndentVisible = true;
            txtPrintHeader.InsertPictureVisible = true;
            txtPrintHeader.ItalicVisible = true;
            txtPrintHeader.LoadVisible = true;
            txtPrintHeader.Location = new Point(11, 55);
            txtPrintHeader.Name = "txtPrintHeader";
            txtPrintHeader.OutdentVisible = true;
            txtPrintHeader.Rtf = "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1026{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs18\\par\r\n}\r\n";
            txtPrintHeader.SaveVisible = true;
            txtPrintHeader.SeparatorAlignVisible = true;
            txtPrintHeader.SeparatorBoldUnderlineItalicVisible = true;
            txtPrintHeader.SeparatorFontColorVisible = true;
            txtPrintHeader.SeparatorFontVisible = true;
            txtPrintHeader.SeparatorIndentAndBulletsVisible = true;
            txtPrintHeader.SeparatorInsertVisible = true;
            txtPrintHeader.SeparatorSaveLoadVisible = true;
            txtPrintHeader.Size = new Size(732, 141);
            txtPrintHeader.TabIndex = 101;
            txtPrintHeader.ToolStripVisible = true;
            txtPrintHeader.UnderlineVisible = true;
            txtPrintHeader.WordWrapVisible = true;
            txtPrintHeader.ZoomFactorTextVisible = true;
            txtPrintHeader.ZoomInVisible = true;
            txtPrintHeader.ZoomOutVisible = true;
            // 
            // btnTransferBill
            // 
            btnTransferBill.BackColor = Color.Teal;
            btnTransferBill.FlatStyle = FlatStyle.Flat;
            btnTransferBill.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTransferBill.ForeColor = SystemColors.ControlLightLight;
            btnTransferBill.Location = new Point(796, 124);
            btnTransferBill.Name = "btnTransferBill";
            btnTransferBill.Size = new Size(198, 26);
            btnTransferBill.TabIndex = 97;
            btnTransferBill.Text = "&TRANSFER ESTIMATION";
            btnTransferBill.UseVisualStyleBackColor = false;
            btnTransferBill.Click += new EventHandler(btnTransferBill_Click);
            // 
            // pnlDiscount
            // 
            pnlDiscount.Controls.Add(txtDisPercent);
            pnlDiscount.Controls.Add(label10);
            pnlDiscount.Controls.Add(label16);
            pnlDiscount.Controls.Add(txtDisAmt);
            pnlDiscount.Location = new Point(1026, 24);
            pnlDiscount.Name = "pnlDiscount";
            pnlDiscount.Size = new Size(250, 49);
            pnlDiscount.TabIndex = 96;
            // 
            // txtDisPercent
            // 
            txtDisPercent.Location = new Point(103, 2);
            txtDisPercent.MaxLength = 100;
            txtDisPercent.Name = "txtDisPercent";
            txtDisPercent.Size = new Size(138, 20);
            txtDisPercent.TabIndex = 57;
            txtDisPercent.TabStop = false;
            txtDisPercent.Text = "0";
            txtDisPercent.TextAlign = HorizontalAlignment.Right;
            txtDisPercent.TextChanged += new EventHandler(txtDisPercent_TextChanged);
            // 
            // label10
            // 
            label10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.Location = new Point(3, 6);
            label10.Name = "label10";
            label10.Size = new Size(49, 15);
            label10.TabIndex = 58;
            label10.Text = "DIS %";
            // 
            // label16
            // 
            label16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label16.Location = new Point(3, 28);
            label16.Name = "label16";
            label16.Size = new Size(65, 18);
            label16.TabIndex = 59;
            label16.Text = "DIS AMT";
            // 
            // txtDisAmt
            // 
            txtDisAmt.Enabled = false;
            txtDisAmt.Location = new Point(103, 26);
            txtDisAmt.MaxLength = 100;
            txtDisAmt.Name = "txtDisAmt";
            txtDisAmt.ReadOnly = true;
            txtDisAmt.Size = new Size(138, 20);
            txtDisAmt.TabIndex = 60;
            txtDisAmt.TabStop = false;
            txtDisAmt.Text = "0";
            txtDisAmt.TextAlign = HorizontalAlignment.Right;
            // 
            // pnlGst
            // 
            pnlGst.Controls.Add(label29);
            pnlGst.Controls.Add(cbBillGstPer);
            pnlGst.Controls.Add(label28);
            pnlGst.Controls.Add(txtBillGstAmt);
            pnlGst.Location = new Point(1026, 73);
            pnlGst.Name = "pnlGst";
            pnlGst.Size = new Size(250, 50);
            pnlGst.TabIndex = 95;
            pnlGst.Visible = false;
            // 
            // label29
            // 
            label29.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label29.Location = new Point(3, 6);
            label29.Name = "label29";
            label29.Size = new Size(65, 18);
            label29.TabIndex = 74;
            label29.Text = "GST%";
            // 
            // cbBillGstPer
            // 
            cbBillGstPer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBillGstPer.FormattingEnabled = true;
            cbBillGstPer.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            cbBillGstPer.Location = new Point(103, 4);
            cbBillGstPer.Name = "cbBillGstPer";
            cbBillGstPer.Size = new Size(138, 21);
            cbBillGstPer.TabIndex = 0;
            cbBillGstPer.SelectedIndexChanged += new EventHandler(cbBillGstPer_SelectedIndexChanged);
            // 
            // label28
            // 
            label28.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label28.Location = new Point(3, 31);
            label28.Name = "label28";
            label28.Size = new Size(65, 18);
            label28.TabIndex = 72;
            label28.Text = "GST AMT";
            // 
            // txtBillGstAmt
            // 
            txtBillGstAmt.Enabled = false;
            txtBillGstAmt.Location = new Point(103, 28);
            txtBillGstAmt.MaxLength = 100;
            txtBillGstAmt.Name = "txtBillGstAmt";
            txtBillGstAmt.ReadOnly = true;
            txtBillGstAmt.Size = new Size(138, 20);
            txtBillGstAmt.TabIndex = 1;
            txtBillGstAmt.TabStop = false;
            txtBillGstAmt.Text = "0";
            txtBillGstAmt.TextAlign = HorizontalAlignment.Right;
            // 
            // dateTimePickerEstimatedate
            // 
            dateTimePickerEstimatedate.Checked = false;
            dateTimePickerEstimatedate.Location = new Point(884, 28);
            dateTimePickerEstimatedate.Name = "dateTimePickerEstimatedate";
            dateTimePickerEstimatedate.Size = new Size(119, 20);
            dateTimePickerEstimatedate.TabIndex = 61;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label18.Location = new Point(776, 32);
            label18.Name = "label18";
            label18.Size = new Size(106, 13);
            label18.TabIndex = 62;
            label18.Text = "ESTIMATE DATE";
            // 
            // label30
            // 
            label30.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label30.Location = new Point(337, 30);
            label30.Name = "label30";
            label30.Size = new Size(65, 20);
            label30.TabIndex = 94;
            label30.Text = "REMARK";
            label30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            txtRemark.Location = new Point(445, 29);
            txtRemark.MaxLength = 50;
            txtRemark.Multiline = true;
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(283, 25);
            txtRemark.TabIndex = 93;
            txtRemark.KeyPress += new KeyPressEventHandler(txtRemark_KeyPress);
            txtRemark.Leave += new EventHandler(txtRemark_Leave);
            // 
            // txtSubTotal
            // 
            txtSubTotal.Location = new Point(1170, 3);
            txtSubTotal.MaxLength = 250;
            txtSubTotal.Name = "txtSubTotal";
            txtSubTotal.ReadOnly = true;
            txtSubTotal.Size = new Size(107, 20);
            txtSubTotal.TabIndex = 92;
            txtSubTotal.TabStop = false;
            txtSubTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // lblTotalSgst
            // 
            lblTotalSgst.Location = new Point(1074, 3);
            lblTotalSgst.MaxLength = 250;
            lblTotalSgst.Name = "lblTotalSgst";
            lblTotalSgst.ReadOnly = true;
            lblTotalSgst.Size = new Size(89, 20);
            lblTotalSgst.TabIndex = 91;
            lblTotalSgst.TabStop = false;
            lblTotalSgst.TextAlign = HorizontalAlignment.Right;
            // 
            // lblTotalTaxableAmt
            // 
            lblTotalTaxableAmt.Location = new Point(882, 3);
            lblTotalTaxableAmt.MaxLength = 250;
            lblTotalTaxableAmt.Name = "lblTotalTaxableAmt";
            lblTotalTaxableAmt.ReadOnly = true;
            lblTotalTaxableAmt.Size = new Size(119, 20);
            lblTotalTaxableAmt.TabIndex = 90;
            lblTotalTaxableAmt.TabStop = false;
            lblTotalTaxableAmt.TextAlign = HorizontalAlignment.Right;
            // 
            // lblDisTot
            // 
            lblDisTot.Location = new Point(770, 3);
            lblDisTot.MaxLength = 10;
            lblDisTot.Name = "lblDisTot";
            lblDisTot.ReadOnly = true;
            lblDisTot.Size = new Size(102, 20);
            lblDisTot.TabIndex = 89;
            lblDisTot.TabStop = false;
            lblDisTot.TextAlign = HorizontalAlignment.Right;
            // 
            // lblEstimateTotal
            // 
            lblEstimateTotal.Location = new Point(641, 3);
            lblEstimateTotal.MaxLength = 250;
            lblEstimateTotal.Name = "lblEstimateTotal";
            lblEstimateTotal.ReadOnly = true;
            lblEstimateTotal.Size = new Size(117, 20);
            lblEstimateTotal.TabIndex = 88;
            lblEstimateTotal.TabStop = false;
            lblEstimateTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // lblTotQty
            // 
            lblTotQty.Location = new Point(444, 3);
            lblTotQty.MaxLength = 250;
            lblTotQty.Name = "lblTotQty";
            lblTotQty.ReadOnly = true;
            lblTotQty.Size = new Size(94, 20);
            lblTotQty.TabIndex = 87;
            lblTotQty.TabStop = false;
            lblTotQty.TextAlign = HorizontalAlignment.Right;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(370, 6);
            label11.Name = "label11";
            label11.Size = new Size(43, 13);
            label11.TabIndex = 86;
            label11.Text = "Total-->";
            // 
            // txtRoundOff
            // 
            txtRoundOff.Location = new Point(1177, 123);
            txtRoundOff.MaxLength = 5;
            txtRoundOff.Name = "txtRoundOff";
            txtRoundOff.ReadOnly = true;
            txtRoundOff.Size = new Size(89, 20);
            txtRoundOff.TabIndex = 61;
            txtRoundOff.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(1028, 131);
            label6.Name = "label6";
            label6.Size = new Size(123, 13);
            label6.TabIndex = 56;
            label6.Text = "ROUND OFF VALUE";
            // 
            // panel6
            // 
            panel6.BackColor = Color.Teal;
            panel6.Controls.Add(lblFinalamt);
            panel6.Controls.Add(lblTotalAmount);
            panel6.Location = new Point(1013, 147);
            panel6.Name = "panel6";
            panel6.Size = new Size(264, 55);
            panel6.TabIndex = 55;
            // 
            // lblFinalamt
            // 
            lblFinalamt.AutoSize = true;
            lblFinalamt.BackColor = Color.Transparent;
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFinalamt.ForeColor = Color.Transparent;
            lblFinalamt.Location = new Point(53, 30);
            lblFinalamt.Name = "lblFinalamt";
            lblFinalamt.Size = new Size(18, 13);
            lblFinalamt.TabIndex = 6;
            lblFinalamt.Text = " 0";
            lblFinalamt.TextAlign = ContentAlignment.TopRight;
            // 
            // lblTotalAmount
            // 
            lblTotalAmount.AutoSize = true;
            lblTotalAmount.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTotalAmount.ForeColor = Color.Transparent;
            lblTotalAmount.Location = new Point(53, 6);
            lblTotalAmount.Name = "lblTotalAmount";
            lblTotalAmount.Size = new Size(120, 13);
            lblTotalAmount.TabIndex = 19;
            lblTotalAmount.Text = "FINAL TOTAL (INR)";
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = Color.Teal;
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUpdate.ForeColor = SystemColors.ControlLightLight;
            btnUpdate.Location = new Point(771, 93);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(81, 26);
            btnUpdate.TabIndex = 17;
            btnUpdate.Text = "&UPDATE";
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            // 
            // btnBack
            // 
            btnBack.BackColor = Color.Teal;
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBack.ForeColor = SystemColors.ControlLightLight;
            btnBack.Location = new Point(938, 93);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(80, 26);
            btnBack.TabIndex = 19;
            btnBack.Text = "&BACK";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += new EventHandler(btnBack_Click);
            // 
            // btnPrint
            // 
            btnPrint.BackColor = Color.Teal;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPrint.ForeColor = SystemColors.ControlLightLight;
            btnPrint.Location = new Point(855, 93);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(81, 26);
            btnPrint.TabIndex = 18;
            btnPrint.Text = "&PRINT";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Visible = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(616, 11);
            label1.Name = "label1";
            label1.Size = new Size(107, 18);
            label1.TabIndex = 77;
            label1.Text = "STATE TYPE";
            // 
            // dataGridViewEstimationEdit
            // 
            dataGridViewEstimationEdit.AllowUserToDeleteRows = false;
            dataGridViewEstimationEdit.AllowUserToResizeColumns = false;
            dataGridViewEstimationEdit.AllowUserToResizeRows = false;
            dataGridViewEstimationEdit.BackgroundColor = Color.White;
            dataGridViewEstimationEdit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewEstimationEdit.Columns.AddRange(new DataGridViewColumn[] { SrNo, ItemName, ItemDesc, Stock, HSNcode, Qty, unit, Price, Total, CellDisPercent, Discount, Taxableamt, GSTrate, GSTamt, FinalAmt, MinDis, MaxDis, MinPrice, MaxPrice, BtnImage });
            dataGridViewEstimationEdit.GridColor = Color.Gray;
            dataGridViewEstimationEdit.Location = new Point(11, 54);
            dataGridViewEstimationEdit.Name = "dataGridViewEstimationEdit";
            dataGridViewEstimationEdit.RowHeadersVisible = false;
            dataGridViewEstimationEdit.Size = new Size(1269, 180);
            dataGridViewEstimationEdit.TabIndex = 76;
            dataGridViewEstimationEdit.CellContentClick += new DataGridViewCellEventHandler(dataGridViewEstimationEdit_CellContentClick);
            dataGridViewEstimationEdit.CellEnter += new DataGridViewCellEventHandler(dataGridViewEstimationEdit_CellEnter);
            dataGridViewEstimationEdit.CellLeave += new DataGridViewCellEventHandler(dataGridViewEstimationEdit_CellLeave);
            dataGridViewEstimationEdit.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewEstimationEdit_CellValueChanged);
            dataGridViewEstimationEdit.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewEstimationEdit_EditingControlShowing);
            dataGridViewEstimationEdit.RowStateChanged += new DataGridViewRowStateChangedEventHandler(dataGridViewEstimationEdit_RowStateChanged);
            // 
            // SrNo
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            SrNo.DefaultCellStyle = dataGridViewCellStyle1;
            SrNo.Frozen = true;
            SrNo.HeaderText = "SR.NO";
            SrNo.Name = "SrNo";
            SrNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            SrNo.Width = 35;
            // 
            // ItemName
            // 
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            ItemName.DefaultCellStyle = dataGridViewCellStyle2;
            ItemName.HeaderText = "PRODUCT NAME";
            ItemName.Name = "ItemName";
            ItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            ItemName.Width = 200;
            // 
            // ItemDesc
            // 
            ItemDesc.HeaderText = "ITEM DESC";
            ItemDesc.Name = "ItemDesc";
            ItemDesc.SortMode = DataGridViewColumnSortMode.NotSortable;
            ItemDesc.Width = 80;
            // 
            // Stock
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            Stock.DefaultCellStyle = dataGridViewCellStyle3;
            Stock.HeaderText = "STOCK";
            Stock.Name = "Stock";
            Stock.Width = 70;
            // 
            // HSNcode
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            HSNcode.DefaultCellStyle = dataGridViewCellStyle4;
            HSNcode.HeaderText = "HSN CODE";
            HSNcode.Name = "HSNcode";
            HSNcode.Width = 70;
            // 
            // Qty
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            Qty.DefaultCellStyle = dataGridViewCellStyle5;
            Qty.HeaderText = "QTY";
            Qty.Name = "Qty";
            Qty.SortMode = DataGridViewColumnSortMode.NotSortable;
            Qty.Width = 60;
            // 
            // unit
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            unit.DefaultCellStyle = dataGridViewCellStyle6;
            unit.HeaderText = "UOM";
            unit.Name = "unit";
            unit.Width = 60;
            // 
            // Price
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle7.ForeColor = Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = Color.Black;
            Price.DefaultCellStyle = dataGridViewCellStyle7;
            Price.HeaderText = "PRICE";
            Price.Name = "Price";
            Price.SortMode = DataGridViewColumnSortMode.NotSortable;
            Price.Width = 80;
            // 
            // Total
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            Total.DefaultCellStyle = dataGridViewCellStyle8;
            Total.HeaderText = "TOTAL";
            Total.Name = "Total";
            Total.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CellDisPercent
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle9.SelectionBackColor = Color.White;
            dataGridViewCellStyle9.SelectionForeColor = Color.Black;
            CellDisPercent.DefaultCellStyle = dataGridViewCellStyle9;
            CellDisPercent.HeaderText = "DIS %";
            CellDisPercent.Name = "CellDisPercent";
            CellDisPercent.SortMode = DataGridViewColumnSortMode.NotSortable;
            CellDisPercent.Width = 55;
            // 
            // Discount
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = Color.White;
            dataGridViewCellStyle10.SelectionForeColor = Color.Black;
            Discount.DefaultCellStyle = dataGridViewCellStyle10;
            Discount.HeaderText = "DIS AMT";
            Discount.Name = "Discount";
            Discount.Width = 70;
            // 
            // Taxableamt
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = Color.White;
            dataGridViewCellStyle11.SelectionForeColor = Color.Black;
            Taxableamt.DefaultCellStyle = dataGridViewCellStyle11;
            Taxableamt.HeaderText = "TAXABLE AMT";
            Taxableamt.Name = "Taxableamt";
            // 
            // GSTrate
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.ForeColor = Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = Color.Black;
            GSTrate.DefaultCellStyle = dataGridViewCellStyle12;
            GSTrate.HeaderText = "GST %";
            GSTrate.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            GSTrate.Name = "GSTrate";
            GSTrate.Width = 70;
            // 
            // GSTamt
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle13.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle13.SelectionBackColor = Color.White;
            dataGridViewCellStyle13.SelectionForeColor = Color.Black;
            GSTamt.DefaultCellStyle = dataGridViewCellStyle13;
            GSTamt.HeaderText = "GST AMT";
            GSTamt.Name = "GSTamt";
            GSTamt.Width = 90;
            // 
            // FinalAmt
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle14.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle14.SelectionBackColor = Color.White;
            dataGridViewCellStyle14.SelectionForeColor = Color.Black;
            FinalAmt.DefaultCellStyle = dataGridViewCellStyle14;
            FinalAmt.HeaderText = "FINAL AMT";
            FinalAmt.Name = "FinalAmt";
            // 
            // MinDis
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle15.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle15.SelectionBackColor = Color.White;
            dataGridViewCellStyle15.SelectionForeColor = Color.Black;
            MinDis.DefaultCellStyle = dataGridViewCellStyle15;
            MinDis.HeaderText = "MinDis";
            MinDis.Name = "MinDis";
            MinDis.Visible = false;
            MinDis.Width = 80;
            // 
            // MaxDis
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle16.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle16.SelectionBackColor = Color.White;
            dataGridViewCellStyle16.SelectionForeColor = Color.Black;
            MaxDis.DefaultCellStyle = dataGridViewCellStyle16;
            MaxDis.HeaderText = "MaxDis";
            MaxDis.Name = "MaxDis";
            MaxDis.Visible = false;
            MaxDis.Width = 80;
            // 
            // MinPrice
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle17.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle17.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle17.SelectionBackColor = Color.White;
            dataGridViewCellStyle17.SelectionForeColor = Color.Black;
            MinPrice.DefaultCellStyle = dataGridViewCellStyle17;
            MinPrice.HeaderText = "MinPrice";
            MinPrice.Name = "MinPrice";
            MinPrice.Visible = false;
            MinPrice.Width = 80;
            // 
            // MaxPrice
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle18.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle18.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle18.SelectionBackColor = Color.White;
            dataGridViewCellStyle18.SelectionForeColor = Color.Black;
            MaxPrice.DefaultCellStyle = dataGridViewCellStyle18;
            MaxPrice.HeaderText = "MaxPrice";
            MaxPrice.Name = "MaxPrice";
            MaxPrice.Visible = false;
            MaxPrice.Width = 80;
            // 
            // BtnImage
            // 
            BtnImage.HeaderText = " ";
            BtnImage.Name = "BtnImage";
            BtnImage.ReadOnly = true;
            BtnImage.Width = 26;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(208, 3);
            label2.Name = "label2";
            label2.Size = new Size(155, 18);
            label2.TabIndex = 75;
            label2.Text = "CUSTOMER NAME";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.Location = new Point(15, 5);
            label17.Name = "label17";
            label17.Size = new Size(137, 18);
            label17.TabIndex = 57;
            label17.Text = "ESTIMATION NO";
            // 
            // lblEstimationNo
            // 
            lblEstimationNo.AutoSize = true;
            lblEstimationNo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblEstimationNo.Location = new Point(56, 29);
            lblEstimationNo.Name = "lblEstimationNo";
            lblEstimationNo.Size = new Size(15, 15);
            lblEstimationNo.TabIndex = 56;
            lblEstimationNo.Text = "0";
            lblEstimationNo.Click += new EventHandler(lblEstimationNo_Click);
            // 
            // pnlEstimationSearch
            // 
            pnlEstimationSearch.BackColor = Color.WhiteSmoke;
            pnlEstimationSearch.Controls.Add(dataGridViewEstimationDtls);
            pnlEstimationSearch.Controls.Add(cbSearchParam);
            pnlEstimationSearch.Controls.Add(btnSearch);
            pnlEstimationSearch.Controls.Add(ddlSearchBy);
            pnlEstimationSearch.Controls.Add(lblSearchBy);
            pnlEstimationSearch.Location = new Point(44, 39);
            pnlEstimationSearch.Name = "pnlEstimationSearch";
            pnlEstimationSearch.Size = new Size(1284, 196);
            pnlEstimationSearch.TabIndex = 0;
            // 
            // dataGridViewEstimationDtls
            // 
            dataGridViewEstimationDtls.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewEstimationDtls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewEstimationDtls.Location = new Point(3, 62);
            dataGridViewEstimationDtls.Name = "dataGridViewEstimationDtls";
            dataGridViewEstimationDtls.Size = new Size(1277, 120);
            dataGridViewEstimationDtls.TabIndex = 15;
            dataGridViewEstimationDtls.CellClick += new DataGridViewCellEventHandler(dataGridViewEstimationDtls_CellClick);
            // 
            // cbSearchParam
            // 
            cbSearchParam.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbSearchParam.FormattingEnabled = true;
            cbSearchParam.Location = new Point(630, 14);
            cbSearchParam.Name = "cbSearchParam";
            cbSearchParam.Size = new Size(236, 32);
            cbSearchParam.TabIndex = 12;
            cbSearchParam.KeyDown += new KeyEventHandler(cbSearchParam_KeyDown);
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.Teal;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSearch.ForeColor = SystemColors.HighlightText;
            btnSearch.Location = new Point(896, 13);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(155, 35);
            btnSearch.TabIndex = 13;
            btnSearch.Text = "&SEARCH";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // ddlSearchBy
            // 
            ddlSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlSearchBy.FlatStyle = FlatStyle.Flat;
            ddlSearchBy.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ddlSearchBy.FormattingEnabled = true;
            ddlSearchBy.Items.AddRange(new object[] { "QUO NO", "CUSTOMER NAME", "CUSTOMER CONTACT" });
            ddlSearchBy.Location = new Point(376, 14);
            ddlSearchBy.Name = "ddlSearchBy";
            ddlSearchBy.Size = new Size(236, 32);
            ddlSearchBy.TabIndex = 11;
            ddlSearchBy.SelectedIndexChanged += new EventHandler(ddlSearchBy_SelectedIndexChanged);
            // 
            // lblSearchBy
            // 
            lblSearchBy.AutoSize = true;
            lblSearchBy.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSearchBy.Location = new Point(183, 21);
            lblSearchBy.Name = "lblSearchBy";
            lblSearchBy.Size = new Size(180, 18);
            lblSearchBy.TabIndex = 14;
            lblSearchBy.Text = "ESTIMATION SEARCH";
            // 
            // EstimationEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1370, 749);
            this.Controls.Add(panelHeader);
            this.Name = "EstimationEdit";
            this.Text = "EstimationEdit";
            this.Load += new EventHandler(EstimationEdit_Load);
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            pnlEstimationEdit.ResumeLayout(false);
            pnlEstimationEdit.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlDiscount.ResumeLayout(false);
            pnlDiscount.PerformLayout();
            pnlGst.ResumeLayout(false);
            pnlGst.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((ISupportInitialize)dataGridViewEstimationEdit).EndInit();
            pnlEstimationSearch.ResumeLayout(false);
            pnlEstimationSearch.PerformLayout();
            ((ISupportInitialize)dataGridViewEstimationDtls).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
