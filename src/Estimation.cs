/*
 * Builds a quotation entry screen: a customer, date, state type, remark and item lines are
 * totalled through ItemGrid and saved as one Estimation header row plus one EstimationDtls row per
 * line, all in one ParamSql batch. The constructor builds the window only when
 * ScreenUi.ActiveYear() returns true. On load the form fills the customer list and the product
 * list, and each ItemGrid Changed event refreshes the three total boxes. A successful save stores
 * the new number in quoNo, which the convert button then passes to a bill form. Clear empties the
 * entry but keeps quoNo, so convert still targets the last saved estimation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// New estimation (quotation): customer, date, state type and items with GST, saved into
    /// Estimation and EstimationDtls, where EstimationEdit lists, edits and prints it. QuoNo is the
    /// row's QuoId, which the bill forms use for both (Bill.QID and BillWithoutGST.NonQID).
    /// </summary>
    public class Estimation : Form
    {
        /// <summary>"Estimation" while CustomerMaster is open from here, so its Back returns here.</summary>
        public static string formflag = "";

        /// <summary>
        /// Supplies the FYearId and UserId written on every saved row and handed to the bill forms,
        /// and binds the customer list.
        /// </summary>
        private readonly DataAccessClass objdal = new DataAccessClass();
        private ComboBox cbCustName, cbStateType;
        private DateTimePicker dtpEstimateDate;
        private TextBox txtRemark, txtTotal, txtGstAmt, txtFinal;
        private Label lblQuoNo;
        private ItemGrid items;
        /// <summary>
        /// Empty until a save succeeds. btnConvert_Click refuses to run while it is empty, and
        /// Clear does not reset it.
        /// </summary>
        private string quoNo = "";

        public Estimation()
        {
            // When ActiveYear is false, InitializeComponent is skipped. The controls stay null and
            // the Load handler is never attached.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "ESTIMATION";
            Width = 1100;
            Height = 620;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "CUSTOMER NAME", 10, 10);
            cbCustName = ScreenUi.Put(top, new ComboBox { Name = "cbCustName", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 130, 10, 260);
            ScreenUi.Button(top, "btnNewCust", "NEW CUSTOMER", 400, 8, btnNewCust_Click);
            ScreenUi.Caption(top, "DATE", 530, 10);
            dtpEstimateDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpEstimateDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 640, 10, 120);
            lblQuoNo = ScreenUi.Caption(top, "", 780, 10);
            ScreenUi.Caption(top, "STATE TYPE", 10, 45);
            cbStateType = ScreenUi.Put(top, new ComboBox { Name = "cbStateType", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 45, 260);
            cbStateType.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            cbStateType.SelectedIndex = 0;
            ScreenUi.Caption(top, "REMARK", 530, 45);
            txtRemark = ScreenUi.Put(top, new TextBox { Name = "txtRemark" }, 640, 45, 300);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 80 };
            Controls.Add(bottom);
            ScreenUi.Caption(bottom, "TAXABLE", 500, 10);
            txtTotal = ScreenUi.Amount(bottom, "txtTotal", 580, 10, true);
            ScreenUi.Caption(bottom, "GST AMT", 700, 10);
            txtGstAmt = ScreenUi.Amount(bottom, "txtGstAmt", 780, 10, true);
            ScreenUi.Caption(bottom, "FINAL AMOUNT", 880, 10);
            txtFinal = ScreenUi.Amount(bottom, "txtFinal", 980, 10, true);
            ScreenUi.Button(bottom, "btnSave", "&SAVE", 10, 10, btnSave_Click);
            ScreenUi.Button(bottom, "btnConvert", "CONVERT TO BILL", 130, 10, btnConvert_Click);
            ScreenUi.Button(bottom, "btnClear", "&CLEAR", 250, 10, (s, e) => Clear());

            items = new ItemGrid(this, true);
            items.Changed += (s, e) => Calculate();
            Load += Estimation_Load;
        }

        private void Estimation_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindComboBox(cbCustName, "Custid", "Custname", "CustomerMaster");
                items.LoadProducts(ScreenUi.SalePriceColumn());
            }
            catch (Exception ex)
            {
                // A failure is logged and shown, and the form stays open with whatever lists were
                // filled before the error.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each box is the sum of one grid column. For example, lines with AMOUNT 100 and 250 give
        /// TAXABLE 350; GSTAMT and TOTAL are summed the same way.
        /// </summary>
        private void Calculate()
        {
            txtTotal.Text = ScreenUi.Money(items.Sum("AMOUNT"));
            txtGstAmt.Text = ScreenUi.Money(items.Sum("GSTAMT"));
            txtFinal.Text = ScreenUi.Money(items.Sum("TOTAL"));
        }

        private void btnNewCust_Click(object sender, EventArgs e)
        {
            // The form is hidden rather than closed, so the entry typed so far survives the trip
            // to the customer screen.
            formflag = "Estimation";
            CustomerMasterMarathi cust = new CustomerMasterMarathi();
            cust.MdiParent = this.ParentForm;
            cust.Show();
            this.Hide();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string custId = ScreenUi.Selected(cbCustName);
                List<DataGridViewRow> lines = items.Lines();
                // An empty custId means no customer is chosen. The save stops here, before any SQL
                // is built.
                if (custId == "" || lines.Count == 0)
                {
                    MessageBox.Show("Please select customer and add items.");
                    return;
                }
                // Each line is recomputed first, so the AMOUNT, GSTAMT and TOTAL cells saved below
                // match the current quantity and rate.
                foreach (DataGridViewRow r in lines)
                {
                    items.Compute(r);
                }
                Calculate();
                object fy = ParamSql.Id(objdal.FYearId), user = ParamSql.Id(objdal.UserId);
                double final = items.Sum("TOTAL");
                // Statements are added in order: the header insert, then the QuoNo update, then
                // the detail inserts. Each detail row takes MAX(QuoId), so it links to the header
                // added just before. The discount, round-off, GST-slab and charge columns are
                // saved as zero or empty literals.
                ParamSql sql = new ParamSql();
                // QuoId is the identity; QuoNo is set to it so that the QuoId and QuoNo look-ups agree.
                sql.Add("INSERT INTO Estimation(Custid,Quodate,StateType,TotalQuoAmt,Quodiscount,Discountper,Discountamt,RoundOffValue,FinalQuoamt,TotalBillGstSlab,TotalBillGstAmt,OtherCharges,PAndF,Remark,EstimationPrintHeader,EstimationHeaderPrintFormat,Flag,FYearId,UserId) " +
                    "VALUES(@p0,@p1,@p2,@p3,0,0,0,0,@p4,0,0,0,'',@p5,'','','A',@p6,@p7)",
                    ParamSql.Id(custId), dtpEstimateDate.Value.Date, cbStateType.Text, ParamSql.Amount(items.Sum("AMOUNT")), ParamSql.Amount(final), txtRemark.Text.Trim(), fy, user);
                sql.Add("UPDATE Estimation SET QuoNo=QuoId WHERE QuoId=(SELECT MAX(QuoId) FROM Estimation)");
                foreach (DataGridViewRow r in lines)
                {
                    // When the product is not found, ItemDesc, UOM and HSN are saved as empty
                    // strings.
                    DataRow p = items.Product(Convert.ToString(r.Cells["PRODUCT"].Value));
                    // @p6 fills both Total and TaxableAmt with the line AMOUNT, because line
                    // discounts are stored as zero.
                    sql.Add("INSERT INTO EstimationDtls(QuoNo,Itemname,ItemDesc,Qty,UOM,HSN,PricePerUnit,Total,DiscountPer,Discount,TaxableAmt,GSTrate,GSTamt,TotalAmt,Flag,FYearId,UserId) " +
                        "VALUES((SELECT MAX(QuoId) FROM Estimation),@p0,@p1,@p2,@p3,@p4,@p5,@p6,0,0,@p6,@p7,@p8,@p9,'A',@p10,@p11)",
                        Convert.ToString(r.Cells["PRODUCT"].Value), p == null ? "" : Convert.ToString(p["ItemDesc"]), ParamSql.Amount(ScreenUi.Num(r.Cells["QTY"].Value)),
                        p == null ? "" : Convert.ToString(p["UOM"]), p == null ? "" : Convert.ToString(p["HSN"]), ParamSql.Amount(ScreenUi.Num(r.Cells["RATE"].Value)),
                        ParamSql.Amount(ScreenUi.Num(r.Cells["AMOUNT"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["GST"].Value)), ParamSql.Amount(ScreenUi.Num(r.Cells["GSTAMT"].Value)),
                        ParamSql.Amount(ScreenUi.Num(r.Cells["TOTAL"].Value)), fy, user);
                }
                sql.Run();
                // Reads back the highest QuoId within the current financial year, for the label
                // and for a later convert.
                quoNo = Convert.ToString(ParamSql.Scalar("SELECT MAX(QuoId) FROM Estimation WHERE FYearId=@p0", fy));
                lblQuoNo.Text = "QUO NO : " + quoNo;
                MessageBox.Show("Estimation " + quoNo + " saved.");
                // Only the grid and remark are reset. The QUO NO label and quoNo keep the saved
                // number for convert.
                Clear();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Estimation not saved. " + ex.Message);
            }
        }

        /// <summary>Opens the last saved estimation in the GST bill (Yes) or the non-GST bill (No).</summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (quoNo == "")
            {
                MessageBox.Show("Please save the estimation first.");
                return;
            }
            // Cancel falls through both branches, so no bill opens. No is the default button.
            DialogResult dr = MessageBox.Show("Convert estimation " + quoNo + " to bill?\nYES For GSTBILL\nNO For NONGSTBill", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                Bill f = new Bill();
                f.QID = quoNo;
                f.FYearId = objdal.FYearId;
                f.MdiParent = this.ParentForm;
                f.Show();
            }
            else if (dr == DialogResult.No)
            {
                BillWithoutGST f = new BillWithoutGST();
                f.NonQID = quoNo;
                f.FYearId = objdal.FYearId;
                f.MdiParent = this.ParentForm;
                f.Show();
            }
        }

        private void Clear()
        {
            items.Grid.Rows.Clear();
            txtRemark.Text = "";
            // Selects the first customer rather than none whenever the list has entries.
            cbCustName.SelectedIndex = cbCustName.Items.Count > 0 ? 0 : -1;
            // Recalculates so the total boxes reflect the emptied grid.
            Calculate();
        }
    }
}
