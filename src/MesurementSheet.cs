/*
 * A Windows Forms screen for entering a measurement sheet. Each grid row holds an item name, a
 * count, a length, a breadth and a depth, and the row's quantity is computed as the product of the
 * four numbers. Column totals are shown below the grid. On load the form takes the financial year
 * and user from the data-access object and shows the next measurement number. Grid events fill
 * blank numeric cells with zero, renumber the rows and recompute the totals, and the
 * editing-control hook attaches key filters and item-name suggestions. Saving queues one header
 * insert and one detail insert per complete row into the shared transaction table, runs them,
 * optionally prints, then resets the form with a fresh number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public class MesurementSheet : Form
    {
        #region Variables
        /// <summary>
        /// One data-access instance per form. It supplies the year and user ids, the number lookup,
        /// queries, the queued-statement tables and printing.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility clsUti = new CommonUtility();
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// Shared by DgvMesurementSheet_CellLeave and addItems. Each of them clears it and then
        /// replaces it with a new query result.
        /// </summary>
        DataTable dt = new DataTable();

        /// <summary>
        /// FYearId and UserId are copied from objdal on Load and written into every insert.
        /// maxVocNo is set only during save and is read by PrintShowBill's query.
        /// </summary>
        public string FYearId, UserId, maxVocNo = "";
        /// <summary>
        /// The sheet number shown in lblMeasurementNo and written into both the header and detail
        /// inserts. It is refreshed by MaxMeasurementNo after every clear.
        /// </summary>
        int MaxNo;

        /// <summary>
        /// These three fields are static, so their values are shared by every instance of this
        /// form. btnNewCust_Click sets formflag and flag just before opening the customer form.
        /// </summary>
        public static string formflag = "";
        public static string flag = "0";
        public static string StrQuery = "";
        /// <summary>
        /// Holds the editor TextBox of the No column, captured in EditingControlShowing.
        /// CellQty_KeyPress reads its Text to judge each key.
        /// </summary>
        private TextBox tbQty;

        /// <summary>
        /// Filled by getCustDtls and shown by btnView_Click. All of them are reset to empty when
        /// the lookup finds no match.
        /// </summary>
        string CustId = "", custName = "", cont = "", address = "", gstin = "";
        /// <summary>
        /// Reused for each table/query pair that PrintShowBill queues.
        /// </summary>
        string TableName = "", query = "";

        private System.ComponentModel.IContainer components;
        private Button btnClear;
        private Button btnSaveAndPrint;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label label1;
        private TextBox txtContactNo;
        private Label lblContactNo;
        private ComboBox cbCustName;
        private Label lblName;
        private Button btnView;
        private Button btnNewCust;
        private Label label13;
        private Label label10;
        private Button btnBack;
        private DataGridView DgvMesurementSheet;
        private DataGridViewTextBoxColumn SrNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn Length;
        private DataGridViewTextBoxColumn Breadth;
        private DataGridViewTextBoxColumn Depth;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewButtonColumn BtnImage;
        private TextBox txtTotalQty;
        private TextBox txtTotalDepth;
        private TextBox txtTotalBreadth;
        private TextBox txtTotalLength;
        private Label label11;
        private TextBox txtTotalNo;
        private Label label2;
        private Label lblMeasurementNo;
        #endregion
        #region Events
        public MesurementSheet()
        {

            InitializeComponent();
            // Placed after InitializeComponent because the grid only exists once that call has
            // run.
            objdal.SetGridViewFontSize(DgvMesurementSheet);
        }
        private void MesurementSheet_Load(object sender, EventArgs e)
        {
            try
            {
                label1.Text = this.Text;
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Shows the number the next save will use before any row is entered.
                MaxMeasurementNo();
            }
            catch (Exception ex)
            {
                // Errors are logged, then shown; the form stays open.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Function
        public void MaxMeasurementNo()
        {
            // GetMaxId is asked about the MesurementNo column of MeasurementDtls, and whatever it
            // returns becomes this sheet's number.
            MaxNo = objdal.GetMaxId("MesurementNo", "MeasurementDtls");
            lblMeasurementNo.Text = Convert.ToString(MaxNo);
        }

        public void gridSerial()
        {
            // Numbers rows from 1 in display order. Because the grid allows user-added rows, the
            // trailing blank row gets a number too.
            int i = 1;
            foreach (DataGridViewRow dr in DgvMesurementSheet.Rows)
            {
                dr.Cells["SrNo"].Value = i;
                i++;
            }
        }

        private void cbCustName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void getCustDtls()
        {
            try
            {
                DataTable dt = new DataTable();
                // Matches the exact trimmed name (with quotes doubled) for the current FYearId.
                // The inner join means a customer with no CustomerOpening row for this year gives
                // no result.
                dt = objdal.GetDataTable("SELECT cm.custid,cm.Custname,cm.Contno,cm.Custadd,cm.Gstinnumber,cm.PendingAmtlimit,co.Advance,co.OpeningBal FROM CustomerMaster cm inner join CustomerOpening co on cm.custid=co.custid where Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' AND CO.FYearID='" + FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used if the name occurs more than once.
                    CustId = dt.Rows[0]["custid"].ToString();
                    custName = dt.Rows[0]["Custname"].ToString();
                    cont = dt.Rows[0]["Contno"].ToString();
                    address = dt.Rows[0]["Custadd"].ToString();
                    gstin = dt.Rows[0]["Gstinnumber"].ToString();
                    txtContactNo.Text = dt.Rows[0]["Contno"].ToString();
                }
                else
                {
                    CustId = "";
                    custName = "";
                    cont = "";
                    address = "";
                    gstin = "";
                    txtContactNo.Text = "";
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        private void btnNewCust_Click(object sender, EventArgs e)
        {
            try
            {
                // Both statics are set before the customer form is shown. This form is hidden
                // rather than closed, so its grid keeps its rows.
                formflag = "Bill";
                CustomerMasterMarathi customer = new CustomerMasterMarathi();
                flag = "1";
                customer.MdiParent = this.ParentForm;
                customer.Show();
                this.Hide();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows whatever getCustDtls last stored; the fields are empty if no lookup has
                // run.
                DialogResult res1 = MessageBox.Show("Customer Name :" + custName + "\n    Contact No :" + cont + "\n         Address :" + address + "\n      GSTIN No :" + gstin + " Customer Details");
            }
            catch (Exception ex)
            {

            }
        }

        private void DgvMesurementSheet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header arrive with RowIndex -1 and are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                int selectrow = DgvMesurementSheet.CurrentCell.RowIndex;
                DataGridViewCell theCell = DgvMesurementSheet[e.ColumnIndex, e.RowIndex];
                if (selectrow > -1)
                {
                    if (theCell.OwningColumn.Name == "BtnImage")
                    {
                        // Button2 makes No the default answer, so pressing Enter keeps the row.
                        if (MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            DgvMesurementSheet.Rows.RemoveAt(selectrow);
                            DgvMesurementSheet.Refresh();
                            // Totals are recomputed right away so the text boxes drop the deleted
                            // row's values.
                            Calculation();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void DgvMesurementSheet_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string qry = "";
                string unitval = "";
                DataGridViewCell theCell = DgvMesurementSheet[e.ColumnIndex, e.RowIndex];
                if (theCell.OwningColumn.Name == "ItemName")
                {
                    // Reads EditedFormattedValue because, when CellLeave fires, the text typed in
                    // the editor is not yet committed to the cell's Value.
                    string strProductName = DgvMesurementSheet.CurrentCell.EditedFormattedValue.ToString();
                    // Looks the name up among item names already saved in MeasurementDtls. Leading
                    // spaces are trimmed and quotes are doubled.
                    qry = "select Itemname from MeasurementDtls   where Itemname=N'" + strProductName.TrimStart().Replace("'", "''") + "'";
                }

                if (theCell.OwningColumn.Name == "ItemName")
                {
                    dt.Clear();
                    dt = objdal.GetDataTable(qry);
                    if (dt.Rows.Count > 0)
                    {
                        unitval = dt.Rows[0]["Itemname"].ToString();
                        // The stored spelling of the matched name is written back into the cell.
                        DgvMesurementSheet[DgvMesurementSheet.Columns["ItemName"].Index, e.RowIndex].Value = unitval;
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["No"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["No"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Length"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Length"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Breadth"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Breadth"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Depth"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Depth"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Quantity"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Quantity"].Index, e.RowIndex].Value = 0;
                        }
                    }
                    else
                    {
                        // A name with no match is still accepted, and it gets the same zero
                        // defaults.
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["No"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["No"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Length"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Length"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Breadth"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Breadth"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Depth"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Depth"].Index, e.RowIndex].Value = "0";
                        }
                        if (DgvMesurementSheet[DgvMesurementSheet.Columns["Quantity"].Index, e.RowIndex].Value == null)
                        {
                            DgvMesurementSheet[DgvMesurementSheet.Columns["Quantity"].Index, e.RowIndex].Value = 0;
                        }
                    }

                }
                // Runs after leaving any cell, not only ItemName, so edits to numeric columns also
                // refresh the quantity and totals.
                Calculation();

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
                // After logging and showing the error, the exception is rethrown to the grid's
                // caller.
                throw;
            }
        }

        /// <summary>
        /// Each cell is read with TryParse, so null, empty or non-numeric text counts as 0. For
        /// example, No 2, Length 3.5, Breadth 1.2 and Depth 0.5 gives a quantity of 4.2. The total
        /// boxes are written inside the loop, so they hold the final sums after the last row. A
        /// grid with no rows leaves them unchanged.
        /// </summary>
        public void Calculation()
        {
            double No, TotalNo = 0;
            double Length, TotalLength = 0;
            double Breadth, TotalBreadth = 0;
            double Depth, TotalDepth = 0;
            double Quantity, TotalQty = 0;
            for (int i = 0; i < DgvMesurementSheet.Rows.Count; i++)
            {
                double.TryParse(Convert.ToString(DgvMesurementSheet.Rows[i].Cells["No"].Value), out No);
                TotalNo = TotalNo + No;
                txtTotalNo.Text = Math.Round(TotalNo, 2).ToString();

                double.TryParse(Convert.ToString(DgvMesurementSheet.Rows[i].Cells["Length"].Value), out Length);
                TotalLength = TotalLength + Length;
                txtTotalLength.Text = Math.Round(TotalLength, 2).ToString();

                double.TryParse(Convert.ToString(DgvMesurementSheet.Rows[i].Cells["Breadth"].Value), out Breadth);
                TotalBreadth = TotalBreadth + Breadth;
                txtTotalBreadth.Text = Math.Round(TotalBreadth, 2).ToString();

                double.TryParse(Convert.ToString(DgvMesurementSheet.Rows[i].Cells["Depth"].Value), out Depth);
                TotalDepth = TotalDepth + Depth;
                txtTotalDepth.Text = Math.Round(TotalDepth, 2).ToString();

                // Quantity is rounded to 2 places and stored as a string, overwriting anything
                // typed into that column.
                DgvMesurementSheet.Rows[i].Cells["Quantity"].Value = Convert.ToString(Math.Round(Convert.ToDouble(No * Length * Breadth * Depth), 2));

                // Re-read from the cell, so the total quantity is the sum of the rounded per-row
                // values.
                double.TryParse(Convert.ToString(DgvMesurementSheet.Rows[i].Cells["Quantity"].Value), out Quantity);
                TotalQty = TotalQty + Quantity;
                txtTotalQty.Text = Math.Round(TotalQty, 2).ToString();
            }

        }

        /// <summary>
        /// Fires on any row state change, including selection, so SrNo always follows the current
        /// row order.
        /// </summary>
        private void DgvMesurementSheet_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            gridSerial();
        }

        private void DgvMesurementSheet_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            try
            {
                // Holds the column index of the current cell, which picks which editor hooks
                // apply.
                int currRow = DgvMesurementSheet.CurrentCell.ColumnIndex;
                if (currRow == DgvMesurementSheet.Columns["ItemName"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        autoText.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;

                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        // Suggestions are reloaded from MeasurementDtls every time an ItemName
                        // editor opens.
                        addItems(col, autoText, "itemname");
                        autoText.AutoCompleteCustomSource = col;
                    }
                }
                else if (currRow == DgvMesurementSheet.Columns["No"].Index)
                {
                    // Only the No column gets the digit filter. Length, Breadth and Depth accept
                    // any text, which Calculation then reads as 0.
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Allows digits, backspace (code 8) and one decimal point, but not a point as the first
        /// character. For example, typing "12." is accepted, while a second "." or any letter is
        /// rejected.
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks the apostrophe key; every other key passes.
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the column named by param but reads each row through "Itemname". DataTable
        /// column lookup ignores case, so the "itemname" passed in resolves. A NULL name makes the
        /// string cast throw; the exception is shown in a message box and no further names are
        /// added.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from MeasurementDtls ");
                List<string> item = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["Itemname"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The count includes the trailing blank row, so more than 1 means at least one
                // entered row.
                if (DgvMesurementSheet.Rows.Count > 1)
                {
                    // Statements left from an earlier attempt are cleared so they are not sent
                    // again.
                    objdal.dtTransaction.Rows.Clear();
                    // The header row stores the sheet number and the total quantity text shown
                    // under the grid.
                    StrQuery = "INSERT INTO Measurement(MesurementNo,TotalMeasurment,FYearId,UserId) " +
                               "VALUES('" + MaxNo.ToString() + "','" + txtTotalQty.Text.Trim() + "','" + FYearId + "','" + UserId + "')";

                    objdal.dtTransaction.Rows.Add(StrQuery);

                    // Captured for PrintShowBill; it equals MaxNo because the label was set from
                    // it.
                    maxVocNo = lblMeasurementNo.Text;

                    string ItemName = "";
                    double No = 0, Length = 0, Breadth = 0, Depth = 0, Quantity = 0;

                    foreach (DataGridViewRow r in DgvMesurementSheet.Rows)
                    {
                        // Rows with any null cell are skipped. This includes the blank trailing
                        // row and rows whose ItemName cell was never left, so their zero defaults
                        // were never filled.
                        if (r.Cells["ItemName"].Value != null && r.Cells["No"].Value != null && r.Cells["Length"].Value != null && r.Cells["Breadth"].Value != null && r.Cells["Depth"].Value != null && r.Cells["Quantity"].Value != null)
                        {
                            ItemName = Convert.ToString(r.Cells["ItemName"].Value);
                            No = Convert.ToDouble(r.Cells["No"].Value);
                            Length = Convert.ToDouble(r.Cells["Length"].Value);
                            Breadth = Convert.ToDouble(r.Cells["Breadth"].Value);
                            Depth = Convert.ToDouble(r.Cells["Depth"].Value);
                            Quantity = Convert.ToDouble(r.Cells["Quantity"].Value);

                            StrQuery = "Insert Into MeasurementDtls(MesurementNo,Itemname,No,Length,Breadth,Depth,Quantity,FYearId,UserId)" +
                            "Values('" + MaxNo.ToString() + "',N'" + ItemName.Replace("'", "''") + "','" + No.ToString() + "','" + Length.ToString() + "','" + Breadth.ToString() + "','" + Depth.ToString() + "','" + Quantity.ToString() + "','" + FYearId + "','" + UserId + "')";

                            objdal.dtTransaction.Rows.Add(StrQuery);
                        }
                    }

                    // Yes saves and prints, No only saves, and Cancel returns before any statement
                    // runs.
                    DialogResult res1 = MessageBox.Show("Do You Want Print \n Yes For Print \n No For Save", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (res1.ToString() == "Cancel")
                    {
                        return;
                    }

                    // All queued statements go through one InsertUpdateDeleteData call. A result
                    // above zero is treated as success.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        if (res1.ToString() == "Yes")
                        {
                            PrintShowBill();
                        }
                        else if (res1.ToString() == "No")
                        {
                            MessageBox.Show("Record Saved Successfully", this.Text);
                        }
                        ClearFormField();
                        // PerformClick runs ClearFormField again, so the label ends up showing the
                        // number for the next sheet.
                        btnClear.PerformClick();
                    }
                    else
                    {
                        MessageBox.Show("Somthing Went Wrong");
                    }
                }
                else
                {
                    MessageBox.Show("Please fill atleast one product details...");
                    return;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Queues two table/query pairs and loads them into one DataSet for the report file. Both
        /// result sets carry a constant Relid of 1. The second query filters on maxVocNo, so this
        /// is meant to run right after btnSaveAndPrint_Click sets it.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {             
                    string strPrint = " 1 as Relid ";

                    TableName = "CompanyDtls";
                    query = "SELECT *," + strPrint + " FROM CompanyDtls ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "MeasurementSheet";
                    query = "Select * ," + strPrint + " from Measurement m inner join MeasurementDtls md  on md.MesurementNo=m.MesurementNo where m.MesurementNo='" + maxVocNo + "' AND m.FyearId='" + objdal.FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    DataSet ds_print = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    // The DataSet and the report file name are handed to objdal for printing.
                    objdal.Print(ds_print, "MeasurementSheet.rpt");
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFormField();
        }

        public void ClearFormField()
        {
            // Removes the entered rows; the blank row for new entry remains.
            DgvMesurementSheet.Rows.Clear();

            txtTotalNo.Text = string.Empty;
            txtTotalLength.Text = string.Empty;
            txtTotalDepth.Text = string.Empty;
            txtTotalBreadth.Text = string.Empty;
            txtTotalLength.Text = string.Empty;
            txtTotalQty.Text = string.Empty;

            // Fetches a fresh number so the next sheet does not reuse the saved one.
            MaxMeasurementNo();
        }
        #region allOther old events

        private void cbCustName_Leave(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the layout and wires every event handler. The grid columns' Name values (SrNo,
        /// ItemName, No, Length, Breadth, Depth, Quantity, BtnImage) are the string keys used
        /// throughout the code, so renaming one breaks those lookups. The customer name, contact,
        /// view and new-customer controls are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            btnSaveAndPrint = new Button();
            btnClear = new Button();
            mainPanel = new Panel();
            panelItemControls = new Panel();
            label2 = new Label();
            lblMeasurementNo = new Label();
            txtTotalQty = new TextBox();
            txtTotalDepth = new TextBox();
            txtTotalBreadth = new TextBox();
            txtTotalLength = new TextBox();
            label11 = new Label();
            txtTotalNo = new TextBox();
            DgvMesurementSheet = new DataGridView();
            SrNo = new DataGridViewTextBoxColumn();
            ItemName = new DataGridViewTextBoxColumn();
            No = new DataGridViewTextBoxColumn();
            Length = new DataGridViewTextBoxColumn();
            Breadth = new DataGridViewTextBoxColumn();
            Depth = new DataGridViewTextBoxColumn();
            Quantity = new DataGridViewTextBoxColumn();
            BtnImage = new DataGridViewButtonColumn();
            btnBack = new Button();
            label13 = new Label();
            label10 = new Label();
            btnView = new Button();
            btnNewCust = new Button();
            txtContactNo = new TextBox();
            lblContactNo = new Label();
            cbCustName = new ComboBox();
            lblName = new Label();
            panelHeader = new Panel();
            label1 = new Label();
            mainPanel.SuspendLayout();
            panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DgvMesurementSheet).BeginInit();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // btnSaveAndPrint
            // 
            btnSaveAndPrint.Anchor = AnchorStyles.Top;
            btnSaveAndPrint.BackColor = Color.Teal;
            btnSaveAndPrint.FlatStyle = FlatStyle.Flat;
            btnSaveAndPrint.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveAndPrint.ForeColor = SystemColors.HighlightText;
            btnSaveAndPrint.Location = new Point(445, 399);
            btnSaveAndPrint.Name = "btnSaveAndPrint";
            btnSaveAndPrint.Size = new Size(179, 35);
            btnSaveAndPrint.TabIndex = 14;
            btnSaveAndPrint.Text = "SAVE AND &PRINT";
            btnSaveAndPrint.UseVisualStyleBackColor = false;
            btnSaveAndPrint.Click += btnSaveAndPrint_Click;
            // 
            // btnClear
            // 
            btnClear.Anchor = AnchorStyles.Top;
            btnClear.BackColor = Color.Teal;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClear.ForeColor = SystemColors.HighlightText;
            btnClear.Location = new Point(658, 399);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(286, 35);
            btnClear.TabIndex = 15;
            btnClear.Text = "&NEW MESUREMENT";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += btnClear_Click;
            // 
            // mainPanel
            // 
            mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mainPanel.BackColor = Color.White;
            mainPanel.Controls.Add(panelItemControls);
            mainPanel.Controls.Add(panelHeader);
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(1364, 749);
            mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelItemControls.BackColor = Color.WhiteSmoke;
            panelItemControls.Controls.Add(label2);
            panelItemControls.Controls.Add(lblMeasurementNo);
            panelItemControls.Controls.Add(txtTotalQty);
            panelItemControls.Controls.Add(txtTotalDepth);
            panelItemControls.Controls.Add(txtTotalBreadth);
            panelItemControls.Controls.Add(txtTotalLength);
            panelItemControls.Controls.Add(label11);
            panelItemControls.Controls.Add(txtTotalNo);
            panelItemControls.Controls.Add(DgvMesurementSheet);
            panelItemControls.Controls.Add(btnBack);
            panelItemControls.Controls.Add(label13);
            panelItemControls.Controls.Add(label10);
            panelItemControls.Controls.Add(btnView);
            panelItemControls.Controls.Add(btnNewCust);
            panelItemControls.Controls.Add(txtContactNo);
            panelItemControls.Controls.Add(lblContactNo);
            panelItemControls.Controls.Add(cbCustName);
            panelItemControls.Controls.Add(lblName);
            panelItemControls.Controls.Add(btnClear);
            panelItemControls.Controls.Add(btnSaveAndPrint);
            panelItemControls.Location = new Point(16, 41);
            panelItemControls.Name = "panelItemControls";
            panelItemControls.Size = new Size(1331, 761);
            panelItemControls.TabIndex = 0;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(163, 70);
            label2.Name = "label2";
            label2.Size = new Size(166, 18);
            label2.TabIndex = 140;
            label2.Text = "MEASUREMENT NO";
            // 
            // lblMeasurementNo
            // 
            lblMeasurementNo.Anchor = AnchorStyles.Top;
            lblMeasurementNo.AutoSize = true;
            lblMeasurementNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMeasurementNo.Location = new Point(345, 72);
            lblMeasurementNo.Name = "lblMeasurementNo";
            lblMeasurementNo.Size = new Size(16, 16);
            lblMeasurementNo.TabIndex = 139;
            lblMeasurementNo.Text = "0";
            // 
            // txtTotalQty
            // 
            txtTotalQty.Anchor = AnchorStyles.Top;
            txtTotalQty.Location = new Point(1087, 333);
            txtTotalQty.MaxLength = 250;
            txtTotalQty.Name = "txtTotalQty";
            txtTotalQty.ReadOnly = true;
            txtTotalQty.Size = new Size(128, 20);
            txtTotalQty.TabIndex = 138;
            txtTotalQty.TabStop = false;
            txtTotalQty.TextAlign = HorizontalAlignment.Right;
            // 
            // txtTotalDepth
            // 
            txtTotalDepth.Anchor = AnchorStyles.Top;
            txtTotalDepth.Location = new Point(936, 333);
            txtTotalDepth.MaxLength = 250;
            txtTotalDepth.Name = "txtTotalDepth";
            txtTotalDepth.ReadOnly = true;
            txtTotalDepth.Size = new Size(128, 20);
            txtTotalDepth.TabIndex = 137;
            txtTotalDepth.TabStop = false;
            txtTotalDepth.TextAlign = HorizontalAlignment.Right;
            // 
            // txtTotalBreadth
            // 
            txtTotalBreadth.Anchor = AnchorStyles.Top;
            txtTotalBreadth.Location = new Point(775, 333);
            txtTotalBreadth.MaxLength = 250;
            txtTotalBreadth.Name = "txtTotalBreadth";
            txtTotalBreadth.ReadOnly = true;
            txtTotalBreadth.Size = new Size(128, 20);
            txtTotalBreadth.TabIndex = 136;
            txtTotalBreadth.TabStop = false;
            txtTotalBreadth.TextAlign = HorizontalAlignment.Right;
            // 
            // txtTotalLength
            // 
            txtTotalLength.Anchor = AnchorStyles.Top;
            txtTotalLength.Location = new Point(612, 333);
            txtTotalLength.MaxLength = 250;
            txtTotalLength.Name = "txtTotalLength";
            txtTotalLength.ReadOnly = true;
            txtTotalLength.Size = new Size(128, 20);
            txtTotalLength.TabIndex = 135;
            txtTotalLength.TabStop = false;
            txtTotalLength.TextAlign = HorizontalAlignment.Right;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Top;
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(399, 337);
            label11.Name = "label11";
            label11.Size = new Size(54, 16);
            label11.TabIndex = 134;
            label11.Text = "Total-->";
            // 
            // txtTotalNo
            // 
            txtTotalNo.Anchor = AnchorStyles.Top;
            txtTotalNo.Location = new Point(499, 334);
            txtTotalNo.MaxLength = 250;
            txtTotalNo.Name = "txtTotalNo";
            txtTotalNo.ReadOnly = true;
            txtTotalNo.Size = new Size(65, 20);
            txtTotalNo.TabIndex = 133;
            txtTotalNo.TabStop = false;
            txtTotalNo.TextAlign = HorizontalAlignment.Right;
            // 
            // DgvMesurementSheet
            // 
            DgvMesurementSheet.Anchor = AnchorStyles.Top;
            DgvMesurementSheet.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DgvMesurementSheet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DgvMesurementSheet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgvMesurementSheet.Columns.AddRange(new DataGridViewColumn[] { SrNo, ItemName, No, Length, Breadth, Depth, Quantity, BtnImage });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            DgvMesurementSheet.DefaultCellStyle = dataGridViewCellStyle2;
            DgvMesurementSheet.GridColor = Color.Gray;
            DgvMesurementSheet.Location = new Point(144, 105);
            DgvMesurementSheet.Name = "DgvMesurementSheet";
            DgvMesurementSheet.RowHeadersVisible = false;
            DgvMesurementSheet.Size = new Size(1075, 223);
            DgvMesurementSheet.TabIndex = 132;
            DgvMesurementSheet.CellClick += DgvMesurementSheet_CellClick;
            DgvMesurementSheet.CellLeave += DgvMesurementSheet_CellLeave;
            DgvMesurementSheet.EditingControlShowing += DgvMesurementSheet_EditingControlShowing;
            DgvMesurementSheet.RowStateChanged += DgvMesurementSheet_RowStateChanged;
            // 
            // SrNo
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            SrNo.DefaultCellStyle = dataGridViewCellStyle3;
            SrNo.Frozen = true;
            SrNo.HeaderText = "SR.NO";
            SrNo.Name = "SrNo";
            SrNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            SrNo.Width = 50;
            // 
            // ItemName
            // 
            dataGridViewCellStyle4.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            ItemName.DefaultCellStyle = dataGridViewCellStyle4;
            ItemName.HeaderText = "PRODUCT NAME";
            ItemName.Name = "ItemName";
            ItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            ItemName.Width = 300;
            // 
            // No
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            No.DefaultCellStyle = dataGridViewCellStyle5;
            No.HeaderText = "NO";
            No.Name = "No";
            No.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Length
            // 
            Length.HeaderText = "LENGTH";
            Length.Name = "Length";
            Length.SortMode = DataGridViewColumnSortMode.NotSortable;
            Length.Width = 160;
            // 
            // Breadth
            // 
            Breadth.HeaderText = "BREADTH";
            Breadth.Name = "Breadth";
            Breadth.SortMode = DataGridViewColumnSortMode.NotSortable;
            Breadth.Width = 180;
            // 
            // Depth
            // 
            dataGridViewCellStyle6.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            Depth.DefaultCellStyle = dataGridViewCellStyle6;
            Depth.HeaderText = "DEPTH";
            Depth.Name = "Depth";
            Depth.Width = 140;
            // 
            // Quantity
            // 
            Quantity.HeaderText = "QUANTITY";
            Quantity.Name = "Quantity";
            Quantity.Width = 140;
            // 
            // BtnImage
            // 
            BtnImage.HeaderText = "DEL";
            BtnImage.Name = "BtnImage";
            BtnImage.Text = "X";
            BtnImage.UseColumnTextForButtonValue = true;
            BtnImage.Width = 40;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Top;
            btnBack.BackColor = Color.Teal;
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBack.ForeColor = SystemColors.ControlLightLight;
            btnBack.Location = new Point(962, 399);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(102, 35);
            btnBack.TabIndex = 131;
            btnBack.Text = "&BACK";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += btnBack_Click;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Top;
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.Red;
            label13.Location = new Point(887, 34);
            label13.Name = "label13";
            label13.Size = new Size(16, 20);
            label13.TabIndex = 119;
            label13.Text = "*";
            label13.Visible = false;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top;
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.Red;
            label10.Location = new Point(608, 34);
            label10.Name = "label10";
            label10.Size = new Size(16, 20);
            label10.TabIndex = 118;
            label10.Text = "*";
            label10.Visible = false;
            // 
            // btnView
            // 
            btnView.Anchor = AnchorStyles.Top;
            btnView.BackColor = Color.Teal;
            btnView.FlatStyle = FlatStyle.Flat;
            btnView.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnView.ForeColor = SystemColors.ControlLightLight;
            btnView.Location = new Point(947, 28);
            btnView.Name = "btnView";
            btnView.Size = new Size(68, 28);
            btnView.TabIndex = 3;
            btnView.Text = "&VIEW";
            btnView.UseVisualStyleBackColor = false;
            btnView.Visible = false;
            btnView.Click += btnView_Click;
            // 
            // btnNewCust
            // 
            btnNewCust.Anchor = AnchorStyles.Top;
            btnNewCust.BackColor = Color.Teal;
            btnNewCust.FlatStyle = FlatStyle.Flat;
            btnNewCust.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnNewCust.ForeColor = SystemColors.ControlLightLight;
            btnNewCust.Location = new Point(906, 28);
            btnNewCust.Name = "btnNewCust";
            btnNewCust.Size = new Size(38, 28);
            btnNewCust.TabIndex = 2;
            btnNewCust.Text = "+";
            btnNewCust.UseVisualStyleBackColor = false;
            btnNewCust.Visible = false;
            btnNewCust.Click += btnNewCust_Click;
            // 
            // txtContactNo
            // 
            txtContactNo.Anchor = AnchorStyles.Top;
            txtContactNo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtContactNo.Location = new Point(739, 30);
            txtContactNo.MaxLength = 10;
            txtContactNo.Name = "txtContactNo";
            txtContactNo.Size = new Size(148, 26);
            txtContactNo.TabIndex = 1;
            txtContactNo.Visible = false;
            // 
            // lblContactNo
            // 
            lblContactNo.Anchor = AnchorStyles.Top;
            lblContactNo.AutoSize = true;
            lblContactNo.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblContactNo.Location = new Point(621, 33);
            lblContactNo.Name = "lblContactNo";
            lblContactNo.Size = new Size(117, 18);
            lblContactNo.TabIndex = 111;
            lblContactNo.Text = "&CONTACT NO";
            lblContactNo.Visible = false;
            // 
            // cbCustName
            // 
            cbCustName.Anchor = AnchorStyles.Top;
            cbCustName.DropDownStyle = ComboBoxStyle.Simple;
            cbCustName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbCustName.Location = new Point(416, 30);
            cbCustName.Name = "cbCustName";
            cbCustName.Size = new Size(189, 28);
            cbCustName.TabIndex = 0;
            cbCustName.Visible = false;
            cbCustName.SelectedIndexChanged += cbCustName_SelectedIndexChanged;
            cbCustName.Leave += cbCustName_Leave;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Top;
            lblName.AutoSize = true;
            lblName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblName.Location = new Point(259, 34);
            lblName.Name = "lblName";
            lblName.Size = new Size(155, 18);
            lblName.TabIndex = 110;
            lblName.Text = "CUSTOMER &NAME";
            lblName.Visible = false;
            // 
            // panelHeader
            // 
            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = Color.Teal;
            panelHeader.Controls.Add(label1);
            panelHeader.ForeColor = SystemColors.HighlightText;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(1364, 944);
            panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(570, 9);
            label1.Name = "label1";
            label1.Size = new Size(331, 29);
            label1.TabIndex = 0;
            label1.Text = "MEASUREMENT SHEET      ";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MesurementSheet
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1364, 749);
            Controls.Add(mainPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MesurementSheet";
            ShowIcon = false;
            StartPosition = FormStartPosition.WindowsDefaultBounds;
            Text = "MEASUREMENT SHEET      ";
            WindowState = FormWindowState.Maximized;
            Load += MesurementSheet_Load;
            mainPanel.ResumeLayout(false);
            panelItemControls.ResumeLayout(false);
            panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DgvMesurementSheet).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ResumeLayout(false);
        }
    }
}
