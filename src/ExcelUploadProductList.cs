/*
 * Loads product rows from the first sheet of a chosen workbook into a grid, lets the user check
 * them for duplicates, and inserts the new ones into the ProductDtls table. btnSelect_Click reads
 * the sheet through OLE DB into a DataTable bound to itemsDataGridView. The in-sheet duplicate
 * check strips repeated names and reveals the database check, which in turn reveals the upload
 * button. InsertRecord_Click queues one INSERT per new name in objdal.dtTransaction and runs the
 * queue in a single call. The Load handler must run before any button, because it builds the
 * column sets that the other handlers fill.
 */
using DataAccessLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;



namespace MelraRia
{
    public partial class ExcelUploadProductList : Form
    {
        /// <summary>
        /// Controls are only built when the shared _IsActive flag holds exactly the string "True";
        /// any other value just shows the start and end years of the financial year held in
        /// DataAccessClass.
        /// </summary>
        public ExcelUploadProductList()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() +
                                " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        /// <summary>
        /// Shared by every handler: it runs the existence queries, holds the dtTransaction queue of
        /// SQL statements, and executes that queue.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Single "Product Name" column (added in Load), refilled on each upload attempt so every
        /// row's name can be counted against the whole sheet.
        /// </summary>
        DataTable dtForLinq = new DataTable();
        /// <summary>
        /// {0} receives the file path and {1} the HDR flag; btnSelect_Click always passes "YES", so
        /// the sheet's first row supplies the column names that InsertRecord_Click later checks.
        /// This template is used for .xls files.
        /// </summary>
        string Excel03ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'";
        /// <summary>
        /// Same placeholders as the .xls template, used for .xlsx files.
        /// </summary>
        string Excel07ConString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR={1}'";
        /// <summary>
        /// Gets SrNo and ProductName columns in the Load handler.
        /// </summary>
        DataTable id = new DataTable();

