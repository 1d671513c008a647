namespace MelraRia
{
    partial class PurchaseAndSalesAnalysisDtls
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAvgSalesPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAvgPurPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBillTotalSum = new System.Windows.Forms.Label();
            this.lblBillQtySum = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPurTotalSum = new System.Windows.Forms.Label();
            this.lblPurQtySum = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.cbCustName = new System.Windows.Forms.ComboBox();
            this.lblCustName = new System.Windows.Forms.Label();
            this.dgvSalesAnalysis = new System.Windows.Forms.DataGridView();
            this.dgvPurchaseAnalysis = new System.Windows.Forms.DataGridView();
            this.cbProductName = new System.Windows.Forms.ComboBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.cbSearchCriteria = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Teal;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(-3, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1377, 751);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(608, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(388, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "PURCHASE AND SALES ANALYSIS";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.cbFinancialYear);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtAvgSalesPrice);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtAvgPurPrice);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblBillTotalSum);
            this.panel2.Controls.Add(this.lblBillQtySum);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblPurTotalSum);
            this.panel2.Controls.Add(this.lblPurQtySum);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.btnGenerateReport);
            this.panel2.Controls.Add(this.cbCustName);
            this.panel2.Controls.Add(this.lblCustName);
            this.panel2.Controls.Add(this.dgvSalesAnalysis);
            this.panel2.Controls.Add(this.dgvPurchaseAnalysis);
            this.panel2.Controls.Add(this.cbProductName);
            this.panel2.Controls.Add(this.lblProductName);
            this.panel2.Controls.Add(this.cbSearchCriteria);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.dateTimePickerToDate);
            this.panel2.Controls.Add(this.lblFromDate);
            this.panel2.Controls.Add(this.lblToDate);
            this.panel2.Controls.Add(this.dateTimePickerFromDate);
            this.panel2.Location = new System.Drawing.Point(11, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1353, 714);
            this.panel2.TabIndex = 0;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new System.Drawing.Point(645, 20);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new System.Drawing.Size(231, 32);
            this.cbFinancialYear.TabIndex = 222;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(458, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 20);
            this.label7.TabIndex = 223;
            this.label7.Text = "FINANCIAL YEAR";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(82, 541);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(233, 18);
            this.label5.TabIndex = 221;
            this.label5.Text = "AVG PRICE BY HISTORY---->";
            // 
            // txtAvgSalesPrice
            // 
            this.txtAvgSalesPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtAvgSalesPrice.Location = new System.Drawing.Point(771, 537);
            this.txtAvgSalesPrice.Name = "txtAvgSalesPrice";
            this.txtAvgSalesPrice.ReadOnly = true;
            this.txtAvgSalesPrice.Size = new System.Drawing.Size(179, 20);
            this.txtAvgSalesPrice.TabIndex = 220;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(715, 538);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 18);
            this.label3.TabIndex = 219;
            this.label3.Text = "Sales";
            // 
            // txtAvgPurPrice
            // 
            this.txtAvgPurPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtAvgPurPrice.Location = new System.Drawing.Point(425, 539);
            this.txtAvgPurPrice.Name = "txtAvgPurPrice";
            this.txtAvgPurPrice.ReadOnly = true;
            this.txtAvgPurPrice.Size = new System.Drawing.Size(179, 20);
            this.txtAvgPurPrice.TabIndex = 218;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(335, 539);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 18);
            this.label2.TabIndex = 217;
            this.label2.Text = "Purchase";
            // 
            // lblBillTotalSum
            // 
            this.lblBillTotalSum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBillTotalSum.AutoSize = true;
            this.lblBillTotalSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillTotalSum.Location = new System.Drawing.Point(1176, 500);
            this.lblBillTotalSum.Name = "lblBillTotalSum";
            this.lblBillTotalSum.Size = new System.Drawing.Size(17, 18);
            this.lblBillTotalSum.TabIndex = 216;
            this.lblBillTotalSum.Text = "0";
            // 
            // lblBillQtySum
            // 
            this.lblBillQtySum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBillQtySum.AutoSize = true;
            this.lblBillQtySum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillQtySum.Location = new System.Drawing.Point(948, 500);
            this.lblBillQtySum.Name = "lblBillQtySum";
            this.lblBillQtySum.Size = new System.Drawing.Size(17, 18);
            this.lblBillQtySum.TabIndex = 215;
            this.lblBillQtySum.Text = "0";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(758, 500);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 18);
            this.label4.TabIndex = 214;
            this.label4.Text = "Total";
            // 
            // lblPurTotalSum
            // 
            this.lblPurTotalSum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPurTotalSum.AutoSize = true;
            this.lblPurTotalSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurTotalSum.Location = new System.Drawing.Point(455, 500);
            this.lblPurTotalSum.Name = "lblPurTotalSum";
            this.lblPurTotalSum.Size = new System.Drawing.Size(17, 18);
            this.lblPurTotalSum.TabIndex = 213;
            this.lblPurTotalSum.Text = "0";
            // 
            // lblPurQtySum
            // 
            this.lblPurQtySum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPurQtySum.AutoSize = true;
            this.lblPurQtySum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurQtySum.Location = new System.Drawing.Point(239, 500);
            this.lblPurQtySum.Name = "lblPurQtySum";
            this.lblPurQtySum.Size = new System.Drawing.Size(17, 18);
            this.lblPurQtySum.TabIndex = 212;
            this.lblPurQtySum.Text = "0";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(37, 500);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 18);
            this.label11.TabIndex = 211;
            this.label11.Text = "Total";
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnGenerateReport.Location = new System.Drawing.Point(614, 168);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(155, 35);
            this.btnGenerateReport.TabIndex = 210;
            this.btnGenerateReport.Text = "&GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // cbCustName
            // 
            this.cbCustName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbCustName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustName.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCustName.Location = new System.Drawing.Point(906, 74);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Size = new System.Drawing.Size(276, 28);
            this.cbCustName.TabIndex = 208;
            this.cbCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCustName_KeyPress);
            // 
            // lblCustName
            // 
            this.lblCustName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCustName.AutoSize = true;
            this.lblCustName.BackColor = System.Drawing.Color.Transparent;
            this.lblCustName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustName.Location = new System.Drawing.Point(758, 80);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(142, 17);
            this.lblCustName.TabIndex = 209;
            this.lblCustName.Text = "CUSTOMER NAME";
            // 
            // dgvSalesAnalysis
            // 
            this.dgvSalesAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSalesAnalysis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSalesAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalesAnalysis.Location = new System.Drawing.Point(696, 220);
            this.dgvSalesAnalysis.Name = "dgvSalesAnalysis";
            this.dgvSalesAnalysis.RowHeadersVisible = false;
            this.dgvSalesAnalysis.Size = new System.Drawing.Size(654, 267);
            this.dgvSalesAnalysis.TabIndex = 201;
            // 
            // dgvPurchaseAnalysis
            // 
            this.dgvPurchaseAnalysis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPurchaseAnalysis.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.dgvPurchaseAnalysis.Location = new System.Drawing.Point(27, 220);
            this.dgvPurchaseAnalysis.Name = "dgvPurchaseAnalysis";
            this.dgvPurchaseAnalysis.RowHeadersVisible = false;
            this.dgvPurchaseAnalysis.Size = new System.Drawing.Size(664, 267);
            this.dgvPurchaseAnalysis.TabIndex = 200;
            this.dgvPurchaseAnalysis.UseWaitCursor = true;
            // 
            // cbProductName
            // 
            this.cbProductName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProductName.Location = new System.Drawing.Point(906, 112);
            this.cbProductName.Name = "cbProductName";
            this.cbProductName.Size = new System.Drawing.Size(279, 28);
            this.cbProductName.TabIndex = 198;
            this.cbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductName_KeyPress);
            // 
            // lblProductName
            // 
            this.lblProductName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProductName.AutoSize = true;
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(758, 118);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(131, 17);
            this.lblProductName.TabIndex = 199;
            this.lblProductName.Text = "PRODUCT NAME";
            // 
            // cbSearchCriteria
            // 
            this.cbSearchCriteria.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSearchCriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchCriteria.Items.AddRange(new object[] {
            "--Select--",
            "DATE",
            "DATE AND SUPPLIER NAME",
            "DATE AND CUSTOMER NAME",
            "DATE AND PRODUCT NAME",
            "DATE SUPLLIER AND PRODUCT NAME",
            "DATE CUSTOMER AND PRODUCT NAME",
            "PRODUCT AND SUPPLIER NAME",
            "PRODUCT AND CUSTOMER NAME",
            "SUPPLIER NAME",
            "CUSTOMER NAME",
            "PRODUCT NAME"});
            this.cbSearchCriteria.Location = new System.Drawing.Point(458, 75);
            this.cbSearchCriteria.Name = "cbSearchCriteria";
            this.cbSearchCriteria.Size = new System.Drawing.Size(269, 28);
            this.cbSearchCriteria.TabIndex = 190;
            this.cbSearchCriteria.SelectedIndexChanged += new System.EventHandler(this.cbSearchCriteria_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(307, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 17);
            this.label6.TabIndex = 195;
            this.label6.Text = "SEARCH CRITERIA";
            // 
            // dateTimePickerToDate
            // 
            this.dateTimePickerToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerToDate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerToDate.Location = new System.Drawing.Point(608, 118);
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            this.dateTimePickerToDate.Size = new System.Drawing.Size(111, 22);
            this.dateTimePickerToDate.TabIndex = 192;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(295, 120);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(98, 17);
            this.lblFromDate.TabIndex = 193;
            this.lblFromDate.Text = "FROM DATE";
            // 
            // lblToDate
            // 
            this.lblToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(527, 120);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(76, 17);
            this.lblToDate.TabIndex = 194;
            this.lblToDate.Text = "TO DATE";
            // 
            // dateTimePickerFromDate
            // 
            this.dateTimePickerFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerFromDate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFromDate.Location = new System.Drawing.Point(400, 118);
            this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            this.dateTimePickerFromDate.Size = new System.Drawing.Size(112, 22);
            this.dateTimePickerFromDate.TabIndex = 191;
            // 
            // PurchaseAndSalesAnalysisDtls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.panel1);
            this.Name = "PurchaseAndSalesAnalysisDtls";
            this.Text = "PurchaseAndSalesAnalysisDtls";
            this.Load += new System.EventHandler(this.PurchaseAndSalesAnalysisDtls_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseAnalysis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbSearchCriteria;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
        private System.Windows.Forms.ComboBox cbProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.ComboBox cbCustName;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.DataGridView dgvSalesAnalysis;
        private System.Windows.Forms.DataGridView dgvPurchaseAnalysis;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblPurTotalSum;
        private System.Windows.Forms.Label lblPurQtySum;
        private System.Windows.Forms.Label lblBillTotalSum;
        private System.Windows.Forms.Label lblBillQtySum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAvgSalesPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAvgPurPrice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFinancialYear;
        private System.Windows.Forms.Label label7;
    }
}
