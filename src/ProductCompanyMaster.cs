/*
 * Lists product companies from ProComMaster, adds new ones and renames or activates/deactivates an
 * existing one. Eid holds the state: it is 0 in add mode; a grid click loads that row and sets Eid
 * to its id, and clearFormFields sets it back to 0. Every save and every clear reloads the grid.
 * Back is shown only when the product screen set Product.compFlag before this form loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Product company master (ProComMaster), the twin of ProductGroupMaster: add a company or
    /// pick one in the list to rename it or set it active / deactive. Opened from the product
    /// screen (Product.compFlag "Product") it shows Back, which returns there.
    /// </summary>
    public class ProductCompanyMaster : Form
    {
        private readonly DataAccessClass objdal = new DataAccessClass();
        private TextBox txtCompanyName;
        private RadioButton rbActive, rbDeactive;
        private Button btnEdit, btnBack;
        private DataGridView itemsDataGridView;
        /// <summary>
        /// ProComId of the company being edited, read from the grid's SR.NO. column; 0 means a
        /// submit inserts a new row.
        /// </summary>
        private int Eid;

        public ProductCompanyMaster()
        {
            // When ActiveYear returns false, InitializeComponent is skipped, so no controls or
            // Load handler are set up.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "PRODUCT COMPANY MASTER";
            Width = 700;
            Height = 500;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "COMPANY NAME", 10, 10);
            txtCompanyName = ScreenUi.Put(top, new TextBox { Name = "txtCompanyName" }, 120, 10, 300);
            rbActive = ScreenUi.Put(top, new RadioButton { Name = "rbActive", Text = "ACTIVE", Checked = true }, 440, 10, 80);
            rbDeactive = ScreenUi.Put(top, new RadioButton { Name = "rbDeactive", Text = "DEACTIVE" }, 530, 10, 90);
            btnEdit = ScreenUi.Button(top, "btnEdit", "&SUBMIT", 120, 45, btnEdit_Click);
            ScreenUi.Button(top, "btnClear", "&CLEAR", 240, 45, (s, e) => clearFormFields());
            btnBack = ScreenUi.Button(top, "btnBack", "&BACK", 360, 45, btnBack_Click);
            itemsDataGridView = ScreenUi.Grid(this, "itemsDataGridView", true);
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            Load += ProductCompanyMaster_Load;
        }

        private void ProductCompanyMaster_Load(object sender, EventArgs e)
        {
            btnBack.Visible = Product.compFlag == "Product";
            // The flag is cleared straight after it is read, so a later opening from anywhere else
            // hides Back.
            Product.compFlag = string.Empty;
            DisplayData();
        }

        private void DisplayData()
        {
            try
            {
                // CellClick reads cells by these aliases (SR.NO., COMPANY NAME, FLAG), so renaming
                // one here breaks editing.
                DataTable dt = ParamSql.Query("SELECT ProComId AS [SR.NO.],ProComName AS [COMPANY NAME],Flag AS [FLAG] FROM ProComMaster ORDER BY ProComName");
                itemsDataGridView.DataSource = dt;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void clearFormFields()
        {
            Eid = 0;
            txtCompanyName.Text = string.Empty;
            rbActive.Checked = true;
            btnEdit.Text = "&SUBMIT";
            DisplayData();
        }

        /// <summary>Adds a company, or updates the one picked (Eid); a name may be used once.</summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtCompanyName.Text.Trim();
                if (name == "")
                {
                    MessageBox.Show("Please fill all the fields.");
                    return;
                }
                // The row being edited is excluded, so saving company 5 under its own name passes,
                // while the name of any other row is refused; in add mode Eid is 0 and every row
                // is checked.
                if (ParamSql.Query("SELECT ProComId FROM ProComMaster WHERE ProComName=@p0 AND ProComId<>@p1", name, Eid).Rows.Count > 0)
                {
                    MessageBox.Show("Company details already exist.");
                    return;
                }
                string status = rbActive.Checked ? "A" : "D";
                int n = Eid == 0
                    ? ParamSql.Execute("INSERT INTO ProComMaster(ProComName,Flag) VALUES(@p0,@p1)", name, status)
                    : ParamSql.Execute("UPDATE ProComMaster SET ProComName=@p0,Flag=@p1 WHERE ProComId=@p2", name, status, Eid);
                // The message is chosen before clearFormFields resets Eid, which is what tells an
                // insert from an update.
                MessageBox.Show(n > 0 ? (Eid == 0 ? "Company details added successfully." : "Record updated successfully.") : "Record not saved.");
                clearFormFields();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header has RowIndex -1 and selects no company.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = itemsDataGridView.Rows[e.RowIndex];
            Eid = Convert.ToInt32(row.Cells["SR.NO."].Value);
            txtCompanyName.Text = Convert.ToString(row.Cells["COMPANY NAME"].Value);
            // Any flag other than "A" selects DEACTIVE.
            rbActive.Checked = Convert.ToString(row.Cells["FLAG"].Value) == "A";
            rbDeactive.Checked = !rbActive.Checked;
            btnEdit.Text = "&UPDATE";
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back opens a new Product screen under the same MDI parent and only hides this form.
            new Product() { MdiParent = this.ParentForm }.Show();
            this.Hide();
        }
    }
}
