/*
 * Imports a product list from the first sheet of an Excel workbook into the ProductDtls table
 * after two duplicate checks. On load, the six configurable field labels are read from
 * ProductLabelMaster and used as the expected column names for the header sample grid and both
 * result grids. The user then selects a workbook, which is bound to itemsDataGridView. Checking
 * for duplicates in the Excel data shows the second panel. Checking against ProductDtls is the
 * only step that makes the Upload button visible. Upload checks the headers, queues one INSERT per
 * new product in objdal.dtTransaction and runs the queue as one batch, closing the form if that
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;

namespace MelraRia
{
    public partial class ExcelUploadProductListforAutomobile : Form
    {
        /// <summary>
        /// Column names for the six configurable fields, set by addGridColumns from
        /// ProductLabelMaster or set to the "FieldNLabel" defaults. Load copies them into both
        /// check grids, and the upload and check handlers use them to find cells by name, so they
        /// must be set before any of those run.
        /// </summary>
        private string Field1lblValue, Field2lblValue, Field3lblValue, Field4lblValue, Field5lblValue, Field6lblValue;
        /// <summary>
        /// Builds the form's controls only when DataAccessClass._IsActive is the string "True".
        /// Otherwise it shows a message naming the start and end years held by DataAccessClass and
        /// returns without calling InitializeComponent.
        /// </summary>
        public ExcelUploadProductListforAutomobile()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                string strMsg = "You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.";
                MessageBox.Show(strMsg);
                return;
            }
        }
        /// <summary>
        /// Shared helpers. objcu is used only for single-value lookups after an insert. objdal runs
        /// queries and owns dtTransaction, the queue of SQL strings that the upload fills and then
        /// runs in one call.
        /// </summary>
        CommonUtility objcu = new CommonUtility();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// One-column table of product names from the loaded grid. InsertRecord_Click rebuilds it
        /// on every run so it can count how often each name appears.
        /// </summary>
        DataTable dtForLinq = new DataTable();
        /// <summary>
        /// Jet connection string for .xls files and ACE connection string for .xlsx files. {0} is
        /// filled with the file path and {1} with the HDR value. btnSelect_Click always passes
        /// "YES", so the first sheet row becomes the DataTable column names, and the header check
        /// in InsertRecord_Click compares against those names.
        /// </summary>
        string Excel03ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'";
        string Excel07ConString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR={1}'";
        DataTable id = new DataTable();

        /// <summary>
        /// Fills the header sample grid with the 18-column layout the upload expects: SrNo, the six
        /// configurable fields, then ten fixed product columns. It also adds one sample row, which
        /// btnDownloadSample_Click exports as a template.
        /// </summary>
        private void addGridColumns()
        {
            try
            {
                // Setting ColumnCount creates all 18 unnamed columns, so the indexes 0 to 17 used
                // below exist before they are named.
                dgvExcelHeader.ColumnCount = 18;
                dgvExcelHeader.Columns[0].Name = "SrNo";

                // Only the first row of ProductLabelMaster is read. Any extra rows are ignored.
                string strProductUploadLabels = "select Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label from ProductLabelMaster ";
                DataTable dt = new DataTable();
                dt = objdal.GetDataTable(strProductUploadLabels);
                if (dt.Rows.Count > 0)
                {
                    // Each chained assignment sets the grid column name and the matching
                    // FieldNlblValue field to the same text. For example, a stored Field1Label of
                    // "Color" makes column 1 and Field1lblValue both "Color". An empty or NULL
                    // label (Convert.ToString turns DBNull into "") falls back to "Field1Label".
                    if (Convert.ToString(dt.Rows[0]["Field1Label"]) == string.Empty)
                    {
                        Field1lblValue = dgvExcelHeader.Columns[1].Name = "Field1Label";
                    }
                    else
                    {
                        Field1lblValue = dgvExcelHeader.Columns[1].Name = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    }
                    if (Convert.ToString(dt.Rows[0]["Field2Label"]) == string.Empty)
                    {
                        Field2lblValue = dgvExcelHeader.Columns[2].Name = "Field2Label";
                    }
                    else
                    {
                        Field2lblValue = dgvExcelHeader.Columns[2].Name = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    }
                    if (Convert.ToString(dt.Rows[0]["Field3Label"]) == string.Empty)
                    {
                        Field3lblValue = dgvExcelHeader.Columns[3].Name = "Field3Label";
                    }
                    else
                    {
                        Field3lblValue = dgvExcelHeader.Columns[3].Name = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    }
                    if (Convert.ToString(dt.Rows[0]["Field4Label"]) == string.Empty)
                    {
                        Field4lblValue = dgvExcelHeader.Columns[4].Name = "Field4Label";
                    }
                    else
                    {
                        Field4lblValue = dgvExcelHeader.Columns[4].Name = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    }
                    if (Convert.ToString(dt.Rows[0]["Field5Label"]) == string.Empty)
                    {
                        Field5lblValue = dgvExcelHeader.Columns[5].Name = "Field5Label";
                    }
                    else
                    {
                        Field5lblValue = dgvExcelHeader.Columns[5].Name = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    }
                    if (Convert.ToString(dt.Rows[0]["Field6Label"]) == string.Empty)
                    {
                        Field6lblValue = dgvExcelHeader.Columns[6].Name = "Field6Label";
                    }
                    else
                    {
                        Field6lblValue = dgvExcelHeader.Columns[6].Name = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    }
                }
                else
                {
                    // With no label row at all, all six fields use their default "FieldNLabel"
                    // names.
                    Field1lblValue = dgvExcelHeader.Columns[1].Name = "Field1Label";
                    Field2lblValue = dgvExcelHeader.Columns[2].Name = "Field2Label";
                    Field3lblValue = dgvExcelHeader.Columns[3].Name = "Field3Label";
                    Field4lblValue = dgvExcelHeader.Columns[4].Name = "Field4Label";
                    Field5lblValue = dgvExcelHeader.Columns[5].Name = "Field5Label";
                    Field6lblValue = dgvExcelHeader.Columns[6].Name = "Field6Label";
                }

                dgvExcelHeader.Columns[7].Name = "Product Name";
                dgvExcelHeader.Columns[8].Name = "Product Desc";
                dgvExcelHeader.Columns[9].Name = "Stock";
                dgvExcelHeader.Columns[10].Name = "UOM";
                dgvExcelHeader.Columns[11].Name = "Price/Unit";
                dgvExcelHeader.Columns[12].Name = "HSN";
                dgvExcelHeader.Columns[13].Name = "GST";
                dgvExcelHeader.Columns[14].Name = "SalePrice";
                dgvExcelHeader.Columns[15].Name = "MRP";
                dgvExcelHeader.Columns[16].Name = "CompanyName";
                dgvExcelHeader.Columns[17].Name = "GroupName";
                // The sample cells for the six fields always hold the default "FieldNLabel" text,
                // even when the column names above were set from configured labels. Only the
                // column headers follow the configuration.
                dgvExcelHeader.Rows.Add("1", "Field1Label", "Field2Label", "Field3Label", "Field4Label", "Field5Label", "Field6Label", "SampleProductName", "Description", "0", "PCS", "100.00","HSNcode","12.00","0","0","ComName","GrpName");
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
        /// Prepares the form's state in the order later handlers need it. The dtForLinq column must
        /// exist before InsertRecord_Click adds rows to it. CreateDtTransation is called before the
        /// upload uses dtTransaction. addGridColumns must run before its label fields are copied
        /// into the two check grids below.
        /// </summary>
        private void ExcelUploadProductListforAutomobile_Load(object sender, EventArgs e)
        {
            try
            {
                dtForLinq.Columns.Add("Product Name", typeof(string));
                objdal.CreateDtTransation();
                addGridColumns();
                btnSelect.Enabled = true;
                InsertRecord.Enabled = false;

                // Both result grids get the same 18 names as the expected Excel headers, so a
                // matched row can be added with values in header order.
                dgvCheckDuplicateInExelGrid.ColumnCount = 18;
                dgvCheckDuplicateInExelGrid.Columns[0].Name = "SrNo";
                dgvCheckDuplicateInExelGrid.Columns[1].Name = Field1lblValue;
                dgvCheckDuplicateInExelGrid.Columns[2].Name = Field2lblValue;
                dgvCheckDuplicateInExelGrid.Columns[3].Name = Field3lblValue;
                dgvCheckDuplicateInExelGrid.Columns[4].Name = Field4lblValue;
                dgvCheckDuplicateInExelGrid.Columns[5].Name = Field5lblValue;
                dgvCheckDuplicateInExelGrid.Columns[6].Name = Field6lblValue;
                dgvCheckDuplicateInExelGrid.Columns[7].Name = "Product Name";
                dgvCheckDuplicateInExelGrid.Columns[8].Name = "Product Desc";
                dgvCheckDuplicateInExelGrid.Columns[9].Name = "Stock";
                dgvCheckDuplicateInExelGrid.Columns[10].Name = "UOM";
                dgvCheckDuplicateInExelGrid.Columns[11].Name = "Price/Unit";
                dgvCheckDuplicateInExelGrid.Columns[12].Name = "HSN";
                dgvCheckDuplicateInExelGrid.Columns[13].Name = "GST";
                dgvCheckDuplicateInExelGrid.Columns[14].Name = "SalePrice";
                dgvCheckDuplicateInExelGrid.Columns[15].Name = "MRP";
                dgvCheckDuplicateInExelGrid.Columns[16].Name = "CompanyName";
                dgvCheckDuplicateInExelGrid.Columns[17].Name = "GroupName";

                dgvCheckDuplicateInProductDtls.ColumnCount = 18;
                dgvCheckDuplicateInProductDtls.Columns[0].Name = "SrNo";
                dgvCheckDuplicateInProductDtls.Columns[1].Name = Field1lblValue;
                dgvCheckDuplicateInProductDtls.Columns[2].Name = Field2lblValue;
                dgvCheckDuplicateInProductDtls.Columns[3].Name = Field3lblValue;
                dgvCheckDuplicateInProductDtls.Columns[4].Name = Field4lblValue;
                dgvCheckDuplicateInProductDtls.Columns[5].Name = Field5lblValue;
                dgvCheckDuplicateInProductDtls.Columns[6].Name = Field6lblValue;
                dgvCheckDuplicateInProductDtls.Columns[7].Name = "Product Name";
                dgvCheckDuplicateInProductDtls.Columns[8].Name = "Product Desc";
                dgvCheckDuplicateInProductDtls.Columns[9].Name = "Stock";
                dgvCheckDuplicateInProductDtls.Columns[10].Name = "UOM";
                dgvCheckDuplicateInProductDtls.Columns[11].Name = "Price/Unit";
                dgvCheckDuplicateInProductDtls.Columns[12].Name = "HSN";
                dgvCheckDuplicateInProductDtls.Columns[13].Name = "GST";
                dgvCheckDuplicateInProductDtls.Columns[14].Name = "SalePrice";
                dgvCheckDuplicateInProductDtls.Columns[15].Name = "MRP";
                dgvCheckDuplicateInProductDtls.Columns[16].Name = "CompanyName";
                dgvCheckDuplicateInProductDtls.Columns[17].Name = "GroupName";

                id.Columns.Add("SrNo", typeof(int));
                id.Columns.Add("ProductName", typeof(string));


                // The upload button and both check panels stay hidden until the user moves through
                // select, check in Excel, and check in product list.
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
        /// Validates and uploads the loaded sheet. Nothing is written to ProductDtls until every
        /// row has passed. Company and group masters are the exception, as noted below. If any row
        /// stops the loop through a duplicate, a missing name, or an exception, the queued inserts
        /// are never run.
        /// </summary>
        private void InsertRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Rows.Count > 0)
                {
                    // The header check compares columns 0 to 15 by position with the expected
                    // names. CompanyName and GroupName are not part of this check and are looked
                    // up by name further down.
                    if (itemsDataGridView.Columns[0].Name == "SrNo" && itemsDataGridView.Columns[1].Name == Field1lblValue
                        && itemsDataGridView.Columns[2].Name == Field2lblValue && itemsDataGridView.Columns[3].Name == Field3lblValue
                        && itemsDataGridView.Columns[4].Name == Field4lblValue && itemsDataGridView.Columns[5].Name == Field5lblValue
                        && itemsDataGridView.Columns[6].Name == Field6lblValue && itemsDataGridView.Columns[7].Name == "Product Name"
                        && itemsDataGridView.Columns[8].Name == "Product Desc" && itemsDataGridView.Columns[9].Name == "Stock"
                        && itemsDataGridView.Columns[10].Name == "UOM" && itemsDataGridView.Columns[11].Name == "Price/Unit"
                        && itemsDataGridView.Columns[12].Name == "HSN" && itemsDataGridView.Columns[13].Name == "GST"
                        && itemsDataGridView.Columns[14].Name == "SalePrice" && itemsDataGridView.Columns[15].Name == "MRP"
                        )
                    {
                        // Both tables are cleared first, so a second click after an earlier failed
                        // attempt does not keep queries or names from that attempt.
                        objdal.dtTransaction.Clear();
                        dtForLinq.Clear();
                        foreach (DataGridViewRow r in itemsDataGridView.Rows)
                        {
                            // Only null is skipped here, so rows whose name cell holds DBNull are
                            // still added, as an empty string.
                            if (r.Cells["Product Name"].Value != null)
                            {
                                dtForLinq.Rows.Add(r.Cells["Product Name"].Value);
                            }
                        }
                        foreach (DataGridViewRow dr in itemsDataGridView.Rows)
                        {
                            if (dr.Cells["Product Name"].Value != null && dr.Cells["Product Name"].Value != DBNull.Value)
                            {
                                string pName = dr.Cells["Product Name"].Value.ToString();
                                int len = 0;
                                string pNameList = "";
                                // Counts how many times this row's name appears in the whole
                                // sheet. The name is appended to pNameList only when the count
                                // reaches 2, so it is listed once. For names A, B, A, the first
                                // row gives len = 2 and pNameList = ",A", which becomes "A" after
                                // the leading comma is removed. The message then reads "A  product
                                // already exists...".
                                foreach (DataRow drNew in dtForLinq.Rows)
                                {
                                    if (drNew["Product Name"].ToString() == pName)
                                    {
                                        len++;
                                        if (len == 2)
                                        {
                                            pNameList = pNameList + "," + pName;
                                        }
                                    }
                                }
                                // The first duplicated name found stops the whole upload, before
                                // any queued insert runs.
                                if (len > 1)
                                {
                                    if (pNameList.Length > 0)
                                    {
                                        pNameList = pNameList.Substring(1);
                                    }
                                    string strpNameList = pNameList + "  product already exists. Delete this record";
                                    MessageBox.Show(strpNameList);
                                    return;
                                }

                                // Missing cells get defaults: empty text for text columns, "0" for
                                // Stock, and 0 for the four numeric columns. Text columns only
                                // check for null, because DBNull turns into "" when converted to a
                                // string anyway.
                                string Desc = "";
                                string HSN = "";
                                string Stock = "";
                                string UOM = "";
                                double Price = 0;
                                double GSTp = 0;
                                double SalePrice = 0;
                                double MRP = 0;
                                string Field1Val = "";
                                string Field2Val = "";
                                string Field3Val = "";
                                string Field4Val = "";
                                string Field5Val = "";
                                string Field6Val = "";
                                string ComName="", GrpName="";

                                if (dr.Cells["Product Desc"].Value != null)
                                {
                                    Desc = dr.Cells["Product Desc"].Value.ToString();
                                }
                                else
                                {
                                    Desc = "";
                                }

                                if (dr.Cells["HSN"].Value != null)
                                {
                                    HSN = dr.Cells["HSN"].Value.ToString();
                                }
                                else
                                {
                                    HSN = "";
                                }

                                if (dr.Cells["Stock"].Value != null && dr.Cells["Stock"].Value != DBNull.Value)
                                {
                                    Stock = dr.Cells["Stock"].Value.ToString();
                                }
                                else
                                {
                                    Stock = "0";
                                }

                                if (dr.Cells["UOM"].Value != null)
                                {
                                    UOM = dr.Cells["UOM"].Value.ToString();
                                }
                                else
                                {
                                    UOM = "";
                                }

                                if (dr.Cells["Price/Unit"].Value != null && dr.Cells["Price/Unit"].Value != DBNull.Value)
                                {
                                    Price = Convert.ToDouble(dr.Cells["Price/Unit"].Value);
                                }
                                else
                                {
                                    Price = 0;
                                }

                                if (dr.Cells["GST"].Value != null && dr.Cells["GST"].Value != DBNull.Value)
                                {
                                    GSTp = Convert.ToDouble(dr.Cells["GST"].Value);
                                }
                                else
                                {
                                    GSTp = 0;
                                }

                                if (dr.Cells["SalePrice"].Value != null && dr.Cells["SalePrice"].Value != DBNull.Value)
                                {
                                    SalePrice = Convert.ToDouble(dr.Cells["SalePrice"].Value);
                                }
                                else
                                {
                                    SalePrice = 0;
                                }
                                if (dr.Cells["MRP"].Value != null && dr.Cells["MRP"].Value != DBNull.Value)
                                {
                                    MRP = Convert.ToDouble(dr.Cells["MRP"].Value);
                                }
                                else
                                {
                                    MRP = 0;
                                }
                                // The configurable columns are found by their current label names,
                                // which the header check has already matched with columns 1 to 6.
                                if (dr.Cells[Field1lblValue].Value != null)
                                {
                                    Field1Val = Convert.ToString(dr.Cells[Field1lblValue].Value);
                                }
                                else
                                {
                                    Field1Val = "";
                                }
                                if (dr.Cells[Field2lblValue].Value != null)
                                {
                                    Field2Val = Convert.ToString(dr.Cells[Field2lblValue].Value);
                                }
                                else
                                {
                                    Field2Val = "";
                                }
                                if (dr.Cells[Field3lblValue].Value != null)
                                {
                                    Field3Val = Convert.ToString(dr.Cells[Field3lblValue].Value);
                                }
                                else
                                {
                                    Field3Val = "";
                                }
                                if (dr.Cells[Field4lblValue].Value != null)
                                {
                                    Field4Val = Convert.ToString(dr.Cells[Field4lblValue].Value);
                                }
                                else
                                {
                                    Field4Val = "";
                                }
                                if (dr.Cells[Field5lblValue].Value != null)
                                {
                                    Field5Val = Convert.ToString(dr.Cells[Field5lblValue].Value);
                                }
                                else
                                {
                                    Field5Val = "";
                                }
                                if (dr.Cells[Field6lblValue].Value != null)
                                {
                                    Field6Val = Convert.ToString(dr.Cells[Field6lblValue].Value);
                                }
                                else
                                {
                                    Field6Val = "";
                                }
                                if (dr.Cells["CompanyName"].Value != null)
                                {
                                    ComName = Convert.ToString(dr.Cells["CompanyName"].Value);
                                }
                                else
                                {
                                    ComName = "";
                                }
                                // Gets or creates the company master row by exact name. A blank
                                // company name is looked up and created like any other name. The
                                // INSERT runs at once through InsertUpdateDeleteData and is not
                                // queued. A row created here therefore stays even if a later sheet
                                // row stops the upload.
                                string stPc = "Select * from ProComMaster where ProComName=N'" + EscapeSql(ComName) + "'";
                                DataTable dtPc = new DataTable();
                                dtPc = objdal.GetDataTable(stPc);
                                int ProComId;
                                if (dtPc.Rows.Count > 0)
                                {
                                    ProComId = Convert.ToInt32(dtPc.Rows[0]["ProComId"]);
                                }
                                else
                                {
                                    objdal.InsertUpdateDeleteData("Insert into ProComMaster(ProComName,Flag)values(N'" + EscapeSql(ComName) + "','A')");
                                    // After inserting, the new id is read back by name, using the
                                    // same escaped name as the insert.
                                    ProComId = Convert.ToInt32(objcu.getvalue("Select ProComId from ProComMaster where ProComName=N'" + EscapeSql(ComName) + "' "));
                                }
                                if (dr.Cells["GroupName"].Value != null)
                                {
                                    GrpName = Convert.ToString(dr.Cells["GroupName"].Value);
                                }
                                else
                                {
                                    GrpName = "";
                                }

                                // Gets or creates the group master row the same way as the company
                                // row, also outside the queued batch.
                                string strpg = "Select * from ProGroupMaster where ProGroupName=N'" + EscapeSql(GrpName) + "'";
                                DataTable dtpg = new DataTable();
                                dtpg = objdal.GetDataTable(strpg);
                                int ProGroupId;
                                if (dtpg.Rows.Count > 0)
                                {
                                    ProGroupId = Convert.ToInt32(dtpg.Rows[0]["ProGroupId"]);
                                }
                                else
                                {
                                    objdal.InsertUpdateDeleteData("Insert into ProGroupMaster(ProGroupName,Flag)values(N'" + EscapeSql(GrpName) + "','A')");
                                    ProGroupId = Convert.ToInt32(objcu.getvalue("Select ProGroupId from ProGroupMaster where ProGroupName=N'" + EscapeSql(GrpName) + "' "));
                                }
                                // When the SetProductName setting is "True", the sheet's Product
                                // Name is replaced by company, group and the six field values
                                // joined with single spaces. For example, company "X", group "Y",
                                // Field1 "a" and five empty fields give "X Y a" followed by five
                                // spaces. The sheet duplicate check above still used the original
                                // Excel names.
                                if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                                {
                                    pName = "";
                                    pName = Convert.ToString(ComName + " " + GrpName + " " + Field1Val + " " + Field2Val + " " + Field3Val + " " + Field4Val + " " + Field5Val + " " + Field6Val);
                                }
                                // Only names not already in ProductDtls are queued. Existing
                                // products are skipped without a message, so a sheet where every
                                // name already exists reaches the "already exist" branch below.
                                if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSql(pName) + "'").Rows.Count <= 0)
                                {

                                    // Every text value goes through EscapeSql before it is placed
                                    // between quotes. The numeric values and ids are written with
                                    // ToString().
                                    string iQuery = "Insert into ProductDtls(" +
                                                    "Itemname,Stock,UOM,PricePerUnit,HSN,GST,SalePrice,MRP,Field1Value,Field2Value\t" +
                                                    ",Field3Value,Field4Value,Field5Value,Field6Value,ItemDesc,ProComId,\tProGroupId)" +
                                                    "values(N'" + EscapeSql(pName) + "','" + EscapeSql(Stock) + "','" + EscapeSql(UOM) + "',N'" + Price.ToString() + "',N'" + EscapeSql(HSN) + "','" + GSTp.ToString() + "','" + SalePrice.ToString() + "','" + MRP.ToString() + "',N'" + EscapeSql(Field1Val) + "',N'" + EscapeSql(Field2Val) + "',N'" + EscapeSql(Field3Val) + "',N'" + EscapeSql(Field4Val) + "',N'" + EscapeSql(Field5Val) + "',N'" + EscapeSql(Field6Val) + "',N'" + EscapeSql(Desc) + "','" + ProComId.ToString() + "','" + ProGroupId.ToString() + "')";

                                    objdal.dtTransaction.Rows.Add(iQuery);
                                }
                            }
                            else
                            {
                                // A row whose name cell is null or DBNull stops the upload here,
                                // before any queued insert runs.
                                MessageBox.Show("Product Name is required.");
                                return;
                            }
                        }

                        // The queue runs as one call. The form closes only when that call returns
                        // a positive count.
                        if (objdal.dtTransaction.Rows.Count > 0)
                        {
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show("Product list uploaded successfully.");
                                Close();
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
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the file dialog and loads the first table of the chosen workbook into
        /// itemsDataGridView. The dialog result is not checked. If the user cancels on the first
        /// open, FileName is still the designer's "openFileDialog1", which has no extension, so the
        /// "Please select a file." branch runs.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ofdSelect.ShowDialog();
                string FilePath = ofdSelect.FileName;
                string Extension = System.IO.Path.GetExtension(FilePath);

                if (Extension != "")
                {
                    // The extension comparison is case sensitive, so a name ending in ".XLSX" is
                    // rejected as not an Excel file.
                    if (Extension == ".xls" || Extension == ".xlsx")
                    {
                        string conStr = "";
                        switch (Extension)
                        {
                            case ".xls": //Excel 97-03
                                conStr = string.Format(Excel03ConString, FilePath, "YES");
                                break;
                            case ".xlsx": //Excel 07 or higher
                                conStr = string.Format(Excel07ConString, FilePath, "YES");
                                break;
                        }
                        string sheetName = "";
                        // The first connection only reads the schema to get a table name. The name
                        // comes from the first row the provider returns in its table list and is
                        // then used in the SELECT below.
                        using (OleDbConnection conExcel = new OleDbConnection(conStr))
                        {
                            using (OleDbCommand cmdExcel = new OleDbCommand())
                            {
                                cmdExcel.Connection = conExcel;
                                //Get the name of First Sheet.
                                conExcel.Open();
                                sheetName = conExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["Table_Name"].ToString();
                                conExcel.Close();
                            }
                        }

                        using (OleDbConnection conExcel = new OleDbConnection(conStr))
                        {
                            using (OleDbCommand cmdExcel = new OleDbCommand())
                            {
                                using (OleDbDataAdapter odaExcel = new OleDbDataAdapter())
                                {
                                    // The sheet name is placed in square brackets because schema
                                    // names such as "Sheet1$" contain characters that need quoting
                                    // in the SQL.
                                    cmdExcel.CommandText = "SELECT * FROM [" + sheetName + "]";
                                    cmdExcel.CommandType = System.Data.CommandType.Text;
                                    cmdExcel.Connection = conExcel;
                                    conExcel.Open();

                                    odaExcel.SelectCommand = cmdExcel;
                                    DataTable dt = new DataTable();
                                    odaExcel.Fill(dt);
                                    conExcel.Close();

                                    // A sheet with header columns but no data rows leaves the grid
                                    // unbound and keeps Select enabled. A sheet with rows locks
                                    // Select until Clear.
                                    if (dt.Rows.Count > 0)
                                    {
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
                                // The Excel duplicate check panel is shown after any successful
                                // read, even an empty one. The product list panel waits for that
                                // check.
                                panel1.Visible = true;
                                panel2.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select an excel file.");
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
        /// The first click on a cell switches this grid to whole row selection. Later clicks set
        /// the same mode again.
        /// </summary>
        private void dgvExcelHeader_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvExcelHeader.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception)
            {
            }
        }
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the form to its state just after Load. It hides the upload button and both
        /// panels, unbinds and empties the three working grids, and enables Select again. The
        /// header sample grid and its column names are kept.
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
                    // DataSource is cleared before Rows.Clear, because a bound grid's rows cannot
                    // be cleared directly.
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
                    dgvCheckDuplicateInProductDtls.Refresh();
                }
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
        /// Lists every row whose Product Name appears more than once in the loaded sheet, then
        /// removes the repeats from the grid's data. The first row for each name is kept.
        /// </summary>
        private void btnCheckDuplicateInExelGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                if (itemsDataGridView.Rows.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                DataTable dtResults = new DataTable();
                // The cast needs the grid to be bound to a DataTable, which btnSelect_Click sets
                // up.
                dtResults = (DataTable)itemsDataGridView.DataSource; //add dgv data in dt.
                foreach(DataRow excelRow in dtResults.Rows)
                {
                    string productName = "";
                    productName = excelRow["Product Name"].ToString();
                    int cnt = 0;
                    // Each data row's name is compared against every grid row. For names A, B, A,
                    // both A rows get cnt = 2 and both are listed, while B gets cnt = 1 and is not
                    // listed.
                    foreach (DataGridViewRow gridRow in itemsDataGridView.Rows)
                    {
                        string gridProductName = "";
                        gridProductName = gridRow.Cells["Product Name"].Value.ToString();
                        if (productName == gridProductName)
                        {
                            cnt = cnt + 1;
                        }
                    }
                    if(cnt>1)
                    {
                        // Values are added in the fixed 18-column order that Load gave this result
                        // grid, using the sheet's own column names.
                        dgvCheckDuplicateInExelGrid.Rows.Add(excelRow["SrNo"], excelRow[Field1lblValue], excelRow[Field2lblValue], excelRow[Field3lblValue], excelRow[Field4lblValue], excelRow[Field5lblValue], excelRow[Field6lblValue], excelRow["Product Name"], excelRow["Product Desc"], excelRow["Stock"], excelRow["UOM"], excelRow["Price/Unit"], excelRow["HSN"], excelRow["GST"], excelRow["SalePrice"], excelRow["MRP"], excelRow["CompanyName"], excelRow["GroupName"]);
                    }
                }

                dtResults = (DataTable)itemsDataGridView.DataSource; //add dgv data in dt.
                DataTable dtNew = new DataTable();
                // RemoveDuplicateRows changes and returns the same DataTable instance. The unbind
                // and rebind below make the grid show the reduced row set.
                dtNew = RemoveDuplicateRows(dtResults, "Product Name");
                itemsDataGridView.DataSource = null;
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();
                itemsDataGridView.DataSource = dtNew;
                itemsDataGridView.Refresh();

                // Upload stays hidden until the product list check has run on the reduced data.
                InsertRecord.Visible = false;
                panel2.Visible = true;
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }
        private void btnCheckDuplicateInExelGrid_MouseHover(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Removes every row whose value in colName has already been seen, keeping the first row
        /// for each value, and returns the same table. Keys are compared by the value objects, so
        /// "A" and "a" count as different. DBNull values are all equal to each other, so only the
        /// first blank-name row survives.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateRows = new ArrayList();

            foreach (DataRow drow in dTable.Rows)
            {
                if (hTable.Contains(drow[colName]))
                    duplicateRows.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            // Rows are removed in a second pass because removing rows from dTable.Rows while the
            // first loop is still iterating it would throw.
            foreach (DataRow dr in duplicateRows)
                dTable.Rows.Remove(dr);

            return dTable;
        }
        /// <summary>
        /// Makes a string fit to place inside a single-quoted SQL literal by doubling each quote,
        /// so O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Lists the loaded rows whose Product Name already exists as an ItemName in ProductDtls.
        /// The lookup uses the sheet name as written, not the name built when SetProductName is
        /// "True".
        /// </summary>
        private void btnCheckDuplicateInProductDtls_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                if(itemsDataGridView.Rows.Count <=0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                // Old results are cleared first, so clicking again shows only the current matches.
                dgvCheckDuplicateInProductDtls.Rows.Clear();
                dgvCheckDuplicateInProductDtls.Refresh();
                foreach (DataGridViewRow gridRow in itemsDataGridView.Rows)
                {
                    string productName = "";
                    productName = Convert.ToString(gridRow.Cells["Product Name"].Value);
                    if(objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSql(productName) + "'").Rows.Count > 0)
                    {
                            dgvCheckDuplicateInProductDtls.Rows.Add(gridRow.Cells["SrNo"].Value, gridRow.Cells[Field1lblValue].Value, gridRow.Cells[Field2lblValue].Value,
                                gridRow.Cells[Field3lblValue].Value, gridRow.Cells[Field4lblValue].Value, gridRow.Cells[Field5lblValue].Value, gridRow.Cells[Field6lblValue].Value,
                                gridRow.Cells["Product Name"].Value, gridRow.Cells["Product Desc"].Value, gridRow.Cells["Stock"].Value, gridRow.Cells["UOM"].Value, gridRow.Cells["Price/Unit"].Value,
                                gridRow.Cells["HSN"].Value, gridRow.Cells["GST"].Value, gridRow.Cells["SalePrice"].Value, gridRow.Cells["MRP"].Value, gridRow.Cells["CompanyName"].Value, gridRow.Cells["GroupName"].Value);
                    }
                }
                // This is the only place that makes the Upload button visible, so this check must
                // run before an upload. Upload is shown even when matches were found; those rows
                // are skipped during the upload.
                InsertRecord.Visible = true;
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        /// <summary>
        /// Exports the header sample grid, with its configured column names and one sample row,
        /// using the form title. A failure is recorded through SendExcepToDB and also shown to the
        /// user.
        /// </summary>
        private void btnDownloadSample_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.ExportGridToExcel(dgvExcelHeader, this.Text);
            }
            catch(Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
