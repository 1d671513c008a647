// FollowUp's window: InitializeComponent for the controls FollowUp.cs declares.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class FollowUp : Form
    {
        private Button btnConvertToCustomer, btnService;


        private static DataGridView Grid(DataGridView g)
        {
            g.AllowUserToAddRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return g;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1354, 765);
            Name = "FollowUp";
            Text = "FOLLOW UP";
            StartPosition = FormStartPosition.CenterScreen;
            panelHeader = Put(this, new Panel(), "panelHeader", 0, 0, 1354, 765);
            label1 = Put(panelHeader, new Label(), "label1", 231, 3, 308, 29, "FOLLOW UP");
            label1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            panelItemControls = Put(panelHeader, new Panel(), "panelItemControls", 9, 31, 1338, 732);
            Panel p = panelItemControls;

            pnlProduct = Put(p, new Panel(), "pnlProduct", 3, 37, 818, 526);
            pnlProduct.BorderStyle = BorderStyle.FixedSingle;
            panel3 = Put(pnlProduct, new Panel(), "panel3", 0, 0, 816, 28);
            label6 = Put(panel3, new Label(), "label6", 5, 5, 300, 18, "SELECT PRODUCTS");
            dgvProduct = Put(pnlProduct, new DataGridView(), "dgvProduct", 5, 32, 806, 450);
            btnSubmitProduct = Put(pnlProduct, new Button(), "btnSubmitProduct", 280, 488, 110, 30, "SUBMIT");
            btnBack = Put(pnlProduct, new Button(), "btnBack", 400, 488, 110, 30, "BACK");

            pnlStatus = Put(p, new Panel(), "pnlStatus", 389, 37, 364, 318);
            pnlStatus.BorderStyle = BorderStyle.FixedSingle;
            pnlStatus.Visible = pnlProduct.Visible = false;
            panel6 = Put(pnlStatus, new Panel(), "panel6", 0, 0, 362, 28);
            label2 = Put(panel6, new Label(), "label2", 5, 5, 300, 18, "SELECT STATUS");
            dgvStatus = Put(pnlStatus, new DataGridView(), "dgvStatus", 5, 32, 352, 240);
            dgvStatus.AllowUserToAddRows = false;
            Srno = new DataGridViewTextBoxColumn { Name = "Srno", HeaderText = "SR NO", Visible = false };
            st = new DataGridViewTextBoxColumn { Name = "st", HeaderText = "STATUS", Width = 220, ReadOnly = true };
            chkbox = new DataGridViewCheckBoxColumn { Name = "chkbox", HeaderText = "", Width = 50 };
            dgvStatus.Columns.AddRange(new DataGridViewColumn[] { Srno, st, chkbox });
            btnStatusSubmit = Put(pnlStatus, new Button(), "btnStatusSubmit", 125, 280, 110, 30, "SUBMIT");

            lblCustName = Put(p, new Label(), "lblCustName", 7, 8, 102, 16, "CUSTOMER NAME");
            cbCustName = Put(p, new ComboBox(), "cbCustName", 113, 4, 177, 28);
            lblCustId = Put(p, new Label(), "lblCustId", 295, 10, 62, 16, "CUST ID");
            cbCustId = Put(p, new ComboBox(), "cbCustId", 360, 5, 60, 28);
            lblContactNo = Put(p, new Label(), "lblContactNo", 425, 10, 85, 16, "CONTACT NO");
            txtcontactno1 = Put(p, new TextBox(), "txtcontactno1", 512, 6, 120, 24);
            lblStatus = Put(p, new Label(), "lblStatus", 640, 11, 55, 16, "STATUS");
            CmbStatus = Put(p, new ComboBox(), "CmbStatus", 697, 5, 130, 28);
            btnStatus = Put(p, new Button(), "btnStatus", 830, 4, 30, 26, "...");

            pnlDesignation = Put(p, new Panel(), "pnlDesignation", 5, 37, 292, 30);
            lblDesingnation = Put(pnlDesignation, new Label(), "lblDesingnation", 2, 7, 100, 16, "DESIGNATION");
            txtDesignation = Put(pnlDesignation, new TextBox(), "txtDesignation", 108, 2, 177, 24);
            lblEnquiryDate = Put(p, new Label(), "lblEnquiryDate", 295, 45, 88, 16, "ENQUIRY DATE");
            dtpEnquiryDate = Put(p, new DatePicker(), "dtpEnquiryDate", 386, 42, 81, 20);
            pnlFinance = Put(p, new Panel(), "pnlFinance", 468, 38, 338, 27);
            lblFinance = Put(pnlFinance, new Label(), "lblFinance", 2, 6, 53, 16, "FINANCE");
            txtFinance = Put(pnlFinance, new TextBox(), "txtFinance", 57, 1, 65, 24);
            lblDeloymentDate = Put(pnlFinance, new Label(), "lblDeloymentDate", 123, 7, 113, 16, "DEPLOYMENT DATE");
            dtpDeploymentDate = Put(pnlFinance, new DatePicker(), "dtpDeploymentDate", 237, 3, 95, 20);
            lblService = Put(p, new Label(), "lblService", 820, 44, 80, 16, "SERVICE");
            cbService = Put(p, new ComboBox(), "cbService", 905, 39, 160, 24);
            cbService.Items.AddRange(new object[] { "--Select--", "SERVICING WISE" });

            label3 = Put(p, new Label(), "label3", 7, 72, 94, 16, "PRODUCT");
            cmbProductName = Put(p, new ComboBox(), "cmbProductName", 113, 68, 177, 24);
            btnShow = Put(p, new Button(), "btnShow", 295, 69, 17, 24, "?");
            lblInterVal = Put(p, new Label(), "lblInterVal", 314, 75, 143, 16, "INTERVAL");
            cbIntervalType = Put(p, new ComboBox(), "cbIntervalType", 457, 70, 96, 26);
            cbIntervalType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIntervalType.Items.AddRange(new object[] { "DAYS", "MONTHS", "YEARS" });
            txtInterval = Put(p, new TextBox(), "txtInterval", 559, 71, 105, 24);
            lblTotWarranty = Put(p, new Label(), "lblTotWarranty", 668, 75, 110, 16, "TOTAL WARRANTY");
            txtTotalWarranty = Put(p, new TextBox(), "txtTotalWarranty", 779, 71, 105, 24);

            pnlCatloc = Put(p, new Panel(), "pnlCatloc", 790, 96, 546, 68);
            lblCategory = Put(pnlCatloc, new Label(), "lblCategory", 4, 8, 100, 16, "CATEGORY");
            cbCategory = Put(pnlCatloc, new ComboBox(), "cbCategory", 110, 2, 177, 28);
            lblSpecification = Put(pnlCatloc, new Label(), "lblSpecification", 294, 9, 87, 16, "SPECIFICATION");
            cbSpecification = Put(pnlCatloc, new ComboBox(), "cbSpecification", 383, 3, 160, 28);
            pnlOldComt = Put(pnlCatloc, new Panel(), "pnlOldComt", 2, 31, 292, 33);
            lblOldComment = Put(pnlOldComt, new Label(), "lblOldComment", 2, 7, 100, 16, "OLD COMMENT");
            txtoldcomments = Put(pnlOldComt, new TextBox(), "txtoldcomments", 108, 2, 177, 26);

            lblLocation = Put(p, new Label(), "lblLocation", 7, 102, 100, 16, "LOCATION");
            txtLocation = Put(p, new TextBox(), "txtLocation", 113, 98, 177, 24);
            lblComment = Put(p, new Label(), "lblComment", 295, 103, 85, 16, "COMMENT");
            txtComments = Put(p, new TextBox(), "txtComments", 386, 100, 183, 48);
            txtComments.Multiline = true;
            lblExpiryDate = Put(p, new Label(), "lblExpiryDate", 7, 131, 100, 16, "EXPIRY DATE");
            dtpExpiryDate = Put(p, new DatePicker(), "dtpExpiryDate", 113, 128, 177, 20);
            lblLastFollowUpDate = Put(p, new Label(), "lblLastFollowUpDate", 6, 156, 132, 16, "LAST FOLLOWUP DATE");
            dateTimePickerLFdate = Put(p, new DatePicker(), "dateTimePickerLFdate", 143, 153, 147, 20);
            lblNextFollowdate = Put(p, new Label(), "lblNextFollowdate", 297, 156, 134, 16, "NEXT FOLLOWUP DATE");
            dateTimePickerNFdate = Put(p, new DatePicker(), "dateTimePickerNFdate", 434, 152, 101, 20);
            pnlRoot = Put(p, new Panel(), "pnlRoot", 541, 149, 244, 28);
            lblRoot = Put(pnlRoot, new Label(), "lblRoot", 2, 6, 49, 17, "ROUTE");
            txtRoot = Put(pnlRoot, new TextBox(), "txtRoot", 57, 2, 178, 24);

            pnlCurrFollowup = Put(p, new Panel(), "pnlCurrFollowup", 4, 173, 155, 43);
            label7 = Put(pnlCurrFollowup, new Label(), "label7", 0, 3, 75, 16, "TODAY");
            btnTodaysFollowupCount = Put(pnlCurrFollowup, new Button(), "btnTodaysFollowupCount", 80, 0, 70, 20, "0");
            label8 = Put(pnlCurrFollowup, new Label(), "label8", 0, 24, 75, 16, "TOMORROW");
            btnTomoFollowupCount = Put(pnlCurrFollowup, new Button(), "btnTomoFollowupCount", 80, 21, 70, 20, "0");
            btnEdit = Put(p, new Button(), "btnEdit", 159, 177, 101, 34, "&SUBMIT");
            btnClear = Put(p, new Button(), "btnClear", 270, 177, 98, 34, "&CLEAR");
            btnSearch = Put(p, new Button(), "btnSearch", 377, 177, 101, 34, "SEARCH");
            btnPrint = Put(p, new Button(), "btnPrint", 488, 178, 98, 33, "PRINT");
            btnSMS = Put(p, new Button(), "btnSMS", 599, 178, 98, 33, "SMS");
            btnService = Put(p, new Button(), "btnService", 708, 178, 98, 33, "SERVICE");
            btnConvertToCustomer = Put(p, new Button(), "btnConvertToCustomer", 817, 178, 180, 33, "CONVERT TO CUSTOMER");
            panel2 = Put(p, new Panel(), "panel2", 6, 209, 766, 2);
            panel2.BackColor = Color.Gray;

            label11 = Put(p, new Label(), "label11", 5, 216, 170, 17, "PENDING FOLLOWUPS");
            btnViewAllTodaysClient = Put(p, new Button(), "btnViewAllTodaysClient", 176, 212, 58, 24, "ALL");
            label5 = Put(p, new Label(), "label5", 237, 216, 110, 15, "CUSTOMER");
            txtFollowupCust = Put(p, new TextBox(), "txtFollowupCust", 349, 214, 179, 21);
            dtpFromdate = Put(p, new DateTimePicker(), "dtpFromdate", 532, 215, 84, 20);
            dtpTodate = Put(p, new DateTimePicker(), "dtpTodate", 622, 215, 78, 20);
            btnSearchDate = Put(p, new Button(), "btnSearchDate", 703, 212, 69, 24, "SEARCH");
            dgvTodaysFollowupList = Grid(Put(p, new DataGridView(), "dgvTodaysFollowupList", 6, 238, 766, 179));
            panel4 = Put(p, new Panel(), "panel4", 776, 210, 309, 30);
            label12 = Put(panel4, new Label(), "label12", 3, 7, 118, 17, "DONE FOLLOWUPS");
            btnViewAllClient = Put(panel4, new Button(), "btnViewAllClient", 127, 3, 86, 24, "VIEW ALL");
            label9 = Put(panel4, new Label(), "label9", 220, 7, 80, 17, "");

            panel1 = Put(p, new Panel(), "panel1", 6, 420, 830, 210);
            label18 = Put(panel1, new Label(), "label18", 290, 7, 114, 15, "CUSTOMER");
            txtCustSearch = Put(panel1, new TextBox(), "txtCustSearch", 407, 5, 225, 21);
            btnCustSearch = Put(panel1, new Button(), "btnCustSearch", 638, 3, 68, 24, "SEARCH");
            itemsDataGridView = Grid(Put(panel1, new DataGridView(), "itemsDataGridView", 3, 28, 763, 175));

            pnlExpCom = Put(p, new Panel(), "pnlExpCom", 896, 246, 418, 380);
            label4 = Put(pnlExpCom, new Label(), "label4", 7, 7, 100, 17, "EXPIRED");
            dgvExpired = Grid(Put(pnlExpCom, new DataGridView(), "dgvExpired", 6, 27, 407, 166));
            label13 = Put(pnlExpCom, new Label(), "label13", 5, 202, 163, 17, "COMMENTS");
            dataGridViewComments = Grid(Put(pnlExpCom, new DataGridView(), "dataGridViewComments", 6, 224, 408, 154));

            pnlAuto = Put(p, new Panel(), "pnlAuto", 6, 632, 728, 95);
            pnlField1 = Put(pnlAuto, new Panel(), "pnlField1", 3, 2, 357, 30);
            pnlField3 = Put(pnlAuto, new Panel(), "pnlField3", 3, 32, 357, 30);
            pnlField5 = Put(pnlAuto, new Panel(), "pnlField5", 3, 62, 357, 30);
            pnlField2 = Put(pnlAuto, new Panel(), "pnlField2", 364, 2, 362, 30);
            pnlField4 = Put(pnlAuto, new Panel(), "pnlField4", 364, 32, 362, 30);
            pnlField6 = Put(pnlAuto, new Panel(), "pnlField6", 364, 62, 362, 30);
            lblField1Label = Put(pnlField1, new Label(), "lblField1Label", 3, 6, 168, 16, "FIELD 1");
            txtFieldValue1 = Put(pnlField1, new TextBox(), "txtFieldValue1", 174, 3, 179, 24);
            lblField2Label = Put(pnlField2, new Label(), "lblField2Label", 3, 6, 168, 16, "FIELD 2");
            txtFieldValue2 = Put(pnlField2, new TextBox(), "txtFieldValue2", 174, 3, 179, 24);
            lblField3Label = Put(pnlField3, new Label(), "lblField3Label", 3, 6, 168, 16, "FIELD 3");
            txtFieldValue3 = Put(pnlField3, new TextBox(), "txtFieldValue3", 174, 3, 179, 24);
            lblField4Label = Put(pnlField4, new Label(), "lblField4Label", 3, 6, 168, 16, "FIELD 4");
            txtFieldValue4 = Put(pnlField4, new TextBox(), "txtFieldValue4", 174, 3, 179, 24);
            lblField5Label = Put(pnlField5, new Label(), "lblField5Label", 3, 6, 168, 16, "FIELD 5");
            txtFieldValue5 = Put(pnlField5, new TextBox(), "txtFieldValue5", 174, 3, 179, 24);
            lblField6Label = Put(pnlField6, new Label(), "lblField6Label", 3, 6, 168, 16, "FIELD 6");
            txtFieldValue6 = Put(pnlField6, new TextBox(), "txtFieldValue6", 174, 3, 179, 24);
            foreach (DateTimePicker d in new[] { dtpEnquiryDate, dtpDeploymentDate, dtpExpiryDate, dateTimePickerLFdate, dateTimePickerNFdate, dtpFromdate, dtpTodate })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "dd/MM/yyyy";
            }
            pnlProduct.BringToFront();
            pnlStatus.BringToFront();

            Load += FollowUp_Load;
            btnEdit.Click += btnEdit_Click;
            btnEdit.MouseHover += btnEdit_MouseHover;
            btnClear.Click += btnClear_Click;
            btnSearch.Click += btnSearch_Click;
            btnPrint.Click += btnPrint_Click;
            btnSMS.Click += btnSMS_Click;
            btnService.Click += btnService_Click;
            btnConvertToCustomer.Click += btnConvertToCustomer_Click;
            btnBack.Click += btnBack_Click;
            btnShow.Click += btnShow_Click;
            btnStatus.Click += btnStatus_Click;
            btnStatusSubmit.Click += btnStatusSubmit_Click;
            btnSubmitProduct.Click += btnSubmitProduct_Click;
            btnCustSearch.Click += btnCustSearch_Click;
            btnSearchDate.Click += btnSearchDate_Click;
            btnTodaysFollowupCount.Click += btnTodaysFollowupCount_Click;
            btnTomoFollowupCount.Click += btnTomoFollowupCount_Click;
            btnViewAllClient.Click += btnViewAllClient_Click;
            btnViewAllTodaysClient.Click += btnViewAllTodaysClient_Click;
            label2.Click += label2_Click;
            cbCustName.Leave += cbCustName_Leave;
            cbCustName.SelectedIndexChanged += cbCustName_SelectedIndexChanged;
            cbCustName.TextChanged += cbCustName_TextChanged;
            CmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;
            cbIntervalType.SelectedIndexChanged += cbIntervalType_SelectedIndexChanged;
            cbService.SelectedIndexChanged += cbService_SelectedIndexChanged;
            cmbProductName.Click += cmbProductName_Click;
            cmbProductName.MouseDoubleClick += cmbProductName_MouseDoubleClick;
            cmbProductName.SelectedIndexChanged += cmbProductName_SelectedIndexChanged;
            dtpEnquiryDate.ValueChanged += dtpEnquiryDate_ValueChanged;
            txtInterval.KeyPress += txtInterval_KeyPress;
            txtInterval.TextChanged += txtInterval_TextChanged;
            txtTotalWarranty.TextChanged += txtTotalWarranty_TextChanged;
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            dataGridViewComments.CellClick += dataGridViewComments_CellClick;
            dgvTodaysFollowupList.CellClick += dgvTodaysFollowupList_CellClick;
            ResumeLayout(false);
        }
    }
}