        /// <summary>
        /// Builds the nine-column template grid shown at the top of the form;
        /// btnDownloadSample_Click exports this grid, so its names must stay identical to the ones
        /// InsertRecord_Click compares against.
        /// </summary>
        private void addGridColumns()
        {
            try
            {
                dgvExcelHeader.ColumnCount = 9;
                dgvExcelHeader.Columns[0].Name = "SrNo";
                dgvExcelHeader.Columns[1].Name = "Product Name";
                dgvExcelHeader.Columns[2].Name = "Stock";
                dgvExcelHeader.Columns[3].Name = "UOM";
                dgvExcelHeader.Columns[4].Name = "Price/Unit";
                dgvExcelHeader.Columns[5].Name = "HSN";
                dgvExcelHeader.Columns[6].Name = "GST";
                dgvExcelHeader.Columns[7].Name = "SalePrice";
                dgvExcelHeader.Columns[8].Name = "MRP";

                // One sample row, one value per column in the order named above, so the exported
                // sample shows the expected format for each field.
                dgvExcelHeader.Rows.Add("1", "SampleProductName", "0", "PCS", "100.00", "HSNcode","12.00","0","0");

                dgvExcelHeader.ColumnHeadersVisible = true;
                dgvExcelHeader.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void addGridColumnsForProductList()
        {

        }
        /// <summary>
        /// Order matters here: the dtForLinq column must exist before InsertRecord_Click adds names
        /// to it, and CreateDtTransation is called before any click clears and fills
        /// objdal.dtTransaction.
        /// </summary>
        private void ExcelUploadProductList_Load(object sender, EventArgs e)
        {
            try
            {
                dtForLinq.Columns.Add("Product Name", typeof(string));
                objdal.CreateDtTransation();
                addGridColumns();

                btnSelect.Enabled = true;
                InsertRecord.Enabled = false;

                // Both report grids get the same nine names as the template, so rows copied from
                // the sheet line up by position.
                dgvCheckDuplicateInExelGrid.ColumnCount = 9;
                dgvCheckDuplicateInExelGrid.Columns[0].Name = "SrNo";
                dgvCheckDuplicateInExelGrid.Columns[1].Name = "Product Name";
                dgvCheckDuplicateInExelGrid.Columns[2].Name = "Stock";
                dgvCheckDuplicateInExelGrid.Columns[3].Name = "UOM";
                dgvCheckDuplicateInExelGrid.Columns[4].Name = "Price/Unit";
                dgvCheckDuplicateInExelGrid.Columns[5].Name = "HSN";
                dgvCheckDuplicateInExelGrid.Columns[6].Name = "GST";
                dgvCheckDuplicateInExelGrid.Columns[7].Name = "SalePrice";
                dgvCheckDuplicateInExelGrid.Columns[8].Name = "MRP";

                dgvCheckDuplicateInProductDtls.ColumnCount = 9;
                dgvCheckDuplicateInProductDtls.Columns[0].Name = "SrNo";
                dgvCheckDuplicateInProductDtls.Columns[1].Name = "Product Name";
                dgvCheckDuplicateInProductDtls.Columns[2].Name = "Stock";
                dgvCheckDuplicateInProductDtls.Columns[3].Name = "UOM";
                dgvCheckDuplicateInProductDtls.Columns[4].Name = "Price/Unit";
                dgvCheckDuplicateInProductDtls.Columns[5].Name = "HSN";
                dgvCheckDuplicateInProductDtls.Columns[6].Name = "GST";
                dgvCheckDuplicateInProductDtls.Columns[7].Name = "SalePrice";
                dgvCheckDuplicateInProductDtls.Columns[8].Name = "MRP";
                id.Columns.Add("SrNo", typeof(int));
                id.Columns.Add("ProductName", typeof(string));

                // Each step stays hidden until the previous one runs: panel1 appears after a file
                // loads, panel2 after the in-sheet check, and the upload button after the database
                // check.
                InsertRecord.Visible = false;
                panel1.Visible = false;
                panel2.Visible = false;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Validates the loaded sheet, queues an INSERT for every name not yet in ProductDtls, then
        /// executes the queue; any rejection returns before anything is written.
        /// </summary>
        private void InsertRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid does not allow user-added rows, so a count of zero means no sheet was
                // loaded or the sheet was empty.
                if (this.itemsDataGridView.Rows.Count > 0)
                {
                    // The names come from the sheet's first row and must match exactly, in this
                    // order and case; a sheet with fewer than nine columns makes the indexing
                    // throw, which ends in the catch below.
                    if (itemsDataGridView.Columns[0].Name == "SrNo" && itemsDataGridView.Columns[1].Name == "Product Name"
                        && itemsDataGridView.Columns[2].Name == "Stock" && itemsDataGridView.Columns[3].Name == "UOM"
                       && itemsDataGridView.Columns[4].Name == "Price/Unit" && itemsDataGridView.Columns[5].Name == "HSN"
                       && itemsDataGridView.Columns[6].Name == "GST" && itemsDataGridView.Columns[7].Name == "SalePrice"
                       && itemsDataGridView.Columns[8].Name == "MRP")
                    {
                        // Both tables are emptied so that a second click after a rejected attempt
                        // neither runs stale statements nor counts names twice.
                        objdal.dtTransaction.Clear();
                        dtForLinq.Clear();
                        // First pass collects every non-null name so the second pass can count
                        // each name across the whole sheet.
                        foreach (DataGridViewRow dgv in this.itemsDataGridView.Rows)
                        {
                            if (dgv.Cells["Product Name"].Value != null)
                            {
                                dtForLinq.Rows.Add(dgv.Cells["Product Name"].Value);

                            }

                        }
                        foreach (DataGridViewRow dgv in this.itemsDataGridView.Rows)
                        {
                            if (dgv.Cells["Product Name"].Value != null && dgv.Cells["Product Name"].Value != DBNull.Value)
                            {
                                string prodName = dgv.Cells["Product Name"].Value.ToString();
                                string HSN, UOM, Stock;
                                double PricePerUnit, GST, SalePrice, MRP;
                                #region Check prod name exist in excel
                                // cnt counts how often this row's name occurs; the name is
                                // appended only when cnt reaches 2. For example, "Pen" appearing
                                // three times gives cnt 3 and str ",Pen", which becomes "Pen"
                                // after the leading comma is cut.
                                int cnt = 0;
                                string str = "";
                                foreach (DataRow dr in dtForLinq.Rows)
                                {

                                    if (dr["Product Name"].ToString() == prodName) { cnt++; if (cnt == 2) { str = str + "," + prodName; } }
                                }
                                if (cnt > 1)
                                {
                                    if (str.Length > 0) { str = str.Substring(1); }

                                    MessageBox.Show(str + "  product already exists. Delete this record");
                                    // Returning here aborts the whole upload, because the queued
                                    // statements only run after the loop.
                                    return;
                                }
                                #endregion
                                // A DBNull cell passes the null test, but its ToString gives an
                                // empty string, so HSN and UOM still end up blank.
                                if (dgv.Cells["HSN"].Value != null) { HSN = dgv.Cells["HSN"].Value.ToString(); } else { HSN = ""; }

                                if (dgv.Cells["Stock"].Value != null && dgv.Cells["Stock"].Value != DBNull.Value) { Stock = dgv.Cells["Stock"].Value.ToString(); } else { Stock = "0"; }
                                if (dgv.Cells["UOM"].Value != null) { UOM = dgv.Cells["UOM"].Value.ToString(); } else { UOM = ""; }
                                if (dgv.Cells["Price/Unit"].Value != null && dgv.Cells["Price/Unit"].Value != DBNull.Value) { PricePerUnit = Convert.ToDouble(dgv.Cells["Price/Unit"].Value); } else { PricePerUnit = 0; }
                                if (dgv.Cells["GST"].Value != null && dgv.Cells["GST"].Value != DBNull.Value) { GST = Convert.ToDouble(dgv.Cells["GST"].Value); } else { GST = 0; }
                                if (dgv.Cells["SalePrice"].Value != null && dgv.Cells["SalePrice"].Value != DBNull.Value) { SalePrice = Convert.ToDouble(dgv.Cells["SalePrice"].Value); } else { SalePrice = 0; }
                                if (dgv.Cells["MRP"].Value != null && dgv.Cells["MRP"].Value != DBNull.Value) { MRP = Convert.ToDouble(dgv.Cells["MRP"].Value); } else { MRP = 0; }

                                // Doubling single quotes keeps a name such as "Kid's Cap" intact
                                // as "Kid''s Cap" inside the N'...' literals.
                                string sqlProdName = prodName.Replace("'", "''");
                                // Names already in ProductDtls are skipped without a message, so
                                // only new products are queued.
                                if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + sqlProdName + "'").Rows.Count <= 0)
                                {
                                    string StrQuery = "Insert into ProductDtls(Itemname,Stock,UOM,PricePerUnit,HSN,GST,SalePrice,MRP)values(N'" +
                                                                sqlProdName + "','" + Stock.Replace("'", "''") + "','" + UOM.Replace("'", "''") + "',N'" + PricePerUnit + "',N'" + HSN.Replace("'", "''") + "','" +
                                                                GST + "','" + SalePrice + "','" + MRP + "')";

                                    // Statements are only queued here; nothing reaches the
                                    // database until every row has passed the checks.
                                    objdal.dtTransaction.Rows.Add(StrQuery);
                                }
                            }
                            else
                            {
                                // One row with no name rejects the whole sheet, even if earlier
                                // rows were valid.
                                MessageBox.Show("Product Name is required."); return;
                            }
                        }
                        // An empty queue means every name in the sheet already exists in
                        // ProductDtls.
                        if (objdal.dtTransaction.Rows.Count > 0)
                        {

                            // The whole queue is run in one call, and success is judged only by a
                            // positive return value; the form closes on success.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show("Product list uploaded successfully.");


                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try Again.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Product list already exist. Try new Product list.");
                        }


                    }
                    else
                    {
                        MessageBox.Show("Excel Sheet headers are not valid. Try again.");
                    }

                }
                else
                {
                    MessageBox.Show("Please upload excel file.");

                }

            }
            catch (Exception ex)
            {

                MessageBox.Show("Price/Unit, GST these should be number.");
            }

        }


