/*
 * Builds a voucher from the item grid and writes it in one ParamSql batch: a Voucher header, one
 * VoucherDtls line per item and, for a paid invoice, a VoucherReceiptDtls row. The voucher type
 * picks the party list, customers or suppliers, and the product price column the grid loads.
 * Calculate keeps the quantity, total and pending fields in step whenever the grid or the paid
 * amount changes. A save puts the new number in maxVocNo, which PrintShowBill reads. Clear resets
 * the entry fields but keeps maxVocNo, so the last voucher can still be printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Voucher entry: an INVOICE voucher for a customer, or a PRE / POST PURCHASE voucher for a
    /// supplier, with vehicle, items, total and amount paid. It is saved into Voucher and
    /// VoucherDtls (VoucherType Invoice / Purchase / PostPurchase, BillId and PpId empty) where
    /// VoucherRpt lists, prints, cancels and converts it; an invoice payment goes into
    /// VoucherReceiptDtls, as the voucher balance repair reads it.
    /// </summary>
    public class Voucher : Form
    {
        /// <summary>Number of the voucher last saved here, or the one VoucherRpt names.</summary>
        public string maxVocNo = "";

        private readonly DataAccessClass objdal = new DataAccessClass();
        private ComboBox cbVoucherType, cbName, cbVehcNo, cbBillType;
        private DateTimePicker dtpVdate;
        private TextBox txtRemark, txtTotalQty, txtTotal, txtPaid, txtPending;
        private Label lblName, lblVoucherNo;
        /// <summary>
        /// The item grid on this form. Save and Calculate read its PRODUCT, QTY, RATE and AMOUNT
        /// cells by name.
        /// </summary>
        private ItemGrid items;

        public Voucher()
        {
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "VOUCHER";
            Width = 1000;
            Height = 620;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "VOUCHER TYPE", 10, 10);
            cbVoucherType = ScreenUi.Put(top, new ComboBox { Name = "cbVoucherType", DropDownStyle = ComboBoxStyle.DropDownList }, 120, 10, 150);
            cbVoucherType.Items.AddRange(new object[] { "INVOICE", "PRE PURCHASE", "POST PURCHASE" });
            lblName = ScreenUi.Caption(top, "CUSTOMER NAME", 290, 10);
            cbName = ScreenUi.Put(top, new ComboBox { Name = "cbName", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 410, 10, 250);
            ScreenUi.Caption(top, "DATE", 680, 10);
            dtpVdate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpVdate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 730, 10, 120);
            lblVoucherNo = ScreenUi.Caption(top, "", 860, 10);
            ScreenUi.Caption(top, "VEHICLE NO", 10, 45);
            cbVehcNo = ScreenUi.Put(top, new ComboBox { Name = "cbVehcNo" }, 120, 45, 150);
            ScreenUi.Caption(top, "PAYMENT MODE", 290, 45);
            cbBillType = ScreenUi.Put(top, new ComboBox { Name = "cbBillType", DropDownStyle = ComboBoxStyle.DropDownList }, 410, 45, 250);
            cbBillType.Items.AddRange(new object[] { "By Cash", "By Cheque", "By Bank" });
            ScreenUi.Caption(top, "REMARK", 680, 45);
            txtRemark = ScreenUi.Put(top, new TextBox { Name = "txtRemark" }, 730, 45, 240);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 80 };
            Controls.Add(bottom);
            ScreenUi.Caption(bottom, "TOTAL QTY", 400, 10);
            txtTotalQty = ScreenUi.Amount(bottom, "txtTotalQty", 480, 10, true);
            ScreenUi.Caption(bottom, "TOTAL AMT", 600, 10);
            txtTotal = ScreenUi.Amount(bottom, "txtTotal", 680, 10, true);
            ScreenUi.Caption(bottom, "PAID", 600, 45);
            txtPaid = ScreenUi.Amount(bottom, "txtPaid", 680, 45, false);
            txtPaid.TextChanged += (s, e) => Calculate();
            ScreenUi.Caption(bottom, "PENDING", 800, 45);
            txtPending = ScreenUi.Amount(bottom, "txtPending", 870, 45, true);
            ScreenUi.Button(bottom, "btnSave", "&SAVE", 10, 10, btnSave_Click);
            ScreenUi.Button(bottom, "btnPrint", "&PRINT", 130, 10, (s, e) => PrintShowBill());
            ScreenUi.Button(bottom, "btnClear", "&CLEAR", 250, 10, (s, e) => Clear());

            items = new ItemGrid(this, false);
            items.Changed += (s, e) => Calculate();
            cbVoucherType.SelectedIndexChanged += cbVoucherType_SelectedIndexChanged;
            Load += Voucher_Load;
        }

        private void Voucher_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindComboBox(cbVehcNo, "VehcNo", "VehicleDtls");
                cbBillType.SelectedIndex = 0;
                // Setting index 0 raises cbVoucherType_SelectedIndexChanged, which fills the
                // customer list and the sale-priced products. Without it the name list stays
                // empty.
                cbVoucherType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The VoucherType stored for the chosen entry.</summary>
        private string VoucherType
        {
            // Any text other than INVOICE or PRE PURCHASE maps to PostPurchase.
            get { return cbVoucherType.Text == "INVOICE" ? "Invoice" : cbVoucherType.Text == "PRE PURCHASE" ? "Purchase" : "PostPurchase"; }
        }

        /// <summary>Invoices are for customers at the sale rate; purchases for suppliers at the purchase rate.</summary>
        private void cbVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (VoucherType == "Invoice")
                {
                    lblName.Text = "CUSTOMER NAME";
                    objdal.bindComboBox(cbName, "Custid", "Custname", "CustomerMaster");
                    items.LoadProducts(ScreenUi.SalePriceColumn());
                }
                else
                {
                    lblName.Text = "SUPPLIER NAME";
                    objdal.bindComboBox(cbName, "StoreId", "StoreName", "SupplierMaster");
                    items.LoadProducts("PricePerUnit");
                }
                // Lines priced at the previous type's rate are dropped, so they cannot be saved
                // under the new type.
                items.Grid.Rows.Clear();
                Calculate();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void Calculate()
        {
            double total = items.Sum("AMOUNT");
            txtTotalQty.Text = items.Sum("QTY").ToString();
            txtTotal.Text = ScreenUi.Money(total);
            // Pending is total minus paid, for example 1200 - 500 = 700. A paid amount above the
            // total shows a negative pending here, though the save caps paid at the total.
            txtPending.Text = ScreenUi.Money(total - ScreenUi.Num(txtPaid.Text));
        }

        /// <summary>Numbers run on over all types and years (MAX+1): the lines join on VoucherNo.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string partyId = ScreenUi.Selected(cbName);
                List<DataGridViewRow> lines = items.Lines();
                // An empty party id or an empty grid stops the save before anything is written.
                if (partyId == "" || lines.Count == 0)
                {
                    MessageBox.Show("Please select " + lblName.Text.ToLower() + " and add items.");
                    return;
                }
                // VoucherRpt prints a voucher joined to its vehicle in VehicleDtls, which cbVehcNo lists.
                int vehicleIndex = cbVehcNo.FindStringExact(cbVehcNo.Text.Trim());
                // FindStringExact matches the typed text against the listed vehicles. A number
                // that is typed but not listed gives -1 and is refused, and so is the --Select--
                // entry.
                if (vehicleIndex < 0 || cbVehcNo.GetItemText(cbVehcNo.Items[vehicleIndex]) == "--Select--")
                {
                    MessageBox.Show("Please select vehicle no.");
                    return;
                }
                List<string> names = new List<string>();
                foreach (DataGridViewRow r in lines)
                {
                    // Each line is recomputed so its AMOUNT matches QTY and RATE at save time.
                    // Calculate then refreshes the totals from those amounts.
                    items.Compute(r);
                    names.Add(Convert.ToString(r.Cells["PRODUCT"].Value));
                }
                Calculate();
                // Paid is capped at the total. With a total of 1000 and 1200 typed, paid is 1000
                // and pending is 0.
                double total = items.Sum("AMOUNT"), paid = Math.Min(ScreenUi.Num(txtPaid.Text), total);
                string type = VoucherType;
                bool invoice = type == "Invoice";
                string vehicle = cbVehcNo.GetItemText(cbVehcNo.Items[vehicleIndex]);
                // The MAX is taken over VoucherNo converted to int, so numbers go in numeric
                // order: 9 and 10 give 11. An empty table gives 1.
                int no = Convert.ToInt32(ParamSql.Scalar("SELECT ISNULL(MAX(CONVERT(int,VoucherNo)),0)+1 FROM Voucher"));
                object fy = ParamSql.Id(objdal.FYearId), user = ParamSql.Id(objdal.UserId), party = ParamSql.Id(partyId);
                ParamSql sql = new ParamSql();
                // The party id goes into Custid for an invoice and into StoreId for a purchase,
                // with 0 in the other column. @p2 fills both Vdate and TransDate. AllMaterialName
                // holds the product names joined by commas.
                sql.Add("INSERT INTO Voucher(VoucherNo,VoucherType,Vdate,TransDate,Custid,StoreId,VehcNo,AllMaterialName,TotalQty,TotalVocAmt,VoucherPaid,VoucherPending,BillType,Remark,Flag,FYearId,UserId) VALUES(@p0,@p1,@p2,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,'A',@p13,@p14)",
                    no, type, dtpVdate.Value.Date, invoice ? party : (object)0, invoice ? (object)0 : party, vehicle, string.Join(",", names), ParamSql.Amount(items.Sum("QTY")),
                    ParamSql.Amount(total), ParamSql.Amount(paid), ParamSql.Amount(total - paid), cbBillType.Text, txtRemark.Text.Trim(), fy, user);
                foreach (DataGridViewRow r in lines)
                {
                    sql.Add("INSERT INTO VoucherDtls(VoucherNo,VoucherType,MaterialName,Qty,PricePerUnit,Total,Flag,FYearId,UserId) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,'A',@p6,@p7)",
                        no, type, Convert.ToString(r.Cells["PRODUCT"].Value), ParamSql.Amount(ScreenUi.Num(r.Cells["QTY"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["RATE"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["AMOUNT"].Value)), fy, user);
                }
                // A receipt row is written only for an invoice with something paid. Its VRecId is
                // worked out as MAX+1 inside the same insert.
                if (invoice && paid > 0)
                {
                    sql.Add("INSERT INTO VoucherReceiptDtls(VRecId,VoucherNo,VCustid,VoucherPaid,VReceptdate,VPaymentMode,VRemark,VFlag,FYearId,UserId) SELECT ISNULL(MAX(VRecId),0)+1,@p0,@p1,@p2,@p3,@p4,@p5,'A',@p6,@p7 FROM VoucherReceiptDtls",
                        no, party, ParamSql.Amount(paid), dtpVdate.Value.Date, cbBillType.Text, "By Voucher", fy, user);
                }
                // The statements added above are sent to the database only here.
                sql.Run();
                if (invoice)
                {
                    // Called after Run, so the voucher and receipt rows it may read are already
                    // written. Purchases skip it.
                    SupplierVoucherBalanceHelper.NormalizeVoucherBalanceAfterEntry(objdal, partyId, objdal.FYearId);
                }
                maxVocNo = no.ToString();
                lblVoucherNo.Text = "VOUCHER NO : " + maxVocNo;
                if (MessageBox.Show("Voucher " + maxVocNo + " saved. Print it?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    PrintShowBill();
                }
                // The voucher number label and maxVocNo survive the clear.
                Clear();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Voucher not saved. " + ex.Message);
            }
        }

        private void Clear()
        {
            items.Grid.Rows.Clear();
            txtPaid.Text = "0";
            txtRemark.Text = "";
            // Selects the first name in the list, or none when the list is empty.
            cbName.SelectedIndex = cbName.Items.Count > 0 ? 0 : -1;
            Calculate();
        }

        /// <summary>Prints voucher maxVocNo in the A5 format VoucherRpt also uses.</summary>
        private void PrintShowBill()
        {
            try
            {
                // Empty until a voucher is saved here or maxVocNo is set from outside the form.
                if (maxVocNo == "")
                {
                    MessageBox.Show("Please save the voucher first.");
                    return;
                }
                DataSet ds = new DataSet();
                ParamSql.Fill(ds, "CompanyDtls", "SELECT * FROM CompanyDtls");
                // Details are joined on both number and type. Both party joins are LEFT joins, so
                // the same query serves a customer or a supplier. Only rows flagged 'A' are
                // printed.
                ParamSql.Fill(ds, "Voucher", "SELECT * FROM Voucher v INNER JOIN VoucherDtls vd ON vd.VoucherNo=v.VoucherNo AND vd.VoucherType=v.VoucherType LEFT JOIN CustomerMaster cm ON cm.Custid=v.Custid LEFT JOIN SupplierMaster sm ON sm.StoreId=v.StoreId WHERE v.VoucherNo=@p0 AND v.Flag='A' AND vd.Flag='A'",
                    ParamSql.Id(maxVocNo));
                objdal.Print(ds, "VoucherA5Format.rpt");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
