/*
 * Keeps one SMS message configuration row per document type (BILL, BILL PAYMENT, ESTIMATE) through
 * the stored procedure SP_SMSConfig. On load the grid is filled by the procedure's "Select"
 * action, and the API key and sender id are hidden when the first row still holds the default key.
 * A live preview joins the prefix boxes with fixed sample labels. Clicking a grid row copies its
 * cells into the inputs, stores its key in Sid and puts the submit button in update mode. Submit
 * then sends eighteen parameters with an Insert or Update action through the shared parameter
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using DataAccessLayer;

namespace MelraRia
{
    public class SMSConfig : Form
    {
        int Sid = 0;
        private IContainer components = null;
        private Panel mainPanel;
        private Panel panelHeader;
        private OpenFileDialog openFileDialog1;
        private Panel panelItemControls;
        private Label lblHeader;
        private Label label2;
        private ComboBox comFormName;
        private TextBox txtSenderId;
        private Label label3;
        private TextBox txtApiKey;
        private Label label4;
        private Label label1;
        private Label label5;
        private TextBox txtRespect;
        private Label lblRespected;
        private Label lblNamed;
        private Label lblBeforetotalBillAmted;
        private Label label10;
        private Label label9;
        private Label lblName;
        private TextBox txtBeforeBillAmt;
        private Label lblTotalBilled;
        private Label label13;
        private Label label14;
        private Label lblTotalBill;
        private TextBox txtBeforePaidAmt;
        private Label lblBeforePaidAmted;
        private Label label17;
        private Label label18;
        private Label lblTotalPaid;
        private Label lblTotalPaided;
        private TextBox txtBeforePendingAmt;
        private Label lblBeforePendingAmted;
        private Label label22;
        private Label label23;
        private Label lblTotalPending;
        private Label lblTotalPendinged;
        private TextBox txtGreeting;
        private Label lblGreetinged;
        private Label label27;
        private Label lblMessage;
        private Label label8;
        private ComboBox comboService;
        private DataGridView dgvSms;
        private Button btnSubmit;
        private Button btnClear;
        private Label label15;
        private Label label19;
        private Label label28;
        private Label label24;
        private Label label29;
        private Label lblBillNo;
        private TextBox txtBeforeBillNo;
        private Label lblBeforeBillNoed;
        private Label lblBillNoed;
        private Label label6;
        private TextBox txtSendOnSelfContact;
        private CheckBox chbOnCustomer;
        private CheckBox chbSendOnSelfCont;
        private ComboBox cbSmsInterval;
        private Label label7;
        private Label label11;
        private TextBox txtSmsTime;
        private Label label12;
        private Panel pnlSmsApi;
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataTable dtTransaction = new System.Data.DataTable();
        string StrQr = "";
        DataTable dtCSV = new DataTable();
        /// <summary>
        /// Parallel arrays of procedure parameter names and values, where slot i of one pairs with
        /// slot i of the other. Every call rewrites slot 0, and the other slots keep whatever
        /// values they last held. The 18 slots match indexes 0–17 filled by btnSubmit_Click.
        /// </summary>
        object[] oArrayText = new object[18];
        object[] oArrayValue = new object[18];

        public SMSConfig()
        {
            // The controls are built only when the flag is the exact string "True"; otherwise a
            // message naming the financial year's start and end years is shown.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(dgvSms);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base handler afterwards.
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SMSConfig_Load(object sender, EventArgs e)
        {
            lblHeader.Text = this.Text;
            // comFormName has no selection yet at this point, so none of bindMessage's branches
            // match and lblMessage keeps its text until a prefix box changes.
            bindMessage();
            bindGrid();
            // Setting index 0 raises SelectedIndexChanged, which applies the BILL layout in
            // visibility(). The same happens for cbSmsInterval, whose handler puts "0" in
            // txtSmsTime for "--Select--".
            comFormName.SelectedIndex = 0;
            comboService.SelectedIndex = 0;
            cbSmsInterval.SelectedIndex = 0;
            txtSendOnSelfContact.Visible = false;

            objdal.GridViewReadOnly(dgvSms);
            // Reloads the grid after GridViewReadOnly has been applied.
            bindGrid();
        }
        /// <summary>
        /// Binds the "Select" result and hides column 0, the row key. If the table is empty,
        /// Rows[0] throws and the error is swallowed, so the grid is still bound but the ApiKey and
        /// SenderId columns and pnlSmsApi keep their previous visibility.
        /// </summary>
        private void bindGrid()
        {
            try
            {
                oArrayText[0] = "@Action"; oArrayValue[0] = "Select";
                DataTable dt = objdal.GetDataTable("SP_SMSConfig", oArrayText, oArrayValue);
                dgvSms.DataSource = dt;
                dgvSms.Columns[0].Visible = false;

                string DefaultApiKey = "your-default-sms-api-key";
                // Only the stored value is lowercased, so a stored "YOUR-DEFAULT-SMS-API-KEY" also
                // matches. When it matches, both credential columns and the whole credential panel
                // are hidden.
                if (Convert.ToString(dt.Rows[0]["ApiKey"]).ToLower() == DefaultApiKey)
                {
                    dgvSms.Columns["ApiKey"].Visible = false;
                    dgvSms.Columns["SenderId"].Visible = false;

                    pnlSmsApi.Visible = false;
                }
                else
                {
                    dgvSms.Columns["ApiKey"].Visible = true;
                    dgvSms.Columns["SenderId"].Visible = true;

                    pnlSmsApi.Visible = true;
                }
              
                dgvSms.Refresh();
            }
            catch (Exception ex) { }

        }
        /// <summary>
        /// Chooses grid columns and editable prefix boxes per document type. Going by the order
        /// dgvSms_CellClick reads them, columns 6, 7 and 8 hold the bill, paid and pending
        /// prefixes. BILL PAYMENT hides the bill and pending columns, ESTIMATE hides paid and
        /// pending, and any other text changes nothing.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (comFormName.Text == "BILL")
                {
                    dgvSms.Columns[1].Visible = true; dgvSms.Columns[2].Visible = true; dgvSms.Columns[3].Visible = true; dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true; dgvSms.Columns[6].Visible = true; dgvSms.Columns[7].Visible = true; dgvSms.Columns[8].Visible = true;
                    dgvSms.Columns[9].Visible = true; dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = false; txtBeforePaidAmt.ReadOnly = false; txtBeforePendingAmt.ReadOnly = false; txtGreeting.ReadOnly = false;
                }
                else if (comFormName.Text == "BILL PAYMENT")
                {
                    dgvSms.Columns[1].Visible = true; dgvSms.Columns[2].Visible = true; dgvSms.Columns[3].Visible = true; dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true; dgvSms.Columns[6].Visible = false; dgvSms.Columns[7].Visible = true; dgvSms.Columns[8].Visible = false;
                    dgvSms.Columns[9].Visible = true; dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = true; txtBeforePaidAmt.ReadOnly = false; txtBeforePendingAmt.ReadOnly = true; txtGreeting.ReadOnly = false;
                }
                else if (comFormName.Text == "ESTIMATE")
                {
                    dgvSms.Columns[1].Visible = true; dgvSms.Columns[2].Visible = true; dgvSms.Columns[3].Visible = true; dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true; dgvSms.Columns[6].Visible = true; dgvSms.Columns[7].Visible = false; dgvSms.Columns[8].Visible = false;
                    dgvSms.Columns[9].Visible = true; dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = false; txtBeforePaidAmt.ReadOnly = true; txtBeforePendingAmt.ReadOnly = true; txtGreeting.ReadOnly = false;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Joins each prefix box with its sample label. For example, BILL with "Dear", "No", "Amt",
        /// "Paid", "Due" and "Thanks" gives "Dear ABC,No
        /// A00-01,Amt-1000.00,Paid-400.00,Due-600.00,Thanks". BILL PAYMENT drops the bill and
        /// pending parts, and ESTIMATE drops paid and pending.
        /// </summary>
        private void bindMessage()
        {
            try
            {
                if (comFormName.Text == "BILL")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + "," + txtBeforeBillNo.Text + " " + lblBillNo.Text + "," + txtBeforeBillAmt.Text + "-" + lblTotalBill.Text + "," + txtBeforePaidAmt.Text + "-" + lblTotalPaid.Text + "," + txtBeforePendingAmt.Text + "-" + lblTotalPending.Text + "," + txtGreeting.Text;
                }
                else if (comFormName.Text == "BILL PAYMENT")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + "," + txtBeforeBillNo.Text + " " + lblBillNo.Text + "," + txtBeforePaidAmt.Text + "-" + lblTotalPaid.Text + "," + txtGreeting.Text;
                }
                else if (comFormName.Text == "ESTIMATE")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + "," + txtBeforeBillNo.Text + " " + lblBillNo.Text + "," + txtBeforeBillAmt.Text + "-" + lblTotalBill.Text + "," + txtGreeting.Text;
                }

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Each prefix box's TextChanged rebuilds the preview. This also happens when
        /// dgvSms_CellClick or clear() set the text from code.
        /// </summary>
        private void txtRespect_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void txtBeforeBillAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void txtBeforePaidAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void txtBeforePendingAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void txtGreeting_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Both credential boxes must hold text even while pnlSmsApi is hidden. Their
                // values come from typing or from a clicked row.
                if (txtApiKey.Text != string.Empty && txtSenderId.Text != string.Empty)
                {
                    int Chb = 0;
                    int chbOnCust = 0;
                    if (chbSendOnSelfCont.Checked)
                    {
                        Chb = 1;
                    }
                    // A ticked self-contact option requires a number. When it is not ticked, the
                    // number is blanked so an old value is not saved.
                    if (Chb > 0 && txtSendOnSelfContact.Text == string.Empty)
                    {
                        MessageBox.Show("Please enter Contact No");
                        return;
                    }
                    else if (Chb == 0)
                    {
                        txtSendOnSelfContact.Text = "";
                    }
                    if (chbOnCustomer.Checked)
                    {
                        chbOnCust = 1;
                    }
                    else
                    {
                        chbOnCust = 0;
                    }


                    string Message = "";
                    // The mode comes from the button caption. Only the exact text "SUBMIT"
                    // inserts, and "&UPDATE" set by a row click updates the row identified by Sid.
                    if (btnSubmit.Text == "SUBMIT")
                    {
                        // Single quotes are doubled so the name stays one SQL string literal. Any
                        // existing row for this FormName stops the insert.
                        if (objdal.GetDataTable("select FormName from SMSConfig where  FormName= '" + comFormName.Text.Replace("'", "''") + "' ").Rows.Count == 0)
                        {
                            oArrayText[0] = "@Action";
                            oArrayValue[0] = "Insert";
                            Message = "Record saved successfully.";
                        }
                        else
                        {
                            Message = "Record all ready exist ";
                            MessageBox.Show(Message);
                            return;
                        }
                    }
                    else
                    {
                        oArrayText[0] = "@Action";
                        oArrayValue[0] = "Update";
                        Message = "Record updated successfully.";
                    }

                    // Slots 1–17 are refilled on every save, so the previous save's values are
                    // always overwritten before this call.
                    oArrayText[1] = "@FormName"; oArrayValue[1] = comFormName.Text;
                    oArrayText[2] = "@ApiKey"; oArrayValue[2] = txtApiKey.Text;
                    oArrayText[3] = "@SenderId"; oArrayValue[3] = txtSenderId.Text;
                    oArrayText[4] = "@Respect"; oArrayValue[4] = txtRespect.Text;
                    oArrayText[5] = "@BeforeBillNo"; oArrayValue[5] = txtBeforeBillNo.Text;
                    oArrayText[6] = "@BeforeTotalBill"; oArrayValue[6] = txtBeforeBillAmt.Text;
                    oArrayText[7] = "@BeforeTotalPaid"; oArrayValue[7] = txtBeforePaidAmt.Text;
                    oArrayText[8] = "@BeforeTotalPending"; oArrayValue[8] = txtBeforePendingAmt.Text;
                    oArrayText[9] = "@Greeting"; oArrayValue[9] = txtGreeting.Text;
                    oArrayText[10] = "@IsActive"; oArrayValue[10] = comboService.Text;
                    // On the insert path Sid is still 0 unless a row was clicked earlier.
                    oArrayText[11] = "@TransDt"; oArrayValue[11] = objCU.todaysDate();
                    oArrayText[12] = "@Sid"; oArrayValue[12] = Sid;
                    oArrayText[13] = "@SelfContNo";
                    oArrayValue[13] = txtSendOnSelfContact.Text;
                    oArrayText[14] = "@Self";
                    // Both check boxes are sent as 1 or 0.
                    oArrayValue[14] =  Chb;
                    oArrayText[15] = "@SendOnCustomer";
                    oArrayValue[15] = chbOnCust;
                    oArrayText[16] = "@SmsInterval";
                    oArrayValue[16] = cbSmsInterval.Text;
                    oArrayText[17] = "@SmsIntervalTime";
                    oArrayValue[17] = txtSmsTime.Text;

                    // Success means the returned count is above 0. clear() then empties the
                    // inputs, reloads the grid and returns to insert mode.
                    if (objdal.GetCountForInsertUpdateDelete("SP_SMSConfig", oArrayText, oArrayValue) > 0)
                    {
                        MessageBox.Show(Message);
                        clear();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
                else
                {
                    MessageBox.Show("Please fill the details.");
                }
            }
            catch (Exception ex)
            {
                // Any failure during validation or saving is shown to the user as the exception
                // message.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                clear();

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reloads the grid, then visits only direct children of panelItemControls. The credential
        /// boxes sit inside pnlSmsApi, so they keep their text, and the check boxes and Sid are
        /// left unchanged.
        /// </summary>
        private void clear()
        {
            try
            {
                bindGrid();

                foreach (Control control in panelItemControls.Controls)
                {
                    if (control is TextBox)
                    {
                        ((TextBox)control).Text = String.Empty;
                    }
                    // Setting index 0 raises the combo's handler only when the index actually
                    // changes. In that case comFormName reapplies the BILL layout and
                    // cbSmsInterval writes "0" to txtSmsTime.
                    if (control is ComboBox)
                    {
                        ((ComboBox)control).SelectedIndex = 0;
                    }
                }
                btnSubmit.Text = "SUBMIT";
            }

            catch (Exception ex) { }
        }

        private void dgvSms_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have RowIndex -1 and are ignored.
                if (e.RowIndex < 0) return;
                // Cells 0–10 are read by position, so the procedure's column order must stay Sid,
                // FormName, ApiKey, SenderId, Respect, the four prefixes, Greeting and IsActive. A
                // null cell makes ToString throw, and the catch leaves the inputs partly filled.
                Sid = Convert.ToInt32(dgvSms.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Assigning an item's text selects it, which raises SelectedIndexChanged and
                // reapplies visibility().
                comFormName.Text = dgvSms.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtApiKey.Text = dgvSms.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtSenderId.Text = dgvSms.Rows[e.RowIndex].Cells[3].Value.ToString();
                txtRespect.Text = dgvSms.Rows[e.RowIndex].Cells[4].Value.ToString();
                txtBeforeBillNo.Text = dgvSms.Rows[e.RowIndex].Cells[5].Value.ToString();
                txtBeforeBillAmt.Text = dgvSms.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtBeforePaidAmt.Text = dgvSms.Rows[e.RowIndex].Cells[7].Value.ToString();
                txtBeforePendingAmt.Text = dgvSms.Rows[e.RowIndex].Cells[8].Value.ToString();
                txtGreeting.Text = dgvSms.Rows[e.RowIndex].Cells[9].Value.ToString();
                comboService.Text = dgvSms.Rows[e.RowIndex].Cells[10].Value.ToString();

                // A boolean cell's ToString gives "True". Changing Checked raises the handler that
                // shows or hides the contact box.
                if (dgvSms.Rows[e.RowIndex].Cells["Self"].Value.ToString()== "True")
                {
                    chbSendOnSelfCont.Checked = true;
                    txtSendOnSelfContact.Text = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["SelfContNo"].Value);
                }
                else
                {
                    chbSendOnSelfCont.Checked = false;
                    txtSendOnSelfContact.Text = "";
                }

                if (Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["SendOnCustomer"].Value) == "True")
                {
                    chbOnCustomer.Checked = true;
                }
                else
                {
                    chbOnCustomer.Checked = false;
                }
                cbSmsInterval.Text = dgvSms.Rows[e.RowIndex].Cells["SmsInterval"].Value.ToString();
                txtSmsTime.Text = dgvSms.Rows[e.RowIndex].Cells["SmsIntervalTime"].Value.ToString();
                // The ampersand makes Alt+U a shortcut. Because this caption differs from
                // "SUBMIT", the next save takes the update path.
                btnSubmit.Text = "&UPDATE";
                dgvSms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            }
            catch (Exception ex) { }
        }

        private void txtBeforeBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex) { }
        }

        private void comFormName_SelectedIndexChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void dgvSms_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvSms_MouseHover(object sender, EventArgs e)
        {
            dgvSms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void txtSendOnSelfContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void chbSendOnSelfCont_CheckedChanged(object sender, EventArgs e)
        {
            // The contact box is shown only while the self-contact option is ticked, and Load
            // hides it at first.
            if (chbSendOnSelfCont.Checked)
            {
                txtSendOnSelfContact.Visible = true;
            }
            else
            {
                txtSendOnSelfContact.Visible = false;
            }
        }

        private void txtSmsTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void cbSmsInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "--Select--" gives 0 and any real interval gives 1. txtSmsTime is created disabled,
            // so its value comes from this handler or from a clicked row.
            if (cbSmsInterval.Text== "--Select--")
            {
                txtSmsTime.Text = "0";
            }
            else
            {
                txtSmsTime.Text = "1";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. mainPanel fills the form and holds the header and
        /// panelItemControls, and pnlSmsApi nests the API key, sender id and their labels. That
        /// nesting is why hiding the panel hides both credentials and why clear() does not reach
        /// them. Layout is suspended while children are added and resumed at the end. Event
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.label12 = new Label();
            this.label11 = new Label();
            this.txtSmsTime = new TextBox();
            this.cbSmsInterval = new ComboBox();
            this.label7 = new Label();
            this.txtSendOnSelfContact = new TextBox();
            this.chbOnCustomer = new CheckBox();
            this.chbSendOnSelfCont = new CheckBox();
            this.label6 = new Label();
            this.lblBillNoed = new Label();
            this.lblBeforeBillNoed = new Label();
            this.label29 = new Label();
            this.lblBillNo = new Label();
            this.txtBeforeBillNo = new TextBox();
            this.label28 = new Label();
            this.label24 = new Label();
            this.label19 = new Label();
            this.label15 = new Label();
            this.btnClear = new Button();
            this.btnSubmit = new Button();
            this.dgvSms = new DataGridView();
            this.comboService = new ComboBox();
            this.label8 = new Label();
            this.lblMessage = new Label();
            this.label27 = new Label();
            this.txtGreeting = new TextBox();
            this.lblGreetinged = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.lblTotalPending = new Label();
            this.lblTotalPendinged = new Label();
            this.txtBeforePendingAmt = new TextBox();
            this.lblBeforePendingAmted = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.lblTotalPaid = new Label();
            this.lblTotalPaided = new Label();
            this.txtBeforePaidAmt = new TextBox();
            this.lblBeforePaidAmted = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.lblTotalBill = new Label();
            this.lblTotalBilled = new Label();
            this.txtBeforeBillAmt = new TextBox();
            this.lblBeforetotalBillAmted = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.lblName = new Label();
            this.lblNamed = new Label();
            this.lblRespected = new Label();
            this.label5 = new Label();
            this.txtRespect = new TextBox();
            this.label4 = new Label();
            this.txtSenderId = new TextBox();
            this.label3 = new Label();
            this.txtApiKey = new TextBox();
            this.label2 = new Label();
            this.comFormName = new ComboBox();
            this.label1 = new Label();
            this.panelHeader = new Panel();
            this.lblHeader = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.pnlSmsApi = new Panel();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((ISupportInitialize)(this.dgvSms)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.pnlSmsApi.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1364, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlSmsApi);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.label11);
            this.panelItemControls.Controls.Add(this.txtSmsTime);
            this.panelItemControls.Controls.Add(this.cbSmsInterval);
            this.panelItemControls.Controls.Add(this.label7);
            this.panelItemControls.Controls.Add(this.txtSendOnSelfContact);
            this.panelItemControls.Controls.Add(this.chbOnCustomer);
            this.panelItemControls.Controls.Add(this.chbSendOnSelfCont);
            this.panelItemControls.Controls.Add(this.label6);
            this.panelItemControls.Controls.Add(this.lblBillNoed);
            this.panelItemControls.Controls.Add(this.lblBeforeBillNoed);
            this.panelItemControls.Controls.Add(this.label29);
            this.panelItemControls.Controls.Add(this.lblBillNo);
            this.panelItemControls.Controls.Add(this.txtBeforeBillNo);
            this.panelItemControls.Controls.Add(this.label28);
            this.panelItemControls.Controls.Add(this.label24);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.btnSubmit);
            this.panelItemControls.Controls.Add(this.dgvSms);
            this.panelItemControls.Controls.Add(this.comboService);
            this.panelItemControls.Controls.Add(this.label8);
            this.panelItemControls.Controls.Add(this.lblMessage);
            this.panelItemControls.Controls.Add(this.label27);
            this.panelItemControls.Controls.Add(this.txtGreeting);
            this.panelItemControls.Controls.Add(this.lblGreetinged);
            this.panelItemControls.Controls.Add(this.label22);
            this.panelItemControls.Controls.Add(this.label23);
            this.panelItemControls.Controls.Add(this.lblTotalPending);
            this.panelItemControls.Controls.Add(this.lblTotalPendinged);
            this.panelItemControls.Controls.Add(this.txtBeforePendingAmt);
            this.panelItemControls.Controls.Add(this.lblBeforePendingAmted);
            this.panelItemControls.Controls.Add(this.label17);
            this.panelItemControls.Controls.Add(this.label18);
            this.panelItemControls.Controls.Add(this.lblTotalPaid);
            this.panelItemControls.Controls.Add(this.lblTotalPaided);
            this.panelItemControls.Controls.Add(this.txtBeforePaidAmt);
            this.panelItemControls.Controls.Add(this.lblBeforePaidAmted);
            this.panelItemControls.Controls.Add(this.label13);
            this.panelItemControls.Controls.Add(this.label14);
            this.panelItemControls.Controls.Add(this.lblTotalBill);
            this.panelItemControls.Controls.Add(this.lblTotalBilled);
            this.panelItemControls.Controls.Add(this.txtBeforeBillAmt);
            this.panelItemControls.Controls.Add(this.lblBeforetotalBillAmted);
            this.panelItemControls.Controls.Add(this.label10);
            this.panelItemControls.Controls.Add(this.label9);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Controls.Add(this.lblNamed);
            this.panelItemControls.Controls.Add(this.lblRespected);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.txtRespect);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.comFormName);
            this.panelItemControls.Controls.Add(this.label1);
            this.panelItemControls.Location = new Point(26, 36);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1309, 683);
            this.panelItemControls.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Red;
            this.label12.Location = new Point(1122, 34);
            this.label12.Name = "label12";
            this.label12.Size = new Size(15, 20);
            this.label12.TabIndex = 58;
            this.label12.Text = "*";
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(789, 227);
            this.label11.Name = "label11";
            this.label11.Size = new Size(73, 17);
            this.label11.TabIndex = 57;
            this.label11.Text = "SMS TIME";
            // 
            // txtSmsTime
            // 
            this.txtSmsTime.Anchor = AnchorStyles.Top;
            this.txtSmsTime.Enabled = false;
            this.txtSmsTime.Location = new Point(904, 227);
            this.txtSmsTime.MaxLength = 10;
            this.txtSmsTime.Name = "txtSmsTime";
            this.txtSmsTime.Size = new Size(149, 20);
            this.txtSmsTime.TabIndex = 56;
            this.txtSmsTime.KeyPress += new KeyPressEventHandler(this.txtSmsTime_KeyPress);
            // 
            // cbSmsInterval
            // 
            this.cbSmsInterval.Anchor = AnchorStyles.Top;
            this.cbSmsInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSmsInterval.FormattingEnabled = true;
            this.cbSmsInterval.Items.AddRange(new object[] {
            "--Select--",
            "HOURS",
            "DAY",
            "MONTH",
            "YEAR"});
            this.cbSmsInterval.Location = new Point(902, 191);
            this.cbSmsInterval.Name = "cbSmsInterval";
            this.cbSmsInterval.Size = new Size(182, 21);
            this.cbSmsInterval.TabIndex = 54;
            this.cbSmsInterval.SelectedIndexChanged += new EventHandler(this.cbSmsInterval_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(785, 193);
            this.label7.Name = "label7";
            this.label7.Size = new Size(108, 17);
            this.label7.TabIndex = 55;
            this.label7.Text = "SMS INTERVAL";
            // 
            // txtSendOnSelfContact
            // 
            this.txtSendOnSelfContact.Anchor = AnchorStyles.Top;
            this.txtSendOnSelfContact.Location = new Point(620, 189);
            this.txtSendOnSelfContact.MaxLength = 10;
            this.txtSendOnSelfContact.Name = "txtSendOnSelfContact";
            this.txtSendOnSelfContact.Size = new Size(149, 20);
            this.txtSendOnSelfContact.TabIndex = 53;
            this.txtSendOnSelfContact.KeyPress += new KeyPressEventHandler(this.txtSendOnSelfContact_KeyPress);
            // 
            // chbOnCustomer
            // 
            this.chbOnCustomer.Anchor = AnchorStyles.Top;
            this.chbOnCustomer.AutoSize = true;
            this.chbOnCustomer.Location = new Point(452, 215);
            this.chbOnCustomer.Name = "chbOnCustomer";
            this.chbOnCustomer.Size = new Size(193, 17);
            this.chbOnCustomer.TabIndex = 52;
            this.chbOnCustomer.Text = "SEND ON CUSTOMER CONTACT";
            this.chbOnCustomer.UseVisualStyleBackColor = true;
            // 
            // chbSendOnSelfCont
            // 
            this.chbSendOnSelfCont.Anchor = AnchorStyles.Top;
            this.chbSendOnSelfCont.AutoSize = true;
            this.chbSendOnSelfCont.Location = new Point(452, 192);
            this.chbSendOnSelfCont.Name = "chbSendOnSelfCont";
            this.chbSendOnSelfCont.Size = new Size(158, 17);
            this.chbSendOnSelfCont.TabIndex = 51;
            this.chbSendOnSelfCont.Text = "SEND ON SELF CONTACT";
            this.chbSendOnSelfCont.UseVisualStyleBackColor = true;
            this.chbSendOnSelfCont.CheckedChanged += new EventHandler(this.chbSendOnSelfCont_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(582, 126);
            this.label6.Name = "label6";
            this.label6.Size = new Size(13, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "+";
            // 
            // lblBillNoed
            // 
            this.lblBillNoed.Anchor = AnchorStyles.Top;
            this.lblBillNoed.AutoSize = true;
            this.lblBillNoed.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillNoed.Location = new Point(449, 71);
            this.lblBillNoed.Name = "lblBillNoed";
            this.lblBillNoed.Size = new Size(53, 15);
            this.lblBillNoed.TabIndex = 49;
            this.lblBillNoed.Text = "BILL NO";
            // 
            // lblBeforeBillNoed
            // 
            this.lblBeforeBillNoed.Anchor = AnchorStyles.Top;
            this.lblBeforeBillNoed.AutoSize = true;
            this.lblBeforeBillNoed.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforeBillNoed.Location = new Point(342, 71);
            this.lblBeforeBillNoed.Name = "lblBeforeBillNoed";
            this.lblBeforeBillNoed.Size = new Size(105, 15);
            this.lblBeforeBillNoed.TabIndex = 48;
            this.lblBeforeBillNoed.Text = "BEFORE BILL NO";
            // 
            // label29
            // 
            this.label29.Anchor = AnchorStyles.Top;
            this.label29.AutoSize = true;
            this.label29.Location = new Point(522, 126);
            this.label29.Name = "label29";
            this.label29.Size = new Size(13, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "+";
            // 
            // lblBillNo
            // 
            this.lblBillNo.Anchor = AnchorStyles.Top;
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillNo.Location = new Point(534, 124);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new Size(54, 17);
            this.lblBillNo.TabIndex = 46;
            this.lblBillNo.Text = "A00-01";
            // 
            // txtBeforeBillNo
            // 
            this.txtBeforeBillNo.Anchor = AnchorStyles.Top;
            this.txtBeforeBillNo.Location = new Point(442, 123);
            this.txtBeforeBillNo.Name = "txtBeforeBillNo";
            this.txtBeforeBillNo.Size = new Size(70, 20);
            this.txtBeforeBillNo.TabIndex = 7;
            this.txtBeforeBillNo.TextChanged += new EventHandler(this.txtBeforeBillNo_TextChanged);
            // 
            // label28
            // 
            this.label28.Anchor = AnchorStyles.Top;
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = Color.Red;
            this.label28.Location = new Point(394, 32);
            this.label28.Name = "label28";
            this.label28.Size = new Size(15, 20);
            this.label28.TabIndex = 44;
            this.label28.Text = "*";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.Red;
            this.label24.Location = new Point(1105, 68);
            this.label24.Name = "label24";
            this.label24.Size = new Size(15, 20);
            this.label24.TabIndex = 43;
            this.label24.Text = "*";
            // 
            // label19
            // 
            this.label19.Anchor = AnchorStyles.Top;
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Red;
            this.label19.Location = new Point(455, 5);
            this.label19.Name = "label19";
            this.label19.Size = new Size(15, 20);
            this.label19.TabIndex = 42;
            this.label19.Text = "*";
            // 
            // label15
            // 
            this.label15.Anchor = AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(211, 4);
            this.label15.Name = "label15";
            this.label15.Size = new Size(15, 20);
            this.label15.TabIndex = 41;
            this.label15.Text = "*";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top;
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new Point(708, 257);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(89, 31);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = AnchorStyles.Top;
            this.btnSubmit.BackColor = Color.Teal;
            this.btnSubmit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new Point(576, 257);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(89, 31);
            this.btnSubmit.TabIndex = 12;
            this.btnSubmit.Text = "SUBMIT";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // dgvSms
            // 
            this.dgvSms.AllowUserToAddRows = false;
            this.dgvSms.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSms.Location = new Point(53, 304);
            this.dgvSms.Name = "dgvSms";
            this.dgvSms.ReadOnly = true;
            this.dgvSms.Size = new Size(1194, 181);
            this.dgvSms.TabIndex = 38;
            this.dgvSms.CellClick += new DataGridViewCellEventHandler(this.dgvSms_CellClick);
            this.dgvSms.CellContentClick += new DataGridViewCellEventHandler(this.dgvSms_CellContentClick);
            this.dgvSms.MouseHover += new EventHandler(this.dgvSms_MouseHover);
            // 
            // comboService
            // 
            this.comboService.Anchor = AnchorStyles.Top;
            this.comboService.FormattingEnabled = true;
            this.comboService.Items.AddRange(new object[] {
            "ACTIVATE",
            "DEACTIVATE"});
            this.comboService.Location = new Point(990, 29);
            this.comboService.Name = "comboService";
            this.comboService.Size = new Size(130, 21);
            this.comboService.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(891, 32);
            this.label8.Name = "label8";
            this.label8.Size = new Size(99, 17);
            this.label8.TabIndex = 36;
            this.label8.Text = "SMS SERVICE";
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Top;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Tomato;
            this.lblMessage.Location = new Point(234, 216);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(182, 81);
            this.lblMessage.TabIndex = 35;
            this.lblMessage.Text = "0";
            // 
            // label27
            // 
            this.label27.Anchor = AnchorStyles.Top;
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(234, 189);
            this.label27.Name = "label27";
            this.label27.Size = new Size(212, 17);
            this.label27.TabIndex = 34;
            this.label27.Text = "MESSAGE FORMAT PREVIEW -";
            // 
            // txtGreeting
            // 
            this.txtGreeting.Anchor = AnchorStyles.Top;
            this.txtGreeting.Location = new Point(419, 148);
            this.txtGreeting.Name = "txtGreeting";
            this.txtGreeting.Size = new Size(66, 20);
            this.txtGreeting.TabIndex = 11;
            this.txtGreeting.TextChanged += new EventHandler(this.txtGreeting_TextChanged);
            // 
            // lblGreetinged
            // 
            this.lblGreetinged.Anchor = AnchorStyles.Top;
            this.lblGreetinged.AutoSize = true;
            this.lblGreetinged.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGreetinged.Location = new Point(442, 100);
            this.lblGreetinged.Name = "lblGreetinged";
            this.lblGreetinged.Size = new Size(69, 15);
            this.lblGreetinged.TabIndex = 32;
            this.lblGreetinged.Text = "GREETING";
            // 
            // label22
            // 
            this.label22.Anchor = AnchorStyles.Top;
            this.label22.AutoSize = true;
            this.label22.Location = new Point(400, 151);
            this.label22.Name = "label22";
            this.label22.Size = new Size(13, 13);
            this.label22.TabIndex = 31;
            this.label22.Text = "+";
            // 
            // label23
            // 
            this.label23.Anchor = AnchorStyles.Top;
            this.label23.AutoSize = true;
            this.label23.Location = new Point(328, 151);
            this.label23.Name = "label23";
            this.label23.Size = new Size(13, 13);
            this.label23.TabIndex = 30;
            this.label23.Text = "+";
            // 
            // lblTotalPending
            // 
            this.lblTotalPending.Anchor = AnchorStyles.Top;
            this.lblTotalPending.AutoSize = true;
            this.lblTotalPending.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPending.Location = new Point(339, 149);
            this.lblTotalPending.Name = "lblTotalPending";
            this.lblTotalPending.Size = new Size(52, 17);
            this.lblTotalPending.TabIndex = 29;
            this.lblTotalPending.Text = "600.00";
            // 
            // lblTotalPendinged
            // 
            this.lblTotalPendinged.Anchor = AnchorStyles.Top;
            this.lblTotalPendinged.AutoSize = true;
            this.lblTotalPendinged.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPendinged.Location = new Point(337, 99);
            this.lblTotalPendinged.Name = "lblTotalPendinged";
            this.lblTotalPendinged.Size = new Size(102, 15);
            this.lblTotalPendinged.TabIndex = 28;
            this.lblTotalPendinged.Text = "TOTAL PENDING";
            // 
            // txtBeforePendingAmt
            // 
            this.txtBeforePendingAmt.Anchor = AnchorStyles.Top;
            this.txtBeforePendingAmt.Location = new Point(937, 123);
            this.txtBeforePendingAmt.Name = "txtBeforePendingAmt";
            this.txtBeforePendingAmt.Size = new Size(97, 20);
            this.txtBeforePendingAmt.TabIndex = 10;
            this.txtBeforePendingAmt.TextChanged += new EventHandler(this.txtBeforePendingAmt_TextChanged);
            // 
            // lblBeforePendingAmted
            // 
            this.lblBeforePendingAmted.Anchor = AnchorStyles.Top;
            this.lblBeforePendingAmted.AutoSize = true;
            this.lblBeforePendingAmted.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforePendingAmted.Location = new Point(936, 71);
            this.lblBeforePendingAmted.Name = "lblBeforePendingAmted";
            this.lblBeforePendingAmted.Size = new Size(142, 15);
            this.lblBeforePendingAmted.TabIndex = 26;
            this.lblBeforePendingAmted.Text = "BEFORE PENDING AMT";
            // 
            // label17
            // 
            this.label17.Anchor = AnchorStyles.Top;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(922, 126);
            this.label17.Name = "label17";
            this.label17.Size = new Size(13, 13);
            this.label17.TabIndex = 25;
            this.label17.Text = "+";
            // 
            // label18
            // 
            this.label18.Anchor = AnchorStyles.Top;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(860, 126);
            this.label18.Name = "label18";
            this.label18.Size = new Size(13, 13);
            this.label18.TabIndex = 24;
            this.label18.Text = "+";
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.Anchor = AnchorStyles.Top;
            this.lblTotalPaid.AutoSize = true;
            this.lblTotalPaid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPaid.Location = new Point(874, 124);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Size = new Size(52, 17);
            this.lblTotalPaid.TabIndex = 23;
            this.lblTotalPaid.Text = "400.00";
            // 
            // lblTotalPaided
            // 
            this.lblTotalPaided.Anchor = AnchorStyles.Top;
            this.lblTotalPaided.AutoSize = true;
            this.lblTotalPaided.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPaided.Location = new Point(861, 71);
            this.lblTotalPaided.Name = "lblTotalPaided";
            this.lblTotalPaided.Size = new Size(74, 15);
            this.lblTotalPaided.TabIndex = 22;
            this.lblTotalPaided.Text = "TOTAL PAID";
            // 
            // txtBeforePaidAmt
            // 
            this.txtBeforePaidAmt.Anchor = AnchorStyles.Top;
            this.txtBeforePaidAmt.Location = new Point(767, 123);
            this.txtBeforePaidAmt.Name = "txtBeforePaidAmt";
            this.txtBeforePaidAmt.Size = new Size(91, 20);
            this.txtBeforePaidAmt.TabIndex = 9;
            this.txtBeforePaidAmt.TextChanged += new EventHandler(this.txtBeforePaidAmt_TextChanged);
            // 
            // lblBeforePaidAmted
            // 
            this.lblBeforePaidAmted.Anchor = AnchorStyles.Top;
            this.lblBeforePaidAmted.AutoSize = true;
            this.lblBeforePaidAmted.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforePaidAmted.Location = new Point(746, 71);
            this.lblBeforePaidAmted.Name = "lblBeforePaidAmted";
            this.lblBeforePaidAmted.Size = new Size(114, 15);
            this.lblBeforePaidAmted.TabIndex = 20;
            this.lblBeforePaidAmted.Text = "BEFORE PAID AMT";
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(754, 126);
            this.label13.Name = "label13";
            this.label13.Size = new Size(13, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "+";
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(689, 126);
            this.label14.Name = "label14";
            this.label14.Size = new Size(13, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "+";
            // 
            // lblTotalBill
            // 
            this.lblTotalBill.Anchor = AnchorStyles.Top;
            this.lblTotalBill.AutoSize = true;
            this.lblTotalBill.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBill.Location = new Point(697, 124);
            this.lblTotalBill.Name = "lblTotalBill";
            this.lblTotalBill.Size = new Size(60, 17);
            this.lblTotalBill.TabIndex = 17;
            this.lblTotalBill.Text = "1000.00";
            // 
            // lblTotalBilled
            // 
            this.lblTotalBilled.Anchor = AnchorStyles.Top;
            this.lblTotalBilled.AutoSize = true;
            this.lblTotalBilled.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBilled.Location = new Point(666, 71);
            this.lblTotalBilled.Name = "lblTotalBilled";
            this.lblTotalBilled.Size = new Size(72, 15);
            this.lblTotalBilled.TabIndex = 16;
            this.lblTotalBilled.Text = "TOTAL BILL";
            // 
            // txtBeforeBillAmt
            // 
            this.txtBeforeBillAmt.Anchor = AnchorStyles.Top;
            this.txtBeforeBillAmt.Location = new Point(595, 123);
            this.txtBeforeBillAmt.Name = "txtBeforeBillAmt";
            this.txtBeforeBillAmt.Size = new Size(93, 20);
            this.txtBeforeBillAmt.TabIndex = 8;
            this.txtBeforeBillAmt.TextChanged += new EventHandler(this.txtBeforeBillAmt_TextChanged);
            // 
            // lblBeforetotalBillAmted
            // 
            this.lblBeforetotalBillAmted.Anchor = AnchorStyles.Top;
            this.lblBeforetotalBillAmted.AutoSize = true;
            this.lblBeforetotalBillAmted.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforetotalBillAmted.Location = new Point(511, 71);
            this.lblBeforetotalBillAmted.Name = "lblBeforetotalBillAmted";
            this.lblBeforetotalBillAmted.Size = new Size(152, 15);
            this.lblBeforetotalBillAmted.TabIndex = 14;
            this.lblBeforetotalBillAmted.Text = "BEFORE TOTAL BILL AMT";
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(429, 126);
            this.label10.Name = "label10";
            this.label10.Size = new Size(13, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "+";
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(393, 126);
            this.label9.Name = "label9";
            this.label9.Size = new Size(13, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "+";
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(402, 124);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(35, 17);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "ABC";
            // 
            // lblNamed
            // 
            this.lblNamed.Anchor = AnchorStyles.Top;
            this.lblNamed.AutoSize = true;
            this.lblNamed.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNamed.Location = new Point(307, 71);
            this.lblNamed.Name = "lblNamed";
            this.lblNamed.Size = new Size(42, 15);
            this.lblNamed.TabIndex = 10;
            this.lblNamed.Text = "NAME";
            // 
            // lblRespected
            // 
            this.lblRespected.Anchor = AnchorStyles.Top;
            this.lblRespected.AutoSize = true;
            this.lblRespected.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRespected.Location = new Point(242, 71);
            this.lblRespected.Name = "lblRespected";
            this.lblRespected.Size = new Size(63, 15);
            this.lblRespected.TabIndex = 9;
            this.lblRespected.Text = "RESPECT";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(251, 174);
            this.label5.Name = "label5";
            this.label5.Size = new Size(54, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "(Ex. Dear)";
            // 
            // txtRespect
            // 
            this.txtRespect.Anchor = AnchorStyles.Top;
            this.txtRespect.Location = new Point(317, 122);
            this.txtRespect.Name = "txtRespect";
            this.txtRespect.Size = new Size(75, 20);
            this.txtRespect.TabIndex = 6;
            this.txtRespect.TextChanged += new EventHandler(this.txtRespect_TextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(243, 124);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "MESSAGE";
            // 
            // txtSenderId
            // 
            this.txtSenderId.Anchor = AnchorStyles.Top;
            this.txtSenderId.Location = new Point(305, 3);
            this.txtSenderId.Name = "txtSenderId";
            this.txtSenderId.Size = new Size(141, 20);
            this.txtSenderId.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(222, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "SENDER ID";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Anchor = AnchorStyles.Top;
            this.txtApiKey.Location = new Point(64, 3);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new Size(143, 20);
            this.txtApiKey.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "API KEY";
            // 
            // comFormName
            // 
            this.comFormName.Anchor = AnchorStyles.Top;
            this.comFormName.FormattingEnabled = true;
            this.comFormName.Items.AddRange(new object[] {
            "BILL",
            "BILL PAYMENT",
            "ESTIMATE"});
            this.comFormName.Location = new Point(255, 30);
            this.comFormName.Name = "comFormName";
            this.comFormName.Size = new Size(136, 21);
            this.comFormName.TabIndex = 1;
            this.comFormName.SelectedIndexChanged += new EventHandler(this.comFormName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(159, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "FORM NAME";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.lblHeader);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1364, 789);
            this.panelHeader.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = AnchorStyles.Top;
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new Point(638, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(161, 26);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "SMS CONFIG";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnlSmsApi
            // 
            this.pnlSmsApi.Controls.Add(this.txtSenderId);
            this.pnlSmsApi.Controls.Add(this.label2);
            this.pnlSmsApi.Controls.Add(this.txtApiKey);
            this.pnlSmsApi.Controls.Add(this.label3);
            this.pnlSmsApi.Controls.Add(this.label15);
            this.pnlSmsApi.Controls.Add(this.label19);
            this.pnlSmsApi.Location = new Point(405, 28);
            this.pnlSmsApi.Name = "pnlSmsApi";
            this.pnlSmsApi.Size = new Size(476, 31);
            this.pnlSmsApi.TabIndex = 59;
            // 
            // SMSConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSConfig";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.WindowsDefaultBounds;
            this.Text = "SMS CONFIG";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SMSConfig_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((ISupportInitialize)(this.dgvSms)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.pnlSmsApi.ResumeLayout(false);
            this.pnlSmsApi.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
