/*
 * A Windows Forms screen that lists the rows of the VehicleDtls table in a grid and lets the user
 * add a vehicle or edit an existing one. On load it copies the user and financial-year ids from
 * the data-access object, and then DisplayData fills the grid. Clicking a grid row copies its
 * values into the text boxes, stores its Vid in Eid and changes the action button's caption to
 * "&UPDATE". The button's click handler reads that caption to choose between insert and update,
 * after checking that no other row already has the vehicle number. After a successful save the
 * grid is reloaded, and clearFormFields sets Eid back to 0 and the caption back to "&SUBMIT".
 */
namespace MelraRia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DataAccessLayer;

    public class VehicleDetails : Form
    {
        /// <summary>
        /// Holds the Vid of the row last picked in the grid, and 0 when no row is picked. Only
        /// CellClick sets it and only clearFormFields resets it. The update statement and its
        /// duplicate check both use it.
        /// </summary>
        private int Eid;
        private IContainer components;
        /// <summary>
        /// One data-access helper serves every query in the form, the grid styling and paging, and
        /// the key filters. It also supplies UserId and FYearId on load.
        /// </summary>
        private DataAccessClass objdal = new DataAccessClass();
        private Panel panelHeader;
        private Label label1;
        private Label label8;
        private TextBox txtOwnerName;
        private TextBox txtVehicleName;
        private Label label5;
        private Label label4;
        private Label label3;
        private Panel panelItemControls;
        private Label lblFromDate;
        private Button btnClear;
        private TextBox txtVeNo;
        private Button btnEdit;
        private TextBox txtadd;
        private Panel mainPanel;
        private Panel panel1;
        private TextBox txtcontactno;
        private DataGridView itemsDataGridView;
        private Label label2;
        private Label label10;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private Label lblTotalRecord;
        private Label label6;
        private Label label7;
        /// <summary>
        /// A scratch table shared by DisplayData and both duplicate checks, so each query replaces
        /// the previous result.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// UserId and FYearId start empty. The Load handler overwrites both from objdal, and the
        /// insert statement writes them into the new row.
        /// </summary>
        public string UserId = "";
        public string FYearId = "";

        public VehicleDetails()
        {
            this.InitializeComponent();
            this.objdal.SetGridViewFontSize(this.itemsDataGridView);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Vehicle name, vehicle number and owner name must each be non-blank after
                // trimming. Contact number and address may be left empty. Each field is compared
                // with both string.Empty and "", which are the same value.
                if (((this.txtVehicleName.Text.Trim() != string.Empty) && (this.txtVehicleName.Text.Trim() != "")) && (((this.txtVeNo.Text.Trim() != string.Empty) && (this.txtVeNo.Text.Trim() != "")) && ((this.txtOwnerName.Text.Trim() != "") && (this.txtOwnerName.Text.Trim() != string.Empty))))
                {
                    // The button caption works as the mode flag: "&SUBMIT" inserts a new row, and
                    // any other caption updates the row whose Vid is in Eid.
                    if (this.btnEdit.Text == "&SUBMIT")
                    {
                        // Any existing row with the same vehicle number blocks the insert.
                        this.dt = this.objdal.GetDataTable("Select * from VehicleDtls where  VehcNo=N'" + SqlText(this.txtVeNo.Text.Trim()) + "'");
                        // When no row matched, the insert runs. TransDate is formatted as
                        // dd/MM/yyyy with the invariant culture and converted with SQL Server
                        // style 103, which reads day-first dates, so the stored date does not
                        // depend on the machine's culture. New rows get Flag 'Free'.
                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Vehicle details already exist.");
                        }
                        else if (this.objdal.InsertUpdateDeleteData(string.Concat(new object[] { "Insert into VehicleDtls(VehcName,VehcNo,OwnerContact,OwnerAdd,OwnerName,TransDate,FYearId ,UserId,Flag )values(N'", SqlText(this.txtVehicleName.Text.Trim()), "', N'", SqlText(this.txtVeNo.Text.Trim()), "','", SqlText(this.txtcontactno.Text.Trim()), "',N'", SqlText(this.txtadd.Text.Trim()), "',N'", SqlText(this.txtOwnerName.Text.Trim()), "',convert(date,'", DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "',103),'", SqlText(this.FYearId), "','", SqlText(this.UserId), "','Free')" })) > 0)
                        {
                            MessageBox.Show("Vehicle details added successfully!");
                            // Reloading shows the new row with its Vid, and clearing then returns
                            // the form to insert mode.
                            this.DisplayData();
                            this.clearFormFields();
                            this.txtVehicleName.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Vehicle not added");
                        }
                    }
                    else
                    {
                        // The row with Vid 1 is locked against updates.
                        if (this.Eid == 1)
                        {
                            MessageBox.Show("You Cannot Update this record");
                            return;
                        }
                        // The check excludes the row being edited, so keeping the row's own number
                        // passes, while a number already used by another row blocks the update.
                        this.dt = this.objdal.GetDataTable("Select * from VehicleDtls where vid<>'" + this.Eid.ToString() + "' and VehcNo='" + SqlText(this.txtVeNo.Text.Trim()) + "'");
                        // The update writes the five text fields to the row Vid = Eid. TransDate,
                        // FYearId, UserId and Flag keep their stored values.
                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Vehicle details already exist.");
                        }
                        else if (this.objdal.InsertUpdateDeleteData(string.Concat(new object[] { "update VehicleDtls set VehcName=N'", SqlText(this.txtVehicleName.Text.Trim()), "', VehcNo=N'", SqlText(this.txtVeNo.Text.Trim()), "', OwnerContact='", SqlText(this.txtcontactno.Text.Trim()), "', OwnerName=N'", SqlText(this.txtOwnerName.Text.Trim()), "', OwnerAdd=N'", SqlText(this.txtadd.Text.Trim()), "' where Vid=", this.Eid.ToString(), " " })) > 0)
                        {
                            MessageBox.Show("Record updated successfully");
                            this.DisplayData();
                            this.clearFormFields();
                            this.txtVehicleName.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Record not updated");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Vehicle Name and Number is compulsary...");
                }
            }
            catch (Exception exception)
            {
                // Any exception from the queries is shown only as a message box, and the form
                // stays open.
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void clearFormFields()
        {
            this.txtVehicleName.Text = string.Empty;
            this.txtcontactno.Text = string.Empty;
            this.txtadd.Text = string.Empty;
            this.txtVeNo.Text = string.Empty;
            this.txtOwnerName.Text = string.Empty;
            this.txtadd.Text = string.Empty;
            // Resetting Eid to 0 and the caption to "&SUBMIT" puts the form back in insert mode,
            // so the next button click inserts.
            this.Eid = 0;
            this.btnEdit.Text = "&SUBMIT";
        }

        private void addGridColumns()
        {
            // Setting ColumnCount to 7 makes sure exactly seven columns exist before they are
            // named. DisplayData and CellClick both find cells by these names, so renaming a
            // column here breaks them.
            this.itemsDataGridView.ColumnCount = 7;
            this.itemsDataGridView.Columns[0].Name = "SR NO";
            this.itemsDataGridView.Columns[1].Name = "VEHICLE NAME";
            this.itemsDataGridView.Columns[2].Name = "VEHICLE NO";
            this.itemsDataGridView.Columns[3].Name = "CONTACT NO";
            this.itemsDataGridView.Columns[4].Name = "ADDRESS";
            this.itemsDataGridView.Columns[5].Name = "OWNER NAME";
            this.itemsDataGridView.Columns[6].Name = "DATE";
            this.itemsDataGridView.Columns[0].Width = 0x2a;
            this.itemsDataGridView.Columns[1].Width = 330;
            this.itemsDataGridView.Columns[2].Width = 220;
            this.itemsDataGridView.Columns[3].Width = 100;
            this.itemsDataGridView.Columns[4].Width = 180;
            this.itemsDataGridView.Columns[5].Width = 180;
            this.itemsDataGridView.Columns[6].Width = 90;
        }

        private void DisplayData()
        {
            try
            {
                // The rows are cleared first so that each reload does not append a second copy of
                // every record.
                this.itemsDataGridView.Rows.Clear();
                this.itemsDataGridView.Refresh();
                this.dt = this.objdal.GetDataTable("Select * from VehicleDtls");
                if (this.dt.Rows.Count > 0)
                {
                    // Columns are created only when the query returned rows, so an empty table
                    // leaves the grid with whatever columns it already had.
                    this.addGridColumns();
                    foreach (DataRow row in this.dt.Rows)
                    {
                        // The "SR NO" column holds the row's Vid, not a running count, and
                        // CellClick parses it back into Eid. TransDate is shown through ToString,
                        // so its format follows the current culture.
                        this.itemsDataGridView.Rows.Add(new object[] { row["Vid"].ToString(), row["VehcName"].ToString(), row["VehcNo"].ToString(), row["OwnerContact"].ToString(), row["OwnerAdd"].ToString(), row["OwnerName"].ToString(), row["TransDate"].ToString() });
                    }
                }
                else
                {
                    this.itemsDataGridView.DataSource = null;
                }
                // The count comes from the grid's rows. AllowUserToAddRows is false, so no blank
                // new-row line is counted.
                this.lblTotalRecord.Text = this.itemsDataGridView.Rows.Count.ToString();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.clearFormFields();
        }

        private void VehicleDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label takes the form's Text, replacing the "VEHICLE DETAILS" caption
                // set at design time.
                this.label1.Text = base.Text;
                this.UserId = this.objdal.UserId;
                this.FYearId = this.objdal.FYearId;
                // The ids are copied before any save can run. The grid settings are applied after
                // DisplayData, once the columns exist.
                this.DisplayData();
                this.objdal.GridViewAllowUserToAddRows(this.itemsDataGridView, false);
                this.objdal.GridViewReadOnlyTrueFalse(this.itemsDataGridView, true);
                this.objdal.GridViewColumnHeaderCellBold(this.itemsDataGridView);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 means the header row was clicked, and it is ignored.
                if (e.RowIndex != -1)
                {
                    // If the cell value is null or not a number, the empty catch below swallows
                    // the exception, so Eid and the text boxes keep their previous values.
                    this.Eid = Convert.ToInt32(this.itemsDataGridView.Rows[e.RowIndex].Cells["SR NO"].Value.ToString());
                    // Picking Vid 1 shows a warning, and clearFormFields then resets Eid to 0 and
                    // returns the form to insert mode.
                    if (this.Eid == 1)
                    {
                        MessageBox.Show("You can not update this record.");
                        this.clearFormFields();
                    }
                    else
                    {
                        this.txtVehicleName.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["VEHICLE NAME"].Value.ToString();
                        this.txtVeNo.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["VEHICLE NO"].Value.ToString();
                        this.txtcontactno.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["CONTACT NO"].Value.ToString();
                        this.txtadd.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["ADDRESS"].Value.ToString();
                        this.txtOwnerName.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["OWNER NAME"].Value.ToString();
                        // Changing the caption switches btnEdit_Click to the update branch.
                        this.btnEdit.Text = "&UPDATE";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtVehicleName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control in tab order: vehicle number, vehicle
                // name, owner name, contact number, address, then the submit button. The other
                // KeyDown handlers below do the same.
                SendKeys.Send("{TAB}");
            }
        }

        private void txtVeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtcontactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtadd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtOwnerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void txtVehicleName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is left to objdal. The same call, with txtcontactno as its first
            // argument, is used for the vehicle name, vehicle number, address and owner name
            // boxes.
            this.objdal.KeyPressForSingleQuoteRestriction(this.txtcontactno, sender, e);
        }

        private void txtVeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForSingleQuoteRestriction(this.txtcontactno, sender, e);
        }

        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys typed in the contact box go through objdal's integer filter, and the box's
            // MaxLength is 10.
            this.objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForSingleQuoteRestriction(this.txtcontactno, sender, e);
        }

        private void txtOwnerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForSingleQuoteRestriction(this.txtcontactno, sender, e);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Paging is left to objdal, and the clicked button tells it which way to move. The
            // other three paging handlers do the same.
            this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnLast);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnNext);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnFirst);
        }

        private void txtVehicleName_Leave(object sender, EventArgs e)
        {
            // When focus leaves the box, objdal adjusts the case of its words. Owner name and
            // address do the same.
            this.objdal.WordInitialUpperCase(this.txtVehicleName);
        }

        private void txtOwnerName_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(this.txtOwnerName);
        }

        private void txtadd_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(this.txtadd);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when disposing and when it exists, and then
            // lets the base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and attaches all the event handlers, including the Load
        /// handler. Layout is suspended while the controls are configured and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.label1 = new Label();
            this.label8 = new Label();
            this.txtOwnerName = new TextBox();
            this.txtVehicleName = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panelItemControls = new Panel();
            this.label7 = new Label();
            this.lblTotalRecord = new Label();
            this.label6 = new Label();
            this.btnFirst = new Button();
            this.btnLast = new Button();
            this.label2 = new Label();
            this.btnPrevious = new Button();
            this.label10 = new Label();
            this.btnNext = new Button();
            this.itemsDataGridView = new DataGridView();
            this.lblFromDate = new Label();
            this.btnClear = new Button();
            this.txtcontactno = new TextBox();
            this.txtVeNo = new TextBox();
            this.btnEdit = new Button();
            this.txtadd = new TextBox();
            this.mainPanel = new Panel();
            this.panel1 = new Panel();
            this.panelHeader.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((ISupportInitialize)this.itemsDataGridView).BeginInit();
            this.mainPanel.SuspendLayout();
            base.SuspendLayout();
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(0x5e8, 0x3f5);
            this.panelHeader.TabIndex = 0;
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x22d, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xe1, 0x1d);
            this.label1.TabIndex = 0;
            this.label1.Text = "VEHICLE DETAILS";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Anchor = AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(650, 0x44);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0xa7, 0x10);
            this.label8.TabIndex = 10;
            this.label8.Text = "OWNER CONTACT NO";
            this.txtOwnerName.Anchor = AnchorStyles.Top;
            this.txtOwnerName.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtOwnerName.Location = new Point(0x1c3, 60);
            this.txtOwnerName.MaxLength = 250;
            this.txtOwnerName.Name = "txtOwnerName";
            this.txtOwnerName.Size = new Size(0xb0, 0x16);
            this.txtOwnerName.TabIndex = 2;
            this.txtOwnerName.KeyDown += new KeyEventHandler(this.txtOwnerName_KeyDown);
            this.txtOwnerName.KeyPress += new KeyPressEventHandler(this.txtOwnerName_KeyPress);
            this.txtOwnerName.Leave += new EventHandler(this.txtOwnerName_Leave);
            this.txtVehicleName.Anchor = AnchorStyles.Top;
            this.txtVehicleName.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtVehicleName.Location = new Point(0x335, 20);
            this.txtVehicleName.MaxLength = 250;
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.Size = new Size(0xb0, 0x16);
            this.txtVehicleName.TabIndex = 1;
            this.txtVehicleName.KeyDown += new KeyEventHandler(this.txtVehicleName_KeyDown);
            this.txtVehicleName.KeyPress += new KeyPressEventHandler(this.txtVehicleName_KeyPress);
            this.txtVehicleName.Leave += new EventHandler(this.txtVehicleName_Leave);
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(650, 0x18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x76, 0x10);
            this.label5.TabIndex = 0;
            this.label5.Text = "VEHICLE NAME";
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(0x135, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x51, 0x10);
            this.label4.TabIndex = 0;
            this.label4.Text = "ADDRESS";
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x135, 0x18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x61, 0x10);
            this.label3.TabIndex = 0;
            this.label3.Text = "VEHICLE NO";
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.label7);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label6);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.label10);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.label8);
            this.panelItemControls.Controls.Add(this.txtOwnerName);
            this.panelItemControls.Controls.Add(this.txtVehicleName);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.lblFromDate);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.txtcontactno);
            this.panelItemControls.Controls.Add(this.txtVeNo);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Controls.Add(this.txtadd);
            this.panelItemControls.Location = new Point(0x1b, 0x29);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(0x51b, 0x3b5);
            this.panelItemControls.TabIndex = 0;
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(0x277, 0x3d);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x10, 20);
            this.label7.TabIndex = 0x9e;
            this.label7.Text = "*";
            this.lblTotalRecord.Anchor = AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = Color.Transparent;
            this.lblTotalRecord.FlatStyle = FlatStyle.Flat;
            this.lblTotalRecord.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotalRecord.Location = new Point(0x17a, 0x217);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new Size(0x10, 0x10);
            this.lblTotalRecord.TabIndex = 0x9d;
            this.lblTotalRecord.Text = "0";
            this.label6.Anchor = AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0xf7, 0x217);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x7d, 0x10);
            this.label6.TabIndex = 0x9c;
            this.label6.Text = "TOTAL RECORD";
            this.btnFirst.Anchor = AnchorStyles.Top;
            this.btnFirst.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(480, 0x218);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(0x56, 0x17);
            this.btnFirst.TabIndex = 0x9b;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            this.btnLast.Anchor = AnchorStyles.Top;
            this.btnLast.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(0x349, 0x218);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(0x56, 0x17);
            this.btnLast.TabIndex = 0x9a;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0x3eb, 0x16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x10, 20);
            this.label2.TabIndex = 0x39;
            this.label2.Text = "*";
            this.btnPrevious.Anchor = AnchorStyles.Top;
            this.btnPrevious.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(0x24e, 0x218);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(0x56, 0x17);
            this.btnPrevious.TabIndex = 0x99;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(0x277, 0x15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x10, 20);
            this.label10.TabIndex = 0x38;
            this.label10.Text = "*";
            this.btnNext.Anchor = AnchorStyles.Top;
            this.btnNext.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(0x2d3, 0x218);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(0x56, 0x17);
            this.btnNext.TabIndex = 0x98;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new Point(0x36, 0xc5);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new Size(0x4ac, 0x14b);
            this.itemsDataGridView.TabIndex = 8;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.lblFromDate.Anchor = AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = Color.Transparent;
            this.lblFromDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblFromDate.Location = new Point(0x135, 0x41);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(0x70, 0x10);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "OWNER NAME";
            this.btnClear.Anchor = AnchorStyles.Top;
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Arial Narrow", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClear.ForeColor = SystemColors.HighlightText;
            this.btnClear.Location = new Point(0x278, 0x92);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x9b, 0x23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.txtcontactno.Anchor = AnchorStyles.Top;
            this.txtcontactno.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtcontactno.Location = new Point(0x335, 0x41);
            this.txtcontactno.MaxLength = 10;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new Size(0xb0, 0x16);
            this.txtcontactno.TabIndex = 3;
            this.txtcontactno.KeyDown += new KeyEventHandler(this.txtcontactno_KeyDown);
            this.txtcontactno.KeyPress += new KeyPressEventHandler(this.txtcontactno_KeyPress);
            this.txtVeNo.Anchor = AnchorStyles.Top;
            this.txtVeNo.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtVeNo.Location = new Point(0x1c3, 20);
            this.txtVeNo.MaxLength = 250;
            this.txtVeNo.Name = "txtVeNo";
            this.txtVeNo.Size = new Size(0xb0, 0x16);
            this.txtVeNo.TabIndex = 0;
            this.txtVeNo.KeyDown += new KeyEventHandler(this.txtVeNo_KeyDown);
            this.txtVeNo.KeyPress += new KeyPressEventHandler(this.txtVeNo_KeyPress);
            this.btnEdit.Anchor = AnchorStyles.Top;
            this.btnEdit.BackColor = Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Arial Narrow", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEdit.ForeColor = SystemColors.HighlightText;
            this.btnEdit.Location = new Point(0x1bf, 0x92);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x9b, 0x23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.txtadd.Anchor = AnchorStyles.Top;
            this.txtadd.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtadd.Location = new Point(0x1c3, 0x6a);
            this.txtadd.MaxLength = 250;
            this.txtadd.Name = "txtadd";
            this.txtadd.Size = new Size(0xb0, 0x16);
            this.txtadd.TabIndex = 4;
            this.txtadd.KeyDown += new KeyEventHandler(this.txtadd_KeyDown);
            this.txtadd.KeyPress += new KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtadd.Leave += new EventHandler(this.txtadd_Leave);
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(0x59e, 0x371);
            this.mainPanel.TabIndex = 1;
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Location = new Point(0x57, 0x128);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x4a0, 0xdd);
            this.panel1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x554, 0x2ed);
            base.Controls.Add(this.mainPanel);
            base.Name = "VehicleDetails";
            this.Text = "VehicleDetails";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.VehicleDetails_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((ISupportInitialize)this.itemsDataGridView).EndInit();
            this.mainPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
