/*
 * Edits the captions used for product screens, stored as rows of the ProductLabelMaster table,
 * through a grid of those rows plus one text box per caption. A grid click copies a row into the
 * boxes, stores its PId in Eid and turns the action button into UPDATE. Clearing empties the
 * boxes, resets Eid to 0 and turns the button back into SUBMIT. Each write is a SQL string queued
 * as a row in objdal.dtTransaction and run by objdal.InsertUpdateDeleteData; the grid is then
 * reloaded from StrQr. The shared field dt always holds the last table that DisplayData or
 * btnEdit_Click loaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.SqlClient;
using System.IO;



namespace MelraRia
{
    public partial class ProductLabelMaster : Form
    {
        #region Constructor
        /// <summary>
        /// PId of the row last loaded from the grid, or 0 after clearFormFields; the UPDATE
        /// statement targets this id.
        /// </summary>
        int Eid;
        string checkForm = "";

        /// <summary>
        /// Helper whose getvalue returns a single query result as a string; it is used here to read
        /// max(PId).
        /// </summary>
        CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Data layer shared by every handler; its dtTransaction table is the queue of SQL
        /// statements that InsertUpdateDeleteData executes.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Last table shown in the grid; itemsDataGridView_CellClick reads the extra field labels
        /// and operators from its first row.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        string StrQr = "";
        string strfilepath = ""; //path of CSV File
        DataTable dtCSV = new DataTable();
        string str = "";
        /// <summary>
        /// Extra field values cached from the first ProductDtls row by GetValueFrmProductDtls; they
        /// keep earlier values when that query returns no rows.
        /// </summary>
        string Field1Value = "";
        string Field2Value = "";
        string Field3Value = "";
        string Field4Value = "";
        string Field5Value = "";
        string Field6Value = "";
   

        /// <summary>
        /// The grid font is set after InitializeComponent because the grid does not exist before
        /// that call.
        /// </summary>
        public ProductLabelMaster()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(itemsDataGridView);
        }
  
        #endregion

        #region Form EscapeKey
        //========================= Close Form on pressing Escape Key ========================
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, but the key still goes to the base handler, so the return
            // value comes from the framework.
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        //====================================================================================
        #endregion

        #region Sql Text
        private static string SqlText(string value)
        {
            // Doubles each single quote so the text stays inside the quoted SQL literals built
            // below, so O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion

        #region Edit And Update Button
        /// <summary>
        /// Handles both actions of the button, chosen by its caption: "&amp;SUBMIT" inserts the
        /// first row, "&amp;UPDATE" rewrites the row with PId = Eid. The statement is queued and
        /// then executed in one call at the end.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Empties the statement queue so that only this click's insert or update runs.
            objdal.dtTransaction.Clear();
            try
            {
                string itemName = txtItemName.Text;
                string qty = txtStock.Text;
                string hsnCode = txtHSNCode.Text;
                string unit = comprounit.Text;
                string grpName = cbGroupName.Text;
                string coName = cbCompanyName.Text;
                string withTax = txtWithAllTax.Text;
                string TAX = cbGSTpercent.Text;
                string withoutTax = txtWithoutTax.Text;
                string MinQty = txtStocklimit.Text;
                string discMin = txtDismin.Text;
                string discMax = txtDisMax.Text;
                string PriceMin = txtMinPrice.Text;
                string priceMax = txtMaxPrice.Text;
                string ItemDesc = txtItemDesc.Text;
                string searchBy = cbSearchBy.Text;
                string searchProduct = txtSearchBy.Text;
                string barcode = txtBarcode.Text;
                string FormHeader = txtFormHeader.Text;
                string Location = txtLocation.Text;
                string salePriceWithGst = txtIncludedGstSalePrice.Text;
                string salePriceWithoutGst = txtWithoutGstSalePrice.Text;
                string mrp = txtMrp.Text;

                // Each blank box falls back to the caption of the matching label on this form, so
                // an empty stock box stores "STOCK".
                if (itemName == string.Empty)
                {
                    itemName = lblItemName.Text;
                }
                if (qty == string.Empty)
                {
                    qty = lblStock.Text;
                }
                if (hsnCode == string.Empty)
                {
                    hsnCode = lblHsnCode.Text;
                }

                if (unit == string.Empty)
                {
                    unit = lblUom.Text;
                }

                if (grpName == string.Empty)
                {
                    grpName = lblGroupName.Text;
                }
                if (coName == string.Empty)
                {
                    coName = lblComName.Text;
                }
                if (withTax == string.Empty)
                {
                    withTax = lblPriceIncludedGst.Text;
                }
                if (TAX == string.Empty)
                {
                    TAX = lblGstRate.Text;
                }
                if (withoutTax == string.Empty)
                {
                    withoutTax = lblPrice.Text;
                }

                if (MinQty == string.Empty)
                {
                    MinQty = lblSetMinQtyLimit.Text;
                }

                if (discMin == string.Empty)
                {
                    discMin = lblDisLimitMin.Text;
                }
                if (discMax == string.Empty)
                {
                    discMax = lblDisLimitMax.Text;
                }
                if (PriceMin == string.Empty)
                {
                    PriceMin = lblSetPriceLimitMin.Text;
                }

                if (priceMax == string.Empty)
                {
                    priceMax = lblSetPriceLimitMax.Text;
                }
                if (ItemDesc == string.Empty)
                {
                    ItemDesc = lblProductDesc.Text;
                }
                if (searchBy == string.Empty)
                {
                    searchBy = lblSearchBy.Text;
                }
                if (searchProduct == string.Empty)
                {
                    searchProduct = lblSearchProduct.Text;
                }

                if (barcode == string.Empty)
                {
                    barcode = lblBarcode.Text;
                }

                // The form header is the one value whose fallback is a fixed text instead of a
                // label caption.
                if (FormHeader == string.Empty)
                {
                    FormHeader = "PRODUCT DETAILS";
                }
                if (Location == string.Empty)
                {
                    Location = lblLocation.Text;
                }

                if (salePriceWithGst == string.Empty)
                {
                    salePriceWithGst = lblIncludedGstSalePrice.Text;
                }
                if (salePriceWithoutGst == string.Empty)
                {
                    salePriceWithoutGst = lblWithoutGstSalePrice.Text;
                }

                if (mrp == string.Empty)
                {
                    mrp = lblMRP.Text;
                }


                dtTransaction.Clear();

                // The comparison includes the ampersand, so it must match the captions that
                // clearFormFields and the grid click assign.
                if (btnEdit.Text == "&SUBMIT")
                {
                    str = "Select * from ProductLabelMaster";
                    dt = objdal.GetDataTable(str);
                    // An insert is only allowed while the table is empty; once any row exists,
                    // SUBMIT stops here.
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Record Already Exit");
                        return;
                    }
                    // If a row already has PId = Eid, the message is shown but nothing is queued.
                    // The later InsertUpdateDeleteData call then runs with an empty queue.
                    dt = objdal.GetDataTable("Select * from ProductLabelMaster where PId=N'" + Eid + "'");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(MsgListClass.alreadyExist);
                    }
                    else
                    {   
                        //To Reset identity of ProductLabelMaster table
                        string count = clscom.getvalue("select max(PId) from ProductLabelMaster");
                        // An empty max result is replaced with 1, so the first row gets PId 1.
                        if (count == string.Empty)
                        {
                            count = "1";
                        }
                        // The identity seed is set to the same number that the insert below writes
                        // explicitly into PID.
                        objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(ProductLabelMaster,RESEED," + count + ")");
                        // The six extra field labels are written as typed, with no label fallback;
                        // the operator, round-off, sale price, MRP and location values use plain
                        // quoted literals instead of N-prefixed ones.
                        str = "Insert into ProductLabelMaster(PID,lblProdName,lblstock,lblHsn,lblUom,lblGName,lblCName,lblIncludeGstPrice,lblGstRate,lblWithoutGstPrice,lblMinQtyLim,lblFormHeader,lblDisMin,lblDisMax,lblPriceMin,lblPriceMax,lblProductDesc,lblSearchBy,lblSearchProduct,lblBarcode,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label,Operator1,Operator2,CustomRoundOff,lblIncludedGstSalePrice,lblWithoutGstSalePrice,lblMRP,lblLocation)" +
                                "values(N'" + count + "',N'" + SqlText(itemName) + "',N'" + SqlText(qty) + "',N'" + SqlText(hsnCode) + "',N'" + SqlText(unit) + "',N'" + SqlText(grpName) + "',N'" + SqlText(coName) + "',N'" + SqlText(withTax) + "',N'" + SqlText(TAX) + "',N'" + SqlText(withoutTax) + "',N'" + SqlText(MinQty) + "',N'" + SqlText(FormHeader) + "',N'" + SqlText(discMin) + "',N'" + SqlText(discMax) + "',N'" + SqlText(PriceMin) + "',N'" + SqlText(priceMax) + "',N'" + SqlText(ItemDesc) + "',N'" + SqlText(searchBy) + "',N'" + SqlText(searchProduct) + "',N'" + SqlText(barcode) + "',N'" + SqlText(txtFieldLabel1.Text) + "',N'" + SqlText(txtFieldLabel2.Text) + "',N'" + SqlText(txtFieldLabel3.Text) + "',N'" + SqlText(txtFieldLabel4.Text) + "',N'" + SqlText(txtFieldLabel5.Text) + "',N'" + SqlText(txtFieldLabel6.Text) + "','" + SqlText(chbOperater1.Text) + "','" + SqlText(chbOperator2.Text) + "','" + SqlText(cbRoundOff.Text) + "','" + SqlText(salePriceWithGst) + "','" + SqlText(salePriceWithoutGst) + "','" + SqlText(mrp) + "','" + SqlText(Location) + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }

                }
                else if (btnEdit.Text == "&UPDATE")
                {
                    // Reloads Field1Value through Field6Value before the check below.
                    GetValueFrmProductDtls();
                    // Blocks clearing an extra field label while ProductDtls already holds a value
                    // for that field, so an emptied label 3 with Field3Value "Red" stops the
                    // update.
                    if ((txtFieldLabel1.Text == string.Empty && Field1Value != string.Empty) || (txtFieldLabel2.Text == string.Empty && Field2Value != string.Empty) || (txtFieldLabel3.Text == string.Empty && Field3Value != string.Empty) || (txtFieldLabel4.Text == string.Empty && Field4Value != string.Empty) || (txtFieldLabel5.Text == string.Empty && Field5Value != string.Empty) || (txtFieldLabel6.Text == string.Empty && Field6Value != string.Empty))
                    {
                        MessageBox.Show("You Cannot Delete Value bcz FieldValue already exist in Product");
                        return;
                    }
                    else
                    {
                        // Rewrites every caption column of the row whose PId equals Eid.
                        str = "update ProductLabelMaster set lblProdName=N'" + SqlText(itemName) + "',lblstock=N'" + SqlText(qty) + "',lblHsn=N'" + SqlText(hsnCode) + "',lblUom=N'" + SqlText(unit) + "',lblGName=N'" + SqlText(grpName) + "',lblCName=N'" + SqlText(coName) + "',lblIncludeGstPrice=N'" + SqlText(withTax) + "',lblGstRate=N'" + SqlText(TAX) + "',lblWithoutGstPrice=N'" + SqlText(withoutTax) + "',lblMinQtyLim=N'" + SqlText(MinQty) + "',lblFormHeader=N'" + SqlText(FormHeader) + "',lblDisMin=N'" + SqlText(discMin) + "',lblDisMax=N'" + SqlText(discMax) + "',lblPriceMin=N'" + SqlText(PriceMin) + "',lblPriceMax=N'" + SqlText(priceMax) + "',lblProductDesc=N'" + SqlText(ItemDesc) + "',lblSearchBy=N'" + SqlText(searchBy) + "',lblSearchProduct=N'" + SqlText(searchProduct) + "',lblBarcode=N'" + SqlText(barcode) + "', Field1Label=N'" + SqlText(txtFieldLabel1.Text) + "',Field2Label=N'" + SqlText(txtFieldLabel2.Text) + "',Field3Label=N'" + SqlText(txtFieldLabel3.Text) + "',Field4Label=N'" + SqlText(txtFieldLabel4.Text) + "',Field5Label=N'" + SqlText(txtFieldLabel5.Text) + "',Field6Label=N'" + SqlText(txtFieldLabel6.Text) + "',Operator1='" + SqlText(chbOperater1.Text) + "',Operator2='" + SqlText(chbOperator2.Text) + "',CustomRoundOff='" + SqlText(cbRoundOff.Text) + "',lblIncludedGstSalePrice='" + SqlText(salePriceWithGst) + "',lblWithoutGstSalePrice='" + SqlText(salePriceWithoutGst) + "',lblMRP='" + SqlText(mrp) + "',lblLocation='" + SqlText(Location) + "' where PId=" + Eid + " ";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                   
                }
                
                // A positive result counts as success; the grid is then reloaded and the form
                // reset to SUBMIT mode.
                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    MessageBox.Show(MsgListClass.updated);
                    DisplayData();
                    clearFormFields();
                }
                else
                {
                    MessageBox.Show(MsgListClass.notUpdated);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region GetValueFrmProductDtls
        /// <summary>
        /// Reads only the first row of ProductDtls into the six Field*Value fields; with no rows,
        /// the fields keep their previous values.
        /// </summary>
        public void GetValueFrmProductDtls()
        {
            string qrys = "Select Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value from ProductDtls";
            // The table built here is replaced at once by the query result; its name argument has
            // no effect on what follows.
            DataTable dt = new DataTable(qrys);
            dt = objdal.GetDataTable(qrys);
            if (dt.Rows.Count > 0)
            {
                Field1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                Field2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                Field3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                Field4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                Field5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                Field6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);
            }
        }
        #endregion

        #region Back Button

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Clear Button
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }
        #endregion

        #region Clear Form Field
        /// <summary>
        /// Resets the form to insert mode. It also reloads the grid with every ProductLabelMaster
        /// row, which replaces the shared dt.
        /// </summary>
        private void clearFormFields()
        {
            StrQr = "Select * from ProductLabelMaster";
            DisplayData();
            // txtFormHeader, the two operator combos and the round-off combo are not blanked here
            // and keep their last values.
            txtItemName.Text = string.Empty;
            txtStock.Text = string.Empty;
            txtHSNCode.Text = string.Empty;
            comprounit.Text = string.Empty;
            cbGroupName.Text = string.Empty;
            cbCompanyName.Text = string.Empty;
            txtWithAllTax.Text = string.Empty;
            txtWithoutTax.Text = string.Empty;
            cbGSTpercent.Text = string.Empty;
            txtStocklimit.Text = string.Empty;
            txtDismin.Text = string.Empty;
            txtDisMax.Text = string.Empty;
            txtMinPrice.Text = string.Empty;
            txtMaxPrice.Text = string.Empty;
            txtItemDesc.Text = string.Empty;
            cbSearchBy.Text = string.Empty;
            txtSearchBy.Text = string.Empty;
            txtBarcode.Text = string.Empty;
            txtFieldLabel1.Text = string.Empty;
            txtFieldLabel2.Text = string.Empty;
            txtFieldLabel3.Text = string.Empty;
            txtFieldLabel4.Text = string.Empty;
            txtFieldLabel5.Text = string.Empty;
            txtFieldLabel6.Text = string.Empty;
            txtLocation.Text = string.Empty;
            txtIncludedGstSalePrice.Text = string.Empty;
            txtWithoutGstSalePrice.Text = string.Empty;
            txtMrp.Text = string.Empty;
            // With Eid at 0 and the caption back to "&SUBMIT", the next button click takes the
            // insert path.
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
        }
        #endregion

        #region DisplayData
        /// <summary>
        /// Runs whatever query StrQr holds and binds the result to the grid; a failure is shown as
        /// a message and leaves the previous grid data in place.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                // dt is replaced rather than refilled, so code that reads dt later sees this
                // result.
                dt = new DataTable();
                dt = objdal.GetDataTable(StrQr);
                itemsDataGridView.DataSource = dt;
                itemsDataGridView.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region ProductLabelMaster_Load
        private void ProductLabelMaster_Load(object sender, EventArgs e)
        {
            // Creates the data layer's statement queues; every handler that calls
            // objdal.dtTransaction depends on this having run.
            objdal.CreateDtTransation();
            objdal.CreateDtTransationForImage();
            cbLanguage.SelectedValue = "----SELECT LANGUAGE----";
            StrQr = "Select * from ProductLabelMaster ";
            DisplayData();
            objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
            objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
            // Index 0 is "--Select--", which the operator handlers ignore, so setting it leaves
            // the formula labels unchanged.
            chbOperater1.SelectedIndex = 0;
            chbOperator2.SelectedIndex = 0;
            cbRoundOff.SelectedIndex = 0;
        }

        #endregion

        #region ItemsDataGridView Click
        /// <summary>
        /// Copies the clicked row into the edit boxes and switches the button to "&amp;UPDATE".
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click reports row -1, which has no data.
                if (e.RowIndex == -1)
                {
                    return;
                }

                // The first column is taken as PId and becomes the target of a later update.
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                txtItemName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblProdName"].Value.ToString();
                txtStock.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblStock"].Value.ToString();
                txtHSNCode.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblHsn"].Value.ToString();
                comprounit.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblUom"].Value.ToString();
                cbGroupName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblGName"].Value.ToString();
                cbCompanyName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblCName"].Value.ToString();
                txtWithAllTax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblIncludeGstPrice"].Value.ToString();
                cbGSTpercent.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblGstRate"].Value.ToString();
                txtWithoutTax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblWithoutGstPrice"].Value.ToString();
                txtStocklimit.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblMinQtyLim"].Value.ToString();
                txtFormHeader.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblFormHeader"].Value.ToString();

                txtDismin.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblDisMin"].Value.ToString();
                txtDisMax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblDisMax"].Value.ToString();
                txtMinPrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblPriceMin"].Value.ToString();
                txtMaxPrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblPriceMax"].Value.ToString();
                txtItemDesc.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblProductDesc"].Value.ToString();
                cbSearchBy.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblSearchBy"].Value.ToString();
                txtSearchBy.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblSearchProduct"].Value.ToString();
                txtBarcode.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblBarcode"].Value.ToString();
                cbRoundOff.Text = itemsDataGridView.Rows[e.RowIndex].Cells["CustomRoundOff"].Value.ToString();
                // The extra field labels and operators come from the first row of dt, not from the
                // clicked row.
                txtFieldLabel1.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtFieldLabel2.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtFieldLabel3.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtFieldLabel4.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                txtFieldLabel5.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtFieldLabel6.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                chbOperater1.Text = Convert.ToString(dt.Rows[0]["Operator1"]);
                chbOperator2.Text = Convert.ToString(dt.Rows[0]["Operator2"]);
                txtLocation.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblLocation"].Value.ToString();
                txtIncludedGstSalePrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblIncludedGstSalePrice"].Value.ToString();
                txtWithoutGstSalePrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblWithoutGstSalePrice"].Value.ToString();
                txtMrp.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblMRP"].Value.ToString();
                // Any missing or null cell throws before this line. The empty catch then leaves
                // the boxes partly filled and the caption unchanged.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Paging
         /// <summary>
         /// The four paging buttons pass the grid and themselves to objdal.GridViewPaging, which
         /// uses the button to decide which page to show.
         /// </summary>
         private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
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
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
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
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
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
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Switches the grid to whole-row selection the first time the mouse rests on it.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void bindLanguage()
        {
            try
            {
                objdal.bindComboBox(cbLanguage, "LName", "Language where LId='" + Eid + "'", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Writes a fixed set of captions in the chosen language: English to PId 1, Marathi to PId
        /// 2. The extra field labels are copied from the boxes as typed.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            objdal.dtTransaction.Clear();
            if (cbLanguage.Text == "ENGLISH")
            {
                str = "update ProductLabelMaster set lblProdName=N'PRODUCT NAME',lblstock=N'STOCK',lblHsn=N'HSN CODE',lblUom=N'UOM',lblGName=N'GROUP NAME',lblCName=N'COMAPANY NAME',lblIncludeGstPrice=N'PRICE (INCLUDE GST)',lblGstRate=N'GST RATE %',lblWithoutGstPrice=N'PRICE',lblMinQtyLim=N'SET MIN QTY LIMIT',lblFormHeader=N'PRODUCT DETAILS',lblDisMin=N'SET DIS LIMIT: MIN',lblDisMax=N'MAX',lblPriceMin=N'SET PRICE LIMIT: MIN',lblPriceMax=N'MAX',lblProductDesc=N'PRODUCT DESC',lblSearchBy=N'SEARCH BY',lblSearchProduct=N'SEARCH PRODUCT',lblBarcode=N'BARCODE', Field1Label=N'" + SqlText(txtFieldLabel1.Text) + "',Field2Label=N'" + SqlText(txtFieldLabel2.Text) + "',Field3Label=N'" + SqlText(txtFieldLabel3.Text) + "',Field4Label=N'" + SqlText(txtFieldLabel4.Text) + "',Field5Label=N'" + SqlText(txtFieldLabel5.Text) + "',Field6Label=N'" + SqlText(txtFieldLabel6.Text) + "' where PId='1' ";
                objdal.dtTransaction.Rows.Add(str);
            }
            else if (cbLanguage.Text == "MARATHI")
            {
                str = "update ProductLabelMaster set lblProdName=N'वस्तूचे नाव',lblstock=N'वस्तूचा साठा',lblHsn=N'HSN क्रमांक',lblUom=N'एकक',lblGName=N'गटाचे नाव',lblCName=N'कंपनीचे नाव',lblIncludeGstPrice=N'GST सह किंमत',lblGstRate=N'GST कर %',lblWithoutGstPrice=N'विना कर किंमत',lblMinQtyLim=N'कमीत कमी साठा मर्यादा',lblFormHeader=N'वस्तूची माहिती',lblDisMin=N'कमी सवलत',lblDisMax=N'जास्त सवलत',lblPriceMin=N'किमान किंमत',lblPriceMax=N'जास्त किंमत',lblProductDesc=N'वस्तूचे वर्णन',lblSearchBy=N'शोधा',lblSearchProduct=N'वस्तूचे नाव शोधा',lblBarcode=N'बारकोड', Field1Label=N'" + SqlText(txtFieldLabel1.Text) + "',Field2Label=N'" + SqlText(txtFieldLabel2.Text) + "',Field3Label=N'" + SqlText(txtFieldLabel3.Text) + "',Field4Label=N'" + SqlText(txtFieldLabel4.Text) + "',Field5Label=N'" + SqlText(txtFieldLabel5.Text) + "',Field6Label=N'" + SqlText(txtFieldLabel6.Text) + "' where PId='2' ";
                objdal.dtTransaction.Rows.Add(str);
            }
            // Runs even when neither language matched, in which case the queue is empty.
            objdal.InsertUpdateDeleteData(objdal.dtTransaction);
            DisplayData();
            // clearFormFields reloads the grid once more and returns the form to insert mode.
            clearFormFields();

        }

        /// <summary>
        /// Writes the fixed English captions back to the row with PId 1 only, keeping the extra
        /// field labels as currently typed.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            objdal.dtTransaction.Clear();
            str = "update ProductLabelMaster set lblProdName=N'PRODUCT NAME',lblstock=N'STOCK',lblHsn=N'HSN CODE',lblUom=N'UOM',lblGName=N'GROUP NAME',lblCName=N'COMAPANY NAME',lblIncludeGstPrice=N'PRICE (INCLUDE GST)',lblGstRate=N'GST RATE %',lblWithoutGstPrice=N'PRICE',lblMinQtyLim=N'SET MIN QTY LIMIT',lblFormHeader=N'PRODUCT DETAILS',lblDisMin=N'SET DIS LIMIT: MIN',lblDisMax=N'MAX',lblPriceMin=N'SET PRICE LIMIT: MIN',lblPriceMax=N'MAX',lblProductDesc=N'PRODUCT DESC',lblSearchBy=N'SEARCH BY',lblSearchProduct=N'SEARCH PRODUCT',lblBarcode=N'BARCODE', Field1Label=N'" + SqlText(txtFieldLabel1.Text) + "',Field2Label=N'" + SqlText(txtFieldLabel2.Text) + "',Field3Label=N'" + SqlText(txtFieldLabel3.Text) + "',Field4Label=N'" + SqlText(txtFieldLabel4.Text) + "',Field5Label=N'" + SqlText(txtFieldLabel5.Text) + "',Field6Label=N'" + SqlText(txtFieldLabel6.Text) + "' where PId='1' ";
            objdal.dtTransaction.Rows.Add(str);
            objdal.InsertUpdateDeleteData(objdal.dtTransaction);
            DisplayData();
            clearFormFields();
        }

        /// <summary>
        /// Passes the name box to objdal.WordInitialUpperCase when focus leaves it; the description
        /// box does the same below.
        /// </summary>
        private void txtItemName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtItemName);
        }

        private void txtItemDesc_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtItemDesc);
        }

        /// <summary>
        /// Shows the chosen operator between the fixed numbers in the QTY row. With lblF1 "3",
        /// lblF2 "4.5" and lblF3 "3.5", picking "*" and then "+" displays 3 * 4.5 + 3.5. Choosing
        /// "--Select--" keeps the previous symbol.
        /// </summary>
        private void chbOperater1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chbOperater1.Text != "--Select--")
            {
                lblCalField.Text = chbOperater1.Text;
            }
        }

        /// <summary>
        /// Refreshes both operator labels, so the first label also follows chbOperater1 when only
        /// the second combo changes.
        /// </summary>
        private void chbOperator2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chbOperater1.Text != "--Select--")
            {
                lblCalField.Text = chbOperater1.Text;
            }
            if (chbOperator2.Text != "--Select--")
            {
                lblCalField2.Text = chbOperator2.Text;
            }
        }

        private void lblCalField_Click(object sender, EventArgs e)
        {

        }

      
    }
}
