/*
 * Drives a supplier purchase-payment screen. A search grid lists purchase bills; clicking a row
 * loads its amounts into the edit panel; the buttons then record a payment or an advance return,
 * or approve or reject a pending payment. SearchCriteria builds SQL into the shared field s, which
 * btnSearch_Click runs, and the grid's hidden ppid and StoreId columns then set PPID and StoreId
 * for every later query. Text-changed handlers chain due() and pay(), so ALL PENDING, CURRENT
 * PENDING and CURRENT ADVANCE are recomputed whenever pending, opening, advance or the typed
 * amount changes. Each write path queues SQL strings in objdal.dtTransaction and submits them
 * together through InsertUpdateDeleteData, so nothing is written until every check in that path
 * has passed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DataAccessLayer;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;

namespace MelraRia
{
    public partial class PurchasePayment2 : Form
    {
        /// <summary>
        /// Data access helper shared by every handler. Its dtTransaction table collects the
        /// statements that one button click submits together, and the load handler reads FYearId
        /// and UserId from it.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Used for single-value lookups through getvalue; callers parse the returned string
        /// themselves.
        /// </summary>
        CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// Holds the last search result bound to the grid. btnApprove_Click and btnUnApprove_Click
        /// assign their own lookups to this field, replacing only the field's reference while the
        /// grid keeps the table it was bound to.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();

        public bool IsMsg = false;
        public string RegID, CName, Contactno, Email, Caddress, GSTIN;

        /// <summary>
        /// Crystal Reports document reused by btndupbill_Click; each click loads the report file
        /// into this same instance.
        /// </summary>
        ReportDocument rd = new ReportDocument();

        private string flag = "";
        /// <summary>
        /// Id of the purchase picked in the grid. It is 0 until a row is clicked, and
        /// btnUpdateRecord_Click refuses to save while it is 0; clearFormFields does not reset it.
        /// </summary>
        private int PPID = 0;
        /// <summary>
        /// Financial year id captured from objdal on load and spliced into almost every query's
        /// FYearId filter.
        /// </summary>
        private string FYearId = "";
        private string UserId = "";
        /// <summary>
        /// Supplier id of the selected row, read from the hidden StoreId grid column and used as
        /// the key into SupplierOpening and SupplierMaster.
        /// </summary>
        private string StoreId = "";
        private string totBillAmt = "";
        string pnlName = "";
        /// <summary>
        /// Table names spliced into the SQL text. The load handler reassigns them, switching
        /// DayBookTbl to DayBook_Temp so ledger rows from the payment path go there.
        /// </summary>
        string PurchaseProductTbl = "PurchaseProduct";
        string PurchaseProductDtlsTbl = "PurchaseProductDtls";
        string ProductDtlsTbl = "ProductDtls";
        string DayBookTbl = "DayBook";
        string PurReceiptDtlsTbl = "PurReceiptDtls";

        /// <summary>
        /// s holds the search SQL that SearchCriteria builds and btnSearch_Click runs; InvoiceNo is
        /// filled from the clicked grid row.
        /// </summary>
        string s = "", PurRcptId = "", InvoiceNo = "", PurReceptId = "";
        /// <summary>
        /// PurRecId shared by every receipt and ledger row of one payment. btnUpdateRecord_Click
        /// computes it, the printed receipt groups on it, and btnApprove_Click reuses whatever
        /// value it last held in this session.
        /// </summary>
        string PurId = "";
        /// <summary>
        /// Scratch holder for each SQL statement before it is added to objdal.dtTransaction.
        /// </summary>
        string purrec = "";
        /// <summary>
        /// Permission name checked against DataAccessClass.FunctionName before each write action.
        /// </summary>
        string FunctionName = "";
        string Ppaid = "";
        /// <summary>
        /// Set by the payment path so the printed receipt's ADVRETURN column can tell an advance
        /// return (1) from a payment (0).
        /// </summary>
        bool isAdvanceReturning = false;
        string ApType = "";
        string str = "";
        string FunAccess = "";
        /// <summary>
        /// Previous paid and due totals of the purchase, read in btnApprove_Click and kept between
        /// calls.
        /// </summary>
        string PPaidAmt = "", PdueAmt = "";
        /// <summary>
        /// Amount posted against the bill itself in the last payment: the smaller of the money left
        /// after opening-balance settlement and the bill's pending amount.
        /// </summary>
        double penAmt = 0;
        public PurchasePayment2()
        {
            // Controls are created only while the active-year flag is the string "True". Otherwise
            // the constructor only shows the year-range message, and every control field stays
            // null.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control; the key is still passed on to the
            // base handler afterwards.
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so typed text can sit inside a quoted SQL literal; for
            // example a'b becomes a''b. A null argument is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the grid query into s for the current cbApprove mode without running it. Both
        /// branches wrap the joined purchase, supplier, receipt and user rows in a CTE named T1,
        /// then filter T1 again and sort by supplier name.
        /// </summary>
        public void SearchCriteria()
        {
            if (cbApprove.Text == "UNAPPROVE")
            {
                dt.Clear();

                // In UNAPPROVE mode the paid amount and approve state come from the purchase row
                // b, so each bill shows its running totals for a new payment. DISTINCT still
                // returns a bill once per distinct receipt payment mode, because PAYMENT MODE
                // comes from the joined receipt rows.
                s = " WITH T1 AS ( select distinct b.InvoiceNo AS INVOICENO ,um.username as USER_NAME ,ci.StoreName AS STORE_NAME,ci.Contno AS CONTACTNO,b.TotalPurAmt AS TOTAL_PURAMT,b.PurDiscount AS DISCOUNT,b.FinalPurAmt AS FINAL_PURAMT,b.PurPaid  AS PURCHASE_PAID,b.PurDue AS PUCHASE_DUE,b.OtherCharges,b.RoundOffValue,b.NxtServieDt,b.PurDate AS DATE,b.Chequekdtls,b.BankName,b.Flag,ci.StoreId,b.ppid,b.StateType as [STATE TYPE],pr.PaymentMode [PAYMENT MODE],ItemRateGstCalculation,b.Remark ,b.ApproveType  from " + PurchaseProductTbl + " b inner join SupplierMaster ci on b.StoreId=ci.StoreId  full outer join " + PurReceiptDtlsTbl + " pr on pr.PPId=b.PPId   INNER JOIN UserMaster um on um.Userid=b.UserId where ";

                // flagFilter is used twice: inside T1 with the b. prefix, and in the outer query
                // without it.
                string flagFilter = "", approveFilter = "" ;
                if (cbApprove.Text == "REJECT")
                {
                    flagFilter = " b.Flag='Reject' ";
                }
                else
                {
                    flagFilter = " b.Flag='A' ";
                }

                // Empty search text or the placeholder lists every active purchase of this
                // financial year.
                if (cbSearchParam.Text == "--Select--" || cbSearchParam.Text == string.Empty)
                {
                    s += "      " + flagFilter + " and b.FYearId='" + FYearId + "' AND PurchaseType='Purchase' ";
                }
                else
                {
                    // A search term matches the exact invoice number, or any supplier name or
                    // contact number containing it. The outer query on T1 then re-applies the flag
                    // and approve filters to every row that came in.
                    s += "      " + flagFilter + " and b.FYearId='" + FYearId + "' AND PurchaseType='Purchase' AND InvoiceNo=N'" + SqlText(cbSearchParam.Text.Trim()) + "'  OR ci.StoreName like N'%" + SqlText(cbSearchParam.Text.Trim()) + "%' OR ci.Contno like N'%" + SqlText(cbSearchParam.Text.Trim()) + "%'  ";
                }

                if (cbApprove.Text == "UNAPPROVE")
                {
                    // In this mode only bills already approved on the purchase row are offered for
                    // payment.
                    s += " AND b.ApproveType='Approve' ";
                    approveFilter = " and ApproveType='Approve' ";
                }

                // Drops the leading " b." so the filter names T1's Flag column: " b.Flag='A' "
                // becomes "Flag='A' ".
                flagFilter = flagFilter.Substring(3);
                s += " ) SELECT * FROM T1 WHERE " + flagFilter + " " + approveFilter + "  ORDER BY STORE_NAME ";
            }
            else if(cbApprove.Text == "APPROVE")
            {
                dt.Clear();

                // In APPROVE mode PURCHASE_PAID and ApproveType come from the receipt row pr, so
                // each pending receipt amount appears as its own row. btnApprove_Click later
                // matches the receipt by that amount through txtBillPaid.
                s = " WITH T1 AS ( select   distinct b.InvoiceNo AS INVOICENO ,um.username as USER_NAME ,ci.StoreName AS STORE_NAME,ci.Contno AS CONTACTNO,b.TotalPurAmt AS TOTAL_PURAMT,b.PurDiscount AS DISCOUNT,b.FinalPurAmt AS FINAL_PURAMT,pr.PurPaid  AS PURCHASE_PAID,b.PurDue AS PUCHASE_DUE,b.OtherCharges,b.RoundOffValue,b.NxtServieDt,b.PurDate AS DATE,b.Chequekdtls,b.BankName,b.Flag,ci.StoreId,b.ppid,b.StateType as [STATE TYPE],pr.PaymentMode [PAYMENT MODE],ItemRateGstCalculation,b.Remark ,pr.ApproveType  from " + PurchaseProductTbl + " b inner join SupplierMaster ci on b.StoreId=ci.StoreId  full outer join " + PurReceiptDtlsTbl + " pr on pr.PPId=b.PPId   INNER JOIN UserMaster um on um.Userid=b.UserId where ";

                string flagFilter = "", approveFilter = "";
                if (cbApprove.Text == "REJECT")
                {
                    flagFilter = " b.Flag='Reject' ";
                }
                else
                {
                    flagFilter = " b.Flag='A' ";
                }

                if (cbSearchParam.Text == "--Select--" || cbSearchParam.Text == string.Empty)
                {
                    s += "      " + flagFilter + " and b.FYearId='" + FYearId + "' AND PurchaseType='Purchase' ";
                }
                else
                {
                    s += "      " + flagFilter + " and b.FYearId='" + FYearId + "' AND PurchaseType='Purchase' AND InvoiceNo=N'" + SqlText(cbSearchParam.Text.Trim()) + "'  OR ci.StoreName like N'%" + SqlText(cbSearchParam.Text.Trim()) + "%' OR ci.Contno like N'%" + SqlText(cbSearchParam.Text.Trim()) + "%'  ";
                }

                if (cbApprove.Text == "APPROVE")
                {
                    // Only receipts still awaiting approval are listed.
                    s += " AND pr.ApproveType='UnApprove' ";
                    approveFilter = " and ApproveType='UnApprove' ";
                }

                flagFilter = flagFilter.Substring(3);
                // Receipts whose PurPaid is zero or negative, such as advance-return rows, are
                // left out of the approval list.
                s += " AND PR.PurPaid>0 ) SELECT * FROM T1 WHERE " + flagFilter + " " + approveFilter + "  ORDER BY STORE_NAME ";
            }
        }

        // set BILL SEARCH Data
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds s first; the query below runs whatever SearchCriteria left there,
                // including the previous query when neither mode matched.
                SearchCriteria();
                dt = objdal.GetDataTable(Convert.ToString(s));

                // Column names used here must match the aliases in SearchCriteria; the grid's
                // string indexer returns null for an unknown name, and setting Width on it throws.
                if (dt.Rows.Count > 0)
                {
                    dataGridViewReport.DataSource = dt;
                    dataGridViewReport.Columns["STORE_NAME"].Width = 120;
                    dataGridViewReport.Columns["CONTACTNO"].Width = 125;
                    dataGridViewReport.Columns["TOTAL_PURAMT"].Width = 80;
                    dataGridViewReport.Columns["DISCOUNT"].Width = 80;
                    dataGridViewReport.Columns["FINAL_PURAMT"].Width = 80;
                    dataGridViewReport.Columns["PURCHASE_PAID"].Width = 80;
                    dataGridViewReport.Columns["PUCHASE_DUE"].Width = 80;
                    dataGridViewReport.Columns["DATE"].Width = 60;

                    // Hidden columns stay in the grid, so dataGridViewReport_CellClick can still
                    // read ppid and StoreId from them.
                    string[] removecolumn = new String[] { "OtherCharges", "RoundOffValue", "NxtServieDt", "Chequekdtls", "BankName", "Flag", "StoreId", "ppid", "STATE TYPE", "PAYMENT MODE", "ItemRateGstCalculation", "Remark", "ApproveType" };
                    objdal.GridColumnVisibleFalse(dataGridViewReport, removecolumn);
                }
                else
                {
                    // An empty result unbinds the grid, so stale rows from an earlier search
                    // cannot be clicked.
                    dataGridViewReport.DataSource = null;
                    MessageBox.Show("Record Not Found");
                }

            }
            catch (Exception ex)
            {
                // The exception is logged to the database before the user sees its message.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the column header; header clicks are ignored.
                if (e.RowIndex == -1) { return; }

                panelEditControls.Visible = true;
                pnlName = "BillEdit";
                // Switches to the edit panel, which takes the search grid's place on screen.
                PnlVisiablity();
                btndupbill.Visible = true;

                // PPID comes from the hidden ppid column and is shown read-only as the bill
                // number.
                PPID = Convert.ToInt32(dataGridViewReport.Rows[e.RowIndex].Cells["ppid"].Value);
                txtBillId.Text = Convert.ToString(PPID);
                InvoiceNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["INVOICENO"].Value);
                StoreId = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["StoreId"].Value);

                txtCustomerName.Text = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["STORE_NAME"].Value);
                txtCustomerContact.Text = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CONTACTNO"].Value);
                txtFinalBillAmount.Text = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["FINAL_PURAMT"].Value);
                txtBillPaid.Text = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PURCHASE_PAID"].Value);
                // Setting txtpending, then txtopening, then txtAdvance each fires due() and pay().
                // ALL PENDING AMOUNT is only correct once both pending and opening are in place.
                txtpending.Text = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PUCHASE_DUE"].Value);
                // Opening balance and advance come from SupplierOpening for this supplier and
                // year, not from the grid. If the lookup yields text that does not parse, due()
                // swallows the error and ALL PENDING AMOUNT keeps its previous value.
                txtopening.Text = objCU.getvalue("select openingbal from supplieropening where storeid='" + StoreId + "' and fyearid='" + FYearId + "'");
                txtAdvance.Text = objCU.getvalue("select advance from supplieropening where storeid='" + StoreId + "' and fyearid='" + FYearId + "'");

                // Buttons and the amount box follow the current cbApprove mode.
                VisiablityOfControl();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        public void VisiablityOfControl()
        {
            // APPROVE mode offers only Approve and Reject and locks the amount box, because
            // approval acts on the existing receipt amount. UNAPPROVE mode offers Pay Bill and
            // Clear with an editable amount.
            if (cbApprove.Text == "APPROVE")
            {
                btnUpdateRecord.Visible = false;
                btnClearAll.Visible = false;
                btnApprove.Visible = true;
                btnUnApprove.Visible = true;
                txtPaymentNow.Enabled = false;
            }
            else if (cbApprove.Text == "UNAPPROVE")
            {
                btnUpdateRecord.Visible = true;
                btnClearAll.Visible = true;
                btnApprove.Visible = false;
                btnUnApprove.Visible = false;
                txtPaymentNow.Enabled = true;
            }
        }

        private void clearFormFields()
        {
            // Resets the edit panel. Assigning cbPaymentType and the text boxes fires their change
            // handlers, so pay() and due() run during the reset. PPID, StoreId and InvoiceNo keep
            // the last clicked row's values.
            cbPaymentType.SelectedIndex = 0;
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtBillPaid.Text = "";
            txtBillDue.Text = "";
            txtPaymentNow.Text = "0";

            txtAdvance.Text = "0";
            txtCurrentAdvance.Text = "0";
            btndupbill.Visible = false;

            txtpending.Text = string.Empty;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            // Index 0 requires ddlan to hold at least one item; bindBankName fills it at load.
            ddlan.SelectedIndex = 0;
            txtBankName.Text = string.Empty;

            txtcheque.Text = string.Empty;
        }

        #region TEXTBOX PAYMENT NOW
        /// <summary>
        /// Lets only digits, backspace (character 8) and a single decimal point into the amount
        /// box, and no leading point. For example, 12.5 is accepted, but a second point or a letter
        /// is dropped.
        /// </summary>
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtPaymentNow.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            { e.Handled = true; }
            // A second point is rejected so the text stays a single decimal number.
            if (e.KeyChar == '.' && txtPaymentNow.Text.IndexOf('.') > -1)
            { e.Handled = true; }

            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        #endregion
        private void visibilityBillType()
        {
            // Shows the bank fields for the payment mode. Index 0 (CASH) hides both bank panels; 1
            // (CHEQUE) shows bank name, cheque details and the account list; 2 (BANK) shows bank
            // name and the account list but hides the cheque field and its star.
            try
            {
                if (cbBillType.SelectedIndex == 0)
                {
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                }
                else if (cbBillType.SelectedIndex == 1)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else if (cbBillType.SelectedIndex == 2)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = false;
                    lblCheque.Visible = false;
                    lblStar.Visible = false;
                    pnlDdlBank.Visible = true;
                }
                else
                {
                    // No selection (index -1) hides both panels, as for cash.
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // page load

        private void PurchasePayment2_Load(object sender, EventArgs e)
        {
            try
            {
                // The heading copies the window title, SUPPLIER PAYMENT.
                lblItemsHeader.Text = this.Text;

                  // FYearId and UserId are captured from objdal here; every query built later
                  // depends on them.
                  objdal.DateRange(dtpPaymentDate);
                  FYearId = objdal.FYearId;
                  UserId = objdal.UserId;

                // Called before any handler adds rows to objdal.dtTransaction or
                // dtTransactionForDataSet.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                // Runs once before the payment-mode selection is set; assigning
                // cbBillType.SelectedIndex below fires the change handler, which runs it again.
                visibilityBillType();
                btndupbill.Visible = false;
                // The account list is filled before the combo indexes are set, so ddlan has items
                // when clearFormFields later resets its index.
                bindBankName();
                // Index 1 makes PurCashReceipt.rpt the default print layout.
                cbReportType.SelectedIndex = 1;
                cbBillType.SelectedIndex = 0;
                // Fires cbPaymentType_SelectedIndexChanged, which calls pay(). With ALL PENDING
                // still empty, pay() sets the amount box to "0".
                cbPaymentType.SelectedIndex = 0;
                cbApprove.SelectedIndex = 0;

                PurchaseProductTbl = "PurchaseProduct";
                PurchaseProductDtlsTbl = "PurchaseProductDtls";
                ProductDtlsTbl = "ProductDtls";
                // From here on, payment ledger rows go to DayBook_Temp; btnApprove_Click writes to
                // Daybook by name.
                DayBookTbl = "DayBook_Temp";
                PurReceiptDtlsTbl = "PurReceiptDtls";
                PurReceiptDtlsTbl = "PurReceiptDtls";
                // The screen opens in UNAPPROVE mode, listing approved bills for payment.
                cbApprove.Text = "UNAPPROVE";

                // The grid is read-only and has no new-row line, so every clicked row holds a real
                // record.
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                pnlName = "BillSearch";
                PnlVisiablity();
                dropDownSearchBy.SelectedIndex = 0;
                // The search list is bound last, after cbApprove has its mode, because the invoice
                // source depends on it.
                bindDropDownInvNoSupNameContNo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        public void bindDropDownInvNoSupNameContNo()
        {
            // Fills cbSearchParam from three sources, each given as a row of column, table and
            // condition: supplier names, contact numbers and invoice numbers. In UNAPPROVE mode
            // the invoice numbers come from PurchaseProduct_Temp filtered to unapproved purchases;
            // otherwise they come from PurchaseProduct.
            try
            {
                cbSearchParam.Text = "";
                cbSearchParam.Text = "";

                // Cleared first so rows from an earlier call are not bound again.
                objdal.dtTransactionForComboBoxBindingFrmMultiTbl.Clear();
                objdal.dtTransactionForComboBoxBindingFrmMultiTbl.Rows.Add("Storename", "SupplierMaster", "");
                objdal.dtTransactionForComboBoxBindingFrmMultiTbl.Rows.Add("ContNo", "SupplierMaster", "");
                if (cbApprove.Text == "UNAPPROVE")
                {
                    objdal.dtTransactionForComboBoxBindingFrmMultiTbl.Rows.Add("InvoiceNo", "PurchaseProduct_Temp", "WHERE flag='A' AND PurchaseType='Purchase' AND ApproveType='UnApprove'  ORDER BY InvoiceNo DESC");
                }
                else
                {
                    objdal.dtTransactionForComboBoxBindingFrmMultiTbl.Rows.Add("InvoiceNo", "PurchaseProduct", "WHERE flag='A' AND PurchaseType='Purchase'   ORDER BY InvoiceNo DESC");
                }
                objdal.bindComboBox(cbSearchParam, "Storename", objdal.dtTransactionForComboBoxBindingFrmMultiTbl);

                cbSearchParam.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        public void PnlVisiablity()
        {
            // Only one of the search panel and the edit panel is visible at a time.
            if (pnlName == "BillSearch")
            {
                panelEditControls.Visible = false;
                pnlBillSearch.Visible = true;
                pnlBillSearch.Size = new Size(1290, 400);
            }
            else if (pnlName == "BillEdit")
            {
                pnlBillSearch.Visible = false;
                panelEditControls.Visible = true;
                panelEditControls.Size = new Size(1290, 561);
                // The edit panel moves to y=119, where the search panel sits, so it replaces the
                // grid in place.
                panelEditControls.Location = new System.Drawing.Point(40, 119);

            }
        }

        private void bindBankName()
        {
            try
            {
                // ddlan lists account heads from SUBHEAD with MainId 7, showing SubHead with SubId
                // as the value. That SubId becomes the second ledger row's SubId for cheque and
                // bank entries.
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7'");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are swallowed, so the search-by choice changes only by picking from
            // the list.
            e.Handled = true;
        }

        private void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is delegated to objdal.KeyDownToPressTab, which the entry boxes below
            // share.
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCustomerContact_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtFinalBillAmount_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBillPaid_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBillDue_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtPaymentNow_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any non-empty text recomputes the totals. An emptied box is refilled with "0",
                // which raises this handler again and recalculates with zero.
                if (txtPaymentNow.Text != "" || txtPaymentNow.Text != string.Empty)
                {
                    pay();
                }
                else
                {
                    txtPaymentNow.Text = "0";
                    txtPaymentNow.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters go through objdal.KeyPressForSingleQuoteRestriction; the bank-name
            // and cheque boxes below use the same check.
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtBankName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtcheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtBankName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors from re-showing the fields are ignored.
                visibilityBillType();
            }
            catch (Exception)
            {
            }
        }

        // update payment after selecting record

        private void pay()
        {
            // Recomputes CURRENT PENDING and CURRENT ADVANCE from the typed amount without writing
            // anything. btnUpdateRecord_Click later reads txtCurrentAdvance when it decides the
            // advance update.
            try
            {
                // PAYMENT needs both an amount and ALL PENDING AMOUNT; otherwise the amount is
                // reset to "0".
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty)
                    {
                        // An empty advance counts as 0.
                        if (txtAdvance.Text == string.Empty)
                        {
                            txtAdvance.Text = Convert.ToString(0);
                        }

                        // For example, with due 500, advance 100 and a payment of 450, the total
                        // 550 exceeds 500, so pending becomes 0 and the surplus 50 becomes the new
                        // advance.
                        if (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtBillDue.Text))
                        {
                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = Convert.ToString(Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtBillDue.Text));

                        }
                        else
                        {
                            // For example, with due 500, advance 100 and a payment of 300, pending
                            // becomes 500 - 100 - 300 = 100, shown in red.
                            txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = Color.Red;

                            // With a positive due no surplus remains, so current advance is
                            // zeroed; when due is 0 or less, the box keeps its previous value.
                            if (Convert.ToDouble(txtBillDue.Text) > 0)
                            { txtCurrentAdvance.Text = Convert.ToString(0); }
                        }
                    }
                    else
                    {
                        txtPaymentNow.Text = "0";
                        txtPaymentNow.SelectAll();
                    }
                }
                else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                {
                    // For ADVANCE RETURN, the typed amount is taken out of the advance. An advance
                    // of 200 with a return of 50 leaves 150; a return above 200, or no advance at
                    // all, shows 0.
                    double advAvailable = Convert.ToDouble(txtAdvance.Text);
                    double advRetrun = Convert.ToDouble(txtPaymentNow.Text);
                    if (advAvailable > 0)
                    {
                        if (advAvailable > 0 && advRetrun <= advAvailable)
                        {
                            txtCurrentAdvance.Text = Math.Round(advAvailable - advRetrun, 2).ToString();
                        }
                        else
                        {
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                    else
                    {
                        txtCurrentAdvance.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors, such as non-numeric text in a box, are shown as messages.
                MessageBox.Show(ex.Message);
            }
        }

        private void due()
        {
            try
            {
                // ALL PENDING AMOUNT is the bill's pending plus the supplier's opening balance;
                // pending 300 and opening 200 give 500. If either box does not parse, the
                // exception is swallowed and txtBillDue keeps its old value.
                double d = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);

                txtBillDue.Text = Convert.ToString(d);
            }
            catch (Exception)
            {
            }
        }

        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // due() runs before pay() because pay() reads txtBillDue.
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }

        private void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A changed opening balance recomputes the total due, then the payment split.
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }

        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A changed advance re-runs both, since pay() adds the advance to the typed
                // amount.
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Selecting all on click lets typing replace the default 0.
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        { txtPaymentNow.SelectAll(); }

        private void btnUpdateRecord_Click(object sender, EventArgs e)
        {
            // Queues every statement for one payment or advance return and submits them in one
            // InsertUpdateDeleteData call after the print prompt. Any early return leaves the
            // database untouched because no queued statement has run yet.
            try
            {
                // The name, with its double space, must match the entry in
                // DataAccessClass.FunctionName exactly.
                FunctionName = "PAY BILL  PAYMENT";
                FunAccess = objdal.UserFunctionAccess(FunAccess);
                if (!DataAccessClass.FunctionName.Contains(FunctionName)) { MessageBox.Show("You DoNot have Permission to Pay Bill."); return; }

                // Cleared so statements left by an earlier, aborted click are not submitted with
                // this one.
                objdal.dtTransaction.Clear();
                objCU.todaysDate();
                // totalPayingNow tracks the money still to place: opening balance first, then the
                // bill. currentPending is the opening balance left after a partial payment.
                double totalPayingNow = 0;
                double currentPending = 0;
                

                // PPID 0 means no grid row has been clicked.
                if (PPID > 0)
                {
                    if ((txtBillId.Text == "" || txtCustomerName.Text == "" || txtCustomerContact.Text == ""))
                    {
                        MessageBox.Show("Please select record  !");
                    }
                    else if (txtPaymentNow.Text == "")

                    {
                        MessageBox.Show("Please fill all the fields correctly !");
                    }

                    else
                    {
                        PurId = ""; purrec = "";
                        // The next receipt number is the table's maximum plus one, and every
                        // receipt and ledger row of this payment shares it. An empty result starts
                        // numbering at 1.
                        PurId = objCU.getvalue("select max(PurRecId)+1 from " + PurReceiptDtlsTbl + " ");
                        if (PurId == string.Empty) { PurId = Convert.ToString(1); }

                        // PAYMENT settles the opening balance first, then the bill, and records
                        // any surplus as advance.
                        if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                        {
                            isAdvanceReturning = false;
                            if (txtPaymentNow.Text != string.Empty)
                            {
                                totalPayingNow = Convert.ToDouble(txtPaymentNow.Text.Trim());
                                if (Convert.ToDouble(txtopening.Text) > 0)
                                {

                                    // The opening balance is re-read from SupplierOpening rather
                                    // than taken from the text box.
                                    string openingbalance = objCU.getvalue("Select OpeningBal from SupplierOpening where StoreId='" + StoreId + "' AND FYearId='"+FYearId+"' ");
                                    // For example, with opening 200 and a payment of 500, the
                                    // opening balance is cleared, a 200 receipt with PPId 0 is
                                    // queued, and 300 is carried on to the bill.
                                    if (totalPayingNow > Convert.ToDouble(openingbalance))
                                    {
                                        totalPayingNow -= Convert.ToDouble(openingbalance);
                                        string query = "Update SupplierOpening set OpeningBal=0 where StoreId='" + StoreId + "' AND FYearId='"+FYearId+"'";
                                        objdal.dtTransaction.Rows.Add(query);

                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + openingbalance + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);



                                        if (totalPayingNow > 0)
                                        {
                                            if (Convert.ToDouble(txtpending.Text) > 0)
                                            {
                                                if (totalPayingNow > Convert.ToDouble(txtpending.Text))
                                                {
                                                    // Continuing the example, with 250 pending on the
                                                    // bill, the 300 is capped to 250 for the bill
                                                    // receipt further down; the 50 surplus is handled by
                                                    // the advance rows that follow.
                                                    totalPayingNow = Convert.ToDouble(txtpending.Text);

                                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                    {
                                                        // When the supplier already holds an advance, only a
                                                        // zero-amount receipt with PPId 0 is queued.
                                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                                        objdal.dtTransaction.Rows.Add(purrec);
                                                    }
                                                    else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                    {
                                                        // Otherwise a positive CURRENT ADVANCE from pay()
                                                        // becomes the supplier's stored advance and is
                                                        // recorded as a PPId -1 receipt of that amount.
                                                        string s1 = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='"+FYearId+"'";
                                                        objdal.dtTransaction.Rows.Add(s1);
                                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',-1,'" + StoreId + "','" + Convert.ToString(Convert.ToDouble(txtCurrentAdvance.Text)) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                                        objdal.dtTransaction.Rows.Add(purrec);
                                                    }
                                                }
                                            }
                                            else if (Convert.ToDouble(txtAdvance.Text) > 0)
                                            {
                                                // The bill has nothing pending: an existing advance
                                                // gets a zero receipt with PPId 0.
                                                purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId ,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                            }
                                            else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                            {
                                                // Without an existing advance, the surplus becomes
                                                // the new advance, and totalPayingNow is set to 0 so
                                                // no bill receipt follows.
                                                string s1 = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where Storeid=" + StoreId + " AND FYearId='"+FYearId+"'";
                                                objdal.dtTransaction.Rows.Add(s1);
                                                purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',-1,'" + StoreId + "','" + Convert.ToString(Convert.ToDouble(txtCurrentAdvance.Text)) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                                totalPayingNow = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A payment at or below the opening balance only reduces
                                        // it. For example, opening 200 and a payment of 150 leave
                                        // OpeningBal at 50.
                                        currentPending = Convert.ToDouble(openingbalance) - totalPayingNow;
                                        string query = "Update SupplierOpening set OpeningBal='" + currentPending + "' where StoreId='" + StoreId + "' AND FYearId='"+FYearId+"'";
                                        objdal.dtTransaction.Rows.Add(query);


                                        // When an advance exists, the receipt is queued with
                                        // amount 0; otherwise the 150 is receipted with PPId 0.
                                        // Either way totalPayingNow becomes 0, so nothing reaches
                                        // the bill.
                                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            totalPayingNow = 0;
                                        }
                                        else
                                        {
                                            purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + totalPayingNow + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            totalPayingNow = 0;
                                        }
                                    }
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                                {
                                    // With no opening balance and nothing pending, the whole
                                    // amount becomes advance: SupplierOpening.Advance takes
                                    // CURRENT ADVANCE, and a PPId 0 receipt records the amount.
                                    if (totalPayingNow > 0)
                                    {
                                        string s1 = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='"+FYearId+"'";
                                        objdal.dtTransaction.Rows.Add(s1);
                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + totalPayingNow + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        totalPayingNow = 0;
                                    }
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0 && totalPayingNow > 0 && totalPayingNow > Convert.ToDouble(txtpending.Text))
                                {
                                    // With no opening balance and more paid than pending, the
                                    // bill's share is capped at the pending amount, and the
                                    // advance rows mirror the opening-balance path. When the
                                    // amount is at or below pending, none of these branches run
                                    // and the full amount goes to the bill.
                                    totalPayingNow = Convert.ToDouble(txtpending.Text);

                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                    {
                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                    else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                    {
                                        string s1 = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='"+FYearId+"'";
                                        objdal.dtTransaction.Rows.Add(s1);

                                        // d adds the opening balance, 0 on this branch, to the new
                                        // advance, so the PPId -1 receipt equals CURRENT ADVANCE.
                                        double d = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);

                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "',-1,'" + StoreId + "','" + Convert.ToString(d) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                }
                                #region InsertPurchaseProductPayment
                                // The bill receipt is queued only while money remains for the
                                // bill.
                                if (totalPayingNow > 0 && PPID > 0)
                                {
                                    // The typed amount may not exceed ALL PENDING AMOUNT.
                                    // Returning here leaves the statements queued above
                                    // unsubmitted.
                                    if (Convert.ToDouble(txtPaymentNow.Text) <= Convert.ToDouble(txtBillDue.Text))
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter CURRENT AMOUNT <=ALL PENDING AMOUNT.");
                                        txtPaymentNow.Focus();
                                        return;
                                    }



                                    // penAmt is the smaller of the money remaining and the bill's
                                    // pending amount; 300 remaining against 250 pending receipts
                                    // 250.
                                    if (Convert.ToDouble(txtpending.Text) > 0)
                                    {
                                        if (totalPayingNow > Convert.ToDouble(txtpending.Text))
                                        { penAmt = Convert.ToDouble(txtpending.Text); }
                                        else
                                        {
                                            penAmt = totalPayingNow;
                                        }
                                        purrec = "Insert into  " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "','" + txtBillId.Text + "','" + StoreId + "','" + Convert.ToString(penAmt) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                    else if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {

                                        // With nothing pending on the bill, the typed amount is
                                        // receipted against the bill exactly as entered.
                                        purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls, FYearId,UserId,ApproveType)values('" + PurId + "','" + txtBillId.Text + "','" + StoreId + "','" + txtPaymentNow.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                }

                                #endregion
                                // Ledger rows carry the full typed amount and today's date, while
                                // receipts carry the picked payment date. SQL Server style 103
                                // reads both as day/month/year.
                                if (cbBillType.SelectedItem.Equals("CASH"))
                                {

                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        // CASH posts two Debit rows, under SubIds 152 and 143,
                                        // both tagged with PurId.
                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId, PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                        objdal.dtTransaction.Rows.Add(purrec);

                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','143','Debit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                     

                                        objdal.dtTransaction.Rows.Add(purrec);

                                    }
                                }
                                else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                                {
                                    // CHEQUE needs an account and cheque details. It posts a Flag
                                    // 'A' row under SubId 152 and a Flag 'P' row under the chosen
                                    // ddlan account.
                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','A',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','P',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";

                                   
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                }
                                else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > -1)
                                {
                                    // BANK posts the same pair of rows without cheque details or
                                    // flags.
                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";

                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                }
                                else
                                {
                                    // Missing cheque or account details abort here, before
                                    // anything is written.
                                    MessageBox.Show("Please fill all manadatory fields..");
                                    return;
                                }
                            }
                            else { MessageBox.Show("Please enter current amount"); return; }
                        }
                        else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                        {
                            // Recorded so the printed receipt marks this entry as an advance
                            // return.
                            isAdvanceReturning = true;
                            // A return is allowed only while the search-by list has "SUPPLIER
                            // NAME" selected.
                            if (!dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME") || !cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                            {
                                MessageBox.Show("You can return advance SUPPLIER NAME wise only.");
                                dropDownSearchBy.SelectAll();
                                return;
                            }
                            double advAvailable = Convert.ToDouble(txtAdvance.Text);
                            double advReturn = Convert.ToDouble(txtPaymentNow.Text);
                            // For example, with an advance of 200, returning 50 queues
                            // Advance=Advance-'50'; a return of 0 or 250 is refused with a
                            // message.
                            if (advAvailable > 0)
                            {
                                if (advReturn <= 0)
                                {
                                    MessageBox.Show("RETURNING ADVANCE AMOUNT should be greater than zero (0).");
                                    return;
                                }
                                if (advAvailable > 0 && advReturn <= advAvailable)
                                {
                                    // The subtraction happens in SQL against the stored advance,
                                    // not against the text box value.
                                    string s1 = "Update SupplierOpening set Advance=Advance-'" + advReturn.ToString() + "' where StoreId=" + StoreId + " AND FYearId='"+FYearId+"'";
                                    objdal.dtTransaction.Rows.Add(s1);
                                }
                                else
                                {
                                    MessageBox.Show("RETURNING ADVANCE AMOUNT should be less than or equal to ADVANCE.");
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("You don't have ADVANCE to return.");
                                return;
                            }

                            // The return is receipted as a negative PurPaid under PPId -1, for
                            // example '-50'.
                            purrec = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType)values('" + PurId + "','-1','" + StoreId + "','-" + txtPaymentNow.Text.Trim() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','UnApprove')";
                            objdal.dtTransaction.Rows.Add(purrec);





                            if (cbBillType.SelectedItem.Equals("CASH"))
                            {
                                // Ledger rows for a return are Credits: cash goes under SubId 143,
                                // while cheque or bank go under the chosen account.
                                purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','143','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase advance return','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                  objdal.dtTransaction.Rows.Add(purrec);
                            }
                            else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                            {
                                purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearId,UserId,PurRecId,flag)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase advance return','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "','P')";

                                objdal.dtTransaction.Rows.Add(purrec);
                            }
                            else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > -1)
                            {
                                purrec = "Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase advance return','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";

                                objdal.dtTransaction.Rows.Add(purrec);
                            }
                            else
                            {
                                MessageBox.Show("Please fill all manadatory fields..");
                                return;
                            }
                        }
                        string tableName = "", tableQuery = "";

                        // An empty queue means no branch placed any amount.
                        if (objdal.dtTransaction.Rows.Count > 0)
                        {
                            // Yes saves and prints, No saves only, and Cancel stops before any
                            // statement runs.
                            DialogResult dlgBtn = MessageBox.Show("Do You Want Print Receipt Format", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            if (dlgBtn.ToString() == "Cancel")
                            {
                                return;
                            }
                            else if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                // After a successful write and before printing, the supplier
                                // balance helper runs for this store and year.
                                SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreId, FYearId);
                                if (dlgBtn.ToString() == "Yes")
                                {
                                    objdal.dtTransactionForDataSet.Clear();
                                    string adv = "";
                                    if (isAdvanceReturning == true)
                                    {
                                        // ADVRETURN is a constant column: 2-1 yields 1 for an
                                        // advance return.
                                        adv = "2-1 AS ADVRETURN";
                                    }
                                    else
                                    {
                                        // 1-1 yields 0 for an ordinary payment.
                                        adv = "1-1 AS ADVRETURN";
                                    }

                                    // Three named tables are queued for objdal.GetDataSet: company
                                    // details, this supplier, and this payment's receipt rows.
                                    tableName = "CompanyDtls";
                                    tableQuery = "SELECT * FROM CompanyDtls";
                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                                    tableName = "SupplierMaster";
                                    tableQuery = "SELECT * FROM SupplierMaster WHERE Storeid=" + StoreId + "";
                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                                    tableName = "PurReceiptDtls";
                                    // PurPaid is summed across all rows sharing PurId, so a
                                    // payment split into opening, advance and bill rows prints as
                                    // one total per date, mode, bank and cheque.
                                    tableQuery = "SELECT PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,SUM(PurPaid) AS PurPaid," + adv + " FROM  " + PurReceiptDtlsTbl + "  WHERE PurRecId='" + PurId + "' GROUP BY PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls";

                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                                    // The print layout follows the receipt format: index 0 uses
                                    // PurReceipt.rpt, 1 uses PurCashReceipt.rpt, and anything else
                                    // uses PurCashReceiptA5.rpt.
                                    if (cbReportType.SelectedIndex == 0)
                                    {
                                        objdal.Print(ds, "PurReceipt.rpt");
                                    }
                                    else if (cbReportType.SelectedIndex == 1)
                                    {
                                        objdal.Print(ds, "PurCashReceipt.rpt");
                                    }
                                    else
                                    {
                                        objdal.Print(ds, "PurCashReceiptA5.rpt");
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Payment Successfully Done");
                                }

                                // After saving, the screen returns to the search panel with
                                // cleared fields.
                                pnlName = "BillSearch";
                                PnlVisiablity();
                                clearFormFields();
                            }
                            else
                            {
                                // A zero result from InsertUpdateDeleteData counts as failure.
                                MessageBox.Show("Something went wrong. Try again");
                                return;
                            }
                        }
                        else { MessageBox.Show("Enter CURRENT AMOUNT greater than zero"); return; }
                    }
                }
                else
                {
                    MessageBox.Show("Please Select Proper Record");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The grid is unbound, so the user must search again after going back.
            if (dataGridViewReport.DataSource != null)
            {
                dataGridViewReport.DataSource = null;
            }
            pnlName = "BillSearch";
            PnlVisiablity();
            clearFormFields();
        }

        private void cbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The amount label is renamed for the new type, and pay() then recomputes the totals
            // under it.
            if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
            {
                lblCurrentPayment.Text = "CURRENT AMOUNT";
            }
            else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
            {
                lblCurrentPayment.Text = "RETURNING ADVANCE AMOUNT";
            }
            pay();
        }

        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the selected bill's purchase invoice as a duplicate. Item rows, a GST
                // breakdown and company details feed PurchaseGenerateStandard.rpt, which is shown
                // in a ReportViewer.
                DataTable dtTransactionCR_R1 = new DataTable();
                DataTable dtTransactionCR_F1 = new DataTable();
                DataTable dtTransactionCR_R = new DataTable();
                dtTransactionCR_R1.Clear();
                dtTransactionCR_F1.Clear();
                dtTransactionCR_R.Clear();

                string path = Application.StartupPath;
                // Reads the bill's item rows for the current year where both purchase and detail
                // rows have Flag 'A'. Remark is prefixed with ItemRateGstCalculation and a dash.
                dtTransactionCR_R1 = objdal.GetDataTable("SELECT pp.ItemRateGstCalculation+'-'+isnull(Remark,'') as Remark,* ,p.ItemDesc FROM PurchaseProduct pp inner join SupplierMaster sm on pp.StoreId=sm.StoreId full OUTER JOIN PurchaseProductDtls pd  on pd.PPId=pp.PPId full outer join ProductDtls p on pd.Itemname=p.Itemname where pp.PPID=N'" + txtBillId.Text + "'  AND pd.FLAG='A' AND pp.FLAG='A' AND pp.FYEARID=" + FYearId + " AND pd.FYEARID=" + FYearId + "");

                // GST is grouped per rate. IN STATE splits rate and amount evenly into CGST and
                // SGST; OUT STATE puts them in IGST. For example, rate 18 with GST 36 in state
                // gives rate 9 and amount 18 for each half.
                dtTransactionCR_R = objdal.GetDataTable("SELECT distinct  pd.PPId,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId where  p.FYearId=" + FYearId + " and pd.FYearId=" + FYearId + " and p.Flag='A' and pd.Flag='A' and pd.PPId=N'" + txtBillId.Text + "' group by pd.PPId, GSTrate,p.StateType");
                dtTransactionCR_F1 = objdal.GetDataTable("Select * from Companydtls");
                string reportPath = "";

                // The report path is resolved against the application's startup folder.
                reportPath = Path.Combine(path, @"Report\PurchaseGenerateStandard.rpt");
                rd.Load(reportPath);

                // Only the subreport named CgstRt gets the GST table.
                foreach (ReportObject obj in rd.ReportDefinition.ReportObjects)
                {
                    if (obj.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                    {
                        string subreportName = ((SubreportObject)obj).SubreportName;
                        ReportDocument subreport = rd.Subreports[subreportName];
                        if (subreportName == "CgstRt")
                        {
                            subreport.SetDataSource(dtTransactionCR_R);
                        }
                    }
                }

                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";

                // Table order matters: index 0 takes the item rows and index 1 the company
                // details. Text4 in Section1 was set to DUPLICATE COPY just before.
                rd.Database.Tables[0].SetDataSource(dtTransactionCR_R1);
                rd.Database.Tables[1].SetDataSource(dtTransactionCR_F1);

                // Refresh runs after every data source is set.
                rd.Refresh();

                ReportViewer rptViewer = new ReportViewer(rd);
                rptViewer.Show();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void bindData()
        {
            // Resets to the search panel and rebinds cbSearchParam by the search-by text. It
            // offers supplier names with StoreId values, or this year's purchase ids, from
            // PurchaseProduct_Temp in UNAPPROVE mode and from PurchaseProduct otherwise, each with
            // autocomplete.
            pnlName = "BillSearch";
            PnlVisiablity();
            clearFormFields();
            cbSearchParam.Select();
            if (dropDownSearchBy.Text == "SUPPLIER NAME")
            {
                objdal.bindComboBox(cbSearchParam, "StoreId", "StoreName", "SupplierMaster");
                objdal.AutoComplete(cbSearchParam, "SELECT StoreName FROM SupplierMaster");
            }
            else if (dropDownSearchBy.Text == "PURCHASE ID")
            {
                if (cbApprove.Text == "UNAPPROVE")
                {
                    objdal.bindComboBox(cbSearchParam, "PPID", "PurchaseProduct_Temp WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'", true);
                    objdal.AutoComplete(cbSearchParam, "SELECT PPID FROM PurchaseProduct_Temp WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'");
                }
                else
                {
                    objdal.bindComboBox(cbSearchParam, "PPID", " PurchaseProduct WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'", true);
                    objdal.AutoComplete(cbSearchParam, "SELECT PPID FROM PurchaseProduct WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'");

                }

            }
        }

        private void cbApprove_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Approves the selected pending receipt: adds its amount to the purchase totals, marks
            // the receipt Approve and posts ledger rows, all in one submission.
            try
            {
                FunctionName = "APPROVE PAYMENT";
                FunAccess = objdal.UserFunctionAccess(FunAccess);
                if (!DataAccessClass.FunctionName.Contains(FunctionName)) { MessageBox.Show("You DoNot have Permission to Approve Payment."); return; }

                double dueAmount = 0;
                double finalPaidAmt = 0;

                FunAccess = objdal.UserFunctionAccess(FunAccess);

                // The purchase row is read only when its ApproveType is already APPROVE; its
                // PurPaid and PurDue are the base totals. If no row matches, PPaidAmt and PdueAmt
                // keep values from an earlier call, and while still empty the parse below throws
                // and the catch reports it.
                str = "Select * From PurchaseProduct where ppid=" + txtBillId.Text + " and ApproveType='APPROVE'";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    PPaidAmt = Convert.ToString(dt.Rows[0]["PurPaid"]);
                    PdueAmt = Convert.ToString(dt.Rows[0]["PurDue"]);
                }

                // For example, PurPaid 1000, PurDue 500 and a receipt of 200 give PurPaid 1200 and
                // PurDue 300.
                finalPaidAmt = Convert.ToDouble(PPaidAmt) + Convert.ToDouble(txtBillPaid.Text.Trim());
                dueAmount = Convert.ToDouble(PdueAmt) - Convert.ToDouble(txtBillPaid.Text.Trim());

                purrec = "update  " + PurchaseProductTbl + "  set PurPaid=  '" + finalPaidAmt.ToString() + "',PurDue='" + dueAmount.ToString() + "',RemainDrAmt='0' where PPid=" + txtBillId.Text.Trim() + " ";
                objdal.dtTransaction.Rows.Add(purrec);

                // The receipt is found by bill, amount and pending state, so txtBillPaid must
                // equal that receipt's PurPaid as loaded from the APPROVE-mode grid.
                purrec = " update " + PurReceiptDtlsTbl + "  set ApproveType='Approve' where PPid=" + txtBillId.Text + " AND PurPaid=" + txtBillPaid.Text.Trim() + " AND ApproveType='UnApprove'  ";  
                objdal.dtTransaction.Rows.Add(purrec);


                // Ledger rows use the payment mode currently selected on the form, the receipt
                // amount, and PurId as last set in this session.
                if (cbBillType.SelectedItem.Equals("CASH"))
                {

                    if (Convert.ToDouble(txtBillPaid.Text) > 0)
                    {

                        purrec = "Insert into Daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId, PurRecId)values('0','" + StoreId + "','152','Debit','" + txtBillPaid.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        purrec = "Insert into Daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','143','Debit','" + txtBillPaid.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";


                        objdal.dtTransaction.Rows.Add(purrec);

                    }
                }
                else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                {
                    if (Convert.ToDouble(txtBillPaid.Text) > 0)
                    {
                        purrec = "Insert into Daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtBillPaid.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','A',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        purrec = "Insert into daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtBillPaid.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','P',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";


                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > -1)
                {
                    if (Convert.ToDouble(txtBillPaid.Text) > 0)
                    {
                        purrec = "Insert into Daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtBillPaid.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        purrec = "Insert into Daybook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtBillPaid.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";


                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else
                {
                    MessageBox.Show("Please fill all manadatory fields..");
                    return;
                }

                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    // After success, the search reruns through PerformClick, so the approved
                    // receipt drops out of the pending list.
                    MessageBox.Show("Record Approve Successfully");
                    clearFormFields();
                    btnApprove.Visible = false;
                    btnUnApprove.Visible = false;

                    pnlName = "BillSearch";
                    PnlVisiablity();
                    btnSearch.PerformClick();
                }
                else
                {
                    MessageBox.Show("Something Went Wrong");
                }

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
           
        }

        private void btnUnApprove_Click(object sender, EventArgs e)
        {
            // Rejects the selected bill after confirmation. The purchase, its detail rows and its
            // receipts that are still 'UnApprove' get Flag Reject, and stock is reduced by each
            // item's quantity.
            try
            {
                FunctionName = "REJECT PAYMENT";
                FunAccess = objdal.UserFunctionAccess(FunAccess);
                if (!DataAccessClass.FunctionName.Contains(FunctionName)) { MessageBox.Show("You DoNot have Permission to Reject Payment."); return; }

                DialogResult dlgBtn;
                // The confirmation defaults to No.
                dlgBtn = MessageBox.Show("Are you sure  do you want to Cancel or Reject Bill?", "Cancel or Reject Bill?", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (dlgBtn.ToString() == "Yes")

                {
                    // The reject remark is appended to the existing remark. The ApproveType filter
                    // leaves already-approved records untouched.
                    purrec = "Update PurchaseProduct set Flag='Reject',ApproveType='UnApprove' ,remark=remark + 'Reject/Cancel remark : '+N'" + SqlText(txtRemark.Text.Trim()) + "' where PPID='" + txtBillId.Text.Trim() + "' AND ApproveType='UnApprove'";
                    objdal.dtTransaction.Rows.Add(purrec);

                    purrec = "Update PurchaseProductDtls set Flag='Reject',ApproveType='UnApprove'   where PPID='" + txtBillId.Text.Trim() + "' AND ApproveType='UnApprove'";
                    objdal.dtTransaction.Rows.Add(purrec);

                    purrec = "Update PurReceiptDtls set Flag='Reject',ApproveType='UnApprove' ,remark=remark + 'Reject/Cancel remark : '+N'" + SqlText(txtRemark.Text.Trim()) + "' where PPID='" + txtBillId.Text.Trim() + "' AND ApproveType='UnApprove'";
                    objdal.dtTransaction.Rows.Add(purrec);

                    string Item, qty;
                    // All detail rows of the bill are read, whatever their flag.
                    str = "SELECT * FROM PurchaseProductDtls  where PPID='" + txtBillId.Text.Trim() + "'";
                    dt = objdal.GetDataTable(str);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            Item = Convert.ToString(row["ItemName"]);
                            qty = Convert.ToString(row["Qty"]);

                            // For example, a detail row with Qty 5 lowers that item's stock by 5.
                            purrec = "Update ProductDtls set stock=Stock-'" + qty + "' where ItemName=N'" + SqlText(Item) + "'";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                    }
                    else
                    {
                        // A bill with no detail rows is not rejected, and nothing is submitted.
                        MessageBox.Show("Record Not Found");
                        return;
                    }
                    // The status updates and the stock reductions go in one submission.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show("Record UnApprove Successfully");
                        clearFormFields();
                        btnApprove.Visible = false;
                        btnUnApprove.Visible = false;

                        pnlName = "BillSearch";
                        PnlVisiablity();
                        btnSearch.PerformClick();
                    }
                    else
                    {
                        MessageBox.Show("Something Went Wrong");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
    }
}
