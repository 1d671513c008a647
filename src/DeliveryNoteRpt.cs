/*
 * Lists active, not-yet-billed delivery notes filtered by date range, by customer, or by both, and
 * lets the user print the list, reprint one note, reject one, or open it in a bill form. The Load
 * handler fills the customer and financial-year combos, sets the picker format and calls
 * visibility(), which shows only the inputs that the checked radio button's mode uses. bindGrid
 * joins a shared SELECT to a mode-specific WHERE clause and fills an eleven-column grid whose
 * column names drive the cell-click actions. Printing rebuilds its queries from the same inputs
 * into the shared dtTransactionForDataSet, which must first be created during Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.Odbc;

namespace MelraRia
{
    public partial class DeliveryNoteRpt  : Form
    {
        DataTable dt = new DataTable();
        /// <summary>
        /// Shared data-access helper: every query, combo binding, paging step, export and print in
        /// this form goes through this one instance, and Load copies its UserId and FYearId.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        ReportDocument rd = new ReportDocument();
        string sGetString = CommonUtility.sDecrpt;
        string UserId = "";
        /// <summary>
        /// FYearId stays empty until Load runs; it scopes the reject updates and is handed to every
        /// form opened from the grid.
        /// </summary>
        string FYearId = "";

        /// <summary>
        /// Escape closes the form, and the key is still passed to the base handler so other keys
        /// keep their normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public DeliveryNoteRpt ()
        {
            InitializeComponent();
            // Called after InitializeComponent because the grid only exists once the designer code
            // has run.
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the checked radio button to the visible inputs and moves focus to the first one:
        /// both dates and customer, dates only, or customer only. If no radio button is checked,
        /// nothing changes.
        /// </summary>
        private void visibility()
        {
            try
            {
                if(rbtdn.Checked)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtd.Checked)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtn.Checked)
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    // In customer-only mode the date pickers are only hidden; bindGrid and
                    // btnPrint_Click still parse them and still reject a from-date later than the
                    // to-date.
                    txtCustomerName.Focus();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Runs in order: copy the ids, create the print query table that btnPrint_Click relies on,
        /// then apply visibility for the designer's default mode, which is DATE.
        /// </summary>
        private void DeliveryNoteRpt_Load(object sender, EventArgs e)
        {
            try
            {
                label1.Text = this.Text;
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                objdal.CreateDtTransationForDataSet();
                visibility();

                // SIMPLE or STANDARD FORMAT FOR BILL REPORT
                cbDcFormat.SelectedIndex = 0;
                // DateTimePicker to set format of dd-MM-yyyy
                setDateFormats();

                // Binds Custid as the value and Custname as the display text. bindGrid treats
                // empty text or "--Select--" as no customer chosen.
                objdal.bindComboBox(txtCustomerName, "Custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                // Setting index 0 on an empty list throws; the catch shows the message, and the
                // financial-year combo is then left unbound.
                txtCustomerName.SelectedIndex = 0;

                objdal.bindFinancialYear(cbFinancialYear);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// The grid is cleared before validation, so every early return below leaves it empty.
        /// Picker text in dd-MM-yyyy format is parsed back with Convert.ToDateTime under the
        /// current culture.
        /// </summary>
        private void bindGrid()
        {
            dataGridViewReport.Rows.Clear();
            dataGridViewReport.Refresh();
            string fromDate = dateTimePickerFromDate.Text;
            string toDate = dateTimePickerToDate.Text;
            DateTime frmDate = Convert.ToDateTime(fromDate);
            DateTime tDate = Convert.ToDateTime(toDate);

            // Equal dates are accepted; for example, from 05-03-2024 to 05-03-2024 passes and
            // queries that single day.
            if (frmDate > tDate)
            {
                MessageBox.Show("Please enter valid dates !");
                return;
            }
            else
            {
                string qry = "";

                string sQry = "";

                // The three string literals give each row the captions for its Print,
                // Cancel/Reject and Convert cells. DataAccessClass.FyearIdValue is spliced between
                // the conditions below, so it must be empty or a complete "and ..." fragment for
                // the SQL to parse.
                sQry = "select d.DeliveryNo,ci.Custname,ci.Contno,ci.Custadd,d.Totalbillamt,d.Billdiscount,d.Finalbillamt,d.OrderDate,d.DispatchDate,d.Flag,d.DeliveryMethod," +
                 "'Print' AS [DUPLICATE DELIVERY NOTE],'Cancel/Reject' as [REJECT/CANCEL],'CONVERT' as [CONVERT TO BILL] from DeliveryNote d inner join CustomerMaster" +
                 " ci on d.Custid=ci.Custid  ";

                // Date-and-customer mode requires a customer: without one it shows a message and
                // returns with the grid already cleared.
                if (rbtdn.Checked == true)
                {
                    if(txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {

                        // Single quotes in the name are doubled so it stays inside the N'...'
                        // literal. Dates are written with DateTime.ToString() and read by SQL
                        // Server with style 103 (dd/mm/yyyy). Only flag 'A' rows with no BillId
                        // (null or 0) and a null BillNo are listed.
                        qry = sQry + "  where d.OrderDate between Convert(date,'" + frmDate.ToString() + "',103) and Convert(date,'" + tDate.ToString() + "',103) AND flag='A' and ci.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "  and (billid is  null Or  BillId=0) and BillNo is  null     order by DeliveryNo";

                    }
                    else
                    {
                        MessageBox.Show("Please select Customer Name");
                        return;
                    }
                }
                else if (rbtd.Checked == true)
                {
                    qry = sQry + " where d.OrderDate between Convert(date,'" + frmDate.ToString() + "',103) and Convert(date,'" + tDate.ToString() + "',103) AND flag='A' " + DataAccessLayer.DataAccessClass.FyearIdValue + "  and (billid is  null Or  BillId=0) and BillNo is  null   order by DeliveryNo";
                }
                else
                {
                    // In customer-only mode the customer is optional; with none chosen, every
                    // active unbilled note that matches the year fragment is listed.
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        qry = sQry + "  where flag='A' and ci.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "  and (billid is  null Or  BillId=0) and BillNo is  null order by DeliveryNo";
                    }
                    else
                    {
                        qry = sQry + "  where flag='A'  " + DataAccessLayer.DataAccessClass.FyearIdValue + "  and (billid is  null Or  BillId=0) and BillNo is  null     order by DeliveryNo";
                    }
                }

                DataTable dt1 = objdal.GetDataTable(qry);

                // Headers are rebuilt on every run. Their order must match the eleven values added
                // per row below, because the click handler looks cells up by these names.
                addDataGridHeaders();

                if (dt1.Rows.Count > 0)
                {
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        // Only eleven of the selected columns reach the grid; Custadd,
                        // Totalbillamt and Billdiscount are read by the query but not shown.
                        dataGridViewReport.Rows.Add(dr1["DeliveryNo"].ToString(), dr1["Custname"].ToString(), dr1["Contno"].ToString(), dr1["Finalbillamt"].ToString(), dr1["OrderDate"].ToString(), dr1["DispatchDate"].ToString(), dr1["DeliveryMethod"].ToString(), dr1["Flag"].ToString(), dr1["DUPLICATE DELIVERY NOTE"].ToString(), dr1["REJECT/CANCEL"].ToString(), dr1["CONVERT TO BILL"].ToString());
                    }
                    // The count label is updated only here, so a search with no results leaves the
                    // previous count on screen.
                    lblTotalRecords.Text = Convert.ToString(dt1.Rows.Count);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
        }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                bindGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// ColumnCount is set to 11 to match the row values. The names are the keys used by
        /// CellContentClick and by the Cells["DELIVERY NO"] lookups.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 11;
            dataGridViewReport.Columns[0].Name = "DELIVERY NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "ORDER DATE";
            dataGridViewReport.Columns[5].Name = "DISPATCH DATE";
            dataGridViewReport.Columns[6].Name = "DELIVERY METHOD";
            dataGridViewReport.Columns[7].Name = "FLAG";
            dataGridViewReport.Columns[8].Name = "DUPLICATE DELIVERY NOTE";
            dataGridViewReport.Columns[9].Name = "REJECT/CANCEL";
            dataGridViewReport.Columns[10].Name = "CONVERT TO BILL";
            dataGridViewReport.Columns[0].Width=70;
        }

        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;

            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Requires at least one grid row; because AllowUserToAddRows is false, Count reflects real
        /// rows only. The report data is re-queried from the current inputs rather than read from
        /// the grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fromDate = dateTimePickerFromDate.Text;
                    string toDate = dateTimePickerToDate.Text;
                    DateTime frmDate = Convert.ToDateTime(fromDate);
                    DateTime tDate = Convert.ToDateTime(toDate);

                    if (frmDate > tDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    else
                    {
                        // The shared table holds (table name, query) pairs that GetDataSet turns
                        // into the report's DataSet; it is cleared so only CompanyDtls and
                        // DeliveryNote are sent.
                        objdal.dtTransactionForDataSet.Clear();
                        string tblName = "";
                        string qry = "";

                        tblName = "CompanyDtls";
                        qry = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(tblName, qry);

                        tblName = "DeliveryNote";
                        if (rbtdn.Checked == true)
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // Unlike bindGrid, these print queries do not test BillId or
                                // BillNo, so the printout can include active notes that have
                                // already been billed.
                                qry = "SELECT * FROM DeliveryNote d inner join CustomerMaster cm on cm.CustId=d.Custid where d.OrderDate between Convert(date,'"+frmDate.ToString()+"',103) and Convert(date,'"+tDate.ToString()+"',103) AND d.flag='A' and cm.Custname=N'"+ txtCustomerName.Text.Trim().Replace("'", "''") + "'" + DataAccessLayer.DataAccessClass.FyearIdValue;
                            }
                            else
                            {
                                MessageBox.Show("Please select Customer Name");
                                return;
                            }
                        }
                        else if (rbtd.Checked == true)
                        {
                            qry = "SELECT * FROM DeliveryNote d inner join CustomerMaster cm on cm.CustId=d.Custid where d.OrderDate between Convert(date,'" + frmDate.ToString() + "',103) and Convert(date,'" + tDate.ToString() + "',103) AND d.flag='A' " + DataAccessLayer.DataAccessClass.FyearIdValue;
                        }
                        else
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                qry = "SELECT * FROM DeliveryNote d inner join CustomerMaster cm on cm.CustId=d.Custid where d.flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue;
                            }
                            else
                            {
                                qry = "SELECT * FROM DeliveryNote d inner join CustomerMaster cm on cm.CustId=d.Custid where d.flag='A' " + DataAccessLayer.DataAccessClass.FyearIdValue;
                            }
                        }
                        objdal.dtTransactionForDataSet.Rows.Add(tblName, qry);
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                        // The DataSet is passed with the report file name; the DeliveryNote and
                        // CompanyDtls table names above are what the report receives.
                        objdal.Print(ds, "DeliveryNoteRpt.rpt");
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Upper-cases a character typed at the start of the text, then applies the helper's
        /// single-quote key rule.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
                e.KeyChar = Char.ToUpper(e.KeyChar);
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        
        /// <summary>
        /// Enter moves focus to the Generate Report button.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// Each of the three mode buttons re-runs visibility when its checked state changes.
        /// </summary>
        private void rbtdn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }
        private void rbtd_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }
        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Holds the delivery number of the row last acted on; each branch below reads it again
        /// from the clicked row.
        /// </summary>
        string DeliveryNo = "";
        /// <summary>
        /// Dispatches on the clicked column's name, so renaming a header in addDataGridHeaders
        /// disables that action.
        /// </summary>
        private void dataGridViewReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "DUPLICATE DELIVERY NOTE")
                {
                    DeliveryNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["DELIVERY NO"].Value);
                    if (DeliveryNo == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {
                        // Reprints one note: the format name is the DC FORMAT combo text (SIMPLE
                        // by default from Load), and the number is set as both DeliveryNo and
                        // maxid before PrintShowBill.
                        DeliveryNote f = new DeliveryNote ();
                        f.formatname = cbDcFormat.Text;
                        f.DeliveryNo = DeliveryNo;
                        f.maxid = DeliveryNo;
                        f.FYearId = FYearId;
                        f.PrintShowBill();
                    }
                }
                else if (dataGridViewReport.Columns[e.ColumnIndex].Name == "REJECT/CANCEL")
                {
                    // No is the default button, so pressing Enter at the prompt rejects nothing.
                    DialogResult dlgRes = MessageBox.Show("Are you sure want to Reject/Cancel this record.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (dlgRes.ToString() == "Yes")
                    {
                        DeliveryNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["DELIVERY NO"].Value);
                        if (DeliveryNo == string.Empty)
                        {
                            MessageBox.Show("Please select valid record.");
                        }
                        else
                        {
                            // Both the header and detail rows of the note for the current year are
                            // set to flag 'R'; bindGrid then drops the note because it lists only
                            // flag 'A'.
                            objdal.InsertUpdateDeleteData("Update DeliveryNote set flag='R' where DeliveryNo='" + DeliveryNo.Replace("'", "''") + "' and FYearID='" + FYearId.Replace("'", "''") + "'");
                            objdal.InsertUpdateDeleteData("Update DeliveryDtls set flag='R' where DeliveryNo='" + DeliveryNo.Replace("'", "''") + "' and FYearID='" + FYearId.Replace("'", "''") + "'");
                            bindGrid();
                            MessageBox.Show("Record rejected successfully.");
                        }
                    }
                }

                else if (dataGridViewReport.Columns[e.ColumnIndex].Name == "CONVERT TO BILL")
                {
                   DialogResult dlgRes = MessageBox.Show("Are you sure want to Convert Bill.", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (dlgRes.ToString() == "Yes")
                    {
                        DeliveryNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["DELIVERY NO"].Value);
                        if (DeliveryNo == string.Empty)
                        {
                            MessageBox.Show("Please select valid record.");
                        }
                        else
                        {
                            // Yes opens the GST bill form, No opens the non-GST form, and Cancel
                            // does nothing. Either form is opened as an MDI child of this form's
                            // own MDI parent.
                            DialogResult dlgRes1 = MessageBox.Show("Are you sure U want to Convert Voucher In GST NONGSTBill\nYES For GSTBILL\nNO For NONGSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                            if (dlgRes1.ToString() == "Yes")
                            {
                                Bill f = new Bill();
                                f.DeliveryID = DeliveryNo;
                                f.FYearId = FYearId;
                                f.MdiParent = this.ParentForm;
                                f.Show();
                            }
                            else if (dlgRes1.ToString() == "No")
                            {
                                BillWithoutGST f = new BillWithoutGST();
                                f.DeliveryID = DeliveryNo;
                                f.FYearId = FYearId;
                                f.MdiParent = this.ParentForm;
                                f.Show();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Row selection switches to whole rows the first time the pointer rests over the grid.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // All four paging buttons call the same helper and pass their own button so it can
                // tell which move was asked for.
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "d." prefix matches the DeliveryNote alias in every query in this form; the
            // resulting filter is read when the next query is built.
            objdal.GetFYearIdQuery(cbFinancialYear, "d.", "");
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Blocks typing an apostrophe in the customer combo; this is the handler the designer
            // wires to KeyPress.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        // EXPORT TO EXCEL THE DATAGRID
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently shown, with the form title as the name.
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }
    }
}
