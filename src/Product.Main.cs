// The product master's main piece: fields, constructor, load, grid and the save of a ProductDtls row.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Product : Form
    {
        /// <summary>
        /// Supplies the year and user ids, combo binding and grid formatting used by the load and
        /// save paths.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Data source of the product grid; DisplayData replaces it on each refresh.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Id of the ProductDtls row loaded by a grid click; 0 while a new product is entered.
        /// </summary>
        int Eid, countRow, TotalRecord;
        /// <summary>
        /// Product_Load fills FYearId and UserId once; btnEdit_Click writes them only when
        /// inserting.
        /// </summary>
        string str = "", FYearId = "", UserId = "", ExtraField = "", ExtraFieldValue = "", HideGstRate = "";
        string Field1LabelValue = "", Field2LabelValue = "", Field3LabelValue = "", Field4LabelValue = "", Field5LabelValue = "", Field6LabelValue = "";

        /// <summary>
        /// The customer picked in the template panel.
        /// </summary>
        string custid
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so no customer
            // picked reads as "".
            get { return Convert.ToString(cbCustName.SelectedValue); }
        }

        public Product()
        {
            // Controls, including the Load handler hookup, are built only when _IsActive is
            // exactly "True". Otherwise the form shows empty and Product_Load never runs.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                objdal.SetGridViewFontSize(itemsDataGridView);
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        private void Product_Load(object sender, EventArgs e)
        {
            try
            {
                // The ids are read once here; every later save uses these copies.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                objdal.bindComboBox(cbGroupName, "ProGroupId", "ProGroupName", "ProGroupMaster");
                objdal.bindComboBox(cbCompanyName, "ProComId", "ProComName", "ProComMaster");
                objdal.bindComboBox(comprounit, "UOM", "UnitMaster", true);
                objdal.bindComboBox(cbWholesaleUnit, "WholesaleUnit", "UnitMaster", true);
                objdal.bindComboBox(cbTemplateName, "TemplateName", "ProductTemplate", true);
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                // The three template-panel pickers list only active products (flag 'A').
                objdal.bindComboBox(cbSerialNo, "Serialno", "ProductDtls where flag='A'", true);
                objdal.bindComboBox(cbItemName, "Itemname", "ProductDtls where flag='A'", true);
                objdal.bindComboBox(cbBarcode, "Barcode", "ProductDtls where flag='A'", true);
                labletext();
                ExtraFieldVisibilty();
                pnlFieldLocation();
                pnlLimit.Visible = false;
                // The designer brings the template panel to the front over the whole form, so it
                // is hidden until needed.
                pnlTemplate.Visible = false;
                // Selects the first GST rate in the designer's list, "0".
                cbGSTpercent.SelectedIndex = 0;
                DisplayData();
                // These grid settings come after DisplayData, which binds the data source they
                // apply to.
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                txtItemName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies the captions saved by LABEL SETTINGS and PRODUCT LABEL MASTER (the first
        /// ProductLabelMaster row), as CustomerMaster's labletext applies CustomerMasterLabel; with no
        /// row the captions stay.
        /// </summary>
        private void labletext()
        {
            DataTable d = Query("select * from ProductLabelMaster");
            if (d.Rows.Count == 0)
            {
                // With no label row, the designer captions stay.
                return;
            }
            string[] fields = { "lblProdName", "txtItemName", "lblstock", "txtStock", "lblHsn", "txtHSNCode", "lblUom", "comprounit", "lblGName", "cbGroupName",
                "lblCName", "cbCompanyName", "lblIncludeGstPrice", "txtWithAllTax", "lblGstRate", "cbGSTpercent", "lblWithoutGstPrice", "txtWithoutTax",
                "lblMinQtyLim", "txtStocklimit", "lblDisMin", "txtDismin", "lblDisMax", "txtDisMax", "lblPriceMin", "txtMinPrice", "lblPriceMax", "txtMaxPrice",
                "lblProductDesc", "txtItemDesc", "lblSearchBy", "cbSearchBy", "lblSearchProduct", "txtSearchBy", "lblBarcode", "txtBarcode",
                "lblIncludedGstSalePrice", "txtSalePrice", "lblWithoutGstSalePrice", "txtWithoutTaxSalesPrice", "lblMRP", "txtMrp" };
            // The array holds pairs of a ProductLabelMaster column and the field whose caption it
            // sets. For example, i = 0 copies column lblProdName into the caption of txtItemName.
            // A missing column throws, and Product_Load's catch shows the message.
            for (int i = 0; i < fields.Length; i += 2)
            {
                captions[fields[i + 1]].Text = Convert.ToString(d.Rows[0][fields[i]]);
            }
            Text = Convert.ToString(d.Rows[0]["lblFormHeader"]);
        }

        /// <summary>
        /// Lists the active products with their group and company names; the hidden Id column
        /// is the key a grid click loads.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                // The left joins keep products that have no group or company; those name cells
                // come back empty.
                dt = objdal.GetDataTable("select p.Id,p.Itemname as [PRODUCT NAME],p.HSN,p.UOM,p.GST,p.Stock,p.PricePerUnit as [PURCHASE PRICE],p.SalePrice as [SALE PRICE],p.MRP,p.Barcode,g.ProGroupName as [GROUP NAME],c.ProComName as [COMPANY NAME] from ProductDtls p left join ProGroupMaster g on g.ProGroupId=p.ProGroupId left join ProComMaster c on c.ProComId=p.ProComId where p.flag='A' order by p.Itemname");
                itemsDataGridView.DataSource = dt;
                // Hidden from view, but CellClick reads it to reload the full row.
                itemsDataGridView.Columns["Id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void clearFormFields()
        {
            foreach (TextBox t in new[] { txtItemName, txtItemDesc, txtHSNCode, txtStock, txtWithAllTax, txtWithoutTax, txtSalePrice, txtWithoutTaxSalesPrice, txtMrp, txtBarcode, txtBoxSize, txtStocklimit, txtDismin, txtDisMax, txtMinPrice, txtMaxPrice, txtFieldValue1, txtFieldValue2, txtFieldValue3, txtFieldValue4, txtFieldValue5, txtFieldValue6 })
            {
                t.Text = string.Empty;
            }
            foreach (ComboBox c in new[] { comprounit, cbGroupName, cbCompanyName, cbWholesaleUnit, cbGSTpercent })
            {
                // Guards empty combos, where SelectedIndex = 0 would throw.
                if (c.Items.Count > 0)
                {
                    c.SelectedIndex = 0;
                }
            }
            // Eid = 0 together with the SUBMIT caption puts the form back into insert mode;
            // btnEdit_Click chooses insert or update by this caption.
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            DisplayData();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row arrives as row -1.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // The row is reloaded from ProductDtls because the grid holds only some of the
                // columns the form shows.
                DataTable d = Query("select * from ProductDtls where Id=@p0", Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["Id"].Value));
                if (d.Rows.Count == 0)
                {
                    return;
                }
                DataRow r = d.Rows[0];
                txtItemName.Text = Convert.ToString(r["Itemname"]);
                txtItemDesc.Text = Convert.ToString(r["ItemDesc"]);
                txtHSNCode.Text = Convert.ToString(r["HSN"]);
                comprounit.Text = Convert.ToString(r["UOM"]);
                cbGroupName.SelectedValue = Convert.ToString(r["ProGroupId"]);
                cbCompanyName.SelectedValue = Convert.ToString(r["ProComId"]);
                cbGSTpercent.Text = Convert.ToString(r["GST"]);
                txtStock.Text = Convert.ToString(r["Stock"]);
                txtWithAllTax.Text = Convert.ToString(r["PricePerUnit"]);
                txtSalePrice.Text = Convert.ToString(r["SalePrice"]);
                txtMrp.Text = Convert.ToString(r["MRP"]);
                txtBarcode.Text = Convert.ToString(r["Barcode"]);
                cbWholesaleUnit.Text = Convert.ToString(r["WholesaleUnit"]);
                txtBoxSize.Text = Convert.ToString(r["BoxSize"]);
                txtStocklimit.Text = Convert.ToString(r["MinQty"]);
                txtDismin.Text = Convert.ToString(r["MinDiscount"]);
                txtDisMax.Text = Convert.ToString(r["MaxDiscount"]);
                txtMinPrice.Text = Convert.ToString(r["MinPrice"]);
                txtMaxPrice.Text = Convert.ToString(r["MaxPrice"]);
                txtFieldValue1.Text = Convert.ToString(r["Field1Value"]);
                txtFieldValue2.Text = Convert.ToString(r["Field2Value"]);
                txtFieldValue3.Text = Convert.ToString(r["Field3Value"]);
                txtFieldValue4.Text = Convert.ToString(r["Field4Value"]);
                txtFieldValue5.Text = Convert.ToString(r["Field5Value"]);
                txtFieldValue6.Text = Convert.ToString(r["Field6Value"]);
                withoutTaxPrice();
                WithoutTaxSalePrice();
                // Eid and the UPDATE caption switch the next save to rewriting this row.
                Eid = Convert.ToInt32(r["Id"]);
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// SUBMIT inserts an active ProductDtls row, UPDATE rewrites the row loaded by a grid click.
        /// The name must be unique among active products.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtItemName.Text.Trim();
                // "--Select--" is the placeholder entry, so choosing it counts as no unit.
                if (name == string.Empty || comprounit.Text.Trim() == string.Empty || comprounit.Text == "--Select--")
                {
                    MessageBox.Show(MsgListClass.pleaseFill, Text);
                    return;
                }
                // In insert mode Eid is 0, so any active product with the same name blocks the
                // save. In update mode the row being edited is excluded.
                if (Query("select Id from ProductDtls where Itemname=@p0 and flag='A' and Id<>@p1", name, Eid).Rows.Count > 0)
                {
                    MessageBox.Show(MsgListClass.alreadyExist, Text);
                    return;
                }
                Func<string, double> n = s => CommonUtility.SafeToDouble(s);
                Func<ComboBox, int> id = c => CommonUtility.SafeToInt(c.SelectedValue);
                // When no unit row matches, the Uid value is null, which Command sends as DBNull.
                DataTable uid = Query("select Uid from UnitMaster where UOM=@p0", comprounit.Text.Trim());
                // Positions matter: 0–25 match the 26 names in cols, 26 is FYearId, 27 is UserId
                // and 28 is Eid.
                object[] v = { name, txtItemDesc.Text.Trim(), txtHSNCode.Text.Trim(), comprounit.Text.Trim(), id(cbGroupName), id(cbCompanyName),
                    n(cbGSTpercent.Text), n(txtStock.Text), n(txtWithAllTax.Text), n(txtSalePrice.Text), n(txtMrp.Text), txtBarcode.Text.Trim(),
                    cbWholesaleUnit.Text == "--Select--" ? "" : cbWholesaleUnit.Text.Trim(), n(txtBoxSize.Text), n(txtStocklimit.Text), n(txtDismin.Text),
                    n(txtDisMax.Text), n(txtMinPrice.Text), n(txtMaxPrice.Text), uid.Rows.Count > 0 ? uid.Rows[0][0] : null,
                    txtFieldValue1.Text, txtFieldValue2.Text, txtFieldValue3.Text, txtFieldValue4.Text, txtFieldValue5.Text, txtFieldValue6.Text, FYearId, UserId, Eid };
                string cols = "Itemname,ItemDesc,HSN,UOM,ProGroupId,ProComId,GST,Stock,PricePerUnit,SalePrice,MRP,Barcode,WholesaleUnit,BoxSize,MinQty,MinDiscount,MaxDiscount,MinPrice,MaxPrice,Uid,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value";
                bool insert = btnEdit.Text == "&SUBMIT";
                if (insert)
                {
                    // Enumerable.Range(0, 28) joined behind "@p" gives "@p0,@p1,…,@p27", which
                    // fills the 26 columns plus FYearId and UserId; flag is the literal 'A'. @p28
                    // is bound but unused here.
                    Execute("insert into ProductDtls(" + cols + ",FYearId,UserId,flag) values(@p" + string.Join(",@p", Enumerable.Range(0, 28)) + ",'A')", v);
                }
                else
                {
                    string[] c = cols.Split(',');
                    for (int i = 0; i < c.Length; i++)
                    {
                        // Builds "Itemname=@p0" through "Field6Value=@p25"; FYearId, UserId and
                        // flag are left as they are.
                        c[i] += "=@p" + i;
                    }
                    // @p26 and @p27 are bound but unused here; only Id=@p28 picks the row.
                    Execute("update ProductDtls set " + string.Join(",", c) + " where Id=@p28", v);
                }
                objdal.AutomaticBarcodeUpdate();
                objdal.AutomaticSerialNoUpdate();
                MessageBox.Show(insert ? MsgListClass.saved : MsgListClass.updated, Text);
                // Clearing returns the form to insert mode and reloads the grid.
                clearFormFields();
                txtItemName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private static SqlCommand Command(SqlConnection cn, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are named by position, @p0 for values[0] and so on; a null value is
                // sent as DBNull.Value.
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static DataTable Query(string sql, params object[] values)
        {
            DataTable d = new DataTable();
            using (SqlConnection cn = new SqlConnection(DataAccessClass.sGetString))
            {
                // The adapter opens and closes the connection itself, so Query does not call Open.
                new SqlDataAdapter(Command(cn, sql, values)).Fill(d);
            }
            return d;
        }

        private static void Execute(string sql, object[] values)
        {
            using (SqlConnection cn = new SqlConnection(DataAccessClass.sGetString))
            {
                // ExecuteNonQuery needs an open connection, unlike the adapter in Query.
                cn.Open();
                Command(cn, sql, values).ExecuteNonQuery();
            }
        }
    }
}
