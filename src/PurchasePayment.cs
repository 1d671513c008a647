/*
 * Records payments made to a supplier and returns of a supplier's advance, then stores the result
 * in the database. The user picks a single purchase or a supplier name and searches. The search
 * fills read-only amount boxes, and their TextChanged events run due() and then pay() to show the
 * total due, the amount still pending and the new advance. Pressing PAY BILL applies the amount
 * first to the opening balance, then to pending bills, and puts any surplus into the advance. Each
 * step is queued as SQL text in objdal.dtTransaction, and the whole batch runs only after the user
 * confirms. A separate button prints a duplicate of a single purchase bill through a Crystal
 * report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    /// <summary>
    /// Supplier payment form. The fields StoreId, FYearId, UserId and PurId link the search, the
    /// live recalculation and the save. They must be filled by Load and btnSearch before
    /// btnUpdateRecord can build correct statements.
    /// </summary>
    public class PurchasePayment : Form
    {
        /// <summary>
        /// Closes the form on Escape. The key is still passed to the base class, so normal shortcut
        /// handling continues after the close request.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        public bool IsMsg = false;
        public string RegID;
        public string CName;
        public string Contactno;
        public string Email;
        public string Caddress;
        public string GSTIN;

        /// <summary>
        /// Data-access object. It carries the statement batch dtTransaction, the print query list
        /// dtTransactionForDataSet, and the FYearId and UserId read in Load.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Helper whose getvalue runs a query and returns its result as a string. The save uses it
        /// for the next receipt id and the opening balance.
        /// </summary>
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Report document reused by btndupbill_Click to load and show the duplicate purchase bill.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Set to "1" when a supplier-name search finds only a master or opening record, and to "0"
        /// when it finds nothing. It is read at once to decide whether to clear the form.
        /// </summary>
        string flag = "";
        /// <summary>
        /// Financial year id copied from objdal in Load. Every query and every inserted row filters
        /// on it or stores it.
        /// </summary>
        string FYearId;
        string UserId;
        /// <summary>
        /// Supplier key of the record found by the last search. The save uses it for every update
        /// and insert, so it must never be used after a search that failed.
        /// </summary>
        string StoreId = "";
        string totBillAmt = "";
        /// <summary>
        /// Default search mode read from BillConfig for the current year. "BILL NO" selects
        /// PURCHASE ID, and any other value selects SUPPLIER NAME.
        /// </summary>
        string PaymentSearch = "";
        /// <summary>
        /// Set during the save. It selects whether the printed receipt marks the entry as an
        /// advance return.
        /// </summary>
        bool isAdvanceReturning;
        /// <summary>
        /// Receipt number shared by every PurReceiptDtls and DayBook row written in one save. The
        /// receipt print query groups on it.
        /// </summary>
        string PurId = "";
        /// <summary>
        /// Scratch string that holds each SQL statement before it is added to the batch.
        /// </summary>
        string purrec = "";
        /// <summary>
        /// The controls are built, and the Load handler wired, only when the active flag equals the
        /// text "True". Otherwise only a message naming the allowed financial year is shown, and
        /// the control fields stay null.
        /// </summary>
        public PurchasePayment()
        {
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        /// <summary>
        /// Doubles each single quote so that free text can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s. A null value is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region Button Events

        //Search Bill
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Looks up the selected purchase or supplier and fills the display boxes. Setting
            // txtpending and txtopening fires their TextChanged handlers, which recompute the
            // total due and the current pending amount. The empty catch at the end silently
            // ignores any failure, including a null SelectedItem.
            try
            {
                // The message appears only when both boxes still show "--Select--". If one of them
                // is set, the search runs with whichever mode is chosen.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select PURCHASE NO or SUPPLIER NAME.");
                }
                else
                {
                    dt.Clear();
                    string query = "";
                    if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                    {
                        // Fetches one approved purchase of the current year. The paid figure
                        // includes RemainDrAmt and the due figure excludes it. For example,
                        // PurPaid 600, Purdue 400 and RemainDrAmt 100 are shown as paid 700 and
                        // due 300.
                        query = "select b.PPId,ci.StoreName,ci.Contno,b.FinalPurAmt,b.PurPaid+b.RemainDrAmt as PurPaid,b.Purdue-b.RemainDrAmt as Purdue,ci.StoreId from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where PPID='" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "' AND b.ApproveType='Approve'  order by ci.StoreName asc";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                    {
                        // Sums all approved purchases of the named supplier in the current year
                        // into one row. The N prefix lets the name be matched as Unicode text.
                        query = "select ci.StoreId, ci.StoreName,ci.Contno,sum(b.FinalPurAmt) as FinalPurAmt,sum(b.PurPaid)+sum(RemainDrAmt) as PurPaid,sum(b.PurDue)-sum(b.RemainDrAmt) as PurDue from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where ci.StoreName=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "'  AND b.ApproveType='Approve'    group by ci.StoreId,ci.StoreName,ci.Contno order by ci.StoreName asc";
                    }
                    DataTable dtBill = objdal.GetDataTable(query);
                    if (dtBill.Rows.Count > 0)
                    {
                        // A purchase-id search shows the purchase id and offers the duplicate-bill
                        // button. A supplier search shows the store id and moves the cursor to the
                        // amount box instead.
                        if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                        {
                            txtBillId.Text = Convert.ToString(dtBill.Rows[0]["PPid"]);
                            lblBillId.Text = "PURCHASE ID";
                            btndupbill.Visible = true;
                        }
                        else
                        {
                            txtBillId.Text = Convert.ToString(dtBill.Rows[0]["StoreId"]);
                            lblBillId.Text = "STORE ID";
                            btndupbill.Visible = false;
                            txtPaymentNow.Focus();
                            txtPaymentNow.SelectAll();
                        }
                        // StoreId is taken from the result in both modes, because the save always
                        // needs the supplier key.
                        StoreId = Convert.ToString(dtBill.Rows[0]["StoreId"]);
                        txtCustomerName.Text = Convert.ToString(dtBill.Rows[0]["StoreName"]);
                        txtCustomerContact.Text = Convert.ToString(dtBill.Rows[0]["Contno"]);
                        txtFinalBillAmount.Text = Convert.ToString(dtBill.Rows[0]["FinalPurAmt"]);
                        txtBillPaid.Text = Convert.ToString(dtBill.Rows[0]["PurPaid"]);
                        // Setting this box triggers due() and pay(). Opening balance and advance
                        // are set just after, and each change triggers the same recalculation
                        // again, so the final figures reflect all three values.
                        txtpending.Text = Convert.ToString(dtBill.Rows[0]["PurDue"]);
                        // Opening balance and advance come from the supplier's opening record for
                        // this year, not from the purchase rows.
                        txtopening.Text = objCU.getvalue("select OpeningBal from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");
                        txtAdvance.Text = objCU.getvalue("select Advance from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");

                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                    {
                        string squery = "SELECT * FROM supplierMaster cm INNER JOIN supplierOpening co on cm.StoreId=co.StoreId WHERE cm.StoreName='" + SqlText(cbSearchParam.Text.Trim()) + "' AND co.FYearId='" + FYearId + "'";
                        DataTable dtcust = objdal.GetDataTable(squery);
                        if (dtcust.Rows.Count > 0)
                        {
                            StoreId = txtBillId.Text = Convert.ToString(dtcust.Rows[0]["StoreId"]);
                            lblBillId.Text = "STORE ID";
                            txtCustomerName.Text = Convert.ToString(dtcust.Rows[0]["StoreName"]);
                            txtCustomerContact.Text = Convert.ToString(dtcust.Rows[0]["Contno"]);
                            txtFinalBillAmount.Text = string.Empty;
                            txtBillPaid.Text = string.Empty;
                            // Pending is set to "0" rather than left empty, so that due() can
                            // parse it and the total due equals the opening balance.
                            txtpending.Text = Convert.ToString(0);
                            txtopening.Text = Convert.ToString(dtcust.Rows[0]["OpeningBal"]);
                            txtAdvance.Text = Convert.ToString(dtcust.Rows[0]["Advance"]);
                            flag = "1";
                            btndupbill.Visible = false;
                        }
                        else
                        {
                            flag = "0";
                        }
                        if (flag == "0")
                        {
                            clearFormFields();
                            MessageBox.Show("Record not found.");
                        }

                    }
                    else
                    {
                        clearFormFields();
                        MessageBox.Show("Record not found.");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets every entry box to its start state. Each assignment fires that box's TextChanged
        /// handler. Parse errors on the empty amount boxes are caught inside due() and pay().
        /// SelectedIndex 0 on cbPaymentType selects PAYMENT, and on ddlan it selects the first
        /// account entry.
        /// </summary>
        private void clearFormFields()
        {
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
            ddlan.SelectedIndex = 0;
            txtBankName.Text = string.Empty;
            txtcheque.Text = string.Empty;
            txtRemark.Text = string.Empty;
        }

        /// <summary>
        /// Accepts only digits, backspace (character 8) and one decimal point, which may not come
        /// first. For example, "12" followed by '.' is allowed, but "12.5" followed by '.' is
        /// rejected, as is '.' in an empty box.
        /// </summary>
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtPaymentNow.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && txtPaymentNow.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        //Handle Visibility of Controls
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedIndex == 1)//Cheque
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else if (cbBillType.SelectedIndex == 2)//Bank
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
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Load Event
        private void PurchasePayment_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds the receipt-format list from the PrintFormat rows for this form. Index 1
                // is then selected further down.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='PurchasePayment'", true);
                lblItemsHeader.Text = this.Text;

                // Delegates the allowed date range of the payment date picker to objdal.DateRange.
                objdal.DateRange(dtpPaymentDate);

                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Creates the two batch tables that btnUpdateRecord fills with statements and
                // report queries. Without this step, the Rows.Add calls in the save would have no
                // table.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                string searchquery = "Select * From BillConfig WHERE FyearId='" + objdal.FYearId + "'";
                DataTable dtBillConfig = objdal.GetDataTable(searchquery);
                if (dtBillConfig.Rows.Count > 0)
                {
                    PaymentSearch = Convert.ToString(dtBillConfig.Rows[0]["PaymentSearch"]);
                }
                // These index assignments fire the SelectedIndexChanged handlers. The bill-type
                // handler sets panel visibility, and the payment-type handler relabels the amount
                // box and calls pay().
                cbReportType.SelectedIndex = 1;
                cbBillType.SelectedIndex = 0;
                cbPaymentType.SelectedIndex = 0;
                // When BillConfig has no row for the year, PaymentSearch stays empty and the
                // supplier-name search is used.
                if (PaymentSearch == "BILL NO")
                {
                    dropDownSearchBy.SelectedIndex = 1;
                }
                else
                {
                    dropDownSearchBy.SelectedIndex = 2;
                }
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                visibilityBillType();
                btndupbill.Visible = false;
                bindBankName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the account list from SUBHEAD rows with MainId 7 that are switched ON. The
        /// selected SubId becomes the SubId of the cheque and bank DayBook entries.
        /// </summary>
        private void bindBankName()
        {
            try
            {
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7' and Action ='ON'");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //------------------------------all the key down events-------------------------------------------
        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled, so nothing can be typed into the search-mode box.
            // It can only be changed from its list.
            e.Handled = true;
        }

        /// <summary>
        /// The KeyDown handlers from here on all pass the event to objdal.KeyDownToPressTab for
        /// shared keyboard navigation.
        /// </summary>
        private void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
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

        //------------------------------end of the key down events-------------------------------------------

        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the figures on every edit of the amount. An empty box is reset to "0",
            // which raises TextChanged again and then runs pay() with zero.
            try
            {
                // Both comparisons test for the same empty text, so this branch runs whenever the
                // box has any content.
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

        #endregion

        /// <summary>
        /// The search, bank name and cheque boxes pass key presses to
        /// objdal.KeyPressForSingleQuoteRestriction, as the handler name shows.
        /// </summary>
        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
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

        /// <summary>
        /// Exceptions from the visibility update are ignored here, but visibilityBillType shows its
        /// own errors.
        /// </summary>
        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Recomputes the current pending amount and the current advance from the boxes. The save
        /// later writes txtCurrentAdvance and txtCurrPending to the database, so the save relies on
        /// this having run after the last change. Parse errors are shown in a message box.
        /// </summary>
        private void pay()
        {
            try
            {
                // PAYMENT mode: the entered amount plus the existing advance is set against the
                // total due in txtBillDue.
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty)
                    {
                        if (txtAdvance.Text == string.Empty)
                        {
                            txtAdvance.Text = "0";
                        }
                        // Overpayment case. For example, with due 1000, advance 200 and payment
                        // 900, the sum 1100 exceeds 1000. Current pending becomes 0 and current
                        // advance becomes 100.
                        if ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtBillDue.Text)))
                        {

                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtBillDue.Text)).ToString();

                        }
                        else
                        {
                            // Underpayment case. For example, with due 1000, advance 200 and
                            // payment 500, current pending is 300, shown in red. The current
                            // advance is reset to 0 only when something is due.
                            txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = Color.Red;
                            if (Convert.ToDouble(txtBillDue.Text) > 0)
                            {
                                txtCurrentAdvance.Text = "0";
                            }
                        }
                    }
                    else
                    {
                        // With no amount or no total due, the amount box is reset to "0".
                        // Assigning the text it already has raises no new TextChanged event.
                        txtPaymentNow.Text = "0";
                        txtPaymentNow.SelectAll();
                    }
                }
                else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                {
                    double advance = Convert.ToDouble(txtAdvance.Text);
                    double currentReturnAdvance = Convert.ToDouble(txtPaymentNow.Text);
                    if (advance > 0)
                    {
                        if (advance > 0 && currentReturnAdvance <= advance)
                        {
                            txtCurrentAdvance.Text = Math.Round(advance - currentReturnAdvance, 2).ToString();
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
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Total due equals bill pending plus opening balance. For example, pending 300 and opening
        /// 150 give 450. If either box cannot be parsed, for instance because it is empty, the
        /// exception is swallowed and txtBillDue keeps its old value.
        /// </summary>
        private void due()
        {
            try
            {
                double due = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtBillDue.Text = Convert.ToString(due);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// due() must run before pay(), because pay() reads the txtBillDue value that due() writes.
        /// The opening and advance handlers below follow the same order.
        /// </summary>
        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex)
            {
            }
        }

        private void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Refills the search box when the mode changes. Supplier mode lists all supplier names.
        /// Purchase mode lists active purchases of the current year whose PurchaseType is Purchase.
        /// Both modes also attach matching autocomplete lists.
        /// </summary>
        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbSearchParam.Select();
                if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                    objdal.bindComboBox(cbSearchParam, "StoreId", "StoreName", "SupplierMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT StoreName FROM SupplierMaster");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                {
                    objdal.bindComboBox(cbSearchParam, "PPID", "Purchaseproduct WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'", true);
                    objdal.AutoComplete(cbSearchParam, "SELECT PPID FROM Purchaseproduct WHERE flag='A' AND FYearId=" + FYearId + " AND PurchaseType='Purchase'");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Selects the whole amount on click, so a new value replaces the default "0".
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            txtPaymentNow.SelectAll();
        }

        /// <summary>
        /// Builds and runs the statement batch for one payment or advance return. Payments are
        /// allocated in this order: opening balance first, then pending bills, and any surplus goes
        /// to the advance. Nothing is written until the user confirms. Every early return leaves
        /// queued rows behind, which the Clear at the top of the next click removes.
        /// </summary>
        private void btnUpdateRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops statements left over from an earlier click that returned before execution.
                // Without this, they would run together with this save.
                objdal.dtTransaction.Clear();
                objCU.todaysDate();

                double paidAmount = 0;
                double Rest = 0;

                // Requires a successful search first, since the statements need the id, name and
                // contact it fills in.
                if (txtBillId.Text == "" || txtCustomerName.Text == "" || txtCustomerContact.Text == "")
                {
                    MessageBox.Show("Please select record  !");
                }
                else
                {
                    if (Convert.ToDouble(txtPaymentNow.Text) == Convert.ToDouble(0))
                    {
                        MessageBox.Show("Please fill all the fields correctly !");
                        return;
                    }
                    PurId = "";
                    purrec = "";

                    // The next receipt number is the highest existing PurRecId plus 1. An empty
                    // result, as with an empty table, starts the numbering at 1.
                    PurId = objCU.getvalue(@"select max(PurRecId)+1 from PurReceiptDtls ");
                    if (PurId == string.Empty)
                    {
                        PurId = Convert.ToString(1);
                    }

                    if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                    {
                        isAdvanceReturning = false;
                        if (txtPaymentNow.Text != string.Empty)
                        {
                            paidAmount = Convert.ToDouble(txtPaymentNow.Text.Trim());
                            // Opening balance is settled first. Its current value is re-read from
                            // SupplierOpening instead of trusting the display box.
                            if (Convert.ToDouble(txtopening.Text) > 0)
                            {
                                string openigBalanceQuery = @"Select OpeningBal from SupplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "' ";
                                string openigBalance = objCU.getvalue(openigBalanceQuery);
                                // For example, with opening 300 and payment 1000, the opening is
                                // set to 0, a receipt row for 300 is queued with PPId 0, and 700
                                // is left for the bills.
                                if (paidAmount > Convert.ToDouble(openigBalance))// Payment is more than the opening balance
                                {
                                    paidAmount = paidAmount - Convert.ToDouble(openigBalance);
                                    string openingBalance = @"Update SupplierOpening set OpeningBal=0 where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(openingBalance);
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + openigBalance + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    if (paidAmount > 0)
                                    {
                                        // The leftover exceeds the pending bills, so only the
                                        // pending amount is kept for the bills. Continuing the
                                        // example with pending 500, paidAmount becomes 500, and
                                        // pay() has already shown an advance of 1000 minus 800,
                                        // which is 200.
                                        if (Convert.ToDouble(txtpending.Text) > 0)
                                        {
                                            if (paidAmount > Convert.ToDouble(txtpending.Text))
                                            {
                                                paidAmount = Convert.ToDouble(txtpending.Text);
                                                // When an advance already exists, only a zero-amount
                                                // receipt row with PPId 0 is queued, and the Advance
                                                // column is not updated here.
                                                if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                {
                                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                }
                                                else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                {
                                                    // With no earlier advance, the surplus shown by
                                                    // pay() becomes the stored advance. A receipt row
                                                    // with PPId -1 records that surplus.
                                                    string Querytext = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                    objdal.dtTransaction.Rows.Add(Querytext);
                                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',-1,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                }
                                            }
                                        }
                                        else if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId ,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                        }
                                        else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                        {
                                            string Querytext = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where Storeid=" + StoreId + " AND FYearId='" + FYearId + "'";
                                            objdal.dtTransaction.Rows.Add(Querytext);
                                            purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',-1,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            paidAmount = 0;
                                        }
                                    }
                                }
                                else// Payment does not exceed the opening balance
                                {
                                    Rest = Convert.ToDouble(openigBalance) - paidAmount;
                                    string openingBalance = @"Update SupplierOpening set OpeningBal='" + Rest + "' where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(openingBalance);
                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                    {
                                        purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        paidAmount = 0;
                                    }
                                    else
                                    {
                                        purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + paidAmount + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        paidAmount = 0;
                                    }
                                }
                            }
                            else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                            {
                                if (paidAmount > 0)
                                {
                                    string Querytext = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(Querytext);
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',-1,'" + StoreId + "','" + paidAmount + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    paidAmount = 0;
                                }
                            }
                            else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0 && paidAmount > 0 && paidAmount > Convert.ToDouble(txtpending.Text))
                            {
                                paidAmount = Convert.ToDouble(txtpending.Text);
                                if (Convert.ToDouble(txtAdvance.Text) > 0)
                                {
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                                else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                {
                                    string Querytext = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(Querytext);
                                    double Adv = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "',-1,'" + StoreId + "','" + Adv + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                            }
                            //If paidAmount remains then need to pay the supplier
                            if (paidAmount > 0)
                            {
                                // A purchase-id payment may not exceed the total due. This check
                                // runs after rows were queued, but returning leaves them unrun.
                                if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                                {
                                    if (Convert.ToDouble(txtPaymentNow.Text) > Convert.ToDouble(txtBillDue.Text))
                                    {
                                        MessageBox.Show("Please enter CURRENT AMOUNT <=ALL PENDING AMOUNT.");
                                        txtPaymentNow.Focus();
                                        return;
                                    }
                                    // Ramt is the smaller of the leftover and the bill's pending
                                    // amount. The bill's PurPaid becomes the displayed paid figure
                                    // plus Ramt, and PurDue takes the current pending value that
                                    // pay() computed. For example, with paid 700, pending 300 and
                                    // payment 200, PurPaid becomes 900 and PurDue becomes 100.
                                    double Ramt = 0;
                                    if (Convert.ToDouble(txtpending.Text) > 0)
                                    {
                                        if (paidAmount > Convert.ToDouble(txtpending.Text))
                                        {
                                            Ramt = Convert.ToDouble(txtpending.Text);
                                        }
                                        else
                                        {
                                            Ramt = paidAmount;
                                        }

                                        purrec = @"update PurchaseProduct set PurPaid=  '" + (Convert.ToDouble(txtBillPaid.Text.Trim()) + Ramt) + "',PurDue='" + txtCurrPending.Text.Trim() + "',RemainDrAmt='0' where PPid=" + txtBillId.Text + " ";
                                        objdal.dtTransaction.Rows.Add(purrec);

                                        purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType,PaymentBy) values('" + PurId + "','" + txtBillId.Text + "','" + StoreId + "','" + Ramt.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "' ,'Approve','By PurchaseID')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                    else if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls, FYearId,UserId,ApproveType,PaymentBy) values('" + PurId + "','" + txtBillId.Text + "','" + StoreId + "','" + txtPaymentNow.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve','By PurchaseID')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                    }
                                }
                                else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                                {
                                    // Loads the supplier's bills for this year that still have
                                    // PurDue above zero, with the same paid and due adjustments
                                    // for RemainDrAmt as the search.
                                    string subquery = " select b.PPId,ci.StoreName,ci.Contno,b.FinalPurAmt,b.PurPaid+b.RemainDrAmt  as PurPaid,b.Purdue-b.RemainDrAmt as Purdue,ci.StoreId,b.CreditAmount,b.DebitAmount,b.RemainDrAmt from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where b.StoreId='" + StoreId + "' AND flag='A' AND b.FYearId='" + FYearId + "' and b.PurDue>0  order by ci.StoreName asc";
                                    DataTable dtsearch = objdal.GetDataTable(subquery);
                                    foreach (DataRow dr in dtsearch.Rows)
                                    {
                                        double pAmt = 0;
                                        // Settles bills in the returned order until the amount is
                                        // used up. For example, with 500 against bills due 300 and
                                        // 400, the first bill is cleared, leaving 200, and the
                                        // second bill keeps 200 due. An amount equal to a bill's
                                        // due takes the partial branch, with a remainder of 0.
                                        if (paidAmount > 0)
                                        {
                                            if (paidAmount > Convert.ToDouble(dr["PurDue"]))
                                            {
                                                paidAmount = paidAmount - Convert.ToDouble(dr["PurDue"]);
                                                // PurPaid is written as the SQL expression old paid
                                                // plus due, so the database does the addition.
                                                // RemainDrAmt is reset to 0 on every bill that is
                                                // touched.
                                                purrec = "update PurchaseProduct set PurPaid=" + Convert.ToDouble(dr["PurPaid"]).ToString() + "+" + Convert.ToDouble(dr["PurDue"]).ToString() + ",PurDue='0',RemainDrAmt='0' where PPid=" + dr["PPid"].ToString() + " ";
                                                objdal.dtTransaction.Rows.Add(purrec);

                                                purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId, UserId,ApproveType,PaymentBy) values('" + PurId + "','" + dr["PPid"].ToString() + "','" + StoreId + "','" + Convert.ToDouble(dr["PurDue"]).ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve','By SupplierName')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                            }
                                            else
                                            {
                                                pAmt = Convert.ToDouble(dr["PurDue"]) - paidAmount;

                                                purrec = "update PurchaseProduct set PurPaid=" + Convert.ToDouble(dr["PurPaid"]).ToString() + "+" + paidAmount.ToString() + ",PurDue='" + pAmt.ToString() + "',RemainDrAmt='0' where PPId=" + dr["PPId"].ToString() + " ";
                                                objdal.dtTransaction.Rows.Add(purrec);

                                                purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType,PaymentBy) values('" + PurId + "','" + dr["PPid"].ToString() + "','" + StoreId + "','" + paidAmount + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve','By SupplierName')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                                paidAmount = 0;
                                            }

                                        }
                                    }
                                }
                            }

                            // Day-book entries always use the full entered amount and the current
                            // clock time, not the chosen payment date. Style 103 makes SQL Server
                            // read the date text as day/month/year.
                            if (cbBillType.SelectedItem.Equals("CASH"))
                            {
                                if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                {
                                    // Cash writes two Debit rows, one with SubId 152 and one with
                                    // SubId 143.
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId, PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','143','Debit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase Payment','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                            }
                            else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                            {
                                if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                {
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','A',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase','P',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                            }
                            else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > -1)
                            {
                                if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                {
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','152','Debit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase Payment','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please fill all manadatory fields..");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter current amount");
                            return;
                        }
                    }
                    else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                    {
                        // Advance returns are allowed only in supplier-name search mode. The
                        // payment-type test in this condition is already known to be ADVANCE
                        // RETURN on this branch.
                        isAdvanceReturning = true;
                        if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME") == false || cbPaymentType.SelectedItem.Equals("ADVANCE RETURN") == false)
                        {
                            MessageBox.Show("You can return advance SUPPLIER NAME wise only.");
                            dropDownSearchBy.SelectAll();
                            return;
                        }
                        double advanceAmt = Convert.ToDouble(txtAdvance.Text);
                        double returnAmt = Convert.ToDouble(txtPaymentNow.Text);
                        // The return must be above zero and no more than the stored advance. For
                        // example, advance 500 and return 150 queue Advance = Advance - '150'.
                        if (advanceAmt > 0)
                        {
                            if (returnAmt <= 0)
                            {
                                MessageBox.Show("RETURNING ADVANCE AMOUNT should be greater than zero (0).");
                                return;
                            }
                            if (advanceAmt > 0 && returnAmt <= advanceAmt)
                            {
                                string Query = "Update SupplierOpening set Advance=Advance-'" + returnAmt.ToString() + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                objdal.dtTransaction.Rows.Add(Query);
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

                        // The return is recorded with PPId -1 and a negative amount, made by
                        // putting a minus sign before the entered text. A return of 150 is stored
                        // as -150.
                        purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurId + "','-1','" + StoreId + "','-" + txtPaymentNow.Text.Trim() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        // Advance returns write a single Credit day-book row. Cash uses SubId 143,
                        // while cheque and bank use the selected account.
                        if (cbBillType.SelectedItem.Equals("CASH"))
                        {
                            purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','143','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase advance return','Purchase',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                        {
                            purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearId,UserId,PurRecId,flag)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase advance return','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','Purchase',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "','P')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > -1)
                        {
                            purrec = @"Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearId,UserId,PurRecId)values('0','" + StoreId + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase advance return','" + SqlText(txtBankName.Text.Trim()) + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            MessageBox.Show("Please fill all manadatory fields..");
                            return;
                        }
                    }

                    string tableName = "";
                    string tableQuery = "";
                    // Yes saves and prints, No only saves, and Cancel returns with nothing run.
                    DialogResult result = MessageBox.Show("Do you want to Save and Print Receipt?\nYes to Print.\nNo to Save.\nCancel to return.", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (result.ToString() == "Cancel")
                    {
                        return;
                    }
                    // Runs the batch only when something was queued. A result above zero from
                    // InsertUpdateDeleteData counts as success.
                    if (objdal.dtTransaction.Rows.Count > 0)
                    {
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            // After every successful save, the supplier's balances for this year
                            // are passed to
                            // SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry.
                            SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreId, FYearId);
                            if (result.ToString() == "Yes")
                            {
                                if (result.ToString() == "Cancel")
                                {
                                    return;
                                }
                                // Builds a list of named queries from which GetDataSet fills the
                                // receipt dataset.
                                objdal.dtTransactionForDataSet.Clear();

                                string advReturnColumn = "";
                                // The ADVRETURN column is the constant 1 for an advance return and
                                // 0 for a payment. The report can read it to tell the two apart.
                                if (isAdvanceReturning)
                                {
                                    advReturnColumn = "2-1 AS ADVRETURN";
                                }
                                else
                                {
                                    advReturnColumn = "1-1 AS ADVRETURN";
                                }
                                tableName = "CompanyDtls";
                                tableQuery = "SELECT * FROM CompanyDtls";
                                objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                                tableName = "SupplierMaster";
                                tableQuery = "SELECT * FROM SupplierMaster WHERE Storeid=" + StoreId;
                                objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                                tableName = "PurReceiptDtls";
                                // Sums all rows of this receipt number that share a date, mode,
                                // bank and cheque. For example, 300 against the opening balance
                                // and 500 against a bill print as one line of 800.
                                tableQuery = "SELECT PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,SUM(PurPaid) AS PurPaid," + advReturnColumn + " FROM PurReceiptDtls WHERE PurRecId='" + PurId + "' GROUP BY PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls";
                                objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);
                                DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                                // The report file is chosen by the format text. Any value other
                                // than SIMPLE or STANDARD uses the A5 layout.
                                if (cbReportType.Text == "SIMPLE FORMAT")
                                {
                                    objdal.Print(ds, "PurReceipt.rpt");
                                }
                                else if (cbReportType.Text == "STANDARD FORMAT")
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
                            // The form is cleared only after a successful save, so the figures
                            // stay visible if the save fails.
                            clearFormFields();
                        }
                        else
                        {
                            MessageBox.Show("Something went wrong. Try again");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Enter CURRENT AMOUNT greater than zero");
                    }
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
            this.Close();
        }

        /// <summary>
        /// Relabels the amount box for the chosen mode and recomputes, since pay() uses a different
        /// formula for each mode.
        /// </summary>
        private void cbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Prints a copy of the searched purchase bill, marked DUPLICATE COPY. txtBillId holds a
        /// purchase id here, because this button is shown only after a purchase-id search.
        /// </summary>
        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable DtTransactionDet = new DataTable();
                DtTransactionDet.Clear();
                DataTable DtCgstDet = new DataTable();
                DtCgstDet.Clear();
                DataTable dtAddress = new DataTable();
                dtAddress.Clear();

                string startupPath = Application.StartupPath;
                // Bill header, supplier and line items for the current year, with the rate
                // calculation text and remark joined into one Remark column.
                DtTransactionDet = objdal.GetDataTable("SELECT pp.ItemRateGstCalculation+'-'+isnull(Remark,'') as Remark,* ,p.ItemDesc FROM PurchaseProduct pp inner join SupplierMaster sm on pp.StoreId=sm.StoreId full OUTER JOIN PurchaseProductDtls pd  on pd.PPId=pp.PPId full outer join ProductDtls p on pd.Itemname=p.Itemname where pp.PPID=N'" + txtBillId.Text + "'  AND pd.FLAG='A' AND pp.FLAG='A' AND pp.FYEARID=" + FYearId + " AND pd.FYEARID=" + FYearId + "");
                // Splits GST per rate. For IN STATE purchases the rate and amount are halved into
                // CGST and SGST, so 18 percent and 180 give 9 percent and 90 each. For OUT STATE
                // purchases the full values are shown as IGST.
                DtCgstDet = objdal.GetDataTable("SELECT distinct  pd.PPId,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId where  p.FYearId=" + FYearId + " and pd.FYearId=" + FYearId + " and p.Flag='A' and pd.Flag='A' and pd.PPId=N'" + txtBillId.Text + "' group by pd.PPId, GSTrate,p.StateType");
                dtAddress = objdal.GetDataTable("Select * from Companydtls");

                string ReportPath = "";
                // The report file is loaded from the Report folder under the program's startup
                // path.
                ReportPath = Path.Combine(startupPath, @"Report\PurchaseGenerateStandard.rpt");
                rd.Load(ReportPath);

                // Only the subreport named CgstRt is given the GST breakdown. Other subreports
                // keep their own data.
                foreach (ReportObject ro in rd.ReportDefinition.ReportObjects)
                {
                    if (ro.Kind == ReportObjectKind.SubreportObject)
                    {
                        string name = ((SubreportObject)ro).SubreportName;
                        ReportDocument subrd = rd.Subreports[name];
                        if (name == "CgstRt")
                            subrd.SetDataSource(DtCgstDet);
                    }
                }

                TextObject txtobj;
                txtobj = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"];
                txtobj.Text = "DUPLICATE COPY";

                // Table 0 of the report takes the bill details and table 1 the company details, so
                // their order must match the report file.
                rd.Database.Tables[0].SetDataSource(DtTransactionDet);
                rd.Database.Tables[1].SetDataSource(dtAddress);
                rd.Refresh();
                ReportViewer Report = new ReportViewer(rd);
                Report.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtBankName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtBankName);
        }

        private void txtcheque_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtcheque);
        }

        /// <summary>
        /// Blocks the single-quote key in the search box. Search text is still passed through
        /// SqlText before it goes into a query.
        /// </summary>
        private void cbSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Controls of the form. They are created only in InitializeComponent, so they stay null if
        /// the constructor skips it.
        /// </summary>
        Panel mainPanel;
        Panel panel1;
        Panel panelItemControls2;
        Label lblCustomerContact;
        Label lblCustomerName;
        TextBox txtCustomerContact;
        TextBox txtCustomerName;
        Panel panelEditControls;
        Label label3;
        TextBox txtRemark;
        Panel pnlDdlBank;
        Label label1;
        ComboBox ddlan;
        Label label5;
        Button btndupbill;
        DateTimePicker dtpPaymentDate;
        Label label18;
        Button btnBack;
        TextBox txtCurrentAdvance;
        Label label20;
        Button btnClearAll;
        Button btnUpdateRecord;
        Label label10;
        TextBox txtAdvance;
        Label label9;
        TextBox txtpending;
        Label label7;
        TextBox txtopening;
        Label label6;
        ComboBox cbBillType;
        Label lblBillId;
        Label label8;
        Panel pnlBankDetails;
        Label lblStar;
        Label lblBankName;
        TextBox txtBankName;
        Label lblCheque;
        TextBox txtcheque;
        TextBox txtBillId;
        Label lblCurrentPayment;
        TextBox txtCurrPending;
        Label label2;
        Label lblBillDue;
        TextBox txtPaymentNow;
        Label lblBillPaid;
        Label lblFinallBillAmount;
        TextBox txtBillPaid;
        TextBox txtBillDue;
        TextBox txtFinalBillAmount;
        Panel panelItemControls;
        ComboBox cbSearchParam;
        ComboBox cbReportType;
        Label label4;
        ComboBox cbPaymentType;
        Label label12;
        Button btnSearch;
        ComboBox dropDownSearchBy;
        Label lblSearchBy;
        Panel panelHeader;
        Label lblItemsHeader;
        Panel panel2;
        /// <summary>
        /// Container for components, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their event handlers. The item order of
        /// cbBillType (CASH, CHEQUE, BANK), dropDownSearchBy (--Select--, PURCHASE ID, SUPPLIER
        /// NAME) and cbPaymentType (PAYMENT, ADVANCE RETURN) fixes the indices used in code. The
        /// TextChanged handlers on the pending, opening and advance boxes drive the automatic
        /// recalculation.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelItemControls2 = new System.Windows.Forms.Panel();
            this.lblCustomerContact = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerContact = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.panelEditControls = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlDdlBank = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ddlan = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btndupbill = new System.Windows.Forms.Button();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtCurrentAdvance = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnUpdateRecord = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtpending = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtopening = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.lblBillId = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlBankDetails = new System.Windows.Forms.Panel();
            this.lblStar = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtcheque = new System.Windows.Forms.TextBox();
            this.txtBillId = new System.Windows.Forms.TextBox();
            this.lblCurrentPayment = new System.Windows.Forms.Label();
            this.txtCurrPending = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBillDue = new System.Windows.Forms.Label();
            this.txtPaymentNow = new System.Windows.Forms.TextBox();
            this.lblBillPaid = new System.Windows.Forms.Label();
            this.lblFinallBillAmount = new System.Windows.Forms.Label();
            this.txtBillPaid = new System.Windows.Forms.TextBox();
            this.txtBillDue = new System.Windows.Forms.TextBox();
            this.txtFinalBillAmount = new System.Windows.Forms.TextBox();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbSearchParam = new System.Windows.Forms.ComboBox();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dropDownSearchBy = new System.Windows.Forms.ComboBox();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblItemsHeader = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mainPanel.SuspendLayout();
            this.panelItemControls2.SuspendLayout();
            this.panelEditControls.SuspendLayout();
            this.pnlDdlBank.SuspendLayout();
            this.pnlBankDetails.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Controls.Add(this.panelItemControls2);
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Teal;
            this.panel1.Location = new System.Drawing.Point(40, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1290, 6);
            this.panel1.TabIndex = 10;
            // 
            // panelItemControls2
            // 
            this.panelItemControls2.BackColor = System.Drawing.Color.White;
            this.panelItemControls2.Controls.Add(this.lblCustomerContact);
            this.panelItemControls2.Controls.Add(this.lblCustomerName);
            this.panelItemControls2.Controls.Add(this.txtCustomerContact);
            this.panelItemControls2.Controls.Add(this.txtCustomerName);
            this.panelItemControls2.Controls.Add(this.panelEditControls);
            this.panelItemControls2.Location = new System.Drawing.Point(87, 155);
            this.panelItemControls2.Name = "panelItemControls2";
            this.panelItemControls2.Size = new System.Drawing.Size(1184, 504);
            this.panelItemControls2.TabIndex = 0;
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.AutoSize = true;
            this.lblCustomerContact.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerContact.Location = new System.Drawing.Point(744, 22);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new System.Drawing.Size(117, 18);
            this.lblCustomerContact.TabIndex = 38;
            this.lblCustomerContact.Text = "CONTACT NO";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new System.Drawing.Point(477, 22);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(155, 18);
            this.lblCustomerName.TabIndex = 37;
            this.lblCustomerName.Text = "CUSTOMER NAME";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomerContact
            // 
            this.txtCustomerContact.BackColor = System.Drawing.Color.White;
            this.txtCustomerContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerContact.Location = new System.Drawing.Point(747, 43);
            this.txtCustomerContact.MaxLength = 100;
            this.txtCustomerContact.Name = "txtCustomerContact";
            this.txtCustomerContact.ReadOnly = true;
            this.txtCustomerContact.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerContact.TabIndex = 2;
            this.txtCustomerContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerContact_KeyDown);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.White;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new System.Drawing.Point(480, 43);
            this.txtCustomerName.MaxLength = 100;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerName_KeyDown);
            // 
            // panelEditControls
            // 
            this.panelEditControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEditControls.Controls.Add(this.panel2);
            this.panelEditControls.Controls.Add(this.label3);
            this.panelEditControls.Controls.Add(this.txtRemark);
            this.panelEditControls.Controls.Add(this.pnlDdlBank);
            this.panelEditControls.Controls.Add(this.btndupbill);
            this.panelEditControls.Controls.Add(this.dtpPaymentDate);
            this.panelEditControls.Controls.Add(this.label18);
            this.panelEditControls.Controls.Add(this.btnBack);
            this.panelEditControls.Controls.Add(this.txtCurrentAdvance);
            this.panelEditControls.Controls.Add(this.label20);
            this.panelEditControls.Controls.Add(this.btnClearAll);
            this.panelEditControls.Controls.Add(this.btnUpdateRecord);
            this.panelEditControls.Controls.Add(this.label10);
            this.panelEditControls.Controls.Add(this.txtAdvance);
            this.panelEditControls.Controls.Add(this.label9);
            this.panelEditControls.Controls.Add(this.txtpending);
            this.panelEditControls.Controls.Add(this.label7);
            this.panelEditControls.Controls.Add(this.txtopening);
            this.panelEditControls.Controls.Add(this.cbBillType);
            this.panelEditControls.Controls.Add(this.lblBillId);
            this.panelEditControls.Controls.Add(this.label8);
            this.panelEditControls.Controls.Add(this.pnlBankDetails);
            this.panelEditControls.Controls.Add(this.txtBillId);
            this.panelEditControls.Controls.Add(this.txtCurrPending);
            this.panelEditControls.Controls.Add(this.label2);
            this.panelEditControls.Controls.Add(this.lblBillDue);
            this.panelEditControls.Controls.Add(this.lblBillPaid);
            this.panelEditControls.Controls.Add(this.lblFinallBillAmount);
            this.panelEditControls.Controls.Add(this.txtBillPaid);
            this.panelEditControls.Controls.Add(this.txtBillDue);
            this.panelEditControls.Controls.Add(this.txtFinalBillAmount);
            this.panelEditControls.Location = new System.Drawing.Point(-9, -13);
            this.panelEditControls.Name = "panelEditControls";
            this.panelEditControls.Size = new System.Drawing.Size(1213, 551);
            this.panelEditControls.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(474, 372);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "REMARK";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(624, 364);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(358, 24);
            this.txtRemark.TabIndex = 53;
            // 
            // pnlDdlBank
            // 
            this.pnlDdlBank.BackColor = System.Drawing.Color.Transparent;
            this.pnlDdlBank.Controls.Add(this.label1);
            this.pnlDdlBank.Controls.Add(this.ddlan);
            this.pnlDdlBank.Controls.Add(this.label5);
            this.pnlDdlBank.Location = new System.Drawing.Point(207, 339);
            this.pnlDdlBank.Name = "pnlDdlBank";
            this.pnlDdlBank.Size = new System.Drawing.Size(249, 56);
            this.pnlDdlBank.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(220, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 50;
            this.label1.Text = "*";
            // 
            // ddlan
            // 
            this.ddlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlan.FormattingEnabled = true;
            this.ddlan.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlan.Location = new System.Drawing.Point(5, 26);
            this.ddlan.Name = "ddlan";
            this.ddlan.Size = new System.Drawing.Size(209, 26);
            this.ddlan.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(44, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 18);
            this.label5.TabIndex = 27;
            this.label5.Text = "ACCOUNT NAME";
            // 
            // btndupbill
            // 
            this.btndupbill.BackColor = System.Drawing.Color.Teal;
            this.btndupbill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndupbill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndupbill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndupbill.Location = new System.Drawing.Point(644, 399);
            this.btndupbill.Name = "btndupbill";
            this.btndupbill.Size = new System.Drawing.Size(179, 35);
            this.btndupbill.TabIndex = 13;
            this.btndupbill.Text = "&DUPLICATE BILL";
            this.btndupbill.UseVisualStyleBackColor = false;
            this.btndupbill.Click += new System.EventHandler(this.btndupbill_Click);
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Checked = false;
            this.dtpPaymentDate.Location = new System.Drawing.Point(626, 338);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new System.Drawing.Size(215, 20);
            this.dtpPaymentDate.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(474, 344);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 13);
            this.label18.TabIndex = 91;
            this.label18.Text = "PAYMENT DATE";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBack.Location = new System.Drawing.Point(850, 399);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(148, 35);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtCurrentAdvance
            // 
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Location = new System.Drawing.Point(766, 235);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new System.Drawing.Size(216, 20);
            this.txtCurrentAdvance.TabIndex = 8;
            this.txtCurrentAdvance.Text = "0";
            this.txtCurrentAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(763, 215);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(141, 15);
            this.label20.TabIndex = 64;
            this.label20.Text = "CURRENT ADVANCE";
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.Color.Teal;
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClearAll.Location = new System.Drawing.Point(462, 401);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(155, 35);
            this.btnClearAll.TabIndex = 12;
            this.btnClearAll.Text = "&CLEAR";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnUpdateRecord
            // 
            this.btnUpdateRecord.BackColor = System.Drawing.Color.Teal;
            this.btnUpdateRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateRecord.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnUpdateRecord.Location = new System.Drawing.Point(292, 399);
            this.btnUpdateRecord.Name = "btnUpdateRecord";
            this.btnUpdateRecord.Size = new System.Drawing.Size(148, 35);
            this.btnUpdateRecord.TabIndex = 11;
            this.btnUpdateRecord.Text = "&PAY BILL";
            this.btnUpdateRecord.UseVisualStyleBackColor = false;
            this.btnUpdateRecord.Click += new System.EventHandler(this.btnUpdateRecord_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(763, 155);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.TabIndex = 61;
            this.label10.Text = "ADVANCE";
            // 
            // txtAdvance
            // 
            this.txtAdvance.BackColor = System.Drawing.Color.White;
            this.txtAdvance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new System.Drawing.Point(766, 176);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.ReadOnly = true;
            this.txtAdvance.Size = new System.Drawing.Size(216, 24);
            this.txtAdvance.TabIndex = 5;
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtAdvance_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(758, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 18);
            this.label9.TabIndex = 59;
            this.label9.Text = "PENDING AMOUNT";
            // 
            // txtpending
            // 
            this.txtpending.BackColor = System.Drawing.Color.White;
            this.txtpending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpending.Enabled = false;
            this.txtpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpending.Location = new System.Drawing.Point(761, 115);
            this.txtpending.MaxLength = 100;
            this.txtpending.Name = "txtpending";
            this.txtpending.ReadOnly = true;
            this.txtpending.Size = new System.Drawing.Size(216, 24);
            this.txtpending.TabIndex = 2;
            this.txtpending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtpending.TextChanged += new System.EventHandler(this.txtpending_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(218, 157);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 18);
            this.label7.TabIndex = 57;
            this.label7.Text = "OPENING BALANCE";
            // 
            // txtopening
            // 
            this.txtopening.BackColor = System.Drawing.Color.White;
            this.txtopening.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtopening.Enabled = false;
            this.txtopening.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopening.Location = new System.Drawing.Point(221, 177);
            this.txtopening.MaxLength = 100;
            this.txtopening.Name = "txtopening";
            this.txtopening.ReadOnly = true;
            this.txtopening.Size = new System.Drawing.Size(216, 24);
            this.txtopening.TabIndex = 3;
            this.txtopening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtopening.TextChanged += new System.EventHandler(this.txtopening_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(231, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 20);
            this.label6.TabIndex = 51;
            this.label6.Text = "*";
            // 
            // cbBillType
            // 
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE",
            "BANK"});
            this.cbBillType.Location = new System.Drawing.Point(218, 303);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(216, 28);
            this.cbBillType.TabIndex = 9;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            // 
            // lblBillId
            // 
            this.lblBillId.AutoSize = true;
            this.lblBillId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillId.Location = new System.Drawing.Point(218, 36);
            this.lblBillId.Name = "lblBillId";
            this.lblBillId.Size = new System.Drawing.Size(71, 18);
            this.lblBillId.TabIndex = 29;
            this.lblBillId.Text = "BILL NO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(218, 277);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(141, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "PAYMENT MODE";
            // 
            // pnlBankDetails
            // 
            this.pnlBankDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlBankDetails.Controls.Add(this.lblStar);
            this.pnlBankDetails.Controls.Add(this.lblBankName);
            this.pnlBankDetails.Controls.Add(this.txtBankName);
            this.pnlBankDetails.Controls.Add(this.lblCheque);
            this.pnlBankDetails.Controls.Add(this.txtcheque);
            this.pnlBankDetails.Location = new System.Drawing.Point(466, 277);
            this.pnlBankDetails.Name = "pnlBankDetails";
            this.pnlBankDetails.Size = new System.Drawing.Size(570, 56);
            this.pnlBankDetails.TabIndex = 10;
            // 
            // lblStar
            // 
            this.lblStar.AutoSize = true;
            this.lblStar.BackColor = System.Drawing.Color.Transparent;
            this.lblStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar.ForeColor = System.Drawing.Color.Red;
            this.lblStar.Location = new System.Drawing.Point(516, 29);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(16, 20);
            this.lblStar.TabIndex = 52;
            this.lblStar.Text = "*";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.Location = new System.Drawing.Point(27, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(104, 18);
            this.lblBankName.TabIndex = 49;
            this.lblBankName.Text = "BANK NAME";
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = System.Drawing.SystemColors.Window;
            this.txtBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBankName.Location = new System.Drawing.Point(27, 23);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(216, 24);
            this.txtBankName.TabIndex = 0;
            this.txtBankName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBankName_KeyDown);
            this.txtBankName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBankName_KeyPress);
            this.txtBankName.Leave += new System.EventHandler(this.txtBankName_Leave);
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(291, 3);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(151, 18);
            this.lblCheque.TabIndex = 51;
            this.lblCheque.Text = "CHEQUE DETIALS";
            // 
            // txtcheque
            // 
            this.txtcheque.BackColor = System.Drawing.SystemColors.Window;
            this.txtcheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcheque.Location = new System.Drawing.Point(294, 23);
            this.txtcheque.MaxLength = 50;
            this.txtcheque.Name = "txtcheque";
            this.txtcheque.Size = new System.Drawing.Size(216, 24);
            this.txtcheque.TabIndex = 1;
            this.txtcheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcheque_KeyDown);
            this.txtcheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcheque_KeyPress);
            this.txtcheque.Leave += new System.EventHandler(this.txtcheque_Leave);
            // 
            // txtBillId
            // 
            this.txtBillId.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtBillId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBillId.Enabled = false;
            this.txtBillId.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillId.Location = new System.Drawing.Point(218, 58);
            this.txtBillId.MaxLength = 100;
            this.txtBillId.Name = "txtBillId";
            this.txtBillId.ReadOnly = true;
            this.txtBillId.Size = new System.Drawing.Size(216, 20);
            this.txtBillId.TabIndex = 5;
            // 
            // lblCurrentPayment
            // 
            this.lblCurrentPayment.AutoSize = true;
            this.lblCurrentPayment.BackColor = System.Drawing.Color.Gray;
            this.lblCurrentPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPayment.Location = new System.Drawing.Point(11, 4);
            this.lblCurrentPayment.Name = "lblCurrentPayment";
            this.lblCurrentPayment.Size = new System.Drawing.Size(165, 18);
            this.lblCurrentPayment.TabIndex = 44;
            this.lblCurrentPayment.Text = "CURRENT AMOUNT";
            // 
            // txtCurrPending
            // 
            this.txtCurrPending.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrPending.Location = new System.Drawing.Point(496, 231);
            this.txtCurrPending.MaxLength = 50;
            this.txtCurrPending.Name = "txtCurrPending";
            this.txtCurrPending.ReadOnly = true;
            this.txtCurrPending.Size = new System.Drawing.Size(216, 24);
            this.txtCurrPending.TabIndex = 7;
            this.txtCurrPending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(493, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 18);
            this.label2.TabIndex = 50;
            this.label2.Text = "CURRENT PENDING";
            // 
            // lblBillDue
            // 
            this.lblBillDue.AutoSize = true;
            this.lblBillDue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDue.Location = new System.Drawing.Point(493, 157);
            this.lblBillDue.Name = "lblBillDue";
            this.lblBillDue.Size = new System.Drawing.Size(192, 18);
            this.lblBillDue.TabIndex = 46;
            this.lblBillDue.Text = "ALL PENDING AMOUNT";
            // 
            // txtPaymentNow
            // 
            this.txtPaymentNow.BackColor = System.Drawing.SystemColors.Window;
            this.txtPaymentNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaymentNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentNow.Location = new System.Drawing.Point(9, 24);
            this.txtPaymentNow.MaxLength = 10;
            this.txtPaymentNow.Name = "txtPaymentNow";
            this.txtPaymentNow.Size = new System.Drawing.Size(216, 24);
            this.txtPaymentNow.TabIndex = 6;
            this.txtPaymentNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaymentNow.Click += new System.EventHandler(this.txtPaymentNow_Click);
            this.txtPaymentNow.TextChanged += new System.EventHandler(this.txtPaymentNow_TextChanged);
            this.txtPaymentNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPaymentNow_KeyDown);
            this.txtPaymentNow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaymentNow_KeyPress);
            // 
            // lblBillPaid
            // 
            this.lblBillPaid.AutoSize = true;
            this.lblBillPaid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillPaid.Location = new System.Drawing.Point(491, 95);
            this.lblBillPaid.Name = "lblBillPaid";
            this.lblBillPaid.Size = new System.Drawing.Size(121, 18);
            this.lblBillPaid.TabIndex = 40;
            this.lblBillPaid.Text = "PAID AMOUNT";
            // 
            // lblFinallBillAmount
            // 
            this.lblFinallBillAmount.AutoSize = true;
            this.lblFinallBillAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFinallBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinallBillAmount.Location = new System.Drawing.Point(218, 95);
            this.lblFinallBillAmount.Name = "lblFinallBillAmount";
            this.lblFinallBillAmount.Size = new System.Drawing.Size(167, 18);
            this.lblFinallBillAmount.TabIndex = 39;
            this.lblFinallBillAmount.Text = "FINAL BILL AMOUNT";
            // 
            // txtBillPaid
            // 
            this.txtBillPaid.BackColor = System.Drawing.Color.White;
            this.txtBillPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPaid.Location = new System.Drawing.Point(494, 120);
            this.txtBillPaid.MaxLength = 100;
            this.txtBillPaid.Name = "txtBillPaid";
            this.txtBillPaid.ReadOnly = true;
            this.txtBillPaid.Size = new System.Drawing.Size(216, 24);
            this.txtBillPaid.TabIndex = 1;
            this.txtBillPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillPaid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillPaid_KeyDown);
            // 
            // txtBillDue
            // 
            this.txtBillDue.BackColor = System.Drawing.Color.White;
            this.txtBillDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillDue.Location = new System.Drawing.Point(496, 177);
            this.txtBillDue.MaxLength = 100;
            this.txtBillDue.Name = "txtBillDue";
            this.txtBillDue.ReadOnly = true;
            this.txtBillDue.Size = new System.Drawing.Size(216, 24);
            this.txtBillDue.TabIndex = 4;
            this.txtBillDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillDue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillDue_KeyDown);
            // 
            // txtFinalBillAmount
            // 
            this.txtFinalBillAmount.BackColor = System.Drawing.Color.White;
            this.txtFinalBillAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinalBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalBillAmount.Location = new System.Drawing.Point(221, 120);
            this.txtFinalBillAmount.MaxLength = 100;
            this.txtFinalBillAmount.Name = "txtFinalBillAmount";
            this.txtFinalBillAmount.ReadOnly = true;
            this.txtFinalBillAmount.Size = new System.Drawing.Size(216, 24);
            this.txtFinalBillAmount.TabIndex = 0;
            this.txtFinalBillAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinalBillAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFinalBillAmount_KeyDown);
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.cbSearchParam);
            this.panelItemControls.Controls.Add(this.cbReportType);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.cbPaymentType);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.btnSearch);
            this.panelItemControls.Controls.Add(this.dropDownSearchBy);
            this.panelItemControls.Controls.Add(this.lblSearchBy);
            this.panelItemControls.Location = new System.Drawing.Point(40, 31);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1290, 743);
            this.panelItemControls.TabIndex = 11;
            // 
            // cbSearchParam
            // 
            this.cbSearchParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchParam.FormattingEnabled = true;
            this.cbSearchParam.Location = new System.Drawing.Point(368, 34);
            this.cbSearchParam.Name = "cbSearchParam";
            this.cbSearchParam.Size = new System.Drawing.Size(362, 32);
            this.cbSearchParam.TabIndex = 1;
            this.cbSearchParam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSearchParam_KeyPress);
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "A5 FORMAT"});
            this.cbReportType.Location = new System.Drawing.Point(1000, 52);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(216, 28);
            this.cbReportType.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(847, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 18);
            this.label4.TabIndex = 84;
            this.label4.Text = "RECEIPT FORMAT";
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPaymentType.Items.AddRange(new object[] {
            "PAYMENT",
            "ADVANCE RETURN"});
            this.cbPaymentType.Location = new System.Drawing.Point(1000, 18);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(216, 28);
            this.cbPaymentType.TabIndex = 3;
            this.cbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cbPaymentType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(852, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 18);
            this.label12.TabIndex = 81;
            this.label12.Text = "PAYMENT TYPE";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Teal;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSearch.Location = new System.Drawing.Point(736, 33);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(104, 35);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&SEARCH";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dropDownSearchBy
            // 
            this.dropDownSearchBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropDownSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropDownSearchBy.FormattingEnabled = true;
            this.dropDownSearchBy.Items.AddRange(new object[] {
            "--Select--",
            "PURCHASE ID",
            "SUPPLIER NAME"});
            this.dropDownSearchBy.Location = new System.Drawing.Point(173, 34);
            this.dropDownSearchBy.Name = "dropDownSearchBy";
            this.dropDownSearchBy.Size = new System.Drawing.Size(189, 32);
            this.dropDownSearchBy.TabIndex = 0;
            this.dropDownSearchBy.SelectedIndexChanged += new System.EventHandler(this.dropDownSearchBy_SelectedIndexChanged);
            this.dropDownSearchBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dropDownSearchBy_KeyDown);
            this.dropDownSearchBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dropDownSearchBy_KeyPress);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(53, 41);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(114, 18);
            this.lblSearchBy.TabIndex = 5;
            this.lblSearchBy.Text = "BILL SEARCH";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblItemsHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 763);
            this.panelHeader.TabIndex = 2;
            // 
            // lblItemsHeader
            // 
            this.lblItemsHeader.AutoSize = true;
            this.lblItemsHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblItemsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsHeader.Location = new System.Drawing.Point(585, 4);
            this.lblItemsHeader.Name = "lblItemsHeader";
            this.lblItemsHeader.Size = new System.Drawing.Size(240, 25);
            this.lblItemsHeader.TabIndex = 0;
            this.lblItemsHeader.Text = "SUPPLIER PAYMENT";
            this.lblItemsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Controls.Add(this.txtPaymentNow);
            this.panel2.Controls.Add(this.lblCurrentPayment);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(212, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(249, 55);
            this.panel2.TabIndex = 94;
            // 
            // PurchasePayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchasePayment";
            this.ShowIcon = false;
            this.Text = "SUPPLIER PAYMENT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchasePayment_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls2.ResumeLayout(false);
            this.panelItemControls2.PerformLayout();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            this.pnlDdlBank.ResumeLayout(false);
            this.pnlDdlBank.PerformLayout();
            this.pnlBankDetails.ResumeLayout(false);
            this.pnlBankDetails.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
