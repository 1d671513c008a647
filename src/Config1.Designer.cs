// Config1's window: its controls and InitializeComponent.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class Config1 : Form
    {
        private System.ComponentModel.IContainer components;
        private ComboBox cbSearch, chbOperater1, chbOperator2, cbRoundOff, cbFieldValue5;
        private Panel pnlProduct, pnlCustomer, pnlThirdParty, pnlFollowUp, pnlopen;
        private DataGridView itemsDataGridView, dataGridView1, dataGridView2, dgvFollowUpLblMaster;
        private Button btnEdit, btnClear, btnBack, btnRestore;
        private CheckBox chbShowGstRate, chkEmail, chkGst, chkRef, chkDob, chkOutstanding, chkOpening;
        private Label lblItemName, lblStock, lblHsnCode, lblUom, lblGroupName, lblComName, lblPriceIncludedGst, lblGstRate, lblPrice,
            lblSetMinQtyLimit, lblDisLimitMin, lblDisLimitMax, lblSetPriceLimitMin, lblSetPriceLimitMax, lblProductDesc, lblSearchBy,
            lblSearchProduct, lblBarcode, lblLocation, lblIncludedGstSalePrice, lblWithoutGstSalePrice, lblMRP,
            lblCustName, lblContactno, lblEmail, lblCustAdd, lblGstno, lblRef, lblOutLimit, lblDob, lblOpeningBal,
            lblPartyname, lblContactNoo, lblEmaill, lblAddres, lblGstNoo, lblReff, lblOutLimitt, lblDobb, lblOpenningBal,
            lblContactN, lblCustId, lblLastFollowUpDate, lblNextFollowdate, lblDesignation, lblLoaction, lblOldComment, lblComment,
            lblEnquiryDate, lblCategory, lblStatus, lblSpecification, lblFinanace, lblRoot, lblDeploymentDate, lblExpiryDate;
        private TextBox txtItemName, txtStock, txtHSNCode, comprounit, cbGroupName, cbCompanyName, txtWithAllTax, cbGSTpercent, txtWithoutTax,
            txtStocklimit, txtDismin, txtDisMax, txtMinPrice, txtMaxPrice, txtItemDesc, cbSearchBy, txtSearchBy, txtBarcode, txtLocation,
            txtIncludedGstSalePrice, txtWithoutGstSalePrice, txtMrp, txtFormHeader, txtCalculationUnit,
            txtFieldLabel1, txtFieldLabel2, txtFieldLabel3, txtFieldLabel4, txtFieldLabel5, txtFieldLabel6,
            txtCustName, txtcontactno, txtemailid, txtadd, txtGstNo, txtref, txtOutstandinglimit, dtpCustDOB, txtopeningbal,
            txtField1Label, txtField2Label, txtField3Label, txtField4Label, txtField5Label, txtField6Label,
            txtPartyName, txtcontactnoo, txtemailidd, txtaddr, txtGstNoo, txtreff, txtPendinglimit, dtpPartyDOB, txtopeningball,
            txtFieldValue1, txtFieldValue2, txtFieldValue3, txtFieldValue4, txtFieldValue6,
            txtCustomerName, txtContactN, txtCustId, txtLastFollowDate, txtNextFollowDate, txtDesignation, txtLoaction, txtOldComment,
            txtComment, txtEnquriyDate, txtCategoryMaster, txtStatus, txtDeployment, txtSpecification, txtFinance, txtRoot, txtExpiryDate,
            txtFieldLabel11, txtFieldLabel12, txtFieldLabel13, txtFieldLabel14, txtFieldLabel15, txtFieldLabel16;
        private int tabNo, slot;
        private Control area;


        /// <summary>
        /// Places a caption and its edit box in the next of four columns of the current panel.
        /// </summary>
        private T Fld<T>(out T c, string name, string caption, string lblName = "") where T : Control, new()
        {
            int x = 5 + slot % 4 * 310, y = 5 + slot++ / 4 * 28;
            Put(area, new Label(), lblName, x, y + 3, 150, 20, caption);
            return c = Put(area, new T(), name, x + 152, y, 150, 24);
        }

        private T Fld<T>(out Label l, string lblName, string caption, out T c, string name) where T : Control, new()
        {
            Fld(out c, name, caption, lblName);
            l = (Label)area.Controls[area.Controls.Count - 2];
            return c;
        }

        private Panel Page(string name)
        {
            Panel p = Put(this, new Panel(), name, 10, 40, 1260, 560);
            p.Visible = false;
            area = p;
            slot = 0;
            return p;
        }

        private DataGridView Grid(string name, int y)
        {
            DataGridView g = Put(area, new DataGridView(), name, 5, y, 1245, 550 - y);
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return g;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1280, 650);
            Name = "Config1";
            Text = "LABEL SETTINGS";
            StartPosition = FormStartPosition.CenterScreen;
            Put(this, new Label(), "lblSearch", 15, 12, 100, 20, "LABEL MASTER");
            cbSearch = Put(this, new ComboBox(), "cbSearch", 120, 9, 250, 24);
            cbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSearch.Items.AddRange(new object[] { "PRODUCT LABEL MASTER", "CUSTOMER LABEL MASTER", "THIRD PARTY MASTER", "FOLLOW UP LABEL MASTER" });

            pnlProduct = Page("pnlProduct");
            Fld(out lblItemName, "lblItemName", "PRODUCT NAME", out txtItemName, "txtItemName");
            Fld(out lblStock, "lblStock", "STOCK", out txtStock, "txtStock");
            Fld(out lblHsnCode, "lblHsnCode", "HSN CODE", out txtHSNCode, "txtHSNCode");
            Fld(out lblUom, "lblUom", "UOM", out comprounit, "comprounit");
            Fld(out lblGroupName, "lblGroupName", "GROUP NAME", out cbGroupName, "cbGroupName");
            Fld(out lblComName, "lblComName", "COMPANY NAME", out cbCompanyName, "cbCompanyName");
            Fld(out lblPriceIncludedGst, "lblPriceIncludedGst", "PURCHASE PRICE (INCLUDED GST)", out txtWithAllTax, "txtWithAllTax");
            Fld(out lblGstRate, "lblGstRate", "GST RATE %", out cbGSTpercent, "cbGSTpercent");
            Fld(out lblPrice, "lblPrice", "PURCHASE PRICE", out txtWithoutTax, "txtWithoutTax");
            Fld(out lblSetMinQtyLimit, "lblSetMinQtyLimit", "SET MIN QTY LIMIT", out txtStocklimit, "txtStocklimit");
            Fld(out lblDisLimitMin, "lblDisLimitMin", "SET DIS LIMIT: MIN", out txtDismin, "txtDismin");
            Fld(out lblDisLimitMax, "lblDisLimitMax", "Max", out txtDisMax, "txtDisMax");
            Fld(out lblSetPriceLimitMin, "lblSetPriceLimitMin", "SET PRICE LIMIT: MIN", out txtMinPrice, "txtMinPrice");
            Fld(out lblSetPriceLimitMax, "lblSetPriceLimitMax", "Max", out txtMaxPrice, "txtMaxPrice");
            Fld(out lblProductDesc, "lblProductDesc", "PRODUCT DESC", out txtItemDesc, "txtItemDesc");
            Fld(out lblSearchBy, "lblSearchBy", "SEARCH BY", out cbSearchBy, "cbSearchBy");
            Fld(out lblSearchProduct, "lblSearchProduct", "SEARCH PRODUCT", out txtSearchBy, "txtSearchBy");
            Fld(out lblBarcode, "lblBarcode", "BARCODE", out txtBarcode, "txtBarcode");
            Fld(out lblLocation, "lblLocation", "LOCATION", out txtLocation, "txtLocation");
            Fld(out lblIncludedGstSalePrice, "lblIncludedGstSalePrice", "SALE PRICE (INCLUDED GST)", out txtIncludedGstSalePrice, "txtIncludedGstSalePrice");
            Fld(out lblWithoutGstSalePrice, "lblWithoutGstSalePrice", "SALE PRICE", out txtWithoutGstSalePrice, "txtWithoutGstSalePrice");
            Fld(out lblMRP, "lblMRP", "PRODUCT MRP", out txtMrp, "txtMrp");
            Fld(out txtFormHeader, "txtFormHeader", "FORM HEADER");
            Fld(out txtCalculationUnit, "txtCalculationUnit", "CALCULATION UNIT");
            Fld(out txtFieldLabel1, "txtFieldLabel1", "FIELD 1 LABEL");
            Fld(out txtFieldLabel2, "txtFieldLabel2", "FIELD 2 LABEL");
            Fld(out txtFieldLabel3, "txtFieldLabel3", "FIELD 3 LABEL");
            Fld(out txtFieldLabel4, "txtFieldLabel4", "FIELD 4 LABEL");
            Fld(out txtFieldLabel5, "txtFieldLabel5", "FIELD 5 LABEL");
            Fld(out txtFieldLabel6, "txtFieldLabel6", "FIELD 6 LABEL");
            Fld(out chbOperater1, "chbOperater1", "OPERATOR 1");
            Fld(out chbOperator2, "chbOperator2", "OPERATOR 2");
            Fld(out cbRoundOff, "cbRoundOff", "CUSTOM ROUND OFF");
            chbOperater1.Items.AddRange(new object[] { "--Select--", "+", "-", "*", "/" });
            chbOperator2.Items.AddRange(new object[] { "--Select--", "+", "-", "*", "/" });
            cbRoundOff.Items.AddRange(new object[] { "--Select--", "No Digit", "Qty>1.49", "Qty<=1.49" });
            chbShowGstRate = Put(area, new CheckBox(), "chbShowGstRate", 5 + slot % 4 * 310, 5 + slot / 4 * 28, 300, 24, "HIDE GST RATE");
            itemsDataGridView = Grid("itemsDataGridView", 270);

            pnlCustomer = Page("pnlCustomer");
            Fld(out lblCustName, "lblCustName", "CUSTOMER NAME", out txtCustName, "txtCustName");
            Fld(out lblContactno, "lblContactno", "CONTACT NO", out txtcontactno, "txtcontactno");
            Fld(out lblEmail, "lblEmail", "EMAIL-ID", out txtemailid, "txtemailid");
            Fld(out lblCustAdd, "lblCustAdd", "ADDRESS", out txtadd, "txtadd");
            Fld(out lblGstno, "lblGstno", "GSTIN NO", out txtGstNo, "txtGstNo");
            Fld(out lblRef, "lblRef", "REFERENCE BY", out txtref, "txtref");
            Fld(out lblOutLimit, "lblOutLimit", "OUTSTANDING LIMIT", out txtOutstandinglimit, "txtOutstandinglimit");
            Fld(out lblDob, "lblDob", "DOB", out dtpCustDOB, "dtpCustDOB");
            Fld(out txtField1Label, "txtField1Label", "FIELD 1 LABEL");
            Fld(out txtField2Label, "txtField2Label", "FIELD 2 LABEL");
            Fld(out txtField3Label, "txtField3Label", "FIELD 3 LABEL");
            Fld(out txtField4Label, "txtField4Label", "FIELD 4 LABEL");
            Fld(out txtField5Label, "txtField5Label", "FIELD 5 LABEL");
            Fld(out txtField6Label, "txtField6Label", "FIELD 6 LABEL");
            pnlopen = Put(area, new Panel(), "pnlopen", 5 + slot % 4 * 310, 5 + slot / 4 * 28, 305, 26);
            lblOpeningBal = Put(pnlopen, new Label(), "lblOpeningBal", 0, 3, 150, 20, "OPENING BALANCE");
            txtopeningbal = Put(pnlopen, new TextBox(), "txtopeningbal", 152, 0, 150, 24);
            int k = 0;
            CheckBox Show(string name, string text)
            {
                return Put(area, new CheckBox(), name, 5 + k++ * 205, 125, 200, 24, text);
            }
            chkEmail = Show("chkEmail", "SHOW EMAIL");
            chkGst = Show("chkGst", "SHOW GSTIN");
            chkRef = Show("chkRef", "SHOW REFERENCE");
            chkOutstanding = Show("chkOutstanding", "SHOW OUTSTANDING");
            chkDob = Show("chkDob", "SHOW DOB");
            chkOpening = Show("chkOpening", "SHOW OPENING BALANCE");
            dataGridView1 = Grid("dataGridView1", 160);

            pnlThirdParty = Page("pnlThirdParty");
            Fld(out lblPartyname, "lblPartyname", "PARTY NAME", out txtPartyName, "txtPartyName");
            Fld(out lblContactNoo, "lblContactNoo", "CONTACT NO", out txtcontactnoo, "txtcontactnoo");
            Fld(out lblEmaill, "lblEmaill", "EMAIL-ID", out txtemailidd, "txtemailidd");
            Fld(out lblAddres, "lblAddres", "ADDRESS", out txtaddr, "txtaddr");
            Fld(out lblGstNoo, "lblGstNoo", "GSTIN NO", out txtGstNoo, "txtGstNoo");
            Fld(out lblReff, "lblReff", "REFERENCE BY", out txtreff, "txtreff");
            Fld(out lblOutLimitt, "lblOutLimitt", "OUTSTANDING LIMIT", out txtPendinglimit, "txtPendinglimit");
            Fld(out lblDobb, "lblDobb", "DOB", out dtpPartyDOB, "dtpPartyDOB");
            Fld(out lblOpenningBal, "lblOpenningBal", "OPENING BALANCE", out txtopeningball, "txtopeningball");
            Fld(out txtFieldValue1, "txtFieldValue1", "FIELD 1 LABEL");
            Fld(out txtFieldValue2, "txtFieldValue2", "FIELD 2 LABEL");
            Fld(out txtFieldValue3, "txtFieldValue3", "FIELD 3 LABEL");
            Fld(out txtFieldValue4, "txtFieldValue4", "FIELD 4 LABEL");
            Fld(out cbFieldValue5, "cbFieldValue5", "FIELD 5 LABEL");
            Fld(out txtFieldValue6, "txtFieldValue6", "FIELD 6 LABEL");
            dataGridView2 = Grid("dataGridView2", 130);
            foreach (string c in new[] { "ThirdPartyId", "PARTY NAME", "CONTACT NO", "EMAIL-ID", "DOB", "ADDRESS", "REFERENCE BY", "GSTIN NO", "OUTSTANDING AMOUNT" })
            {
                dataGridView2.Columns.Add(c, c);
            }

            pnlFollowUp = Page("pnlFollowUp");
            Fld(out txtCustomerName, "txtCustomerName", "CUSTOMER NAME");
            Fld(out lblContactN, "lblContactN", "CONTACT NO", out txtContactN, "txtContactN");
            Fld(out lblCustId, "lblCustId", "CUSTOMER ID", out txtCustId, "txtCustId");
            Fld(out lblLastFollowUpDate, "lblLastFollowUpDate", "LAST FOLLOWUP DATE", out txtLastFollowDate, "txtLastFollowDate");
            Fld(out lblNextFollowdate, "lblNextFollowdate", "NEXT FOLLOWUP DATE", out txtNextFollowDate, "txtNextFollowDate");
            Fld(out lblDesignation, "lblDesignation", "DESIGNATION", out txtDesignation, "txtDesignation");
            Fld(out lblLoaction, "lblLoaction", "LOCATION", out txtLoaction, "txtLoaction");
            Fld(out lblOldComment, "lblOldComment", "OLD COMMENT", out txtOldComment, "txtOldComment");
            Fld(out lblComment, "lblComment", "COMMENT", out txtComment, "txtComment");
            Fld(out lblEnquiryDate, "lblEnquiryDate", "ENQUIRY DATE", out txtEnquriyDate, "txtEnquriyDate");
            Fld(out lblCategory, "lblCategory", "CATEGORY", out txtCategoryMaster, "txtCategoryMaster");
            Fld(out lblStatus, "lblStatus", "STATUS", out txtStatus, "txtStatus");
            Fld(out lblSpecification, "lblSpecification", "SPECIFICATION", out txtSpecification, "txtSpecification");
            Fld(out lblFinanace, "lblFinanace", "FINANCE", out txtFinance, "txtFinance");
            Fld(out lblRoot, "lblRoot", "ROUTE", out txtRoot, "txtRoot");
            Fld(out lblDeploymentDate, "lblDeploymentDate", "DEPLOYMENT DATE", out txtDeployment, "txtDeployment");
            Fld(out lblExpiryDate, "lblExpiryDate", "EXPIRY DATE", out txtExpiryDate, "txtExpiryDate");
            Fld(out txtFieldLabel11, "txtFieldLabel11", "FIELD 1 LABEL");
            Fld(out txtFieldLabel12, "txtFieldLabel12", "FIELD 2 LABEL");
            Fld(out txtFieldLabel13, "txtFieldLabel13", "FIELD 3 LABEL");
            Fld(out txtFieldLabel14, "txtFieldLabel14", "FIELD 4 LABEL");
            Fld(out txtFieldLabel15, "txtFieldLabel15", "FIELD 5 LABEL");
            Fld(out txtFieldLabel16, "txtFieldLabel16", "FIELD 6 LABEL");
            dgvFollowUpLblMaster = Grid("dgvFollowUpLblMaster", 180);

            btnEdit = Put(this, new Button(), "btnEdit", 380, 610, 120, 28, "&SUBMIT");
            btnClear = Put(this, new Button(), "btnClear", 510, 610, 120, 28, "&CLEAR");
            btnRestore = Put(this, new Button(), "btnRestore", 640, 610, 120, 28, "&RESTORE");
            btnBack = Put(this, new Button(), "btnBack", 770, 610, 120, 28, "&BACK");

            Load += Config1_Load;
            cbSearch.SelectedIndexChanged += cbSearch_SelectedIndexChanged;
            btnEdit.Click += btnEdit_Click;
            btnClear.Click += btnClear_Click;
            btnRestore.Click += btnRestore_Click;
            btnBack.Click += btnBack_Click;
            pnlCustomer.Paint += pnlCustomer_Paint;
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            itemsDataGridView.MouseHover += itemsDataGridView_MouseHover;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.MouseHover += dataGridView1_MouseHover;
            dataGridView2.CellClick += dataGridView2_CellClick;
            dataGridView2.MouseHover += dataGridView2_MouseHover;
            dgvFollowUpLblMaster.CellClick += dgvFollowUpLblMaster_CellClick;
            txtItemName.Leave += txtItemName_Leave;
            txtCustName.Leave += txtCustName_Leave;
            txtref.Leave += txtref_Leave;
            txtadd.Leave += txtadd_Leave;
            txtPartyName.KeyDown += txtPartyName_KeyDown;
            txtPartyName.KeyPress += txtPartyName_KeyPress;
            txtreff.KeyPress += txtreff_KeyPress;
            txtGstNoo.KeyPress += txtGstNoo_KeyPress;
            txtaddr.KeyPress += txtaddr_KeyPress;
            txtaddr.KeyDown += txtaddr_KeyDown;
            txtaddr.Leave += txtaddr_Leave;
            txtemailidd.KeyPress += txtemailidd_KeyPress;
            txtcontactnoo.KeyPress += txtcontactnoo_KeyPress;
            txtPendinglimit.KeyPress += txtPendinglimit_KeyPress;
            txtopeningball.KeyDown += txtopeningball_KeyDown;
            txtopeningball.KeyPress += txtopeningball_KeyPress;
            txtopeningball.TextChanged += txtopeningball_TextChanged;
            txtopeningball.Leave += txtopeningball_Leave;
            ResumeLayout(false);
        }
    }
}
