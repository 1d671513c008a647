/*
 * Raises a credit or debit note against one approved purchase of the selected supplier in the
 * current financial year. Choosing a supplier fills the purchase list, and choosing a purchase
 * runs ShowPurchase, which resets the note lines and keeps the purchase row in purchase. Editing
 * NOTE QTY recomputes that line and the note total. Save needs a loaded purchase and a positive
 * amount. It writes the note header, the noted lines and the purchase update in that order, then
 * reloads the purchase.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Purchase-wise credit / debit note: a note against one purchase of a supplier, its amount
    /// taken from the quantities noted on the purchase lines (or typed). It is saved into
    /// PurchaseProductCreditDebitNote and PurchaseProductDtlsCreditDebitNote; a debit note adds to
    /// the purchase's RemainDrAmt (the payment screens take it off the due), a credit note adds to
    /// its amount and due. SUPPLIER WISE opens SupplierwiseCrDrNote, whose Back returns here.
    /// </summary>
    public class PurchaseCreditDebitNote : Form
    {
        /// <summary>"PurchaseCrDrNote" while SupplierwiseCrDrNote is open from here.</summary>
        public static string formflag = "";

        private readonly DataAccessClass objdal = new DataAccessClass();
        private ComboBox cbSupplier, cbPurchase, cbReason;
        private DateTimePicker dtpNoteDate;
        private TextBox txtRemark, txtFinal, txtPaid, txtDue, txtAmount;
        private DataGridView dgvItems;
        /// <summary>
        /// The row loaded by ShowPurchase, or null when none is loaded; save refuses while it is
        /// null. Its PurPaid and PurDue already allow for RemainDrAmt.
        /// </summary>
        private DataRow purchase;

        public PurchaseCreditDebitNote()
        {
            // When ActiveYear returns false, no controls or handlers are created.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "PURCHASE CREDIT / DEBIT NOTE";
            Width = 1000;
            Height = 600;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 115);
            ScreenUi.Caption(top, "SUPPLIER NAME", 10, 10);
            cbSupplier = ScreenUi.Put(top, new ComboBox { Name = "cbSupplier", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 130, 10, 250);
            ScreenUi.Caption(top, "PURCHASE", 400, 10);
            cbPurchase = ScreenUi.Put(top, new ComboBox { Name = "cbPurchase", DropDownStyle = ComboBoxStyle.DropDownList }, 480, 10, 200);
            ScreenUi.Caption(top, "DATE", 700, 10);
            dtpNoteDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpNoteDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 760, 10, 120);
            ScreenUi.Caption(top, "REASON", 10, 45);
            cbReason = ScreenUi.Put(top, new ComboBox { Name = "cbReason", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 45, 250);
            cbReason.Items.AddRange(new object[] { "PURCHASE WISE CREDIT NOTE", "PURCHASE WISE DEBIT NOTE" });
            cbReason.SelectedIndex = 1;
            ScreenUi.Caption(top, "REMARK", 400, 45);
            txtRemark = ScreenUi.Put(top, new TextBox { Name = "txtRemark" }, 480, 45, 400);
            ScreenUi.Caption(top, "FINAL AMT", 10, 80);
            txtFinal = ScreenUi.Amount(top, "txtFinal", 130, 80, true);
            ScreenUi.Caption(top, "PAID", 250, 80);
            txtPaid = ScreenUi.Amount(top, "txtPaid", 300, 80, true);
            ScreenUi.Caption(top, "DUE", 420, 80);
            txtDue = ScreenUi.Amount(top, "txtDue", 480, 80, true);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            Controls.Add(bottom);
            ScreenUi.Button(bottom, "btnSave", "&SAVE", 10, 10, btnSave_Click);
            ScreenUi.Button(bottom, "btnSupplierWise", "SUPPLIER WISE", 130, 10, btnSupplierWise_Click);
            ScreenUi.Button(bottom, "btnClear", "&CLEAR", 250, 10, (s, e) => LoadPurchase());
            ScreenUi.Caption(bottom, "NOTE AMOUNT", 620, 10);
            txtAmount = ScreenUi.Amount(bottom, "txtAmount", 720, 10, false);

            dgvItems = ScreenUi.Grid(this, "dgvItems", false);
            dgvItems.AllowUserToAddRows = false;
            dgvItems.AllowUserToDeleteRows = false;
            foreach (string c in new[] { "ITEM NAME", "QTY", "RATE", "GST %", "NOTE QTY", "NOTE AMT" })
            {
                dgvItems.Columns.Add(c, c);
                dgvItems.Columns[c].ReadOnly = c != "NOTE QTY";
            }
            dgvItems.CellEndEdit += dgvItems_CellEndEdit;
            cbSupplier.SelectedIndexChanged += cbSupplier_SelectedIndexChanged;
            cbPurchase.SelectedIndexChanged += (s, e) => LoadPurchase();
            Load += PurchaseCreditDebitNote_Load;
        }

        private void PurchaseCreditDebitNote_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindComboBox(cbSupplier, "StoreId", "StoreName", "SupplierMaster");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The supplier's approved purchases of the year, newest first.</summary>
        private void cbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string storeId = ScreenUi.Selected(cbSupplier);
                // The purchase list is emptied before reloading, so a supplier with no purchases
                // leaves none of the previous supplier's purchases in the list.
                cbPurchase.DataSource = null;
                if (storeId == "")
                {
                    LoadPurchase();
                    return;
                }
                // Each entry shows "PPId / InvoiceNo", for example "42 / " when the invoice is
                // null, and its value is the PPId.
                DataTable dt = ParamSql.Query("SELECT PPId,CONVERT(nvarchar(20),PPId)+' / '+ISNULL(CONVERT(nvarchar(50),InvoiceNo),'') AS Purchase FROM PurchaseProduct WHERE StoreId=@p0 AND Flag='A' AND ApproveType='Approve' AND FYearId=@p1 ORDER BY PPId DESC",
                    ParamSql.Id(storeId), ParamSql.Id(objdal.FYearId));
                cbPurchase.DisplayMember = "Purchase";
                cbPurchase.ValueMember = "PPId";
                cbPurchase.DataSource = dt;
                LoadPurchase();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Shows the chosen purchase's amounts and lines, with nothing noted yet.</summary>
        private void LoadPurchase()
        {
            try
            {
                ShowPurchase();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowPurchase()
        {
            // The grid, the total and purchase are reset before the lookup, so an empty or failed
            // lookup leaves no earlier purchase selected.
            dgvItems.Rows.Clear();
            txtAmount.Text = "0";
            purchase = null;
            string ppId = cbPurchase.SelectedIndex < 0 ? "" : Convert.ToString(cbPurchase.SelectedValue);
            // Example: PurPaid 400, RemainDrAmt 100 and PurDue 600 are shown as paid 500 and due
            // 500, so earlier debit notes count as paid.
            DataTable dt = ppId == "" ? new DataTable() : ParamSql.Query("SELECT PPId,InvoiceNo,PurDate,ISNULL(TotalPurAmt,0) AS TotalPurAmt,ISNULL(FinalPurAmt,0) AS FinalPurAmt,ISNULL(PurPaid,0)+ISNULL(RemainDrAmt,0) AS PurPaid,ISNULL(PurDue,0)-ISNULL(RemainDrAmt,0) AS PurDue FROM PurchaseProduct WHERE PPId=@p0 AND FYearId=@p1",
                ParamSql.Id(ppId), ParamSql.Id(objdal.FYearId));
            if (dt.Rows.Count == 0)
            {
                txtFinal.Text = txtPaid.Text = txtDue.Text = "0";
                return;
            }
            purchase = dt.Rows[0];
            txtFinal.Text = ScreenUi.Money(ScreenUi.Num(purchase["FinalPurAmt"]));
            txtPaid.Text = ScreenUi.Money(ScreenUi.Num(purchase["PurPaid"]));
            txtDue.Text = ScreenUi.Money(ScreenUi.Num(purchase["PurDue"]));
            foreach (DataRow r in ParamSql.Query("SELECT Itemname,Qty,PricePerUnit,GSTrate FROM PurchaseProductDtls WHERE PPId=@p0 AND FYearId=@p1 AND Flag='A'", ParamSql.Id(ppId), ParamSql.Id(objdal.FYearId)).Rows)
            {
                // Values are added by position in the grid's column order. Each line starts with
                // NOTE QTY 0 and NOTE AMT 0.00.
                dgvItems.Rows.Add(Convert.ToString(r["Itemname"]), ScreenUi.Num(r["Qty"]), ScreenUi.Money(ScreenUi.Num(r["PricePerUnit"])), ScreenUi.Num(r["GSTrate"]), "0", "0.00");
            }
        }

        /// <summary>A noted quantity (at most the purchased one) is charged at the line's rate plus GST.</summary>
        private void dgvItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvItems.Rows[e.RowIndex];
            // Example: QTY 10 with NOTE QTY typed as 12 is cut to 10, and at RATE 50 with GST 18
            // the line comes to 10 × 50 × 1.18 = 590.00.
            double qty = Math.Min(ScreenUi.Num(row.Cells["NOTE QTY"].Value), ScreenUi.Num(row.Cells["QTY"].Value));
            row.Cells["NOTE QTY"].Value = qty.ToString();
            row.Cells["NOTE AMT"].Value = ScreenUi.Money(qty * ScreenUi.Num(row.Cells["RATE"].Value) * (1 + ScreenUi.Num(row.Cells["GST %"].Value) / 100));
            // The total is summed again over every row, so an edited line replaces its earlier
            // amount instead of adding to it.
            double total = 0;
            foreach (DataGridViewRow r in dgvItems.Rows)
            {
                total += ScreenUi.Num(r.Cells["NOTE AMT"].Value);
            }
            txtAmount.Text = ScreenUi.Money(total);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The amount is taken from the NOTE AMOUNT box, summed or typed, and rounded to 2
                // decimals before it is checked and stored.
                double amount = Math.Round(ScreenUi.Num(txtAmount.Text), 2);
                bool debit = cbReason.Text == "PURCHASE WISE DEBIT NOTE";
                if (purchase == null || amount <= 0)
                {
                    MessageBox.Show("Please select purchase and enter note amount.");
                    return;
                }
                // Example: with a net due of 500, a debit note of 600 is refused. Credit notes
                // have no upper limit.
                if (debit && amount > ScreenUi.Num(purchase["PurDue"]))
                {
                    MessageBox.Show("Debit note amount is more than the purchase due.");
                    return;
                }
                object fy = ParamSql.Id(objdal.FYearId), user = ParamSql.Id(objdal.UserId), ppId = purchase["PPId"];
                ParamSql sql = new ParamSql();
                // The header keeps a copy of the purchase's amounts as shown, with paid and due
                // net of RemainDrAmt, together with the note amount, the reason and the date.
                sql.Add("INSERT INTO PurchaseProductCreditDebitNote(StoreId,PPId,InvoiceNo,TotalPurAmt,FinalPurAmt,PurPaid,PurDue,PurDate,CreditDebitAmount,Remark,ReasonForIssuingNote,CrDrDate,FYearId,UserId,CrDrType,Flag) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,'A')",
                    ParamSql.Id(ScreenUi.Selected(cbSupplier)), ppId, Convert.ToString(purchase["InvoiceNo"]), ParamSql.Amount(ScreenUi.Num(purchase["TotalPurAmt"])), ParamSql.Amount(ScreenUi.Num(purchase["FinalPurAmt"])),
                    ParamSql.Amount(ScreenUi.Num(purchase["PurPaid"])), ParamSql.Amount(ScreenUi.Num(purchase["PurDue"])), purchase["PurDate"], ParamSql.Amount(amount), txtRemark.Text.Trim(), cbReason.Text,
                    dtpNoteDate.Value.Date, fy, user, debit ? "PurchaseWiseDebit" : "PurchaseWiseCredit");
                foreach (DataGridViewRow r in dgvItems.Rows)
                {
                    // Only lines with a noted quantity get a detail row; a note made from a typed
                    // amount alone has none.
                    if (ScreenUi.Num(r.Cells["NOTE QTY"].Value) > 0)
                    {
                        // Each detail row is tied to its header through the highest
                        // CreditDebitNoteNo, so it must be added after the header insert.
                        sql.Add("INSERT INTO PurchaseProductDtlsCreditDebitNote(CreditDebitNoteNo,Itemname,Qty,PricePerUnit,GSTrate,TotalAmt,Flag,FYearId,UserId) VALUES((SELECT MAX(CreditDebitNoteNo) FROM PurchaseProductCreditDebitNote),@p0,@p1,@p2,@p3,@p4,'A',@p5,@p6)",
                            Convert.ToString(r.Cells["ITEM NAME"].Value), ParamSql.Amount(ScreenUi.Num(r.Cells["NOTE QTY"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["RATE"].Value)),
                            ParamSql.Amount(ScreenUi.Num(r.Cells["GST %"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["NOTE AMT"].Value)), fy, user);
                    }
                }
                if (debit)
                {
                    // A debit note raises RemainDrAmt, which the next ShowPurchase takes off the
                    // due.
                    sql.Add("UPDATE PurchaseProduct SET RemainDrAmt=ISNULL(RemainDrAmt,0)+@p0,DebitAmount=ISNULL(DebitAmount,0)+@p0 WHERE PPId=@p1 AND FYearId=@p2", ParamSql.Amount(amount), ppId, fy);
                }
                else
                {
                    // A credit note adds its amount to both the final amount and the due of the
                    // purchase.
                    sql.Add("UPDATE PurchaseProduct SET CreditAmount=ISNULL(CreditAmount,0)+@p0,FinalPurAmt=ISNULL(FinalPurAmt,0)+@p0,PurDue=ISNULL(PurDue,0)+@p0 WHERE PPId=@p1 AND FYearId=@p2", ParamSql.Amount(amount), ppId, fy);
                }
                sql.Run();
                MessageBox.Show((debit ? "Debit" : "Credit") + " note saved.");
                // Reloading shows the changed amounts and clears the note lines.
                LoadPurchase();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Note not saved. " + ex.Message);
            }
        }

        private void btnSupplierWise_Click(object sender, EventArgs e)
        {
            // The flag is set before SupplierwiseCrDrNote opens, so it can return here. This form
            // is then closed.
            formflag = "PurchaseCrDrNote";
            SupplierwiseCrDrNote f = new SupplierwiseCrDrNote();
            f.MdiParent = this.ParentForm;
            f.Show();
            this.Close();
        }
    }
}
