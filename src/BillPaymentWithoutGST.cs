/*
 * Collects payments against non-GST bills. A search fills the form with one bill's figures or with
 * a customer's totals. The amount boxes keep the derived pending and advance figures in step as
 * their text changes. The pay button turns the typed amount into SQL statements that are queued
 * and then run together: the opening balance is paid first, then bill dues, and any surplus is
 * recorded as advance, with one receipt number shared by all rows of the payment. Load copies the
 * year and user ids from the data-access object, so it must run before any search or payment;
 * after a save the receipt can be printed and an SMS sent, and another button reprints the
 * selected bill as a duplicate copy.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace MelraRia
{
    public partial class BillPaymentWithoutGST : Form
    {
        /// <summary>
        /// Data-access helper used for nearly every query, for binding the combo boxes, for the
        /// batch save and for printing; Load copies the year and user ids from it.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// clsUti.getvalue is used for single-value lookups; the code treats its string result as
        /// empty when nothing is found.
        /// </summary>
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// Queue of SQL statements for one payment, one per row in the TransactionQuery column
        /// added during Load. btnUpdate_Click clears it, fills it and runs it as one batch.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        public bool IsMsg = false;
        /// <summary>
        /// Holds the rows of the last search; btnSearch_Click replaces it on every search.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataTable dt2 = new System.Data.DataTable();
        /// <summary>
        /// Report document shared by every duplicate-bill print; each print loads a report file
        /// into it again.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        public string RegID;
        public string CName;
        public string Contactno;
        public string Email;
        public string Caddress;
        public string GSTIN;
        /// <summary>
        /// Copied from objdal in Load and placed in most queries, so bills, receipts and opening
        /// balances are limited to the current financial year.
        /// </summary>
        private string FYearId;
        private string UserId;
        /// <summary>
        /// Set only by the customer-name path of the search: "1" when a customer with an opening
        /// row but no active bills was found, "0" otherwise.
        /// </summary>
        string flag = "";
        /// <summary>
        /// Customer id of the current search, kept as text and placed into the payment, ledger and
        /// reprint queries. clearFormFields does not reset it.
        /// </summary>
        string Cust = "";
        string totBillAmt = "";
        string query;
        /// <summary>
        /// Default search mode, read from the year's BillConfig row during Load.
        /// </summary>
        string PaymentSearch = "";
        /// <summary>
        /// Table name used with query when the A5 VERTICAL reprint builds its dataset.
        /// </summary>
        string TableName = "";


        /// <summary>
        /// ProcessCmdKey sees keys before the focused control, so Escape closes the form from any
        /// field. The key is still passed to the base so normal command-key handling continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// InitializeComponent runs only when _IsActive is the text "True". Otherwise no controls
        /// are created and the Load handler is never attached, so BillPaymentWithoutGST_Load does not run.
        /// </summary>
        public BillPaymentWithoutGST()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                // The years shown come from the static start and end dates of the financial year
                // held by DataAccessClass.
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }


        //Click event ofBillSearch button to get Bill details for Payment
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The early return happens only when the search mode and the search text both still
            // show the placeholder.
            if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
            {
                MessageBox.Show("Please select BillNo or CustomerName.");
                return;
            }
            dt.Clear();
            string selQuery = "";
            if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
            {
                // Bill No mode returns one row per active (flag 'A') bill with that number in the
                // current year, joined to its customer for name and contact.
                selQuery = "select b.BillNo,ci.Custname,ci.Contno,b.Finalbillamt,b.Billpaid,b.Billdue,ci.Custid from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid where billno=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "' order by ci.Custname asc";
            }
            else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
            {
                // Customer Name mode adds up final amount, paid and due over all active bills of
                // that customer in the year, giving one row per id, name and contact. For example,
                // bills due 300 and 200 give Billdue 500.
                selQuery = "select ci.Custid, ci.Custname,ci.Contno,sum(b.Finalbillamt) as Finalbillamt,sum(b.Billpaid) as Billpaid,sum(b.Billdue) as Billdue from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid where ci.Custname=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "' group by ci.Custid,ci.Custname,ci.Contno order by ci.Custname asc";
            }
            dt = objdal.GetDataTable(selQuery);
            if (dt.Rows.Count > 0)
            {
                // Bill results show the bill number and the duplicate-bill controls. Customer
                // results put the customer id in the same box and hide those controls, because a
                // reprint needs a single bill.
                if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                {
                    txtBillId.Text = Convert.ToString(dt.Rows[0]["BillNo"]);
                    lblBillId.Text = "BILL NO";
                    btndupbill.Visible = true;
                    cbBillFormat.Visible = true;
                    lblBillFormat.Visible = true;
                }
                else
                {
                    txtBillId.Text = Convert.ToString(dt.Rows[0]["Custid"]);
                    lblBillId.Text = "CUSTOMER ID";
                    btndupbill.Visible = false;
                    cbBillFormat.Visible = false;
                    lblBillFormat.Visible = false;
                }
                // Cust keeps the customer id for the later payment, ledger and reprint queries. It
                // is set here and in the opening-only branch below.
                Cust = Convert.ToString(dt.Rows[0]["Custid"]);
                txtCustomerName.Text = Convert.ToString(dt.Rows[0]["Custname"]);
                txtCustomerContact.Text = Convert.ToString(dt.Rows[0]["Contno"]);
                txtFinalBillAmount.Text = Convert.ToString(dt.Rows[0]["Finalbillamt"]);
                txtBillPaid.Text = Convert.ToString(dt.Rows[0]["Billpaid"]);
                // Setting these three boxes raises their TextChanged handlers, and each runs due()
                // and then pay(). Pending is set before opening and advance, so the early
                // recalculations can see stale values. The ALL PENDING, CURRENT PENDING and
                // CURRENT ADVANCE boxes are final only after the advance is set.
                txtpending.Text = Convert.ToString(dt.Rows[0]["Billdue"]);
                // Opening balance and advance come from the customer's NonGSTCustomerOpening row
                // for the year. When no row exists the box gets whatever getvalue returns for no
                // result.
                txtopening.Text = clsUti.getvalue("select OpeningBal from NonGSTCustomerOpening where Custid=N'" + SqlText(Convert.ToString(dt.Rows[0]["Custid"])) + "' AND FYearId='" + FYearId + "'");
                txtAdvance.Text = clsUti.getvalue("select Advance from NonGSTCustomerOpening where Custid=N'" + SqlText(Convert.ToString(dt.Rows[0]["Custid"])) + "' AND FYearId='" + FYearId + "'");
            }
            else
            {
                // A customer with no active bills can still pay against an opening balance or
                // build an advance, so a second lookup checks for an opening row for the year.
                if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                {
                    System.Data.DataTable checkData = objdal.GetDataTable("select * from CustomerMaster cd inner join NonGSTCustomerOpening co on cd.Custid=co.Custid where cd.Custname=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND co.FYearId='" + FYearId + "' ");
                    if (checkData.Rows.Count > 0)
                    {
                        Cust = txtBillId.Text = Convert.ToString(checkData.Rows[0]["Custid"]);
                        lblBillId.Text = "CUSTOMER ID";
                        btndupbill.Visible = false;
                        cbBillFormat.Visible = false;
                        lblBillFormat.Visible = false;
                        txtCustomerName.Text = Convert.ToString(checkData.Rows[0]["Custname"]);
                        txtCustomerContact.Text = Convert.ToString(checkData.Rows[0]["Contno"]);
                        txtFinalBillAmount.Text = string.Empty;
                        txtBillPaid.Text = string.Empty;
                        // Pending is set to 0 instead of left blank so that due() can convert it
                        // when it adds pending and opening.
                        txtpending.Text = Convert.ToString(0);
                        txtopening.Text = Convert.ToString(checkData.Rows[0]["OpeningBal"]);
                        txtAdvance.Text = Convert.ToString(checkData.Rows[0]["Advance"]);
                        flag = "1";
                    }
                    else
                    {
                        flag = "0";
                    }

                    if (flag == "0")
                    {
                        // The form is cleared only when neither lookup found the customer.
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

        // Clear all fields
        private void clearFormFields()
        {
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtBillPaid.Text = "";
            txtBillDue.Text = "";
            txtPaymentNow.Text = "0";
            txtAdvance.Text = "0";
            btndupbill.Visible = false;
            cbBillFormat.Visible = false;
            lblBillFormat.Visible = false;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            txtpending.Text = string.Empty;
            txtCurrentAdvance.Text = "0";

        }

        // Doubles single quotes so text can be placed inside a SQL string literal
        private static string SqlText(string value)
        {
            // For example, Shop's becomes Shop''s, which SQL Server reads back as Shop's inside
            // N'...'. A null input gives an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        //Textbox fpr current payment
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters typed into the current amount box are filtered by
            // objdal.KeyPress_For_Float_Value.
            objdal.KeyPress_For_Float_Value(sender, e);
        }


        // Update Payments Function
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Flow: validate, queue SQL text into dtTransaction (opening balance first, then
            // advance, then bills, then DayBook), ask whether to print, and run the whole queue in
            // one InsertUpdateDeleteData call. Nothing reaches the database before that call, so
            // any earlier return drops the queued rows.
            try
            {
                //Initializing DataTable to insert, update and delete.
                dtTransaction.Clear();

                //Generating Receipt Id.
                string recptMaxSLNo = clsUti.getvalue("select max(SaleRecId)+1 from SaleReceiptDtlsWithoutGST where FYearId='" + FYearId + "'");
                // With no receipts in the year the max query yields nothing, so numbering starts
                // at 1. Every receipt and DayBook row written by this click shares this SaleRecId.
                if (recptMaxSLNo == string.Empty)
                {
                    recptMaxSLNo = Convert.ToString(1);
                }

                //Varaibles.
                double curPayment = 0;
                double updatedCurrPending = 0;
                string InsReceiptDtls = "";

                // A record must have been found by a search, so that the id and name boxes are
                // filled, and an amount must have been typed.
                if (txtBillId.Text == "" || txtCustomerName.Text == "")
                {
                    //Blank check.
                    MessageBox.Show("Please select record !");
                }
                else if (txtPaymentNow.Text == "")
                {
                    MessageBox.Show("Please fill all the fields correctly !");
                }
                else if (txtPaymentNow.Text != string.Empty)
                {
                    // curPayment is the amount still to allocate. Each branch below uses part of
                    // it, and any remainder above zero goes on to the bills, while txtPaymentNow
                    // keeps the full typed amount. Non-numeric text throws here and the outer
                    // catch shows the message.
                    curPayment = Convert.ToDouble(txtPaymentNow.Text.Trim());

                    string InsDayBook;
                    // Branch one covers an outstanding opening balance, which is paid before any
                    // bill. An empty opening box throws here and the outer catch reports it.
                    if (Convert.ToDouble(txtopening.Text) > 0)
                    {

                        string updCustOpQry;

                        // The balance is read again from the database instead of from the text
                        // box, so the arithmetic uses the stored value.
                        string openingBal = clsUti.getvalue("Select OpeningBal from NonGSTCustomerOpening where Custid='" + Cust + "'  AND FYearId='" + FYearId + "' ");
                        // Example: opening 500, pending 1000, typed 2000. Because 2000 > 500, the
                        // opening is set to 0, a 500 receipt row is queued and 1500 remains to
                        // allocate.
                        if (curPayment > Convert.ToDouble(openingBal))
                        {

                            curPayment = curPayment - Convert.ToDouble(openingBal);
                            updCustOpQry = "Update NonGSTCustomerOpening set OpeningBal=0 where Custid='" + Cust + "' AND FYearId='" + FYearId + "' ";
                            dtTransaction.Rows.Add(updCustOpQry);

                            // In this method, receipt rows with Billno 0 record money applied to
                            // the opening balance, and rows with Billno -1 record money kept as
                            // advance.
                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',0,'" + Cust + "','" + openingBal + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            dtTransaction.Rows.Add(InsReceiptDtls);

                            // The remainder goes to bill dues. If it is larger than the pending
                            // amount, curPayment is capped at pending and the surplus is recorded
                            // as advance.
                            if (curPayment > 0)
                            {
                                if (Convert.ToDouble(txtpending.Text) > 0)
                                {
                                    if (curPayment > Convert.ToDouble(txtpending.Text))
                                    {
                                        // Continuing the example: 1500 > 1000, so curPayment
                                        // becomes 1000 for the bills. pay() had shown ALL PENDING
                                        // 1500 and CURRENT ADVANCE 500, so the stored advance
                                        // becomes 500.
                                        curPayment = Convert.ToDouble(txtpending.Text);
                                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            // The stored advance is replaced by CURRENT ADVANCE,
                                            // which pay() worked out as typed amount plus old
                                            // advance minus ALL PENDING.
                                            string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                            dtTransaction.Rows.Add(updateAdvance);
                                            // The advance receipt row holds only the new surplus:
                                            // typed minus opening minus the capped bill amount,
                                            // e.g. 2000 - 500 - 1000 = 500. It does not hold the
                                            // total advance.
                                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - Convert.ToDouble(openingBal) - curPayment) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            dtTransaction.Rows.Add(InsReceiptDtls);
                                        }
                                        else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                        {
                                            // With no earlier advance, CURRENT ADVANCE equals the
                                            // new surplus, so that value is used as the row
                                            // amount.
                                            string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                            dtTransaction.Rows.Add(updateAdvance);
                                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            dtTransaction.Rows.Add(InsReceiptDtls);

                                        }
                                    }
                                }
                                else
                                {
                                    // With nothing pending on bills, the whole remainder becomes
                                    // advance. curPayment is then zeroed so the bill step below is
                                    // skipped.
                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                    {
                                        string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                        dtTransaction.Rows.Add(updateAdvance);
                                        InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        dtTransaction.Rows.Add(InsReceiptDtls);
                                        curPayment = 0;
                                    }
                                    else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                    {
                                        string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                        dtTransaction.Rows.Add(updateAdvance);
                                        InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        dtTransaction.Rows.Add(InsReceiptDtls);
                                        curPayment = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Here the payment fits within the opening balance, so it only lowers
                            // the stored opening (e.g. 500 - 200 = 300) and no bill is touched.
                            updatedCurrPending = Convert.ToDouble(openingBal) - curPayment;
                            string updateCustOpQry = "Update NonGSTCustomerOpening set OpeningBal='" + updatedCurrPending + "' where Custid='" + Cust + "' and FYearId='" + FYearId + "'";
                            dtTransaction.Rows.Add(updateCustOpQry);
                            // Both paths queue one Billno 0 receipt for the payment and zero
                            // curPayment. They differ only in the bank-details text.
                            if (Convert.ToDouble(txtAdvance.Text) > 0)
                            {
                                // The existing advance is written into the BankDtls text. The
                                // receipt row itself is for the payment.
                                string bankDetails = "Taken from Advance:" + txtAdvance.Text + "," + txtBankName.Text;
                                InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',0,'" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(bankDetails) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                dtTransaction.Rows.Add(InsReceiptDtls);
                                curPayment = 0;
                            }
                            else
                            {
                                InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',0,'" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                dtTransaction.Rows.Add(InsReceiptDtls);
                                curPayment = 0;
                            }
                        }
                    }
                    else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                    {
                        if (curPayment > 0)
                        {
                            string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                            dtTransaction.Rows.Add(updateAdvance);
                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            dtTransaction.Rows.Add(InsReceiptDtls);
                            curPayment = 0;
                        }

                    }
                    else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0 && curPayment > 0 && curPayment > Convert.ToDouble(txtpending.Text))
                    {
                        curPayment = Convert.ToDouble(txtpending.Text);
                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                        {
                            string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                            dtTransaction.Rows.Add(updateAdvance);
                            // The advance row gets typed minus pending, so 1200 typed against 1000
                            // pending records 200.
                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - curPayment) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            dtTransaction.Rows.Add(InsReceiptDtls);
                        }
                        else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                        {
                            string updateAdvance = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                            dtTransaction.Rows.Add(updateAdvance);
                            // txtopening is 0 in this branch, so totalAdv equals CURRENT ADVANCE.
                            double totalAdv = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                            InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "',-1,'" + Cust + "','" + totalAdv + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            dtTransaction.Rows.Add(InsReceiptDtls);

                        }

                    }
                    // Bill allocation runs only for what the steps above left in curPayment.
                    if (curPayment > 0)
                    {
                        if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                        {
                            //In case of Bill No search.
                            if (Convert.ToDouble(txtPaymentNow.Text) > Convert.ToDouble(txtBillDue.Text))
                            {
                                MessageBox.Show("Please enter CURRENT AMOUNT <=ALL PENDING AMOUNT.");
                                txtPaymentNow.Focus();
                                return;
                            }
                            // temp is the smaller of curPayment and the bill's pending, e.g.
                            // min(1000, 1000) = 1000. Paid grows by temp and due shrinks by temp,
                            // and due is clamped at 0.
                            double temp = 0;
                            if (Convert.ToDouble(txtpending.Text) > 0)
                            {
                                if (curPayment > Convert.ToDouble(txtpending.Text))
                                {
                                    temp = Convert.ToDouble(txtpending.Text);
                                }
                                else
                                {
                                    temp = curPayment;
                                }
                                double update_paid = Convert.ToDouble(txtBillPaid.Text.Trim()) + temp;
                                double update_pending = Convert.ToDouble(txtpending.Text.Trim()) - temp;
                                if (update_pending < 0)
                                {
                                    update_pending = 0;
                                }
                                // Paid and due are written as totals computed from the text boxes,
                                // and the row is matched by bill number and year.
                                string updtQry = "update billWithoutGST set Billpaid=  '" + update_paid + "',Billdue='" + update_pending + "' where Billno=N'" + SqlText(txtBillId.Text) + "' and FYearId='" + FYearId + "'";
                                dtTransaction.Rows.Add(updtQry);
                                InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "','" + SqlText(txtBillId.Text) + "','" + Cust + "','" + temp + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                dtTransaction.Rows.Add(InsReceiptDtls);
                            }
                            else if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                            {
                                // When the bill already shows nothing pending, a receipt row for
                                // the typed amount is still queued against the bill number, and
                                // the bill row is not updated.
                                InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "','" + SqlText(txtBillId.Text) + "','" + Cust + "','" + txtPaymentNow.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                dtTransaction.Rows.Add(InsReceiptDtls);
                            }
                        }
                        else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                        {
                            //In case of Customer Name Search.
                            DataTable billnos = objdal.GetDataTable("select * from billWithoutGST where Custid='" + Cust + "' and Billdue>0 and flag='A' and FYearId='" + FYearId + "'");
                            foreach (DataRow item in billnos.Rows)
                            {
                                double updatedCurrPendingBill = 0;
                                if (curPayment > 0)
                                {
                                    // Example: dues 300 then 200, curPayment 400. The first bill
                                    // is settled because 400 > 300, leaving 100. For the second,
                                    // 100 is not > 200, so its due becomes 100, paid rises by 100
                                    // and curPayment drops to 0. An exact match takes the partial
                                    // path and leaves due 0.
                                    if (curPayment > Convert.ToDouble(item["Billdue"]))
                                    {
                                        curPayment = curPayment - Convert.ToDouble(item["Billdue"]);
                                        // Here Billpaid is raised from its stored value inside
                                        // SQL. The Bill No path instead writes totals computed in
                                        // the form.
                                        string updateBill = "update billWithoutGST set Billpaid=Billpaid+" + Convert.ToDouble(item["Billdue"]) + ",Billdue='0' where Billno=N'" + SqlText(Convert.ToString(item["Billno"])) + "' and flag='A' and FYearId='" + FYearId + "'";
                                        dtTransaction.Rows.Add(updateBill);
                                        InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "','" + SqlText(Convert.ToString(item["Billno"])) + "','" + Cust + "','" + Convert.ToDouble(item["Billdue"]) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        dtTransaction.Rows.Add(InsReceiptDtls);
                                    }
                                    else
                                    {
                                        updatedCurrPendingBill = Convert.ToDouble(item["Billdue"]) - curPayment;
                                        string updateBill = "update billWithoutGST set Billpaid=Billpaid+" + curPayment + ",Billdue='" + updatedCurrPendingBill + "' where Billno=N'" + SqlText(Convert.ToString(item["Billno"])) + "' and flag='A' and FYearId='" + FYearId + "'";
                                        dtTransaction.Rows.Add(updateBill);
                                        InsReceiptDtls = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + recptMaxSLNo + "','" + SqlText(Convert.ToString(item["Billno"])) + "','" + Cust + "','" + curPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        dtTransaction.Rows.Add(InsReceiptDtls);
                                        curPayment = 0;
                                    }
                                }
                            }
                        }
                    }
                    InsDayBook = "";
                    // Cust must be numeric text; an empty value throws and the outer catch reports
                    // it. The ledger rows, the prompt and the save all sit inside this check, so a
                    // non-positive id saves nothing.
                    if (Convert.ToInt32(Cust) > 0)
                    {
                        // CASH needs no extra fields. With a typed amount of 0 no ledger rows are
                        // queued, but the save still goes ahead.
                        if (cbBillType.SelectedItem.Equals("CASH"))
                        {
                            if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                            {
                                // Ledger rows carry the full typed amount, not the allocated
                                // parts, and are dated with the picked payment date, written
                                // day-first as SQL Server style 103 reads dd/mm/yyyy. Each mode
                                // writes two credit rows: SubId 151 and a second account.
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By NonGST Bill Payment','NonGSTBill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "' ,'" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'143','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By NonGST Bill Payment','NonGSTBill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                            }
                        }
                        else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > 0 && txtcheque.Text.Trim() != string.Empty)
                        {
                            if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                            {
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By NonGST Bill Payment',N'" + SqlText(txtBankName.Text) + "','" + SqlText(txtcheque.Text) + "','NonGSTBill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                                // The second row's SubId is the chosen ddlan value, and only this
                                // cheque row sets Flag 'P'.
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By NonGST Bill Payment',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text) + "','NonGSTBill','P',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                            }

                        }
                        else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > 0)
                        {
                            if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                            {
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By NonGST Bill Payment',N'" + SqlText(txtBankName.Text) + "','NonGSTBill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                                InsDayBook = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By NonGST Bill Payment',N'" + SqlText(txtBankName.Text) + "','NonGSTBill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + recptMaxSLNo + "')";
                                dtTransaction.Rows.Add(InsDayBook);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Please fill all manadatory fields..");
                            return;
                        }

                        // Yes saves and prints, No saves only, and Cancel returns without running
                        // anything.
                        DialogResult result = MessageBox.Show("Do you want to Save and Print Receipt?\nYes to Print.\nNo to Save.\nCancel to return.", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (result.ToString() == "Cancel")
                        {
                            return;
                        }
                        // An empty queue means no branch produced a statement, for example a zero
                        // amount with no balances.
                        if (dtTransaction.Rows.Count > 0)
                        {
                            // All queued statements are sent in one call. A result of zero or less
                            // shows the error and leaves the form values in place.
                            if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                            {
                                // The balance helper is called only after a successful save, with
                                // this customer and year.
                                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(
                                    objdal, Cust, FYearId, true);
                                // dtTransactionForDataSet is a shared list of table-name and query
                                // pairs. It is emptied so the print dataset holds only the two
                                // tables added below.
                                objdal.dtTransactionForDataSet.Rows.Clear();
                                if (result.ToString() == "Yes")
                                {
                                    string TableName = "CompanyDtls";
                                    string queryStr = "SELECT * FROM CompanyDtls";
                                    objdal.dtTransactionForDataSet.Rows.Add(TableName, queryStr);
                                    TableName = "dtReceipt";
                                    // The CTE sums Billpaid over all rows with the same SaleRecId
                                    // and keeps the earliest-dated row (rn = 1). The receipt
                                    // therefore prints as one line with its total: rows of 500,
                                    // 1000 and 500 print as 2000.
                                    queryStr = "WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId, Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM  SaleReceiptDtlsWithoutGST  where FYearId='" + FYearId + "' ) SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,'B'+'ill' AS ADVRETURN,cp.* FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId full outer join CompanyDtls cp on c.Custid<>cp.ID where rn=1 and SaleRecId='" + recptMaxSLNo + "' AND flag='A' and FYearId='" + FYearId + "' ";
                                    objdal.dtTransactionForDataSet.Rows.Add(TableName, queryStr);
                                    DataSet dsPrint = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                                    // Only SIMPLE FORMAT prints, and on the Yes path the SMS is
                                    // sent only after that print.
                                    if (cbReportType.SelectedItem.Equals("SIMPLE FORMAT"))
                                    {
                                        objdal.Print(dsPrint, "Receipt.rpt");
                                        // sendsms reads the name, contact and typed amount from
                                        // the form, so it must run before clearFormFields empties
                                        // them.
                                        sendsms();
                                    }

                                }
                                else if (result.ToString() == "No")
                                {
                                    MessageBox.Show("Payment save successfully.", this.Text);
                                    sendsms();
                                }
                                // The form is cleared only after a successful save, whichever of
                                // Yes or No was chosen.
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
                            return;
                        }
                    }

                }
                else
                {
                    MessageBox.Show("Please enter pay amount.");
                }
            }
            catch (Exception ex)
            {
                // Conversion and database errors from any step above end here. If the error comes
                // before InsertUpdateDeleteData, nothing is saved.
                MessageBox.Show(ex.Message);
            }
        }

        //Function To send SMS
        private void sendsms()
        {
            try
            {
                // Settings come from the first SMSConfig row for the BILL PAYMENT form whose
                // IsActive is not DEACTIVATE. With no such row nothing is sent.
                DataTable dtmsg = objdal.GetDataTable(" select * from SMSConfig where FormName='BILL PAYMENT' and IsActive!='DEACTIVATE'");
                if ((dtmsg.Rows.Count > 0))
                {
                    string apikey = dtmsg.Rows[0]["ApiKey"].ToString();
                    string mobile = this.txtCustomerContact.Text;
                    // The text is Respect, customer name, BeforeTotalPaid, typed amount and
                    // Greeting, joined with single spaces.
                    string message = dtmsg.Rows[0]["Respect"].ToString() + " " + this.txtCustomerName.Text + " " + dtmsg.Rows[0]["BeforeTotalPaid"].ToString() + " " + this.txtPaymentNow.Text + " " + dtmsg.Rows[0]["Greeting"].ToString();
                    string senderid = dtmsg.Rows[0]["SenderId"].ToString();
                    // The gateway is called with a plain GET whose query string carries the key,
                    // sender id, mobile number and text.
                    string url = "http://sms.gateway.example/api/mt/SendSMS?APIKey=" + apikey + "&senderid=" + senderid + "&channel=2&DCS=0&flashsms=0&number=" + mobile + "&text=" + message + "&route=11";

                    System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                    try
                    {

                        // GetResponse sends the request; the response stream is opened and closed
                        // without being read. Success therefore only means the request returned
                        // without an exception.
                        System.IO.StreamReader reader = new System.IO.StreamReader(request.GetResponse().GetResponseStream());
                        reader.Close();
                        // IsMsg is public and records whether the last send returned without
                        // error.
                        IsMsg = true;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Check sms api.");
                        IsMsg = false;
                    }
                }

            }
            catch (Exception)
            {


            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void visibilityBillType()
        {
            try
            {
                // Index 1 is CHEQUE in the CASH, CHEQUE, BANK list. It shows bank name, cheque
                // text with its required star, and the account list.
                if (cbBillType.SelectedIndex == 1)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else if(cbBillType.SelectedIndex==2)
                {
                    // Index 2 is BANK: bank name and account stay visible and the cheque fields
                    // are hidden.
                    pnlBankDetails.Visible = true;
                    pnlDdlBank.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = false;
                    lblCheque.Visible = false;
                    lblStar.Visible = false;
                }
                else
                {
                    // CASH or no selection hides both panels, which also hides their child
                    // controls.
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
        private void BillPaymentWithoutGST_Load(object sender, EventArgs e)
        {
            try
            {
                // Bill formats come from PrintFormat rows for the BillWithoutGst form.
                objdal.bindboBox(cbBillFormat, "PrintFormatName", "Bid", "PrintFormat where Form='BillWithoutGst'", true);
                lblItemsHeader.Text = this.Text;
                objdal.DateRange(dtpPaymentDate); //DatePicker Range
                // Prepares the shared table-name and query list that the receipt print and the A5
                // VERTICAL reprint fill.
                objdal.CreateDtTransationForDataSet();
                // The year and user ids must be copied before the search mode is set below,
                // because changing that selection binds the search list with a query on FYearId.
                this.FYearId = objdal.FYearId;
                this.UserId = objdal.UserId;
                // This is the single column that queued SQL statements fill. Load runs once per
                // form, so the column is added once.
                dtTransaction.Columns.Add("TransactionQuery");
                String Qry = "Select * from BillConfig where FyearId='" + objdal.FYearId + "'";
                DataTable dtBill = objdal.GetDataTable(Qry);
                if (dtBill.Rows.Count > 0)
                {
                    // A missing BillConfig row leaves PaymentSearch empty, which selects Customer
                    // Name below.
                    PaymentSearch = Convert.ToString(dtBill.Rows[0]["PaymentSearch"]);
                }
                // Setting SelectedIndex raises cbBillType_SelectedIndexChanged, which already
                // applies the panel visibility for CASH.
                cbBillType.SelectedIndex = 0;
                cbReportType.SelectedIndex = 0;
                if (PaymentSearch == "BILL NO")
                {
                    dropDownSearchBy.SelectedIndex = 1;
                }
                else
                {
                    dropDownSearchBy.SelectedIndex = 2;
                }
                // This throws when no print formats were bound. The catch then shows the message
                // and the remaining setup lines do not run.
                cbBillFormat.SelectedIndex = 0;
                btndupbill.Visible = false;
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                visibilityBillType();
                BindAccName();
                cbBillFormat.Visible = false;
                lblBillFormat.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BindAccName()
        {
            try
            {
                // ddlan lists SUBHEAD rows with MainId 7, valued by SubId; that value becomes the
                // second DayBook SubId for cheque and bank payments. Binding errors are ignored.
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7'");
            }
            catch (Exception ex)
            {

            }
        }

        // Duplicate Bill.
        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                // valpen is the sum of BillDue over the bills of the customer found by name, with
                // ISNULL giving 0 when there are none. It is placed into the report queries as a
                // literal column.
                string custAdvBal = clsUti.getvalue("SELECT ISNULL( SUM(BillDue),0) FROM billWithoutGST  WHERE   custid=(SELECT custid FROM CustomerMaster WHERE Custname=N'" + SqlText(txtCustomerName.Text) + "' and FYearId='" + FYearId + "')");
                // The opening balance for Cust in the current year is also passed to the report as
                // a literal column.
                string Openning = clsUti.getvalue("select OpeningBal from  NonGSTCustomerOpening where fYearId='" + FYearId + "' AND CUSTID='" + SqlText(Cust) + "' ");
                // The shared list is emptied so the A5 VERTICAL dataset gets only its two tables.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dtB = new DataTable();
                dtB.Clear();
                DataTable dt2 = new DataTable();
                dt2.Clear();
                // Report files are loaded from a Report folder under the application's startup
                // directory.
                string path = Application.StartupPath;
                // The formats differ in how data reaches the report. STANDARD and A5 HORIZONTAL
                // set each report table by position, bill data first and company details second.
                // A5 VERTICAL builds a named dataset with CompanyDtls and Bill. Any other format
                // text does nothing.
                if (cbBillFormat.Text == "STANDARD FORMAT")
                {
                    dtB = objdal.GetDataTable("SELECT *,p.ItemDesc,'" + SqlText(custAdvBal) + "' AS valpen,'" + SqlText(Openning) + "' as OpeningBal FROM billWithoutGST b  inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigId is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo='" + SqlText(txtBillId.Text) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and bc.FYearID=" + FYearId + "");
                    dt2 = objdal.GetDataTable("Select * from Companydtls");
                    string TablePath = "";
                    TablePath = System.IO.Path.Combine(path, "Report\\BillStandardWithoutGST.rpt");
                    // Loading replaces whatever report rd held. Its Text4 object in Section1 is
                    // then set to DUPLICATE COPY.
                    rd.Load(TablePath);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Database.Tables[0].SetDataSource(dtB);
                    rd.Database.Tables[1].SetDataSource(dt2);
                    rd.Refresh();
                    ReportViewer ObjReportViewer = new ReportViewer(rd);
                    ObjReportViewer.Show();
                }
                else if (cbBillFormat.Text == "A5 VERTICAL")
                {

                    TableName = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "Bill";

                    // This is the same bill query as STANDARD, added to the list under the table
                    // name Bill.
                    query = "SELECT *,p.ItemDesc,'" + SqlText(custAdvBal) + "' AS valpen,'" + SqlText(Openning) + "' as OpeningBal FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo='" + SqlText(txtBillId.Text) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    string TablePath = "";
                    TablePath = System.IO.Path.Combine(path, "Report\\BillGenerateA5VerticalWithOutGst.rpt");
                    rd.Load(TablePath);
                    DataSet dsPrint = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(dsPrint);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Refresh();
                    ReportViewer ObjReportViewer = new ReportViewer(rd);
                    ObjReportViewer.Show();
                }
                else if (cbBillFormat.Text == "A5 HORIZONTAL")
                {
                    // The horizontal format also filters by Cust and has no valpen or
                    // opening-balance columns.
                    dtB = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + SqlText(txtBillId.Text) + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND CI.CUSTID='" + SqlText(Cust) + "' and  bc.FYearID='" + FYearId + "'");
                    dt2 = objdal.GetDataTable("select * from CompanyDtls");
                    string TablePath = "";
                    TablePath = System.IO.Path.Combine(path, "Report\\BillGenerateA5HorizontalWithoutGST.rpt");
                    rd.Load(TablePath);
                    // dtB is first set as the whole report's source, and then tables 0 and 1 are
                    // set one by one.
                    rd.SetDataSource(dtB);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Database.Tables[0].SetDataSource(dtB);
                    rd.Database.Tables[1].SetDataSource(dt2);
                    rd.Refresh();
                    ReportViewer ObjReportViewer = new ReportViewer(rd);
                    ObjReportViewer.Show();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every keystroke is swallowed, so the search mode can change only by picking from the
            // list.
            e.Handled = true;
        }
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

        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Both comparisons test the same thing, so pay() runs for any non-empty text.
                if (txtPaymentNow.Text != "" || txtPaymentNow.Text != string.Empty)
                {
                    pay();
                }
                else
                {
                    // An emptied box is refilled with "0", which raises TextChanged again and runs
                    // pay(). SelectAll lets the next digit replace the 0.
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
            if (cbSearchParam.SelectionStart == 0)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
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
                visibilityBillType();
            }
            catch (Exception ex)
            {
            }
        }

        private void pay()
        {
            try
            {
                // pay() works only when both the typed amount and ALL PENDING have text; otherwise
                // it resets the typed amount to "0".
                if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty)
                {
                    if (txtAdvance.Text == string.Empty)
                    {
                        // Setting "0" raises txtAdvance_TextChanged, which recomputes before this
                        // call continues.
                        txtAdvance.Text = "0";
                    }
                    // Example: ALL PENDING 1500, advance 200, typed 1400. Since 1600 > 1500,
                    // CURRENT PENDING becomes 0 and CURRENT ADVANCE becomes 100.
                    if (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtBillDue.Text))
                    {
                        txtCurrPending.Text = "0";
                        txtCurrentAdvance.Text = (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtBillDue.Text)).ToString();
                    }
                    else
                    {
                        // Example: ALL PENDING 1500, advance 200, typed 1000 gives CURRENT PENDING
                        // 1500 - 200 - 1000 = 300.
                        txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                        txtCurrPending.ForeColor = System.Drawing.Color.Red;
                        // When ALL PENDING is 0, CURRENT ADVANCE keeps its previous value.
                        if (Convert.ToDouble(txtBillDue.Text) > 0)
                        {
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                }
                else
                {
                    txtPaymentNow.Text = "0";
                    txtPaymentNow.SelectAll();
                }
            }
            catch (Exception ex)
            {
                // Non-numeric text in any of the boxes used here throws and is reported by this
                // catch.
                MessageBox.Show(ex.Message);
            }
        }

        private void due()
        {
            try
            {
                // ALL PENDING is bill pending plus opening balance, e.g. 1000 + 500 = 1500. If
                // either box is empty or non-numeric, the conversion throws, the catch ignores it
                // and txtBillDue keeps its old value.
                double calc = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtBillDue.Text = Convert.ToString(calc);
            }
            catch (Exception ex)
            {

            }
        }

        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // due() must run before pay(), because pay() reads the ALL PENDING value that
                // due() writes.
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
                // Same order as for pending: ALL PENDING first, then the current figures.
                due();
                pay();
            }
            catch (Exception)
            {

            }
        }

        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The search box is focused and cleared, and then its list and autocomplete source
                // are rebound for the new mode. With --Select-- neither is rebound and the old
                // list stays.
                cbSearchParam.Select(); cbSearchParam.Text = "";
                if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                {
                    // Bill No lists active bills of the current year, valued by Billid and showing
                    // Billno.
                    objdal.bindComboBox(cbSearchParam, "Billid", "Billno", "billWithoutGST WHERE flag='A' AND FYearId=" + FYearId + "");
                    objdal.AutoComplete(cbSearchParam, "SELECT Billno FROM billWithoutGST WHERE flag='A' AND FYearId=" + FYearId + "");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                {
                    // Customer Name lists every customer in CustomerMaster, not only those with
                    // bills.
                    objdal.bindComboBox(cbSearchParam, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT Custname FROM CustomerMaster");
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
                // The advance also feeds pay(), so ALL PENDING is recomputed first and then the
                // current figures.
                due();
                pay();
            }
            catch (Exception ex)
            {

            }
        }

        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            // Selecting all on click lets a new amount replace the current one.
            txtPaymentNow.SelectAll();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes the form, the same as pressing Escape.
            this.Close();
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        //For Word Initial Upper Case
        private void txtBankName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtBankName);
        }

        //For Word Initial Upper Case
        private void txtcheque_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtcheque);
        }

        private void cbSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)39 is the single quote. It is dropped so it cannot be typed into the search
            // text.
            if (e.KeyChar == (char)39)
            {
                e.Handled = true;
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
    }


}
