/*
 * Runs the purchase report screen: the user picks a search criterion, an approval state, a
 * financial year and optionally one extra purchase field, and the form turns these choices into
 * SQL text that either fills the grid or feeds a Crystal Reports print. The choices are kept as
 * SQL fragments in fields (ApproveType, AndApproveType, ActiveYear, ActiveYearForDtls,
 * ExtFieldWhereClause, Ext6FieldQuery). Change handlers rebuild these fragments, and the generate,
 * print and details handlers paste them into their queries. Values taken from the combo boxes go
 * through SqlText before they are put between quotes. Clicking the DUPLICATE PRINT cell of a grid
 * row reads that row's ppid and builds a standard purchase bill report for it. Load has to run
 * first, because it builds the extra-field column list and selects the combo items whose change
 * events fill the fragment fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public partial class PurchaseRpt2 : Form
    {

        /// <summary>
        /// Result table shared by bind6FileLabel and btnGenerateReport_Click. Each of them replaces
        /// it, so after a report run it holds the grid's data source and no longer holds the
        /// PurchaseConfig row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One report document reused by every PrintShowBill call. Each call loads the .rpt file
        /// into it again before any data source is set.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        string sGetString;
        /// <summary>
        /// Data-access helper used for queries, grid formatting, combo binding, paging and
        /// printing. Its dtTransactionForDataSet table is created in Load and refilled by each
        /// print handler.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Used in this class only for the store id lookup in dataGridViewReport_CellClick.
        /// </summary>
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Captions of up to six extra purchase fields, read from the first PurchaseConfig row by
        /// bind6FileLabel. A field whose caption is null or empty gets no grid column and no entry
        /// in the label combo.
        /// </summary>
        string Field1Label = null; string Field2Label = null; string Field3Label = null;
        string Field4Label = null; string Field5Label = null; string Field6Label = null;
        /// <summary>
        /// Extra select-list text built by bind6FileLabel, one " , p.FieldNValue AS [caption]"
        /// piece per configured caption. It is appended to the grid query. Whether it is empty
        /// decides if the extra-field combos are shown and if the generate handler builds ExtQry at
        /// all.
        /// </summary>
        string Ext6FieldQuery = "";
        /// <summary>
        /// Financial year id copied from objdal during Load. PrintShowBill puts it into its SQL
        /// without quotes, so it has to be plain numeric text. Choosing another year in
        /// cbFinancialYear does not change it.
        /// </summary>
        string FYearId = "";
        string query;
        /// <summary>
        /// Holds the last grid query built by btnGenerateReport_Click. The print handlers do not
        /// reuse it; they build their own queries.
        /// </summary>
        string conditionentry = "";
        string flag = "";
        /// <summary>
        /// Row values captured by dataGridViewReport_CellClick. billno carries the row's ppid,
        /// which PrintShowBill uses as its filter.
        /// </summary>
        string storename = "";
        string store = "";
        string billno = "";
        /// <summary>
        /// ActiveYear is the financial-year fragment for queries that give the purchase table the
        /// alias p. ActiveYearForDtls is built with both the p. and pd. prefixes for the detail
        /// queries that also join PurchaseProductDtls. Both stay empty until cbFinancialYear's
        /// selection changes.
        /// </summary>
        String ActiveYear = ""; string ActiveYearForDtls = ""; String configFyearid = "";
        /// <summary>
        /// Set by bindExtra6FieldOfPur to text such as " AND p.Field3Value=N". The text stops just
        /// before the opening quote, so the generate handler can append the quoted value to form an
        /// N'...' literal.
        /// </summary>
        string ExtFieldWhereClause = "";
        /// <summary>
        /// ApproveType starts with AND so it can follow a condition that is already there.
        /// AndApproveType is the same filter without the leading AND, for branches where it is the
        /// first condition after where. Approvetype rebuilds both together.
        /// </summary>
        string ApproveType = ""; string AndApproveType = "";
        /// <summary>
        /// The grid font is sized right after InitializeComponent, because the grid control only
        /// exists once that call has run.
        /// </summary>
        public PurchaseRpt2()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
            sGetString = CommonUtility.sDecrpt;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal; for
        /// example A'B becomes A''B. A null input gives an empty string. Callers still add the
        /// surrounding quotes and the N prefix themselves.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Escape closes the form from whichever control has focus. The key is still passed on to
        /// the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Shows or hides the date pickers and the shared name combo for the chosen criterion, and
        /// relabels lblName. The single combo txtSupplierName holds a supplier name, a contact
        /// number, a user name or a product name, depending on the criterion. A criterion text that
        /// no branch matches leaves every control as it was. This happens on the first call from
        /// Load, before any criterion is selected.
        /// </summary>
        private void visibility()
        {
            try
            {
                // Both dates and the supplier combo are shown. Focus goes to the from-date picker,
                // the first input the query needs.
                if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "SUPPLIER NAME";
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtSupplierName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "SUPPLIER NAME";
                    txtSupplierName.Focus();
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "CONTACT NO";
                }
                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtSupplierName.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "USER")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND CASH" || cbSearchCriteria.Text == "DATE AND CHEQUE"
                         || cbSearchCriteria.Text == "DATE AND CARD PAYMENT" || cbSearchCriteria.Text == "DATE AND NEFT/IMPS")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtSupplierName.Visible = false;
                    lblFromDate.Text = "FROM DATE";
                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtSupplierName.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "PRODUCT NAME";
                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = false;
                    txtSupplierName.Visible = false;
                    lblName.Visible = true;
                    txtSupplierName.Visible = true;
                    lblName.Text = "PRODUCT NAME";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// For each non-empty caption in the first PurchaseConfig row, adds "N.caption" to
        /// cbBindExtraFieldLabel and an aliased column to Ext6FieldQuery. Example: Field2Label
        /// "Batch" gives the item "2.Batch" and the text " , p.Field2Value  AS [Batch]  ".
        /// bindExtra6FieldOfPur reads the numeric prefix back. If there is no config row, nothing
        /// is added. Ext6FieldQuery is appended to and never reset, so a second call would repeat
        /// the columns; Load is the only caller.
        /// </summary>
        private void bind6FileLabel()
        {
            string labelQuery = "SELECT  Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label FROM PurchaseConfig";
            dt = new DataTable();
            dt = objdal.GetDataTable(labelQuery);
            // Only the first row is read; any further PurchaseConfig rows are ignored.
            if (dt.Rows.Count > 0)
            {
                // Convert.ToString turns DBNull into an empty string, so null captions and empty
                // captions are both skipped.
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field1Label"])))
                {
                    Field1Label = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    cbBindExtraFieldLabel.Items.Add("1." + Field1Label);
                    Ext6FieldQuery += " , p.Field1Value  AS [" + Field1Label + "]  ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field2Label"])))
                {
                    Field2Label = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    cbBindExtraFieldLabel.Items.Add("2." + Field2Label);
                    Ext6FieldQuery += " , p.Field2Value  AS [" + Field2Label + "]  ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field3Label"])))
                {
                    Field3Label = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    cbBindExtraFieldLabel.Items.Add("3." + Field3Label);
                    Ext6FieldQuery += " , p.Field3Value  AS [" + Field3Label + "]  ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field4Label"])))
                {
                    Field4Label = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    cbBindExtraFieldLabel.Items.Add("4." + Field4Label);
                    Ext6FieldQuery += " , p.Field4Value  AS [" + Field4Label + "]  ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field5Label"])))
                {
                    Field5Label = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    cbBindExtraFieldLabel.Items.Add("5." + Field5Label);
                    Ext6FieldQuery += " , p.Field5Value  AS [" + Field5Label + "]  ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field6Label"])))
                {
                    Field6Label = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    cbBindExtraFieldLabel.Items.Add("6." + Field6Label);
                    Ext6FieldQuery += " , p.Field6Value  AS [" + Field6Label + "]  ";
                }

            }
        }

        /// <summary>
        /// Prepares the form in an order the handlers depend on. The print transaction table is
        /// created, the pickers get their format, and the year combo is filled. Selecting criterion
        /// 0 (DATE) then fires cbSearchCriteria_SelectedIndexChanged. At that moment cbApprove has
        /// nothing selected, so Approvetype matches no branch and the approval fragments stay
        /// empty. They are filled only when cbApprove gets its selection at the end of this method.
        /// </summary>
        private void PurchaseRpt2_Load(object sender, EventArgs e)
        {
            try
            {
                // The heading label takes the window title, so both read PURCHASE REPORT.
                label1.Text = this.Text;
                FYearId = objdal.FYearId;

                // Must come before any print handler runs, because btnPrint_Click and
                // btndetails_Click clear this table and add rows to it.
                objdal.CreateDtTransationForDataSet();
                visibility();
                setDateFormats();
                objdal.bindFinancialYear(cbFinancialYear);
                // Changing the selection from none to 0 raises SelectedIndexChanged, which runs
                // visibility, the name-combo binding and Approvetype for DATE.
                cbSearchCriteria.SelectedIndex = 0;
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                objdal.GridViewColumnHeaderCellBold(dataGridViewReport);
                // Runs after the criterion is set. It only touches the extra-field controls and
                // Ext6FieldQuery.
                bind6FileLabel();
                // With no configured caption, the extra-field filter controls are hidden, and the
                // generate handler then skips building ExtQry.
                if (string.IsNullOrEmpty(Ext6FieldQuery))
                {
                    cbBindExtraFieldLabel.Visible = false;
                    cbBindExtraFieldValue.Visible = false;
                }
                // Selects UNAPPROVE, the first item. This fires cbApprove_SelectedIndexChanged,
                // which builds ApproveType and AndApproveType for the DATE criterion selected
                // above.
                cbApprove.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                // Load failures are logged first and then shown. The form stays open with whatever
                // setup had finished.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from nothing. It checks the date range, builds the extra-field filter
        /// and the select list, appends the joins and where clause for the chosen criterion, and
        /// binds the result. Every branch pastes in the fragments kept in fields, so the result
        /// depends on the approval, year and extra-field choices made earlier.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // DataSource is set to null before Rows.Clear, because clearing the rows of a
                // data-bound DataGridView throws.
                dataGridViewReport.DataSource = null;
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string time1 = dateTimePickerFromDate.Text;
                string time2 = dateTimePickerToDate.Text;
                // The picker text is in dd-MM-yyyy (see setDateFormats) and is parsed back with
                // the current culture, which has to read day before month.
                DateTime dt1 = Convert.ToDateTime(time1);
                DateTime dt2 = Convert.ToDateTime(time2);
                // Equal dates pass, so a single day is a valid range. The check runs for every
                // criterion, including those whose queries ignore the dates.
                if (dt1 > dt2)
                {
                    MessageBox.Show("Please enter valid dates !");
                }
                else
                {
                    string ExtQry = "";
                    if (!string.IsNullOrEmpty(Ext6FieldQuery))
                    {
                        // Example: with label "3.Colour" chosen and value "Red" picked, ExtQry
                        // becomes " AND p.Field3Value=N'Red'".
                        ExtQry = ExtFieldWhereClause + "'" + SqlText(cbBindExtraFieldValue.Text.Trim()) + "'";
                        // A blank value or the "--Select--" placeholder drops the extra filter.
                        // ExtQry then becomes a single space, so the string joins below still get
                        // a separator.
                        if (string.IsNullOrEmpty(cbBindExtraFieldValue.Text.Trim()) || cbBindExtraFieldValue.Text.Trim() == "--Select--")
                        {
                            ExtQry = " ";
                        }

                    }
                    string ItemName = "";
                    // The product criteria add the item name column. Their branches join the
                    // detail lines, so the grid shows one row per matching line instead of one row
                    // per purchase.
                    if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
                    {
                        ItemName = " ,pd.ItemName as [PRODUCT NAME] ";
                    }

                    // The column aliases are the names later code looks up: the hidden,
                    // right-aligned and read-only lists below, and the "STORE NAME", "ppid" and
                    // "DUPLICATE PRINT" lookups in the cell click handler. Renaming an alias means
                    // updating those names too. The constant 'PRINT' puts clickable text in every
                    // row. The inner join drops purchases whose StoreID has no SupplierMaster row.
                    conditionentry = @" select p.InvoiceNo AS [INVOICE NO],sm.StoreName AS [STORE NAME],sm.Contno AS [CONTACT NO],sm.StoreAdd AS [ADDRESS] " + ItemName + @" ,p.TotalPurAmt AS [TOTAL PUR AMT],p.PurDiscount AS [PUR DISCOUNT],p.FinalPurAmt AS [FINAL PUR AMT],p.PurPaid AS [PURCHASE PAID],p.PurDue AS [PURCHASE DUE],  p.NxtServieDt,p.PurDate AS [PUR DATE],p.BankName,p.Chequekdtls,p.Flag,p.ppid,'PRINT' as [DUPLICATE PRINT] " + Ext6FieldQuery + " from PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId ";

                    // The supplier filter is added only for a real selection. An empty combo or
                    // the placeholder gives a date-only search.
                    if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // Each DateTime is turned into text with the current culture's default
                            // format, and SQL Server parses it with style 103 (dd/mm/yyyy), so the
                            // two have to agree. BETWEEN on date values includes both end days.
                            conditionentry += @"   where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ActiveYear + @"    " + ApproveType + @"  and sm.StoreName=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ExtQry + " ";

                        }
                        else
                        {
                            conditionentry += @"   where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103)  " + ApproveType + @" " + ActiveYear + @"  " + ExtQry + " ";
                        }
                    }

                    else if (cbSearchCriteria.Text == "DATE")
                    {
                        // DATE uses only the range plus the approval, year and extra-field
                        // fragments. The name combo is ignored.
                        conditionentry += @"   where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103)  " + ApproveType + @"    " + ActiveYear + @" " + ExtQry + " ";

                    }
                    else if (cbSearchCriteria.Text == @"SUPPLIER NAME")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // Filters by the exact trimmed supplier name, compared as a Unicode
                            // literal through the N prefix.
                            conditionentry += @"  where  " + ActiveYear + " " + ApproveType + " and sm.StoreName=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ExtQry + " ";

                        }
                        else
                        {
                            // With no supplier chosen, AndApproveType is used because it is the
                            // first condition after where.
                            conditionentry += @"  where  " + AndApproveType + @"  " + ActiveYear + " " + ExtQry + @"  ";
                        }
                    }
                    else if (cbSearchCriteria.Text == @"CONTACT NO")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // Matches the supplier's contact number exactly, using the same
                            // quoting as the name branches.
                            conditionentry += @"  where  " + ActiveYear + @"  " + ApproveType + @"  and sm.ContNo=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ExtQry + @" " + ApproveType + " ";

                        }
                        else
                        {
                            conditionentry += @"  where   " + AndApproveType + @" " + ActiveYear + @"  " + ExtQry + @" ";
                        }
                    }
                    else if (cbSearchCriteria.Text == "USER")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // UserMaster is inner-joined on UserId, so purchases whose UserId has
                            // no user row drop out even when no name is given. Here the name is
                            // escaped but not trimmed.
                            conditionentry += @"  inner join UserMaster um on p.UserId=um.Userid " + "" + @"where um.Username =N'" + SqlText(txtSupplierName.Text) + @"' " + ApproveType + " " + ActiveYear + @" " + ExtQry + " ";

                        }
                        else
                        {
                            conditionentry += @"  inner join UserMaster um on p.UserId=um.Userid " + "" + @"where  " + ActiveYear + @" " + ExtQry + " " + AndApproveType + "";
                        }
                    }
                    else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // Combines the date range with an exact user name, joined with AND
                            // after ApproveType.
                            conditionentry += " inner join UserMaster um on p.UserId=um.Userid " + "" + @" where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ApproveType + " AND " + "" + @"  um.Username =N'" + SqlText(txtSupplierName.Text) + @"' " + ActiveYear + @" " + ExtQry + " ";

                        }
                        else
                        {
                            conditionentry += " inner join UserMaster um on p.UserId=um.Userid " + "" + @" where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103)  " + ApproveType + "   " + ActiveYear + @" " + ExtQry;
                        }
                    }
                    else if (cbSearchCriteria.Text == @"DATE AND PRODUCT NAME")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            // Joins the purchase detail lines and filters by item name. The left
                            // join to ProductDtls keeps lines that have no product master row. For
                            // product criteria Approvetype qualifies its columns with p., because
                            // PurchaseProductDtls also has a FLAG column (PrintShowBill filters on
                            // pd.FLAG).
                            conditionentry += @" INNER JOIN PurchaseProductDtls PD ON P.PPId=PD.PPId LEFT OUTER JOIN ProductDtls PP ON PP.Itemname=PD.Itemname " + "" + @" where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) AND " + "" + @"  PD.Itemname =N'" + SqlText(txtSupplierName.Text) + @"' " + ApproveType + " " + ActiveYear + @" " + ExtQry + " ";

                        }
                        else
                        {
                            // The product criteria need an item. The method returns before
                            // querying, leaving the grid empty from the clearing at the top.
                            MessageBox.Show("Please Select ProductName");
                            return;
                        }
                    }
                    else if (cbSearchCriteria.Text == "PRODUCT NAME")
                    {
                        if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                        {
                            conditionentry += @" INNER JOIN PurchaseProductDtls PD ON P.PPId=PD.PPId LEFT OUTER JOIN ProductDtls PP ON PP.Itemname=PD.Itemname " + "" + @" where   " + "" + @"  PD.Itemname =N'" + SqlText(txtSupplierName.Text) + @"' " + ApproveType + " " + ActiveYear + @" " + ExtQry + " ";

                        }
                        else
                        {
                            MessageBox.Show("Please Select ProductName");
                            return;
                        }

                    }
                    // The shared dt field is replaced by this result, which becomes the grid's
                    // data source.
                    dt = objdal.GetDataTable(conditionentry);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewReport.DataSource = dt;
                        // Hidden columns stay in the grid, so the cell click handler can still
                        // read the ppid of a row.
                        string[] gridHideColNames = { "NxtServieDt", "BankName", "Chequekdtls", "Flag", "ppid" };
                        objdal.GridColumnVisibleFalse(dataGridViewReport, gridHideColNames);
                        string[] gridRightAlignCol = { "TOTAL PUR AMT", "PUR DISCOUNT", "FINAL PUR AMT", "PURCHASE PAID", "PURCHASE DUE" };
                        objdal.GridRightAlignmentColCell(dataGridViewReport, gridRightAlignCol);
                        string[] gridRORead = { "INVOICE NO", "STORE NAME", "CONTACT NO", "ADDRESS", "TOTAL PUR AMT", "PUR DISCOUNT", "FINAL PUR AMT", "PURCHASE PAID", "PURCHASE DUE" };
                        objdal.GridColumnReadOnlyTrue(dataGridViewReport, gridRORead);
                    }
                    else
                    {
                        // No rows gives a message and an unbound grid instead of an empty table.
                        MessageBox.Show("No Records Found");
                        dataGridViewReport.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including a date the culture cannot parse, are logged and then shown.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Gives both pickers the dd-MM-yyyy text. The handlers parse this text back with
        /// Convert.ToDateTime and so depend on this format.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";

        }
        /// <summary>
        /// Prints the summary report with PurchaseReport.rpt. It fills
        /// objdal.dtTransactionForDataSet with two (table name, query) rows, company details and
        /// then purchases, passes them to GetDataSet, and hands the DataSet to Print. The purchase
        /// query is rebuilt from the controls at click time. It carries neither the extra-field
        /// filter nor the extra columns, so the printed rows follow the current control state and
        /// can differ from the grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {


            try
            {
                // Requires only that the grid has rows. AllowUserToAddRows is false, so the empty
                // new-row line is not counted.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string time1 = dateTimePickerFromDate.Text;
                    string query;
                    string time2 = dateTimePickerToDate.Text;
                    DateTime dt1 = Convert.ToDateTime(time1);
                    DateTime dt2 = Convert.ToDateTime(time2);
                    if (dt1 > dt2)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // Clearing first stops rows from an earlier print from being sent again.
                        objdal.dtTransactionForDataSet.Clear();
                        //---company
                        string table = "";
                        table = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        // The first entry is always the company table, under the name CompanyDtls.
                        objdal.dtTransactionForDataSet.Rows.Add(table, query);

                        //selecting table

                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // Selects every column of purchases and suppliers for the range
                                // and supplier, with the same approval and year fragments as the
                                // grid query.
                                query = "SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.PurDate between Convert(date,'" + dt1 + "',103) and Convert(date,'" + dt2 + "',103)  " + ApproveType + " and  sm.StoreName=N'" + SqlText(txtSupplierName.Text.Trim()) + "'" + ActiveYear;

                            }
                            else
                            {
                                query = "SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.PurDate between Convert(date,'" + dt1 + "',103) and Convert(date,'" + dt2 + "',103)  " + ApproveType + " " + ActiveYear;
                            }

                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            query = "SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.PurDate between Convert(date,'" + dt1 + "',103) and Convert(date,'" + dt2 + "',103)  " + ApproveType + " " + ActiveYear;



                        }
                        else if (cbSearchCriteria.Text == @"SUPPLIER NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where  " + ApproveType + @" and  sm.StoreName=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ActiveYear;


                            }
                            else
                            {
                                // With no supplier chosen, the where clause starts with
                                // AndApproveType, which has no leading AND.
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  where  " + AndApproveType + " " + ActiveYear;


                            }


                        }

                        else if (cbSearchCriteria.Text == @"DATE AND USER NAME")
                        {


                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // USERMASTER is inner-joined on userid, so only purchases with a
                                // matching user row are printed.
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  INNER JOIN USERMASTER um ON um.userid=p.userid where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ApproveType + " and  um.username=N'" + SqlText(txtSupplierName.Text.Trim()) + @"'  " + ActiveYear;




                            }
                            else
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  INNER JOIN USERMASTER um ON um.userid=p.userid where "+@"p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ApproveType + " " + ActiveYear;


                            }


                        }
                        else if (cbSearchCriteria.Text == "USER")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  INNER JOIN USERMASTER um ON um.userid=p.userid where " + ApproveType + " and  um.username=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ActiveYear;


                            }
                            else
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  INNER JOIN USERMASTER um ON um.userid=p.userid where " + ApproveType + " " + ActiveYear;



                            }


                        }
                        else if (cbSearchCriteria.Text == "CONTACT NO")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where " + ApproveType + " and  sm.contno=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ActiveYear;


                            }
                            else
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId  " + ActiveYear;


                            }


                        }

                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ApproveType + " and  sm.StoreName=N'" + SqlText(txtSupplierName.Text.Trim()) + @"'" + ActiveYear;

                            }
                            else
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.PurDate between Convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) " + ApproveType + " " + ActiveYear;
                            }

                        }
                        else if (cbSearchCriteria.Text == @"PRODUCT NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // Product printing joins the detail lines and the product master,
                                // so each purchase repeats once per matching line.
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId INNER JOIN PurchaseProductDtls PD ON P.PPId=PD.PPId LEFT OUTER JOIN ProductDtls PP ON PP.Itemname=PD.Itemname where Pd.Itemname=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' " + ApproveType + " " + ActiveYear;

                            }
                            else
                            {
                                query = @"SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId INNER JOIN PurchaseProductDtls PD ON P.PPId=PD.PPId LEFT OUTER JOIN ProductDtls PP ON PP.Itemname=PD.Itemname where  " + AndApproveType + " " + ActiveYear;
                            }

                        }

                        // The second entry carries the purchase rows under the name
                        // PurchaseProduct. GetDataSet receives both rows in the order they were
                        // added.
                        table = "PurchaseProduct";
                        objdal.dtTransactionForDataSet.Rows.Add(table, query);
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "PurchaseReport.rpt");
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {

                // Print errors are shown but, unlike Load and generate, not logged.
                MessageBox.Show(ex.Message);
            }




        }
        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uppercases a character typed at the very start of txtSupplierName, so typing "a" at
        /// position 0 gives "A". It then applies objdal's single-quote key restriction.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (txtSupplierName.SelectionStart == 0)
                e.KeyChar = Char.ToUpper(e.KeyChar);


            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Enter moves focus to the generate button without clicking it, so a second Enter runs the
        /// report.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// Acts only on clicks in the DUPLICATE PRINT column. Header-row and row-header clicks
        /// (index -1) return before any cell is indexed. It stores the row's supplier name, that
        /// supplier's store id and the ppid in fields, then calls PrintShowBill, which reads
        /// billno.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                if (e.ColumnIndex == -1)
                {
                    return;
                }
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "DUPLICATE PRINT")
                {
                    storename = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["STORE NAME"].Value);
                    // Looks up the store id by supplier name, with the name escaped through
                    // SqlText.
                    store = objCU.getvalue("Select storeid from SupplierMaster where Storename=N'" + SqlText(storename) + "'");
                    billno = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["ppid"].Value);
                    // An empty ppid, including a DBNull cell that Convert.ToString turns into "",
                    // blocks the print.
                    if (billno == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");

                    }
                    else
                    {
                        PrintShowBill();
                    }


                }

            }

            catch (Exception ex)
            {
                // Errors from the lookup or from PrintShowBill are shown and logged here.
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }

        }

        /// <summary>
        /// Builds and shows a duplicate bill for the purchase in billno. It loads three tables
        /// (line items, GST breakdown by rate, company details) into the standard report file. It
        /// gives the CgstRt subreport the breakdown, sets the Text4 heading to DUPLICATE COPY, and
        /// binds the line items and company rows to report tables 0 and 1. It uses the FYearId read
        /// at load, not the year in the combo.
        /// </summary>
        public void PrintShowBill()
        {
            DataTable dt1 = new DataTable();
            dt1.Clear();
            DataTable dt3 = new DataTable();
            dt3.Clear();
            DataTable dt4 = new DataTable();
            dt4.Clear();


            // The report file is found relative to the folder of the running executable.
            string FilePath = Application.StartupPath;
            // Remark is built as ItemRateGstCalculation, a dash and Remark, with a null Remark
            // turned into ''. The where clause tests pd.FLAG and pp.FLAG, so rows missing either
            // side are removed, even though the joins are FULL OUTER.
            dt1 = objdal.GetDataTable("SELECT pp.ItemRateGstCalculation+'-'+isnull(Remark,'') as Remark,* ,p.ItemDesc FROM PurchaseProduct pp inner join SupplierMaster sm on pp.StoreId=sm.StoreId full OUTER JOIN PurchaseProductDtls pd  on pd.PPId=pp.PPId full outer join ProductDtls p on pd.Itemname=p.Itemname where pp.PPID=N'" + SqlText(billno) + "'  AND pd.FLAG='A' AND pp.FLAG='A' AND pp.FYEARID=" + FYearId + " AND pd.FYEARID=" + FYearId);
            // Groups by rate and state type. For 'IN STATE' the rate and tax are split in half.
            // Example: rate 18 with line taxes summing to 90 gives CGST 9 and 45, and SGST 9 and
            // 45. For 'OUT STATE' the result is IGST 18 and 90, and the CGST/SGST columns are
            // null.
            dt3 = objdal.GetDataTable("SELECT distinct  pd.PPId,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId where  p.FYearId=" + FYearId + " and pd.FYearId=" + FYearId + " and p.Flag='A' and pd.Flag='A' and pd.PPId=N'" + SqlText(billno) + "' group by pd.PPId, GSTrate,p.StateType");
            dt4 = objdal.GetDataTable("Select * from Companydtls");

            string ReprotLocation = "";
            // Resolves to Report\PurchaseGenerateStandard.rpt under the startup folder. A missing
            // file throws out of this method into the cell click handler's catch.
            ReprotLocation = Path.Combine(FilePath, "Report\\PurchaseGenerateStandard.rpt");
            rd.Load(ReprotLocation);



            // Walks the main report's objects to reach subreports by name. Only the one named
            // CgstRt gets a data source.
            foreach (ReportObject obj in rd.ReportDefinition.ReportObjects)
            {
                if (obj.Kind == ReportObjectKind.SubreportObject)
                {
                    SubreportObject subReportObj = (SubreportObject)obj;
                    string subRepName = subReportObj.SubreportName;
                    ReportDocument subRepDoc = rd.Subreports[subRepName];
                    if (subRepName == "CgstRt")
                    {
                        subRepDoc.SetDataSource(dt3);
                    }

                }
            }

            (rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"] as TextObject).Text = "DUPLICATE COPY";
            // Table indexes follow the order in the .rpt file. Index 0 has to be the line-item
            // table and index 1 the company table.
            rd.Database.Tables[0].SetDataSource(dt1);

            rd.Database.Tables[1].SetDataSource(dt4);
            // Refresh is called after every data source is set and before the viewer is created.
            rd.Refresh();
            ReportViewer sr = new ReportViewer(rd);
            sr.Show();





        }

        /// <summary>
        /// Prints the detailed GST report with PurchaseWithDetailsReport.rpt. It sends the same
        /// company entry as btnPrint_Click and one per-line GstPurchase query for the chosen
        /// criterion. These queries take the year from ActiveYearForDtls and fix p.flag='A'; they
        /// do not use the approval fragments. DATE AND SUPPLIER NAME requires a supplier and
        /// returns with a message without one.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {

                string query1 = "";
                // Needs grid rows, as in btnPrint_Click. The dates are parsed and checked for
                // every criterion.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string time1 = dateTimePickerFromDate.Text;
                    string time2 = dateTimePickerToDate.Text;
                    DateTime dt1 = Convert.ToDateTime(time1);
                    DateTime dt2 = Convert.ToDateTime(time2);
                    if (dt1 > dt2)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        objdal.dtTransactionForDataSet.Clear();
                        //---company
                        string table = "";
                        table = "CompanyDtls";
                        query1 = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(table, query1);

                        //selecting table

                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {

                                // Each row is one detail line with supplier GSTIN and tax columns.
                                // As in PrintShowBill, GSTrate is halved into CGST and SGST for
                                // 'IN STATE' purchases and kept whole as IGST for 'OUT STATE'
                                // ones.
                                query1 = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) and s.Storename=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                            else
                            {
                                MessageBox.Show("Please select Supplier name");
                                return;
                            }
                        }

                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            // Date-only detail query. It has no supplier, user or product filter.
                            query1 = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";

                        }
                        else if (cbSearchCriteria.Text == @"SUPPLIER NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query1 = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+"  and s.Storename=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";


                            }
                            else
                            {
                                query1 = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+" group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                        }

                        else if (cbSearchCriteria.Text == @"DATE AND USER NAME")
                        {

                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // Joins USERMASTER on userid and filters by the trimmed user name
                                // within the date range.
                                query1 = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId INNER JOIN USERMASTER um ON um.userid=p.userid where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) and um.username=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";


                            }
                            else
                            {
                                query1 = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId INNER JOIN USERMASTER um ON um.userid=p.userid where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103)  group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }


                        }
                        else if (cbSearchCriteria.Text == "USER")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query1 = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId INNER JOIN USERMASTER um ON um.userid=p.userid where p.flag='A' "+ActiveYearForDtls+" and um.username=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";

                            }
                            else
                            {
                                query1 = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId INNER JOIN USERMASTER um ON um.userid=p.userid where p.flag='A' "+ActiveYearForDtls+"  group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                        }
                        else if (cbSearchCriteria.Text == "CONTACT NO")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // Filters the detail lines by the supplier's contact number.
                                query1 = @"SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+"  and s.contno=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";

                            }
                            else
                            {
                                query1 = @"SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' "+ActiveYearForDtls+" group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }

                        }

                        else if (cbSearchCriteria.Text == @"DATE AND PRODUCT NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                // Left-joins productdtls and filters the lines by item name within
                                // the date range. Without a product chosen, the following query
                                // keeps every line in the range.
                                query1 = @" SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId left outer join productdtls pp on pp.itemname=pd.itemname where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103) and pd.itemname=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";


                            }
                            else
                            {
                                query1 = @" SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId left outer join productdtls pp on pp.itemname=pd.itemname where p.flag='A' "+ActiveYearForDtls+" and  p.PurDate between convert(date,'" + dt1 + @"',103) and Convert(date,'" + dt2 + @"',103)  group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }

                        }
                        else if (cbSearchCriteria.Text == @"PRODUCT NAME")
                        {
                            if (txtSupplierName.Text != string.Empty && txtSupplierName.Text != "--Select--")
                            {
                                query1 = @" SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId left outer join productdtls pp on pp.itemname=pd.itemname where p.flag='A' "+ActiveYearForDtls+" and  pd.itemname=N'" + SqlText(txtSupplierName.Text.Trim()) + @"' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";

                            }
                            else
                            {
                                query1 = @" SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId left outer join productdtls pp on pp.itemname=pd.itemname where p.flag='A' "+ActiveYearForDtls+"   group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                        }


                        // The detail rows go under the table name GstPurchase, second after
                        // CompanyDtls.
                        table = "GstPurchase";
                        objdal.dtTransactionForDataSet.Rows.Add(table, query1);
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "PurchaseWithDetailsReport.rpt");
                    }
                }
            }

            catch (Exception)
            {

            }


        }

        /// <summary>
        /// Switches the grid to whole-row selection the first time the mouse rests over it. Before
        /// that the grid uses its default selection mode.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Forwards to objdal.GridViewPaging with this button as the last argument. The four paging
        /// handlers differ only in which button they pass.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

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

        /// <summary>
        /// Rebuilds both year fragments. GetFYearIdQuery writes its result to the static
        /// FyearIdValue, so each value has to be copied right after its own call. The second call
        /// (prefixes p. and pd.) overwrites the first (P. only). Both fields are blanked first.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActiveYear = "";
            ActiveYearForDtls = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "P.", "");
            ActiveYear = DataAccessLayer.DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "p.", "pd.");
            ActiveYearForDtls = DataAccessLayer.DataAccessClass.FyearIdValue;
        }

        /// <summary>
        /// Swallows the apostrophe key in the name combo.
        /// </summary>
        private void txtSupplierName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Reads the "N." prefix of the chosen label (for example "3." from "3.Colour"), fills
        /// cbBindExtraFieldValue from the matching FieldNValue column of PurchaseProduct, and sets
        /// the where fragment for that column. ExtFieldWhereClause is blanked first, so a prefix
        /// outside 1. to 6. leaves no extra filter. Label text shorter than two characters makes
        /// Substring throw, and the error is shown by the catch.
        /// </summary>
        public void bindExtra6FieldOfPur()
        {
            try
            {
                ExtFieldWhereClause = "";
                string ExtLabelName = "";
                ExtLabelName = cbBindExtraFieldLabel.Text.Substring(0, 2);

                if (ExtLabelName == "1.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field1Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field1Value=N";
                }
                else if (ExtLabelName == "2.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field2Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field2Value=N";
                }
                else if (ExtLabelName == "3.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field3Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field3Value=N";
                }
                else if (ExtLabelName == "4.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field4Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field4Value=N";
                }
                else if (ExtLabelName == "5.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field5Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field5Value=N";
                }
                else if (ExtLabelName == "6.")
                {
                    objdal.bindComboBox(cbBindExtraFieldValue, "Field6Value", " PurchaseProduct", true, true);
                    ExtFieldWhereClause = " AND p.Field6Value=N";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refills the shared name combo and its autocomplete list for the chosen criterion: users
        /// from UserMaster, suppliers or contact numbers from SUPPLIERMASTER, items from
        /// ProductDtls. DATE matches no branch, so the combo keeps its previous list; visibility
        /// hides it for that criterion.
        /// </summary>
        public void bindCustomerOrUserNameAndProductName()
        {
            try
            {
                if (cbSearchCriteria.Text == "USER" || cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    objdal.bindComboBox(txtSupplierName, "Userid", "Username", "UserMaster");
                    objdal.AutoComplete(txtSupplierName, "select Distinct Username from UserMaster");
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME" || cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    objdal.bindComboBox(txtSupplierName, "STOREID", "STORENAME", "SUPPLIERMASTER");
                    objdal.AutoComplete(txtSupplierName, "SELECT Distinct STORENAME FROM SUPPLIERMASTER");
                    lblName.Text = "SUPPLIER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    // Products use the two-column bindComboBox overload, with Itemname serving as
                    // the only listed column.
                    objdal.bindComboBox(txtSupplierName, "Itemname", "ProductDtls");
                    objdal.AutoComplete(txtSupplierName, "SELECT Distinct Itemname FROM ProductDtls");
                    lblName.Text = "PRODUCT NAME";

                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    // Contact numbers are bound with STOREID as the key column, like supplier
                    // names. lblName has already been set to CONTACT NO by visibility.
                    objdal.bindComboBox(txtSupplierName, "STOREID", "Contno", "SUPPLIERMASTER");
                    objdal.AutoComplete(txtSupplierName, "select Distinct Contno from SUPPLIERMASTER");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Calls visibility, then the name-combo binding, then Approvetype. Approvetype has to run
        /// again here because its column qualifier depends on whether the new criterion is a
        /// product search.
        /// </summary>
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibility();
                bindCustomerOrUserNameAndProductName();
                Approvetype();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Choosing an extra-field label rebinds the value combo and resets the matching where
        /// fragment.
        /// </summary>
        private void cbBindExtraFieldLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindExtra6FieldOfPur();
        }

        /// <summary>
        /// Any change of approval state rebuilds the approval fragments for the current criterion.
        /// Failures are logged and then shown.
        /// </summary>
        private void cbApprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Approvetype();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds both approval fragments from cbApprove and the criterion. REJECTED maps to
        /// ApproveType 'UnApprove' with FLAG 'Reject'; APPROVE and UNAPPROVE both require FLAG 'A'.
        /// Example: APPROVE with criterion DATE gives "   AND ApproveType='Approve' AND FLAG='A'".
        /// If cbApprove matches no branch, both fields keep their previous values.
        /// </summary>
        public void Approvetype()
        {
            // Product searches join PurchaseProductDtls, which also has a FLAG column, so the
            // columns are qualified with p. to name the purchase header's column.
            if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
            {
                if (cbApprove.Text == "APPROVE")
                {
                    ApproveType = "   AND p.ApproveType='Approve' AND p.FLAG='A'";
                    AndApproveType = "  p.ApproveType='Approve' AND p.FLAG='A'";
                }

                else if (cbApprove.Text == "UNAPPROVE")
                {
                    ApproveType = "   AND p.ApproveType='UnApprove' AND p.FLAG='A'";
                    AndApproveType = " p.ApproveType='UnApprove' AND p.FLAG='A'";
                }
                else if (cbApprove.Text == "REJECTED")
                {
                    ApproveType = " AND p.ApproveType='UnApprove' AND p.FLAG='Reject'  ";
                    AndApproveType = "  p.ApproveType='UnApprove' AND p.FLAG='Reject'  ";
                }
            }
            else
            {
                // The other criteria leave the columns unqualified, so SQL Server has to resolve
                // ApproveType and FLAG to a single joined table.
                if (cbApprove.Text == "APPROVE")
                {
                    ApproveType = "   AND ApproveType='Approve' AND FLAG='A'";
                    AndApproveType = "  ApproveType='Approve' AND FLAG='A'";
                }
                else if (cbApprove.Text == "UNAPPROVE")
                {
                    ApproveType = "   AND ApproveType='UnApprove' AND FLAG='A'";
                    AndApproveType = "  ApproveType='UnApprove' AND FLAG='A'";
                }
                else if (cbApprove.Text == "REJECTED")
                {
                    ApproveType = " AND ApproveType='UnApprove' AND FLAG='Reject'  ";
                    AndApproveType = " ApproveType='UnApprove' AND FLAG='Reject'";
                }
            }

        }
    }
}
