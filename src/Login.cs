/*
 * Handles sign-in and sets up the session. On load it fills the financial year list and selects
 * the highest active year. On login it checks activation first, then the user name and password,
 * and stores the user id. If at most one year is listed, it opens the financial year setup
 * instead. Otherwise it loads the session values for the chosen year into static fields of
 * DataAccessClass, opens a new MDIParent, closes any older ones and hides itself. Closing this
 * form by the user with no main window open ends the application.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Login : Form
    {
        /// <summary>
        /// The one data access object for this form; UserId and FYearId are set on it during login.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();

        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindFinancialYear(cbFinancialYear);
                // Picks the highest FYearID among active years. With no active year, the selection
                // stays as bindFinancialYear left it.
                DataTable dt = objdal.GetDataTable("SELECT TOP 1 FYearID FROM FinancialYear WHERE IsActive=1 ORDER BY FYearID DESC");
                if (dt.Rows.Count > 0)
                {
                    cbFinancialYear.SelectedValue = Convert.ToString(dt.Rows[0]["FYearID"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void Login_VisibleChanged(object sender, EventArgs e)
        {
            // Runs each time the form is shown again, so a password never carries over, and the
            // cursor starts in the user name box.
            if (Visible)
            {
                txtPassword.Clear();
                txtUserName.Focus();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                ActivationState licence = ActivationStateHelper.RepairAndGetCurrent(objdal);
                // Login is allowed with full activation, or with an active trial row that has not
                // expired. An expired active row gets a message with its expiry date and the word
                // "trial period" or "licence"; any other case gets the not-activated message.
                if (!ActivationStateHelper.IsFullActivation(licence) && !(licence.HasActiveRow && licence.IsTrial && !licence.IsExpired))
                {
                    MessageBox.Show(licence.HasActiveRow && licence.IsExpired
                        ? "The " + (licence.IsTrial ? "trial period" : "licence") + " expired on " + licence.ExpiryDate.Value.ToString("dd/MM/yyyy") + ". Please activate the software."
                        : "This copy of the software is not activated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The user name is trimmed but the password is not, so spaces in the password
                // count. Both values are passed as parameters.
                DataTable user = Query("SELECT Userid FROM UserMaster WHERE Username=@p0 AND Password=@p1", txtUserName.Text.Trim(), txtPassword.Text);
                if (user.Rows.Count == 0)
                {
                    MessageBox.Show("Invalid user name or password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Clear();
                    txtPassword.Focus();
                    return;
                }
                objdal.UserId = Convert.ToString(user.Rows[0]["Userid"]);
                // The same id is copied to FavouriteMenuAccess.CreationId so favourite menus are
                // saved for this user.
                FavouriteMenuAccess.CreationId = objdal.UserId;

                // One entry or fewer is treated as no financial year set up, and the year setup
                // opens for the current year starting 1 April. In January to March of year Y the
                // text is "01-04-(Y-1)"; from April it is "01-04-Y".
                if (cbFinancialYear.Items.Count <= 1)
                {
                    DateTime today = DateTime.Today;
                    new FinancialYearMaster("01-04-" + (today.Month >= 4 ? today.Year : today.Year - 1)).Show();
                    Hide();
                    return;
                }
                // Rejects a selection whose value is "0" or missing; Convert.ToString turns null
                // into an empty string, so the first test does not throw.
                if (Convert.ToString(cbFinancialYear.SelectedValue) == "0" || cbFinancialYear.SelectedValue == null)
                {
                    MessageBox.Show("Please select the financial year.", Text);
                    cbFinancialYear.Focus();
                    return;
                }

                // Session values are filled before the main window is created.
                LoadSession(Convert.ToString(cbFinancialYear.SelectedValue));
                MDIParent main = new MDIParent(this);
                main.Show();
                // ToList takes a copy because closing forms changes Application.OpenForms during
                // the loop; the new window is left out.
                foreach (MDIParent old in Application.OpenForms.OfType<MDIParent>().Where(f => f != main).ToList())
                {
                    old.Close();
                }
                // Hidden rather than closed, because the new MDIParent is given this form.
                Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a user close with no main window open ends the application; closes made in
            // code, or while an MDIParent is open, leave it running.
            if (e.CloseReason == CloseReason.UserClosing && !Application.OpenForms.OfType<MDIParent>().Any())
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Fills the session values the screens read: the financial year, the company and the
        /// BillConfig settings of that year.
        /// </summary>
        private void LoadSession(string fYearId)
        {
            // If the year id has no row, Rows[0] throws here and the message is shown by the catch
            // in btnLogin_Click.
            DataTable fy = Query("SELECT StartDate, EndDate, IsActive FROM FinancialYear WHERE FYearID=@p0", fYearId);
            objdal.FYearId = fYearId;
            DataAccessClass._startdt = Convert.ToDateTime(fy.Rows[0]["StartDate"]);
            DataAccessClass._enddt = Convert.ToDateTime(fy.Rows[0]["EndDate"]);
            // IsActive is stored as the text "True" or "False" from Flag.
            DataAccessClass._IsActive = Flag(fy.Rows[0]["IsActive"]);

            // Takes the company row with the lowest Id. If the table is empty, the company statics
            // keep any values from an earlier login.
            DataTable cp = objdal.GetDataTable("SELECT TOP 1 * FROM CompanyDtls ORDER BY Id");
            if (cp.Rows.Count > 0)
            {
                DataRow c = cp.Rows[0];
                DataAccessClass._CName = Col(c, "CName");
                DataAccessClass._GSTIN = Col(c, "GSTIN");
                DataAccessClass._Contactno = Col(c, "Contactno");
                // The "as" cast gives null for DBNull or a non-byte value, and the next check
                // turns that into an empty array.
                DataAccessClass._photo_aray = cp.Columns.Contains("image") ? c["image"] as byte[] : null;
            }
            if (DataAccessClass._photo_aray == null)
            {
                DataAccessClass._photo_aray = new byte[0];
            }

            // Uses the latest BillConfig of the chosen year. With no row, the BillConfig statics
            // keep their earlier values.
            DataTable bc = Query("SELECT TOP 1 * FROM BillConfig WHERE FYearId=@p0 ORDER BY BillConfigId DESC", fYearId);
            if (bc.Rows.Count > 0)
            {
                LoadBillConfig(bc.Rows[0]);
            }
            objdal.UserFunctionAccess(DataAccessClass.FunctionName);
            NumericCompatibilityHelper.RepairKnownBlankNumericText(objdal);
        }

        /// <summary>
        /// The reverse of BillInvoiceConfig.SetBillDetails: 1/0 columns become "True"/"False" (or
        /// bool), keyword and text columns are copied as stored. "Static=Column" where the names differ.
        /// </summary>
        private static readonly string[] FlagColumns =
        {
            "RawStockMinusOnSale", "FollowupReminder", "ShowSalesManDtls", "OperateMultiform",
            "bankdetails=BankDetails", "openingbal=OpeningBalance", "pendingbal=PendingAmt", "BillDiscount",
            "prependingbal=PrePendingAmt", "juridiction=Juridiction", "logo=Logo",
            "PurchaseDuplicateProduct=PurchaseProductDuplicate", "SaleDuplicateProduct=SaleProductDuplicate",
            "ShowDiscount", "ShowHsnCode", "ShowUom", "ShowStock", "VoucherNoVisiablity=ShowVoucherNoOnBill",
            "ShowItemDesc", "EnableLTI", "AddServiceInBill", "AddMechanicInBill", "QtyCalculation", "ShowVoucherTotal",
            "ShowVoucherPrice", "ShowVoucherBarcode=ShowVoucherBarcodeOnGrid", "EditableFinalAmount",
            "CustWiseProductRate", "UnitQtyCalculation", "CalculationBySalePrice", "ProductTemplateCustWise",
            "ShowAddrAndGstinOnBill", "QtyZeroDispayOnPrint", "MultilineTextBox", "FreeQtyCalculation",
            "LPPrice=LastPurPrice", "CalculationByUnitSize", "BatteryFollowup", "CalculationByWholesaleUnit",
            "CustomerWiseFollowup", "ProductWiseInclusiveandExclusiveGstCalculation", "SetProductName",
            "SqftCalculation", "PartNoSearchCriteria"
        };

        /// <summary>
        /// Read with Col, so values are trimmed and a missing column gives an empty string.
        /// </summary>
        private static readonly string[] TextColumns =
        {
            "BillNoIntial", "BillNo", "BillFormat", "GstCalculation=GstProductOrBillWise", "BillByProductOrBarcode",
            "VoucherBy=VoucherByPurOrBill", "Field1Label", "Field2Label", "Field3Label", "Field4Label", "Field5Label",
            "Field6Label", "MainMenuDesign", "ItemPriceGstCalculation=ItemRateGstCalculation", "lblPrefixPostfix",
            "BillGridFont", "ReceiptFormat", "TempletType", "CalculationFieldLabel", "OtherChargesLabel",
            "ProductWiseDiscountCalculationbyPerOrAmt", "PaymentSearch", "SearchBy", "OnlyDisplayWholesaleUnit",
            "BarcodePaperFormat", "EnableLTIValue", "BillType"
        };

        private static void LoadBillConfig(DataRow r)
        {
            foreach (string pair in FlagColumns)
            {
                // The column is the part after "=", and IndexOf of -1 plus 1 gives the whole name
                // when there is no "=". So "logo=Logo" reads column Logo into static logo, and
                // "ShowUom" reads and sets ShowUom.
                SetStatic(pair, Flag(r, pair.Substring(pair.IndexOf('=') + 1)));
            }
            foreach (string pair in TextColumns)
            {
                SetStatic(pair, Col(r, pair.Substring(pair.IndexOf('=') + 1)));
            }
            // These three statics are bool, so the "True" text is turned into a bool instead of
            // going through SetStatic.
            DataAccessClass.IsAllowedStkInNegative = Flag(r, "IsAllowedStkInNegative") == "True";
            DataAccessClass.IsAllowedDirectSales = Flag(r, "IsAllowedDirectSales") == "True";
            DataAccessClass.IsMaintainStock = Flag(r, "IsMaintainStock") == "True";
        }

        private static void SetStatic(string pair, string value)
        {
            int i = pair.IndexOf('=');
            // The static field is found by name through reflection. A name with no public field
            // gives null, so SetValue throws, and the field must accept a string.
            typeof(DataAccessClass).GetField(i < 0 ? pair : pair.Substring(0, i)).SetValue(null, value);
        }

        private static string Col(DataRow r, string column)
        {
            // A missing column gives an empty string, and DBNull converts to an empty string as
            // well.
            return r.Table.Columns.Contains(column) ? Convert.ToString(r[column]).Trim() : "";
        }

        private static string Flag(DataRow r, string column)
        {
            // A missing column reads as "False".
            return r.Table.Columns.Contains(column) ? Flag(r[column]) : "False";
        }

        private static string Flag(object value)
        {
            string s = Convert.ToString(value).Trim();
            // "1" or "true" in any letter case gives "True"; "0", empty text, "yes" and every
            // other value give "False".
            return s == "1" || s.Equals("True", StringComparison.OrdinalIgnoreCase) ? "True" : "False";
        }

        /// <summary>
        /// Runs a query whose values travel as parameters @p0, @p1, ...
        /// </summary>
        internal static DataTable Query(string sql, params object[] values)
        {
            // Opens and disposes a new connection on each call. Values map to @p0, @p1... by
            // position, a null value is sent as DBNull, and AddWithValue infers each type from the
            // value.
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(DataAccessClass.sGetString))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        #region Designer
        private Label lblTitle;
        private Label lblUserName;
        private Label lblPassword;
        private Label lblFinancialYear;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private ComboBox cbFinancialYear;
        private Button btnLogin;
        private Button btnCancel;

        /// <summary>
        /// txtPassword masks its text. AcceptButton makes Enter run btnLogin_Click, and
        /// CancelButton makes Esc run btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblUserName = new Label();
            lblPassword = new Label();
            lblFinancialYear = new Label();
            txtUserName = new TextBox();
            txtPassword = new TextBox();
            cbFinancialYear = new ComboBox();
            btnLogin = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "LOGIN";
            lblTitle.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.SetBounds(0, 15, 380, 30);
            lblUserName.Name = "lblUserName";
            lblUserName.Text = "USER NAME";
            lblUserName.SetBounds(30, 65, 120, 20);
            txtUserName.Name = "txtUserName";
            txtUserName.SetBounds(150, 62, 200, 20);
            txtUserName.TabIndex = 0;
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "PASSWORD";
            lblPassword.SetBounds(30, 100, 120, 20);
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(150, 97, 200, 20);
            txtPassword.TabIndex = 1;
            lblFinancialYear.Name = "lblFinancialYear";
            lblFinancialYear.Text = "FINANCIAL YEAR";
            lblFinancialYear.SetBounds(30, 135, 120, 20);
            cbFinancialYear.Name = "cbFinancialYear";
            cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFinancialYear.SetBounds(150, 132, 200, 21);
            cbFinancialYear.TabIndex = 2;
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "&LOGIN";
            btnLogin.SetBounds(150, 175, 95, 30);
            btnLogin.TabIndex = 3;
            btnLogin.Click += new EventHandler(btnLogin_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "&CANCEL";
            btnCancel.SetBounds(255, 175, 95, 30);
            btnCancel.TabIndex = 4;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
            ClientSize = new Size(380, 230);
            Controls.AddRange(new Control[] { lblTitle, lblUserName, txtUserName, lblPassword, txtPassword, lblFinancialYear, cbFinancialYear, btnLogin, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MelraRia";
            Load += new EventHandler(Login_Load);
            VisibleChanged += new EventHandler(Login_VisibleChanged);
            FormClosed += new FormClosedEventHandler(Login_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
