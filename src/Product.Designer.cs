// The product master's window: its controls and InitializeComponent.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class Product : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlHeader, pnlBtn, pnlAuto, pnlField1, pnlField2, pnlField3, pnlField4, pnlField5, pnlField6, pnlLimit, pnlTemplate, pnlComp;
        private TextBox txtItemName, txtItemDesc, txtHSNCode, txtStock, txtWithAllTax, txtWithoutTax, txtSalePrice, txtWithoutTaxSalesPrice, txtMrp,
            txtBarcode, txtBoxSize, txtStocklimit, txtDismin, txtDisMax, txtMinPrice, txtMaxPrice,
            txtFieldValue1, txtFieldValue2, txtFieldValue3, txtFieldValue4, txtFieldValue5, txtFieldValue6;
        private ComboBox comprounit, cbGroupName, cbCompanyName, cbGSTpercent, cbWholesaleUnit, cbSearchBy, txtSearchBy,
            cbTemplateName, cbCustName, cbSerialNo, cbItemName, cbBarcode;
        private Label lblHsnCode, lblSearchBy, lblTotal, lblField1Label, lblField2Label, lblField3Label, lblField4Label, lblField5Label, lblField6Label;
        private Button btnEdit, btnClear, btnNewGroup, btnNewCompany, btnSetTemplate, btnSetProductName, btnCustomerWiseRate, btnUpdateRateByGroupEtc,
            btnFirst, btnPrevious, btnNext, btnLast, btnView, btnSubmitTemplate, btnTempClear, btnCloseTemplate;
        private CheckBox chbAdditionalSetting;
        private DataGridView itemsDataGridView, dgvTemplate;
        private int tabNo, slot;
        /// <summary>The caption label of each field, by the field's name.</summary>
        private readonly Dictionary<string, Label> captions = new Dictionary<string, Label>();


        /// <summary>
        /// A caption and its box in the next of four columns of the header panel.
        /// </summary>
        private T Fld<T>(T c, string name, string caption, int w = 150) where T : Control
        {
            int x = 5 + slot % 4 * 300, y = 5 + slot++ / 4 * 28;
            captions[name] = Put(pnlHeader, new Label(), "", x, y + 3, 140, 20, caption);
            return Put(pnlHeader, c, name, x + 142, y, w, 24);
        }

        private void Extra(out Panel p, out Label l, out TextBox t, int n)
        {
            p = Put(pnlAuto, new Panel(), "pnlField" + n, 3 + (n - 1) * 198, 3, 195, 28);
            l = Put(p, new Label(), "lblField" + n + "Label", 0, 4, 85, 20, "FIELD " + n);
            t = Put(p, new TextBox(), "txtFieldValue" + n, 87, 1, 105, 24);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1340, 705);
            Name = "Product";
            Text = "PRODUCT DETAILS";
            StartPosition = FormStartPosition.CenterScreen;

            pnlHeader = Put(this, new Panel(), "pnlHeader", 28, 0, 1209, 275);
            txtItemName = Fld(new TextBox(), "txtItemName", "PRODUCT NAME");
            txtItemDesc = Fld(new TextBox(), "txtItemDesc", "PRODUCT DESC");
            txtHSNCode = Fld(new TextBox(), "txtHSNCode", "HSN CODE");
            lblHsnCode = (Label)pnlHeader.Controls[pnlHeader.Controls.Count - 2];
            lblHsnCode.Name = "lblHsnCode";
            comprounit = Fld(new ComboBox(), "comprounit", "UOM");
            cbGroupName = Fld(new ComboBox(), "cbGroupName", "GROUP NAME", 118);
            btnNewGroup = Put(pnlHeader, new Button(), "btnNewGroup", cbGroupName.Right + 2, cbGroupName.Top, 30, 24, "+");
            pnlComp = Put(pnlHeader, new Panel(), "pnlComp", 5 + slot % 4 * 300, 5 + slot++ / 4 * 28, 295, 26);
            captions["cbCompanyName"] = Put(pnlComp, new Label(), "", 0, 3, 140, 20, "COMPANY NAME");
            cbCompanyName = Put(pnlComp, new ComboBox(), "cbCompanyName", 142, 0, 118, 24);
            btnNewCompany = Put(pnlComp, new Button(), "btnNewCompany", 262, 0, 30, 24, "+");
            cbGSTpercent = Fld(new ComboBox(), "cbGSTpercent", "GST RATE %");
            cbGSTpercent.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            txtStock = Fld(new TextBox(), "txtStock", "STOCK");
            txtWithAllTax = Fld(new TextBox(), "txtWithAllTax", "PURCHASE PRICE (INCL. GST)");
            txtWithoutTax = Fld(new TextBox(), "txtWithoutTax", "PURCHASE PRICE");
            txtSalePrice = Fld(new TextBox(), "txtSalePrice", "SALE PRICE (INCL. GST)");
            txtWithoutTaxSalesPrice = Fld(new TextBox(), "txtWithoutTaxSalesPrice", "SALE PRICE");
            txtMrp = Fld(new TextBox(), "txtMrp", "PRODUCT MRP");
            txtBarcode = Fld(new TextBox(), "txtBarcode", "BARCODE");
            cbWholesaleUnit = Fld(new ComboBox(), "cbWholesaleUnit", "WHOLESALE UNIT");
            txtBoxSize = Fld(new TextBox(), "txtBoxSize", "BOX SIZE");
            cbSearchBy = Fld(new ComboBox(), "cbSearchBy", "SEARCH BY");
            cbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSearchBy.Items.AddRange(new object[] { "PRODUCT NAME", "STOCK", "HSN", "UOM", "PRICE/UNIT", "GST", "GROUP NAME", "COMPANY NAME", "LOCATION NAME" });
            txtSearchBy = Fld(new ComboBox(), "txtSearchBy", "");
            lblSearchBy = (Label)pnlHeader.Controls[pnlHeader.Controls.Count - 2];
            lblSearchBy.Name = "lblSearchBy";

            pnlAuto = Put(pnlHeader, new Panel(), "pnlAuto", 5, 150, 1195, 34);
            Extra(out pnlField1, out lblField1Label, out txtFieldValue1, 1);
            Extra(out pnlField2, out lblField2Label, out txtFieldValue2, 2);
            Extra(out pnlField3, out lblField3Label, out txtFieldValue3, 3);
            Extra(out pnlField4, out lblField4Label, out txtFieldValue4, 4);
            Extra(out pnlField5, out lblField5Label, out txtFieldValue5, 5);
            Extra(out pnlField6, out lblField6Label, out txtFieldValue6, 6);

            pnlBtn = Put(pnlHeader, new Panel(), "pnlBtn", 46, 218, 1150, 40);
            btnEdit = Put(pnlBtn, new Button(), "btnEdit", 0, 5, 110, 28, "&SUBMIT");
            btnClear = Put(pnlBtn, new Button(), "btnClear", 115, 5, 110, 28, "&CLEAR");
            btnSetTemplate = Put(pnlBtn, new Button(), "btnSetTemplate", 230, 5, 140, 28, "SET TEMPLATE");
            btnSetProductName = Put(pnlBtn, new Button(), "btnSetProductName", 375, 5, 160, 28, "SET PRODUCT NAME");
            btnCustomerWiseRate = Put(pnlBtn, new Button(), "btnCustomerWiseRate", 540, 5, 180, 28, "CUSTOMER WISE RATE");
            btnUpdateRateByGroupEtc = Put(pnlBtn, new Button(), "btnUpdateRateByGroupEtc", 725, 5, 200, 28, "UPDATE RATE BY GROUP");
            chbAdditionalSetting = Put(pnlBtn, new CheckBox(), "chbAdditionalSetting", 935, 8, 200, 24, "ADDITIONAL SETTING");

            itemsDataGridView = Put(this, new DataGridView(), "itemsDataGridView", 28, 279, 1302, 192);
            pnlLimit = Put(this, new Panel(), "pnlLimit", 28, 475, 1302, 32);
            int k = 0;
            TextBox Lim(string name, string caption)
            {
                captions[name] = Put(pnlLimit, new Label(), "", 3 + k * 258, 6, 135, 20, caption);
                return Put(pnlLimit, new TextBox(), name, 140 + k++ * 258, 3, 110, 24);
            }
            txtStocklimit = Lim("txtStocklimit", "SET MIN QTY LIMIT");
            txtDismin = Lim("txtDismin", "DISCOUNT LIMIT: MIN");
            txtDisMax = Lim("txtDisMax", "DISCOUNT LIMIT: MAX");
            txtMinPrice = Lim("txtMinPrice", "PRICE LIMIT: MIN");
            txtMaxPrice = Lim("txtMaxPrice", "PRICE LIMIT: MAX");
            btnFirst = Put(this, new Button(), "btnFirst", 28, 512, 80, 26, "FIRST");
            btnPrevious = Put(this, new Button(), "btnPrevious", 112, 512, 80, 26, "PREVIOUS");
            btnNext = Put(this, new Button(), "btnNext", 196, 512, 80, 26, "NEXT");
            btnLast = Put(this, new Button(), "btnLast", 280, 512, 80, 26, "LAST");

            pnlTemplate = Put(this, new Panel(), "pnlTemplate", 3, 1, 1336, 703);
            pnlTemplate.BorderStyle = BorderStyle.FixedSingle;
            Put(pnlTemplate, new Label(), "", 10, 13, 110, 20, "TEMPLATE NAME");
            cbTemplateName = Put(pnlTemplate, new ComboBox(), "cbTemplateName", 125, 10, 200, 24);
            Put(pnlTemplate, new Label(), "", 340, 13, 80, 20, "CUSTOMER");
            cbCustName = Put(pnlTemplate, new ComboBox(), "cbCustName", 425, 10, 250, 24);
            btnView = Put(pnlTemplate, new Button(), "btnView", 690, 9, 90, 26, "VIEW");
            Put(pnlTemplate, new Label(), "", 10, 48, 110, 20, "SERIAL NO");
            cbSerialNo = Put(pnlTemplate, new ComboBox(), "cbSerialNo", 125, 45, 200, 24);
            Put(pnlTemplate, new Label(), "", 340, 48, 80, 20, "PRODUCT");
            cbItemName = Put(pnlTemplate, new ComboBox(), "cbItemName", 425, 45, 250, 24);
            Put(pnlTemplate, new Label(), "", 690, 48, 70, 20, "BARCODE");
            cbBarcode = Put(pnlTemplate, new ComboBox(), "cbBarcode", 765, 45, 200, 24);
            dgvTemplate = Put(pnlTemplate, new DataGridView(), "dgvTemplate", 10, 80, 1310, 540);
            dgvTemplate.Columns.Add("SrNo", "SR NO");
            dgvTemplate.Columns.Add("ProductName", "PRODUCT NAME");
            dgvTemplate.Columns.Add("Price", "PRICE");
            dgvTemplate.Columns.Add("PriceWithoutTax", "PRICE WITHOUT GST");
            dgvTemplate.Columns.Add("Barcode", "BARCODE");
            dgvTemplate.Columns.Add("Serialno", "SERIAL NO");
            dgvTemplate.Columns.Add("Pid", "Pid");
            dgvTemplate.Columns["Pid"].Visible = false;
            dgvTemplate.Columns["ProductName"].Width = 400;
            Put(pnlTemplate, new Label(), "", 10, 633, 60, 20, "TOTAL");
            lblTotal = Put(pnlTemplate, new Label(), "lblTotal", 75, 633, 60, 20, "0");
            btnSubmitTemplate = Put(pnlTemplate, new Button(), "btnSubmitTemplate", 450, 628, 120, 28, "SUBMIT");
            btnTempClear = Put(pnlTemplate, new Button(), "btnTempClear", 580, 628, 120, 28, "CLEAR");
            btnCloseTemplate = Put(pnlTemplate, new Button(), "btnCloseTemplate", 710, 628, 120, 28, "CLOSE");
            pnlTemplate.BringToFront();

            Load += Product_Load;
            btnEdit.Click += btnEdit_Click;
            btnClear.Click += btnClear_Click;
            btnNewGroup.Click += btnNewGroup_Click;
            btnNewCompany.Click += btnNewCompany_Click;
            btnUpdateRateByGroupEtc.Click += btnUpdateRateByGroupEtc_Click;
            btnCustomerWiseRate.Click += btnCustomerWiseRate_Click;
            btnSetProductName.Click += btnSetProductName_Click;
            btnSetTemplate.Click += btnSetTemplate_Click;
            btnFirst.Click += btnFirst_Click;
            btnPrevious.Click += btnPrevious_Click;
            btnNext.Click += btnNext_Click;
            btnLast.Click += btnLast_Click;
            btnView.Click += btnView_Click;
            btnSubmitTemplate.Click += btnSubmitTemplate_Click;
            btnTempClear.Click += btnTempClear_Click;
            btnCloseTemplate.Click += (s, e) => pnlTemplate.Visible = false;
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            itemsDataGridView.MouseHover += itemsDataGridView_MouseHover;
            dgvTemplate.KeyDown += dgvTemplate_KeyDown;
            dgvTemplate.RowStateChanged += dgvTemplate_RowStateChanged;
            cbSerialNo.KeyDown += cbSerialNo_KeyDown;
            cbItemName.KeyDown += cbItemName_KeyDown;
            cbBarcode.KeyDown += cbBarcode_KeyDown;
            cbSearchBy.SelectedIndexChanged += cbSearchBy_SelectedIndexChanged;
            txtSearchBy.SelectedIndexChanged += txtSearchBy_SelectedIndexChanged;
            comprounit.SelectedIndexChanged += comprounit_SelectedIndexChanged;
            cbGroupName.SelectedIndexChanged += cbGroupName_SelectedIndexChanged;
            cbCompanyName.SelectedIndexChanged += cbCompanyName_SelectedIndexChanged;
            chbAdditionalSetting.CheckedChanged += chbAdditionalSetting_CheckedChanged;
            pnlComp.Paint += pnlComp_Paint;
            lblHsnCode.Click += lblHsnCode_Click;
            txtHSNCode.TextChanged += txtHSNCode_TextChanged;
            txtItemName.Leave += txtItemName_Leave;
            txtItemDesc.Leave += txtItemDesc_Leave;
            txtItemDesc.KeyPress += txtItemDesc_KeyPress;
            txtWithAllTax.Leave += txtWithAllTax_Leave;
            txtWithoutTax.Leave += txtWithoutTax_Leave;
            txtSalePrice.Leave += txtSalePrice_Leave;
            txtSalePrice.KeyPress += txtSalePrice_KeyPress;
            txtSalePrice.TextChanged += txtSalePrice_TextChanged;
            txtWithoutTaxSalesPrice.Leave += txtWithoutTaxSalesPrice_Leave;
            txtWithoutTaxSalesPrice.KeyPress += txtWithoutTaxSalesPrice_KeyPress;
            txtMrp.TextChanged += txtMrp_TextChanged;
            txtBarcode.KeyPress += txtBarcode_KeyPress;
            txtStocklimit.KeyPress += txtStocklimit_KeyPress;
            txtDismin.KeyPress += txtDismin_KeyPress;
            txtDisMax.KeyPress += txtDisMax_KeyPress;
            txtMinPrice.KeyPress += txtMinPrice_KeyPress;
            txtMaxPrice.KeyPress += txtMaxPrice_KeyPress;
            txtFieldValue1.Leave += txtFieldValue1_Leave;
            txtFieldValue2.Leave += txtFieldValue2_Leave;
            txtFieldValue3.Leave += txtFieldValue3_Leave;
            txtFieldValue4.Leave += txtFieldValue4_Leave;
            txtFieldValue5.Leave += txtFieldValue5_Leave;
            txtFieldValue6.Leave += txtFieldValue6_Leave;
            ResumeLayout(false);
        }
    }
}
