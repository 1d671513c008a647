namespace MelraRia
{
    partial class BillPendingRpt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbCustName = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.cbSortBy = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerDuedate = new System.Windows.Forms.DateTimePicker();
            this.rbduedate = new System.Windows.Forms.RadioButton();
            this.rbtn = new System.Windows.Forms.RadioButton();
            this.rbtd = new System.Windows.Forms.RadioButton();
            this.rbtdn = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblTotalRecords = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // mainPanel
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 0;
            // panelItemControls
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.lblTotalRecords);
            this.panelItemControls.Controls.Add(this.cbCustName);
            this.panelItemControls.Controls.Add(this.label13);
            this.panelItemControls.Controls.Add(this.btnExport);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.dataGridViewReport);
            this.panelItemControls.Controls.Add(this.cbSortBy);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.dateTimePickerDuedate);
            this.panelItemControls.Controls.Add(this.rbduedate);
            this.panelItemControls.Controls.Add(this.rbtn);
            this.panelItemControls.Controls.Add(this.rbtd);
            this.panelItemControls.Controls.Add(this.rbtdn);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Controls.Add(this.txtCustomerName);
            this.panelItemControls.Controls.Add(this.dateTimePickerToDate);
            this.panelItemControls.Controls.Add(this.lblFromDate);
            this.panelItemControls.Controls.Add(this.lblToDate);
            this.panelItemControls.Controls.Add(this.dateTimePickerFromDate);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.btnGenerateReport);
            this.panelItemControls.Location = new System.Drawing.Point(23, 34);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1304, 730);
            this.panelItemControls.TabIndex = 11;
            // cbCustName
            this.cbCustName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustName.FormattingEnabled = true;
            this.cbCustName.Location = new System.Drawing.Point(818, 40);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Size = new System.Drawing.Size(121, 21);
            this.cbCustName.TabIndex = 154;
            // btnExport
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExport.BackColor = System.Drawing.Color.Teal;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnExport.Location = new System.Drawing.Point(784, 104);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(155, 35);
            this.btnExport.TabIndex = 153;
            this.btnExport.Text = "&EXPORT";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // btnFirst
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(564, 539);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 148;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // btnLast
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(925, 539);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 147;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // btnPrevious
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(674, 539);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 146;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // btnNext
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(807, 539);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 145;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // dataGridViewReport
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new System.Drawing.Point(65, 147);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new System.Drawing.Size(1174, 381);
            this.dataGridViewReport.TabIndex = 144;
            this.dataGridViewReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            this.dataGridViewReport.MouseHover += new System.EventHandler(this.dataGridViewReport_MouseHover);
            // cbSortBy
            this.cbSortBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortBy.FormattingEnabled = true;
            this.cbSortBy.Items.AddRange(new object[] {
            "--Select Order--",
            "Ascending",
            "Descending"});
            this.cbSortBy.Location = new System.Drawing.Point(578, 73);
            this.cbSortBy.Name = "cbSortBy";
            this.cbSortBy.Size = new System.Drawing.Size(183, 21);
            this.cbSortBy.TabIndex = 9;
            // label2
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(491, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 17);
            this.label2.TabIndex = 142;
            this.label2.Text = "SORT BY";
            // dateTimePickerDuedate
            this.dateTimePickerDuedate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerDuedate.Location = new System.Drawing.Point(960, 39);
            this.dateTimePickerDuedate.Name = "dateTimePickerDuedate";
            this.dateTimePickerDuedate.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerDuedate.TabIndex = 8;
            // rbduedate
            this.rbduedate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbduedate.AutoSize = true;
            this.rbduedate.Location = new System.Drawing.Point(867, 8);
            this.rbduedate.Name = "rbduedate";
            this.rbduedate.Size = new System.Drawing.Size(80, 17);
            this.rbduedate.TabIndex = 4;
            this.rbduedate.Text = "DUE DATE";
            this.rbduedate.UseVisualStyleBackColor = false;
            // rbtn
            this.rbtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtn.AutoSize = true;
            this.rbtn.Location = new System.Drawing.Point(701, 11);
            this.rbtn.Name = "rbtn";
            this.rbtn.Size = new System.Drawing.Size(86, 17);
            this.rbtn.TabIndex = 3;
            this.rbtn.Text = "CUSTOMER";
            this.rbtn.UseVisualStyleBackColor = true;
            this.rbtn.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // rbtd
            this.rbtd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtd.AutoSize = true;
            this.rbtd.Checked = true;
            this.rbtd.Location = new System.Drawing.Point(567, 11);
            this.rbtd.Name = "rbtd";
            this.rbtd.Size = new System.Drawing.Size(54, 17);
            this.rbtd.TabIndex = 2;
            this.rbtd.TabStop = true;
            this.rbtd.Text = "DATE";
            this.rbtd.UseVisualStyleBackColor = true;
            this.rbtd.CheckedChanged += new System.EventHandler(this.rbtd_CheckedChanged);
            // rbtdn
            this.rbtdn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtdn.AutoSize = true;
            this.rbtdn.Location = new System.Drawing.Point(362, 11);
            this.rbtdn.Name = "rbtdn";
            this.rbtdn.Size = new System.Drawing.Size(178, 17);
            this.rbtdn.TabIndex = 1;
            this.rbtdn.Text = "DATE AND CUSTOMER NAME";
            this.rbtdn.UseVisualStyleBackColor = true;
            this.rbtdn.CheckedChanged += new System.EventHandler(this.rbtdn_CheckedChanged);
            // lblName
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(662, 43);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 17);
            this.lblName.TabIndex = 136;
            this.lblName.Text = "CUSTOMER NAME";
            // txtCustomerName
            this.txtCustomerName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtCustomerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCustomerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.ForeColor = System.Drawing.Color.Navy;
            this.txtCustomerName.Location = new System.Drawing.Point(998, 104);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(130, 29);
            this.txtCustomerName.TabIndex = 7;
            this.txtCustomerName.Visible = false;
            // dateTimePickerToDate
            this.dateTimePickerToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerToDate.Location = new System.Drawing.Point(547, 41);
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            this.dateTimePickerToDate.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerToDate.TabIndex = 6;
            // lblFromDate
            this.lblFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(240, 40);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(98, 17);
            this.lblFromDate.TabIndex = 133;
            this.lblFromDate.Text = "FROM DATE";
            // lblToDate
            this.lblToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(463, 42);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(76, 17);
            this.lblToDate.TabIndex = 134;
            this.lblToDate.Text = "TO DATE";
            // dateTimePickerFromDate
            this.dateTimePickerFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerFromDate.Location = new System.Drawing.Point(359, 40);
            this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            this.dateTimePickerFromDate.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerFromDate.TabIndex = 5;
            // btnPrint
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrint.Location = new System.Drawing.Point(577, 104);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(155, 35);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // btnGenerateReport
            this.btnGenerateReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnGenerateReport.Location = new System.Drawing.Point(386, 104);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(155, 35);
            this.btnGenerateReport.TabIndex = 10;
            this.btnGenerateReport.Text = "&GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // panelHeader
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 831);
            this.panelHeader.TabIndex = 2;
            // label1
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(607, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = " BILL PENDING REPORT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            // lblTotalRecords
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecords.Location = new System.Drawing.Point(355, 541);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(17, 17);
            this.lblTotalRecords.TabIndex = 172;
            this.lblTotalRecords.Text = "0";
            this.lblTotalRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // label13
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(207, 541);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(149, 17);
            this.label13.TabIndex = 171;
            this.label13.Text = "TOTAL RECORDS :";
            // BillPendingRpt
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillPendingRpt";
            this.ShowIcon = false;
            this.Text = "BILL PENDING REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BillPendingRpt_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.ComboBox cbSortBy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerDuedate;
        private System.Windows.Forms.RadioButton rbduedate;
        private System.Windows.Forms.RadioButton rbtn;
        private System.Windows.Forms.RadioButton rbtd;
        private System.Windows.Forms.RadioButton rbtdn;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ComboBox cbCustName;
        private System.Windows.Forms.Label lblTotalRecords;
        private System.Windows.Forms.Label label13;
    }
}
