namespace MelraRia
{
    partial class CleanFinancialYear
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
            this.pnlMaintainPsize = new System.Windows.Forms.Panel();
            this.pnllogin = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnDeleteCurrentFinancialYear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMaintainPsize.SuspendLayout();
            this.pnllogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMaintainPsize
            // 
            this.pnlMaintainPsize.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMaintainPsize.Controls.Add(this.btnDeleteCurrentFinancialYear);
            this.pnlMaintainPsize.Controls.Add(this.label1);
            this.pnlMaintainPsize.Location = new System.Drawing.Point(27, 59);
            this.pnlMaintainPsize.Name = "pnlMaintainPsize";
            this.pnlMaintainPsize.Size = new System.Drawing.Size(1166, 395);
            this.pnlMaintainPsize.TabIndex = 1;
            // 
            // pnllogin
            // 
            this.pnllogin.Controls.Add(this.label5);
            this.pnllogin.Controls.Add(this.txtPassword);
            this.pnllogin.Controls.Add(this.btnLogin);
            this.pnllogin.Location = new System.Drawing.Point(98, 12);
            this.pnllogin.Name = "pnllogin";
            this.pnllogin.Size = new System.Drawing.Size(1007, 41);
            this.pnllogin.TabIndex = 140;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(344, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "PASSWORD";
            // 
            // txtPassword
            // 
            this.txtPassword.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtPassword.Location = new System.Drawing.Point(447, 15);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(116, 20);
            this.txtPassword.TabIndex = 0;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogin.Location = new System.Drawing.Point(575, 12);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(84, 24);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnDeleteCurrentFinancialYear
            // 
            this.btnDeleteCurrentFinancialYear.BackColor = System.Drawing.Color.Teal;
            this.btnDeleteCurrentFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteCurrentFinancialYear.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteCurrentFinancialYear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnDeleteCurrentFinancialYear.Location = new System.Drawing.Point(425, 71);
            this.btnDeleteCurrentFinancialYear.Name = "btnDeleteCurrentFinancialYear";
            this.btnDeleteCurrentFinancialYear.Size = new System.Drawing.Size(290, 35);
            this.btnDeleteCurrentFinancialYear.TabIndex = 56;
            this.btnDeleteCurrentFinancialYear.Text = "&Delete Current Financial Year";
            this.btnDeleteCurrentFinancialYear.UseVisualStyleBackColor = false;
            this.btnDeleteCurrentFinancialYear.Click += new System.EventHandler(this.btnDeleteCurrentFinancialYear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(393, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "CLEAN FINANCIAL YEAR";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CleanFinancialYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 556);
            this.Controls.Add(this.pnllogin);
            this.Controls.Add(this.pnlMaintainPsize);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleanFinancialYear";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CLEAN FINANCIAL YEAR";
            this.Load += new System.EventHandler(this.CleanFinancialYear_Load);
            this.pnlMaintainPsize.ResumeLayout(false);
            this.pnlMaintainPsize.PerformLayout();
            this.pnllogin.ResumeLayout(false);
            this.pnllogin.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlMaintainPsize;
        private System.Windows.Forms.Panel pnllogin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnDeleteCurrentFinancialYear;
    }
}
