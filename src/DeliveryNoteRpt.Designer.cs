using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    partial class DeliveryNoteRpt
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.Panel();
            panelItemControls = new System.Windows.Forms.Panel();
            btnExportToExcel = new System.Windows.Forms.Button();
            lblTotalRecords = new System.Windows.Forms.Label();
            txtCustomerName = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            cbFinancialYear = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            btnFirst = new System.Windows.Forms.Button();
            btnLast = new System.Windows.Forms.Button();
            btnPrevious = new System.Windows.Forms.Button();
            btnNext = new System.Windows.Forms.Button();
            dataGridViewReport = new System.Windows.Forms.DataGridView();
            btnPrint = new System.Windows.Forms.Button();
            btnGenerateReport = new System.Windows.Forms.Button();
            rbtn = new System.Windows.Forms.RadioButton();
            rbtd = new System.Windows.Forms.RadioButton();
            rbtdn = new System.Windows.Forms.RadioButton();
            lblName = new System.Windows.Forms.Label();
            dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            lblFromDate = new System.Windows.Forms.Label();
            lblToDate = new System.Windows.Forms.Label();
            dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            panelHeader = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            cbDcFormat = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            mainPanel.SuspendLayout();
            panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewReport).BeginInit();
            panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            mainPanel.Controls.Add(panelItemControls);
            mainPanel.Controls.Add(panelHeader);
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(1370, 749);
            mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            panelItemControls.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            panelItemControls.Controls.Add(cbDcFormat);
            panelItemControls.Controls.Add(label2);
            panelItemControls.Controls.Add(btnExportToExcel);
            panelItemControls.Controls.Add(lblTotalRecords);
            panelItemControls.Controls.Add(txtCustomerName);
            panelItemControls.Controls.Add(label13);
            panelItemControls.Controls.Add(cbFinancialYear);
            panelItemControls.Controls.Add(label8);
            panelItemControls.Controls.Add(btnFirst);
            panelItemControls.Controls.Add(btnLast);
            panelItemControls.Controls.Add(btnPrevious);
            panelItemControls.Controls.Add(btnNext);
            panelItemControls.Controls.Add(dataGridViewReport);
            panelItemControls.Controls.Add(btnPrint);
            panelItemControls.Controls.Add(btnGenerateReport);
            panelItemControls.Controls.Add(rbtn);
            panelItemControls.Controls.Add(rbtd);
            panelItemControls.Controls.Add(rbtdn);
            panelItemControls.Controls.Add(lblName);
            panelItemControls.Controls.Add(dateTimePickerToDate);
            panelItemControls.Controls.Add(lblFromDate);
            panelItemControls.Controls.Add(lblToDate);
            panelItemControls.Controls.Add(dateTimePickerFromDate);
            panelItemControls.Location = new System.Drawing.Point(32, 31);
            panelItemControls.Name = "panelItemControls";
            panelItemControls.Size = new System.Drawing.Size(1303, 786);
            panelItemControls.TabIndex = 11;
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Anchor = AnchorStyles.Top;
            btnExportToExcel.BackColor = System.Drawing.Color.Teal;
            btnExportToExcel.FlatStyle = FlatStyle.Flat;
            btnExportToExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnExportToExcel.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnExportToExcel.Location = new System.Drawing.Point(781, 147);
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.Size = new System.Drawing.Size(127, 36);
            btnExportToExcel.TabIndex = 236;
            btnExportToExcel.Text = "&EXPORT";
            btnExportToExcel.UseVisualStyleBackColor = false;
            btnExportToExcel.Click += btnExportToExcel_Click;
            // 
            // lblTotalRecords
            // 
            lblTotalRecords.AutoSize = true;
            lblTotalRecords.BackColor = System.Drawing.Color.Transparent;
            lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTotalRecords.Location = new System.Drawing.Point(377, 531);
            lblTotalRecords.Name = "lblTotalRecords";
            lblTotalRecords.Size = new System.Drawing.Size(17, 17);
            lblTotalRecords.TabIndex = 174;
            lblTotalRecords.Text = "0";
            lblTotalRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCustomerName
            // 
            txtCustomerName.DropDownStyle = ComboBoxStyle.DropDownList;
            txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCustomerName.FormattingEnabled = true;
            txtCustomerName.Location = new System.Drawing.Point(840, 110);
            txtCustomerName.Name = "txtCustomerName";
            txtCustomerName.Size = new System.Drawing.Size(196, 26);
            txtCustomerName.TabIndex = 229;
            txtCustomerName.KeyPress += txtCustomerName_KeyPress_1;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(229, 531);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(149, 17);
            label13.TabIndex = 173;
            label13.Text = "TOTAL RECORDS :";
            // 
            // cbFinancialYear
            // 
            cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFinancialYear.FlatStyle = FlatStyle.Flat;
            cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            cbFinancialYear.FormattingEnabled = true;
            cbFinancialYear.Location = new System.Drawing.Point(603, 57);
            cbFinancialYear.Name = "cbFinancialYear";
            cbFinancialYear.Size = new System.Drawing.Size(231, 32);
            cbFinancialYear.TabIndex = 227;
            cbFinancialYear.TabStop = false;
            cbFinancialYear.SelectedIndexChanged += cbFinancialYear_SelectedIndexChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(376, 63);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(142, 20);
            label8.TabIndex = 228;
            label8.Text = "FINANCIAL YEAR";
            label8.Click += label8_Click;
            // 
            // btnFirst
            // 
            btnFirst.Anchor = AnchorStyles.Top;
            btnFirst.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnFirst.FlatStyle = FlatStyle.Flat;
            btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFirst.ForeColor = SystemColors.ControlText;
            btnFirst.Location = new System.Drawing.Point(611, 529);
            btnFirst.Name = "btnFirst";
            btnFirst.Size = new System.Drawing.Size(86, 23);
            btnFirst.TabIndex = 183;
            btnFirst.Text = "&FIRST";
            btnFirst.UseVisualStyleBackColor = false;
            btnFirst.Click += btnFirst_Click;
            // 
            // btnLast
            // 
            btnLast.Anchor = AnchorStyles.Top;
            btnLast.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnLast.FlatStyle = FlatStyle.Flat;
            btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnLast.ForeColor = SystemColors.ControlText;
            btnLast.Location = new System.Drawing.Point(972, 529);
            btnLast.Name = "btnLast";
            btnLast.Size = new System.Drawing.Size(86, 23);
            btnLast.TabIndex = 182;
            btnLast.Text = "&LAST";
            btnLast.UseVisualStyleBackColor = false;
            btnLast.Click += btnLast_Click;
            // 
            // btnPrevious
            // 
            btnPrevious.Anchor = AnchorStyles.Top;
            btnPrevious.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnPrevious.FlatStyle = FlatStyle.Flat;
            btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPrevious.ForeColor = SystemColors.ControlText;
            btnPrevious.Location = new System.Drawing.Point(721, 529);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new System.Drawing.Size(86, 23);
            btnPrevious.TabIndex = 181;
            btnPrevious.Text = "&PRE";
            btnPrevious.UseVisualStyleBackColor = false;
            btnPrevious.Click += btnPrevious_Click;
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Top;
            btnNext.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnNext.FlatStyle = FlatStyle.Flat;
            btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNext.ForeColor = SystemColors.ControlText;
            btnNext.Location = new System.Drawing.Point(854, 529);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(86, 23);
            btnNext.TabIndex = 180;
            btnNext.Text = "N&EXT";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += btnNext_Click;
            // 
            // dataGridViewReport
            // 
            dataGridViewReport.AllowUserToAddRows = false;
            dataGridViewReport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridViewReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewReport.Location = new System.Drawing.Point(73, 198);
            dataGridViewReport.Name = "dataGridViewReport";
            dataGridViewReport.ReadOnly = true;
            dataGridViewReport.Size = new System.Drawing.Size(1163, 315);
            dataGridViewReport.TabIndex = 42;
            dataGridViewReport.CellClick += dataGridViewReport_CellClick;
            dataGridViewReport.CellContentClick += dataGridViewReport_CellContentClick;
            dataGridViewReport.MouseHover += dataGridViewReport_MouseHover;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Top;
            btnPrint.BackColor = System.Drawing.Color.Teal;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnPrint.Location = new System.Drawing.Point(607, 148);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(155, 35);
            btnPrint.TabIndex = 35;
            btnPrint.Text = "&PRINT";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnGenerateReport
            // 
            btnGenerateReport.Anchor = AnchorStyles.Top;
            btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            btnGenerateReport.FlatStyle = FlatStyle.Flat;
            btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnGenerateReport.Location = new System.Drawing.Point(429, 148);
            btnGenerateReport.Name = "btnGenerateReport";
            btnGenerateReport.Size = new System.Drawing.Size(155, 35);
            btnGenerateReport.TabIndex = 34;
            btnGenerateReport.Text = "&GENERATE REPORT";
            btnGenerateReport.UseVisualStyleBackColor = false;
            btnGenerateReport.Click += btnGenerateReport_Click;
            // 
            // rbtn
            // 
            rbtn.Anchor = AnchorStyles.Top;
            rbtn.AutoSize = true;
            rbtn.Location = new System.Drawing.Point(790, 20);
            rbtn.Name = "rbtn";
            rbtn.Size = new System.Drawing.Size(86, 17);
            rbtn.TabIndex = 41;
            rbtn.Text = "CUSTOMER";
            rbtn.UseVisualStyleBackColor = true;
            rbtn.CheckedChanged += rbtn_CheckedChanged;
            // 
            // rbtd
            // 
            rbtd.Anchor = AnchorStyles.Top;
            rbtd.AutoSize = true;
            rbtd.Checked = true;
            rbtd.Location = new System.Drawing.Point(641, 20);
            rbtd.Name = "rbtd";
            rbtd.Size = new System.Drawing.Size(54, 17);
            rbtd.TabIndex = 40;
            rbtd.TabStop = true;
            rbtd.Text = "DATE";
            rbtd.UseVisualStyleBackColor = true;
            rbtd.CheckedChanged += rbtd_CheckedChanged;
            // 
            // rbtdn
            // 
            rbtdn.Anchor = AnchorStyles.Top;
            rbtdn.AutoSize = true;
            rbtdn.Location = new System.Drawing.Point(393, 20);
            rbtdn.Name = "rbtdn";
            rbtdn.Size = new System.Drawing.Size(178, 17);
            rbtdn.TabIndex = 39;
            rbtdn.Text = "DATE AND CUSTOMER NAME";
            rbtdn.UseVisualStyleBackColor = true;
            rbtdn.CheckedChanged += rbtdn_CheckedChanged;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Top;
            lblName.AutoSize = true;
            lblName.BackColor = System.Drawing.Color.Transparent;
            lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(692, 112);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(142, 17);
            lblName.TabIndex = 38;
            lblName.Text = "CUSTOMER NAME";
            // 
            // dateTimePickerToDate
            // 
            dateTimePickerToDate.Anchor = AnchorStyles.Top;
            dateTimePickerToDate.Location = new System.Drawing.Point(588, 110);
            dateTimePickerToDate.Name = "dateTimePickerToDate";
            dateTimePickerToDate.Size = new System.Drawing.Size(96, 20);
            dateTimePickerToDate.TabIndex = 31;
            // 
            // lblFromDate
            // 
            lblFromDate.Anchor = AnchorStyles.Top;
            lblFromDate.AutoSize = true;
            lblFromDate.BackColor = System.Drawing.Color.Transparent;
            lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFromDate.Location = new System.Drawing.Point(280, 110);
            lblFromDate.Name = "lblFromDate";
            lblFromDate.Size = new System.Drawing.Size(98, 17);
            lblFromDate.TabIndex = 32;
            lblFromDate.Text = "FROM DATE";
            // 
            // lblToDate
            // 
            lblToDate.Anchor = AnchorStyles.Top;
            lblToDate.AutoSize = true;
            lblToDate.BackColor = System.Drawing.Color.Transparent;
            lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblToDate.Location = new System.Drawing.Point(504, 111);
            lblToDate.Name = "lblToDate";
            lblToDate.Size = new System.Drawing.Size(76, 17);
            lblToDate.TabIndex = 33;
            lblToDate.Text = "TO DATE";
            // 
            // dateTimePickerFromDate
            // 
            dateTimePickerFromDate.Anchor = AnchorStyles.Top;
            dateTimePickerFromDate.Location = new System.Drawing.Point(399, 110);
            dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            dateTimePickerFromDate.Size = new System.Drawing.Size(96, 20);
            dateTimePickerFromDate.TabIndex = 30;
            // 
            // panelHeader
            // 
            panelHeader.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelHeader.BackColor = System.Drawing.Color.Teal;
            panelHeader.Controls.Add(label1);
            panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(1370, 777);
            panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(548, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(263, 24);
            label1.TabIndex = 3;
            label1.Text = "DELIVERY NOTE REPORT";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // cbDcFormat
            // 
            cbDcFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbDcFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbDcFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbDcFormat.FormattingEnabled = true;
            cbDcFormat.Items.AddRange(new object[] { "SIMPLE", "STANDARD" });
            cbDcFormat.Location = new System.Drawing.Point(943, 63);
            cbDcFormat.Name = "cbDcFormat";
            cbDcFormat.Size = new System.Drawing.Size(153, 24);
            cbDcFormat.TabIndex = 237;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(842, 68);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(86, 15);
            label2.TabIndex = 238;
            label2.Text = "DC &FORMAT";
            // 
            // DeliveryNoteRpt 
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1370, 749);
            Controls.Add(mainPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeliveryNoteRpt";
            ShowIcon = false;
            Text = "BILL REPORT";
            WindowState = FormWindowState.Maximized;
            Load += DeliveryNoteRpt_Load;
            mainPanel.ResumeLayout(false);
            panelItemControls.ResumeLayout(false);
            panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewReport).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel mainPanel;
        private Panel panelHeader;
        private Panel panelItemControls;
        private Label label1;
        private OpenFileDialog openFileDialog1;
        private Button btnPrint;
        private Button btnGenerateReport;
        private RadioButton rbtn;
        private RadioButton rbtd;
        private RadioButton rbtdn;
        private Label lblName;
        private DateTimePicker dateTimePickerToDate;
        private Label lblFromDate;
        private Label lblToDate;
        private DateTimePicker dateTimePickerFromDate;
        private DataGridView dataGridViewReport;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private ComboBox cbFinancialYear;
        private Label label8;
        private ComboBox txtCustomerName;
        private Label lblTotalRecords;
        private Label label13;
        private Button btnExportToExcel;
        private ComboBox cbDcFormat;
        private Label label2;
    }
}
