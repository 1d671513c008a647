namespace MelraRia
{
    partial class BillRptWithoutGST
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.txtCustomerName = new System.Windows.Forms.ComboBox();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.rbtC = new System.Windows.Forms.RadioButton();
            this.rbtn = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.btndetails = new System.Windows.Forms.Button();
            this.lblToDate = new System.Windows.Forms.Label();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.rbtd = new System.Windows.Forms.RadioButton();
            this.rbtdn = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1370, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.cbFinancialYear);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.btnExportToExcel);
            this.panelItemControls.Controls.Add(this.txtCustomerName);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label20);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.dataGridViewReport);
            this.panelItemControls.Controls.Add(this.rbtC);
            this.panelItemControls.Controls.Add(this.rbtn);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.dateTimePickerFromDate);
            this.panelItemControls.Controls.Add(this.btndetails);
            this.panelItemControls.Controls.Add(this.lblToDate);
            this.panelItemControls.Controls.Add(this.btnGenerateReport);
            this.panelItemControls.Controls.Add(this.lblFromDate);
            this.panelItemControls.Controls.Add(this.dateTimePickerToDate);
            this.panelItemControls.Controls.Add(this.rbtd);
            this.panelItemControls.Controls.Add(this.rbtdn);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Location = new System.Drawing.Point(29, 32);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1307, 736);
            this.panelItemControls.TabIndex = 0;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new System.Drawing.Point(628, 8);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new System.Drawing.Size(231, 32);
            this.cbFinancialYear.TabIndex = 237;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(478, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 20);
            this.label4.TabIndex = 238;
            this.label4.Text = "FINANCIAL YEAR";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExportToExcel.BackColor = System.Drawing.Color.Teal;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToExcel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnExportToExcel.Location = new System.Drawing.Point(958, 113);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(127, 29);
            this.btnExportToExcel.TabIndex = 236;
            this.btnExportToExcel.Text = "&EXPORT";
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.FormattingEnabled = true;
            this.txtCustomerName.Location = new System.Drawing.Point(863, 80);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(190, 26);
            this.txtCustomerName.TabIndex = 196;
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerName_KeyPress_1);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(351, 519);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
            this.lblTotalRecord.TabIndex = 194;
            this.lblTotalRecord.Text = "0";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(226, 519);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(123, 15);
            this.label20.TabIndex = 195;
            this.label20.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(482, 520);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 14;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(825, 520);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 13;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(592, 520);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 12;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(707, 520);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // dataGridViewReport
            // 
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new System.Drawing.Point(85, 151);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new System.Drawing.Size(1139, 357);
            this.dataGridViewReport.TabIndex = 10;
            this.dataGridViewReport.MouseHover += new System.EventHandler(this.dataGridViewReport_MouseHover);
            // 
            // rbtC
            // 
            this.rbtC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtC.AutoSize = true;
            this.rbtC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtC.Location = new System.Drawing.Point(893, 47);
            this.rbtC.Name = "rbtC";
            this.rbtC.Size = new System.Drawing.Size(95, 17);
            this.rbtC.TabIndex = 3;
            this.rbtC.TabStop = true;
            this.rbtC.Text = "&CONTACT NO";
            this.rbtC.UseVisualStyleBackColor = true;
            this.rbtC.CheckedChanged += new System.EventHandler(this.rbtC_CheckedChanged);
            // 
            // rbtn
            // 
            this.rbtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtn.AutoSize = true;
            this.rbtn.Location = new System.Drawing.Point(756, 50);
            this.rbtn.Name = "rbtn";
            this.rbtn.Size = new System.Drawing.Size(86, 17);
            this.rbtn.TabIndex = 2;
            this.rbtn.Text = "&CUSTOMER";
            this.rbtn.UseVisualStyleBackColor = true;
            this.rbtn.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrint.Location = new System.Drawing.Point(431, 113);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(155, 28);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // dateTimePickerFromDate
            // 
            this.dateTimePickerFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerFromDate.Location = new System.Drawing.Point(344, 83);
            this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            this.dateTimePickerFromDate.Size = new System.Drawing.Size(133, 20);
            this.dateTimePickerFromDate.TabIndex = 4;
            this.dateTimePickerFromDate.ValueChanged += new System.EventHandler(this.dateTimePickerFromDate_ValueChanged);
            // 
            // btndetails
            // 
            this.btndetails.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btndetails.BackColor = System.Drawing.Color.Teal;
            this.btndetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndetails.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndetails.Location = new System.Drawing.Point(607, 113);
            this.btndetails.Name = "btndetails";
            this.btndetails.Size = new System.Drawing.Size(331, 28);
            this.btndetails.TabIndex = 9;
            this.btndetails.Text = "&PRINT REPORT WITH DETAILS";
            this.btndetails.UseVisualStyleBackColor = false;
            this.btndetails.Click += new System.EventHandler(this.btndetails_Click);
            // 
            // lblToDate
            // 
            this.lblToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(489, 85);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(76, 17);
            this.lblToDate.TabIndex = 17;
            this.lblToDate.Text = "TO DATE";
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnGenerateReport.Location = new System.Drawing.Point(253, 113);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(155, 28);
            this.btnGenerateReport.TabIndex = 7;
            this.btnGenerateReport.Text = "&GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(225, 83);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(98, 17);
            this.lblFromDate.TabIndex = 16;
            this.lblFromDate.Text = "FROM DATE";
            // 
            // dateTimePickerToDate
            // 
            this.dateTimePickerToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerToDate.Location = new System.Drawing.Point(573, 84);
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            this.dateTimePickerToDate.Size = new System.Drawing.Size(132, 20);
            this.dateTimePickerToDate.TabIndex = 5;
            this.dateTimePickerToDate.ValueChanged += new System.EventHandler(this.dateTimePickerToDate_ValueChanged);
            // 
            // rbtd
            // 
            this.rbtd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtd.AutoSize = true;
            this.rbtd.Checked = true;
            this.rbtd.Location = new System.Drawing.Point(607, 50);
            this.rbtd.Name = "rbtd";
            this.rbtd.Size = new System.Drawing.Size(54, 17);
            this.rbtd.TabIndex = 1;
            this.rbtd.TabStop = true;
            this.rbtd.Text = "&DATE";
            this.rbtd.UseVisualStyleBackColor = true;
            this.rbtd.CheckedChanged += new System.EventHandler(this.rbtd_CheckedChanged);
            // 
            // rbtdn
            // 
            this.rbtdn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtdn.AutoSize = true;
            this.rbtdn.Location = new System.Drawing.Point(359, 50);
            this.rbtdn.Name = "rbtdn";
            this.rbtdn.Size = new System.Drawing.Size(178, 17);
            this.rbtdn.TabIndex = 0;
            this.rbtdn.Text = "DATE &AND CUSTOMER NAME";
            this.rbtdn.UseVisualStyleBackColor = true;
            this.rbtdn.CheckedChanged += new System.EventHandler(this.rbtdn_CheckedChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(715, 86);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 17);
            this.lblName.TabIndex = 26;
            this.lblName.Text = "CUSTOMER NAME";
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1370, 771);
            this.panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(537, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(278, 26);
            this.label1.TabIndex = 3;
            this.label1.Text = "NON GST BILL REPORT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // BillRptWithoutGST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillRptWithoutGST";
            this.ShowIcon = false;
            this.Text = "BILL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BillRptWithoutGST_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtn;
        private System.Windows.Forms.RadioButton rbtd;
        private System.Windows.Forms.RadioButton rbtdn;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btndetails;
        private System.Windows.Forms.RadioButton rbtC;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox txtCustomerName;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Windows.Forms.ComboBox cbFinancialYear;
        private System.Windows.Forms.Label label4;
    }
}