        /// <summary>
        /// Loads the first sheet of the chosen workbook into itemsDataGridView and moves the form
        /// to the duplicate-check step.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog result is not checked. If the user cancels, FileName keeps its
                // previous value or the designer default "openFileDialog1", which has no extension
                // and leads to "Please select a file."
                this.ofdSelect.ShowDialog();
                string filePath = this.ofdSelect.FileName;

                var Extension = Path.GetExtension(filePath);
                if (Extension != "")
                {
                    // The comparison is case-sensitive, so a file ending in ".XLSX" gets the
                    // "Please select an excel file." message.
                    if (Extension == ".xls" || Extension == ".xlsx")
                    {
                        string conStr = "";
                        string sheetName = "";

                        switch (Extension)
                        {
                            case ".xls": //Excel 97-03
                                conStr = string.Format(Excel03ConString, filePath, "YES");
                                break;
                            case ".xlsx": //Excel 07
                                conStr = string.Format(Excel07ConString, filePath, "YES");
                                break;
                        }
                        //Get the name of the First Sheet.
                        using (OleDbConnection con = new OleDbConnection(conStr))
                        {
                            using (OleDbCommand cmd = new OleDbCommand())
                            {

                                cmd.Connection = con;
                                con.Open();
                                // The first row of the OLE DB tables schema gives the sheet name,
                                // with a trailing $ (for example Sheet1$), which is used as the
                                // table name in the next query.
                                sheetName = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["Table_Name"].ToString();
                                con.Close();
                            }
                        }

                        //Read Data from the First Sheet.
                        using (OleDbConnection con = new OleDbConnection(conStr))
                        {
                            using (OleDbCommand cmd = new OleDbCommand())
                            {
                                using (OleDbDataAdapter oda = new OleDbDataAdapter())
                                {
                                    // Brackets let sheet names that contain spaces or $ work as a
                                    // table name.
                                    cmd.CommandText = "SELECT * FROM [" + sheetName + "]";
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = con;
                                    con.Open();
                                    oda.SelectCommand = cmd;
                                    DataTable dt = new DataTable();
                                    oda.Fill(dt);
                                    con.Close();
                                    if (dt.Rows.Count > 0)
                                    {
                                        // On success the select button is disabled, so Clear must
                                        // be used before choosing another file.
                                        itemsDataGridView.DataSource = dt;
                                        btnSelect.Enabled = false;
                                        InsertRecord.Enabled = true;
                                    }
                                    else
                                    {
                                        itemsDataGridView.DataSource = null;
                                        btnSelect.Enabled = true;
                                        InsertRecord.Enabled = false;
                                    }

                                }
                            }
                        }
                        // panel1 is shown even when the sheet had no rows; its check then reports
                        // that a file must be uploaded first.
                        panel1.Visible = true;
                        panel2.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show("Please select an excel file.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please select a file.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The first cell click switches the grid to whole-row selection.
        /// </summary>
        private void dgvExcelHeader_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvExcelHeader.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same whole-row selection switch as the header grid.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns the form to its state after loading: step panels and the upload button hidden,
        /// grids emptied, select enabled.
        /// </summary>
        private void clearData()
        {
            try
            {
                InsertRecord.Visible = false;
                panel1.Visible = false;
                panel2.Visible = false;

                if (itemsDataGridView.Rows.Count > 0)
                {

                    // The DataSource is detached first because bound rows cannot be removed
                    // through Rows.Clear.
                    itemsDataGridView.DataSource = null;
                    itemsDataGridView.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();

                }
                if (dgvCheckDuplicateInExelGrid.Rows.Count > 0)
                {

                    dgvCheckDuplicateInExelGrid.DataSource = null;
                    dgvCheckDuplicateInExelGrid.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();

                }
                if (dgvCheckDuplicateInProductDtls.Rows.Count > 0)
                {

                    dgvCheckDuplicateInProductDtls.DataSource = null;
                    dgvCheckDuplicateInProductDtls.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();

                }
                // Re-enables the file selection that btnSelect_Click disabled after a successful
                // load.
                btnSelect.Enabled = true;
                InsertRecord.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearData();
        }

        /// <summary>
        /// Lists every row whose name occurs more than once, then drops the later copies from the
        /// bound table and rebinds it.
        /// </summary>
        private void btnCheckDuplicateInExelGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check."); return;
                }
                if (itemsDataGridView.Rows.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check."); return;
                }

                DataTable dtExcel = new DataTable();
                dtExcel = (DataTable)itemsDataGridView.DataSource;
                foreach (DataRow dr in dtExcel.Rows)
                {
                    string prodName = "";


                    prodName = dr["Product Name"].ToString();
                    int cntDupli = 0;
                    // The count includes the row itself, so more than 1 means a real duplicate.
                    // Every copy is reported: a name that appears three times adds three report
                    // rows.
                    foreach (DataGridViewRow dgv in itemsDataGridView.Rows)
                    {
                        string prodNameDgv = dgv.Cells["Product Name"].Value.ToString();
                        if (prodName == prodNameDgv)
                        {
                            cntDupli++;
                        }
                    }
                    if (cntDupli > 1)
                    {
                        // Only seven values are passed to the nine-column report grid, so its
                        // SalePrice and MRP cells stay empty.
                        dgvCheckDuplicateInExelGrid.Rows.Add(dr["SrNo"], dr["Product Name"], dr["Stock"], dr["UOM"], dr["Price/Unit"], dr["HSN"], dr["GST"]);
                    }
                }


                dtExcel = (DataTable)itemsDataGridView.DataSource;
                // The returned table is the same bound DataTable, changed in place; rebinding
                // below refreshes the grid with the surviving rows.
                DataTable dtNoDuplicate = RemoveDuplicateRows(dtExcel, "Product Name");

                itemsDataGridView.DataSource = null;
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();
                itemsDataGridView.DataSource = dtNoDuplicate;
                itemsDataGridView.Refresh();

                // The upload stays hidden until the database check has run again on the reduced
                // list.
                InsertRecord.Visible = false;
                panel2.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCheckDuplicateInExelGrid_MouseHover(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Keeps the first row for each value of colName and removes later ones from dTable itself.
        /// For example, names A, B, A, C keep rows 1, 2 and 4.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // Hashtable keys compare by value, and DBNull.Value is a single instance, so all
                // rows with an empty cell count as one key and only the first is kept.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            //Datatable which contains unique records will be return as output.
            return dTable;
        }
        /// <summary>
        /// Lists the sheet rows whose names already exist in ProductDtls, then reveals the upload
        /// button.
        /// </summary>
        private void btnCheckDuplicateInProductDtls_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check."); return;
                }
                if (itemsDataGridView.Rows.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check."); return;
                }

                // The report is emptied first so that repeated clicks do not stack results.
                dgvCheckDuplicateInProductDtls.Rows.Clear();
                dgvCheckDuplicateInProductDtls.Refresh();

                foreach (DataGridViewRow dr in itemsDataGridView.Rows)
                {
                    string prodName = "";


                    // Convert.ToString turns a null cell into an empty string, so the query still
                    // runs for rows with no name.
                    prodName = Convert.ToString(dr.Cells["Product Name"].Value);
                    if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + prodName.Replace("'", "''") + "'").Rows.Count > 0)
                    {
                        dgvCheckDuplicateInProductDtls.Rows.Add(dr.Cells["SrNo"].Value, dr.Cells["Product Name"].Value, dr.Cells["Stock"].Value, dr.Cells["UOM"].Value,
                                                                    dr.Cells["Price/Unit"].Value, dr.Cells["HSN"].Value, dr.Cells["GST"].Value,
                                                                    dr.Cells["SalePrice"].Value, dr.Cells["MRP"].Value);
                    }

                }
                // Rows listed here are not removed from the upload; InsertRecord_Click's own
                // existence query skips them.
                InsertRecord.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDownloadSample_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the template grid, including its sample row, with the form title as the
                // second argument; on failure the exception is logged through SendExcepToDB before
                // it is shown.
                objdal.ExportGridToExcel(this.dgvExcelHeader, this.Text);
            }
            catch (Exception ex) { DataAccessClass.SendExcepToDB(ex); MessageBox.Show(ex.Message); }
        }
    }
}
