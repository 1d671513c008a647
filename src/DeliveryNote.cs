/*
 * Records a delivery note with its customer, order and dispatch dates, delivery method, item lines
 * and discount, and prints it. Load fills the customer and product lists. Every change to the
 * items or the discount reruns Calculate, which derives the total and the final amount. Save
 * recomputes each line and numbers the note as MAX+1 over all DeliveryNote rows. It queues the
 * header and one DeliveryDtls insert per line in a single ParamSql, runs them, then offers to
 * print before clearing. PrintShowBill reads the public fields maxid, FYearId and formatname, so
 * they can be set from outside to print an existing note.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Delivery note (challan): customer, order and dispatch dates, delivery method and items,
    /// saved into DeliveryNote and DeliveryDtls with BillId 0 and no BillNo, so that
    /// DeliveryNoteRpt lists it, prints it again through PrintShowBill and converts it to a bill.
    /// </summary>
    public class DeliveryNote : Form
    {
        /// <summary>"Delivery" while CustomerMaster is open from here, so its Back returns here.</summary>
        public static string formflag = "";
        /// <summary>
        /// DeliveryNo and maxid get the number of the last save; FYearId is taken from objdal when
        /// the form is built; formatname chooses the report.
        /// </summary>
        public string DeliveryNo = "", FYearId = "", formatname = "", maxid = "";

        private readonly DataAccessClass objdal = new DataAccessClass();
        private ComboBox cbCustName, cbDeliveryMethod;
        private DateTimePicker dtpOrderDate, dtpDispatchDate;
        private TextBox txtTotal, txtDiscount, txtFinal;
        private Label lblDeliveryNo;
        private ItemGrid items;

        public DeliveryNote()
        {
            FYearId = objdal.FYearId;
            // When ScreenUi.ActiveYear() returns false, no controls are built and no Load handler
            // is attached.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "DELIVERY NOTE";
            Width = 1000;
            Height = 620;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "CUSTOMER NAME", 10, 10);
            cbCustName = ScreenUi.Put(top, new ComboBox { Name = "cbCustName", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 130, 10, 260);
            ScreenUi.Button(top, "btnNewCust", "NEW CUSTOMER", 400, 8, btnNewCust_Click);
            ScreenUi.Caption(top, "ORDER DATE", 530, 10);
            dtpOrderDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpOrderDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 640, 10, 120);
            lblDeliveryNo = ScreenUi.Caption(top, "", 780, 10);
            ScreenUi.Caption(top, "DELIVERY METHOD", 10, 45);
            cbDeliveryMethod = ScreenUi.Put(top, new ComboBox { Name = "cbDeliveryMethod" }, 130, 45, 260);
            cbDeliveryMethod.Items.AddRange(new object[] { "BY HAND", "BY TRANSPORT", "BY COURIER" });
            ScreenUi.Caption(top, "DISPATCH DATE", 530, 45);
            dtpDispatchDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpDispatchDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 640, 45, 120);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 80 };
            Controls.Add(bottom);
            ScreenUi.Caption(bottom, "TOTAL", 520, 10);
            txtTotal = ScreenUi.Amount(bottom, "txtTotal", 600, 10, true);
            ScreenUi.Caption(bottom, "DISCOUNT", 720, 10);
            txtDiscount = ScreenUi.Amount(bottom, "txtDiscount", 800, 10, false);
            txtDiscount.TextChanged += (s, e) => Calculate();
            ScreenUi.Caption(bottom, "FINAL AMOUNT", 720, 45);
            txtFinal = ScreenUi.Amount(bottom, "txtFinal", 800, 45, true);
            ScreenUi.Button(bottom, "btnSave", "&SAVE", 10, 10, btnSave_Click);
            ScreenUi.Button(bottom, "btnPrint", "&PRINT", 130, 10, (s, e) => PrintShowBill());
            ScreenUi.Button(bottom, "btnClear", "&CLEAR", 250, 10, (s, e) => Clear());

            items = new ItemGrid(this, false);
            items.Changed += (s, e) => Calculate();
            Load += DeliveryNote_Load;
        }

        private void DeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindComboBox(cbCustName, "Custid", "Custname", "CustomerMaster");
                items.LoadProducts(ScreenUi.SalePriceColumn());
                // Index 0 makes "BY HAND" the default method.
                cbDeliveryMethod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void Calculate()
        {
            // Example: AMOUNT values of 300 and 200 give a total of 500, and a discount of 50
            // gives a final amount of 450; a discount larger than the total is not limited and
            // gives a negative final amount.
            double total = items.Sum("AMOUNT");
            txtTotal.Text = ScreenUi.Money(total);
            txtFinal.Text = ScreenUi.Money(total - ScreenUi.Num(txtDiscount.Text));
        }

        private void btnNewCust_Click(object sender, EventArgs e)
        {
            // Set before opening the customer form; this form is only hidden, so its entries stay
            // in place for the return.
            formflag = "Delivery";
            CustomerMasterMarathi cust = new CustomerMasterMarathi();
            cust.MdiParent = this.ParentForm;
            cust.Show();
            this.Hide();
        }

        /// <summary>
        /// Numbers run on over all years (MAX+1), because the bill forms look delivery notes up
        /// by number alone.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string custId = ScreenUi.Selected(cbCustName);
                List<DataGridViewRow> lines = items.Lines();
                if (custId == "" || lines.Count == 0)
                {
                    MessageBox.Show("Please select customer and add items.");
                    return;
                }
                // Recomputes every line first, so the AMOUNT values that Calculate and the header
                // insert sum are current.
                foreach (DataGridViewRow r in lines)
                {
                    items.Compute(r);
                }
                Calculate();
                // The numbering spans all years; with no rows, ISNULL gives 0 and the first note
                // is 1, and if the highest number is 41 the next is 42.
                int no = Convert.ToInt32(ParamSql.Scalar("SELECT ISNULL(MAX(CONVERT(int,DeliveryNo)),0)+1 FROM DeliveryNote"));
                object fy = ParamSql.Id(FYearId), user = ParamSql.Id(objdal.UserId);
                ParamSql sql = new ParamSql();
                // BillId 0 marks the note as not yet billed. The arguments fill @p0 to @p9 in
                // order; the final amount is read from txtFinal after Calculate, so it matches the
                // screen.
                sql.Add("INSERT INTO DeliveryNote(DeliveryNo,Custid,OrderDate,DispatchDate,DeliveryMethod,Totalbillamt,Billdiscount,Finalbillamt,BillId,Flag,FYearID,UserId) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,0,'A',@p8,@p9)",
                    no, ParamSql.Id(custId), dtpOrderDate.Value.Date, dtpDispatchDate.Value.Date, cbDeliveryMethod.Text.Trim(),
                    ParamSql.Amount(items.Sum("AMOUNT")), ParamSql.Amount(ScreenUi.Num(txtDiscount.Text)), ParamSql.Amount(ScreenUi.Num(txtFinal.Text)), fy, user);
                foreach (DataGridViewRow r in lines)
                {
                    // Only the product, quantity and rate are stored per line; the line amount is
                    // not stored.
                    sql.Add("INSERT INTO DeliveryDtls(DeliveryNo,ItemName,Qty,PricePerUnit,Flag,FYearID,UserId) VALUES(@p0,@p1,@p2,@p3,'A',@p4,@p5)",
                        no, Convert.ToString(r.Cells["PRODUCT"].Value), ParamSql.Amount(ScreenUi.Num(r.Cells["QTY"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["RATE"].Value)), fy, user);
                }
                // Nothing is written until this call executes the queued statements.
                sql.Run();
                // Setting maxid lets PrintShowBill, from the prompt or the Print button, find this
                // note.
                DeliveryNo = maxid = no.ToString();
                lblDeliveryNo.Text = "DELIVERY NO : " + DeliveryNo;
                if (MessageBox.Show("Delivery note " + DeliveryNo + " saved. Print it?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    PrintShowBill();
                }
                // Clears whether or not the note was printed; maxid is kept, so Print after
                // clearing still prints the last saved note.
                Clear();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Delivery note not saved. " + ex.Message);
            }
        }

        private void Clear()
        {
            items.Grid.Rows.Clear();
            txtDiscount.Text = "0";
            // Selects the first customer, or none when the list is empty.
            cbCustName.SelectedIndex = cbCustName.Items.Count > 0 ? 0 : -1;
            Calculate();
        }

        /// <summary>
        /// Prints delivery note maxid of year FYearId in formatname (SIMPLE or STANDARD): the
        /// company row, then the note with its customer and lines.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                DataSet ds = new DataSet();
                ParamSql.Fill(ds, "CompanyDtls", "SELECT * FROM CompanyDtls");
                // The lines are matched on both number and year, and only active lines are read; a
                // note without active lines returns no rows at all.
                ParamSql.Fill(ds, "DeliveryNote", "SELECT * FROM DeliveryNote d INNER JOIN CustomerMaster cm ON cm.Custid=d.Custid INNER JOIN DeliveryDtls dd ON dd.DeliveryNo=d.DeliveryNo AND dd.FYearID=d.FYearID WHERE d.DeliveryNo=@p0 AND d.FYearID=@p1 AND dd.Flag='A'",
                    ParamSql.Id(maxid), ParamSql.Id(FYearId));
                // Any formatname other than "STANDARD" prints the simple layout.
                objdal.Print(ds, formatname == "STANDARD" ? "DeliveryNoteStandard.rpt" : "DeliveryNoteSimple.rpt");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
