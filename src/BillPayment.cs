/*
 * Lets a user look up a bill by its number or a customer by name, then record a payment or an
 * advance return, queue the matching receipt and day-book rows, and optionally print a receipt or
 * a duplicate bill. A search fills the read-only amount boxes, and their TextChanged handlers call
 * due() and pay(), which keep the combined due, current pending and current advance in step with
 * the typed amount. A save builds every SQL statement as a row of dtTransaction and hands the
 * whole table to the data layer in one call, so nothing is written until all statements are
 * queued. BillPayment_Load must run first, because it sets FYearId and UserId and adds the one
 * column every dtTransaction row fills.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillPayment : Form
    {
        /// <summary>
        /// Of these public fields only CName is read in this class; BillPayment_Load sets it to the
        /// lower-cased company name, and sendsms matches it against a lower-case literal.
        /// </summary>
        public String RegID, CName, Contactno, Email, Caddress, GSTIN;
        /// <summary>
        /// Queue of SQL statements for one save, one statement per row in the single
        /// TransactionQuery column that BillPayment_Load adds. btnUpdate_Click clears it at the
        /// start of every click, so statements left over from an abandoned attempt are dropped
        /// before new ones are queued.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Data-access object used for every read, every batch write, combo binding, key filtering
        /// and printing; it also owns its own dtTransaction and dtTransactionForDataSet tables,
        /// which BillPayment_Load creates.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Its getvalue returns one value as a string; callers here treat an empty string as "no
        /// row", as the receipt numbering in btnUpdate_Click does.
        /// </summary>
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// Holds the most recent search result; btnSearch_Click replaces it on every search.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Set to true when the SMS request returns a response and to false when it throws; sendsms
        /// never resets it otherwise.
        /// </summary>
        public bool IsMsg = false;
        /// <summary>
        /// Cust holds the customer id of the record on screen and is spliced into nearly every
        /// later statement, so it must be filled by a search before a save. SaleId is the receipt
        /// id shared by all rows of one save, flag records whether the customer-name fallback found
        /// anyone, and reportType is the bill format used when the format list comes back empty.
        /// </summary>
        string flag = "", Cust = "", totBillAmt = "", SaleId, AdvRemark = "", OpnRemark = "", FYearId, UserId, reportType = "SIMPLE FORMAT", str = "";
        /// <summary>
        /// One report document reused by the duplicate-bill printing; each print calls Load on it
        /// again before setting data sources.
        /// </summary>
        private ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Filled in BillPayment_Load from the access row of the dairy bill form; "Yes" relabels
        /// the screen for deductions.
        /// </summary>
        string DairyFormAccess;
        /// <summary>
        /// Rate for the REGULAR customer type, or "0" when none is found; btndupbill_Click splices
        /// it into the company query as CustTypeRate.
        /// </summary>
        string CustTypeRateAmt;
        /// <summary>
        /// Scratch fields shared by several methods; TableName and query are set just before each
        /// row is added to the data layer's dataset query table.
        /// </summary>
        string query, reportPath = "", TableName="";

        /// <summary>
        /// Builds the form's controls only while the data layer reports the current financial year
        /// as active.
        /// </summary>
        public BillPayment()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                // In an inactive year no controls are created, and the message names the start and
                // end years of the period held by the data layer.
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year + " - " + DataAccessLayer.DataAccessClass._enddt.Year + "  financial year.");
            }
        }

        /// <summary>
        /// Looks up either one bill by its number or all active bills of a customer for the current
        /// year, and copies the figures into the read-only boxes. When a customer has no active
        /// bills, it falls back to the customer's opening row so an opening balance or advance can
        /// still be paid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) //------------SEARCH BUTTON-----------
        {
            try
            {
                // Both values must equal the placeholder for this message to appear; otherwise the
                // code goes on to query with whatever mode is selected.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select BillNo or CustomerName.");
                    return;
                }
                else
                {
                    // The table is cleared and then replaced by the new query result just below.
                    dt.Clear();
                    string qry = "";
                    if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                    {
                        // Remaining credit is shown as already paid: with Billpaid 600,
                        // RemainCrAmt 100 and Billdue 400, the screen shows paid 700 and due 300.
                        // Only active rows (flag 'A') of the current financial year match.
                        qry = "select b.BillNo,ci.Custname,ci.Contno,b.Finalbillamt,b.Billpaid+b.RemainCrAmt as BillPaid,b.Billdue-b.RemainCrAmt as BillDue,ci.Custid,b.BillType from bill b inner join CustomerMaster ci on b.Custid=ci.Custid where billno=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "' order by ci.Custname asc";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                    {
                        // Sums every active bill of the named customer in this year into one row,
                        // using the same credit adjustment as the bill-number query; e.g. two
                        // bills due 300 and 200 with no credit give due 500.
                        qry = "select ci.Custid, ci.Custname,ci.Contno,sum(b.Finalbillamt) as Finalbillamt,sum(b.Billpaid)+sum(b.RemainCrAmt) as Billpaid,sum(b.Billdue)-sum(b.RemainCrAmt) as Billdue from bill b inner join CustomerMaster ci on b.Custid=ci.Custid where ci.Custname=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND flag='A' AND b.FYearId='" + FYearId + "' group by ci.Custid,ci.Custname,ci.Contno order by ci.Custname asc";
                    }
                    dt = objdal.GetDataTable(qry);
                    if (dt.Rows.Count > 0)
                    {
                        // In bill mode txtBillId holds the bill number and the duplicate-bill
                        // controls are shown, because only a single bill can be reprinted.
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
                            // In customer mode txtBillId holds the customer id instead, so
                            // btnUpdate_Click's "record selected" check passes in either mode.
                            txtBillId.Text = Convert.ToString(dt.Rows[0]["Custid"]);
                            lblBillId.Text = "CUSTOMER ID";
                            btndupbill.Visible = false;
                            cbBillFormat.Visible = false;
                            lblBillFormat.Visible = false;
                        }
                        // Every later statement reads the customer id from this field rather than
                        // from the text boxes.
                        Cust = Convert.ToString(dt.Rows[0]["Custid"]);
                        txtCustomerName.Text = Convert.ToString(dt.Rows[0]["Custname"]);
                        txtCustomerContact.Text = Convert.ToString(dt.Rows[0]["Contno"]);
                        txtFinalBillAmount.Text = Convert.ToString(dt.Rows[0]["Finalbillamt"]);
                        txtBillPaid.Text = Convert.ToString(dt.Rows[0]["Billpaid"]);
                        // Each of these assignments fires its TextChanged handler, which re-runs
                        // due() and pay(); the final combined due and current advance therefore
                        // come from the last one, after the advance is set.
                        txtpending.Text = Convert.ToString(dt.Rows[0]["Billdue"]);
                        // Opening balance and advance come from the customer's opening row for
                        // this year, not from the bill query.
                        txtopening.Text = clsUti.getvalue("select OpeningBal from CustomerOpening where Custid=N'" + Convert.ToString(dt.Rows[0]["Custid"]) + "' AND FYearId='" + FYearId + "'");
                        txtAdvance.Text = clsUti.getvalue("select Advance from CustomerOpening where Custid=N'" + Convert.ToString(dt.Rows[0]["Custid"]) + "' AND FYearId='" + FYearId + "'");
                        txtPaymentNow.SelectAll();

                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                    {
                        // Fallback for a customer with no active bills this year: reads the master
                        // and opening rows so only the opening balance and advance are shown.
                        DataTable dtTemp = objdal.GetDataTable(" select * from CustomerMaster cd inner join CustomerOpening co on cd.Custid=co.Custid where cd.Custname=N'" + SqlText(cbSearchParam.Text.Trim()) + "' AND co.FYearId='" + FYearId + "'");
                        if (dtTemp.Rows.Count > 0)
                        {
                            Cust = txtBillId.Text = Convert.ToString(dtTemp.Rows[0]["Custid"]);
                            lblBillId.Text = "CUSTOMER ID";
                            btndupbill.Visible = false;
                            cbBillFormat.Visible = false;
                            lblBillFormat.Visible = false;
                            txtCustomerName.Text = Convert.ToString(dtTemp.Rows[0]["Custname"]);
                            txtCustomerContact.Text = Convert.ToString(dtTemp.Rows[0]["Contno"]);
                            txtFinalBillAmount.Text = string.Empty;
                            txtBillPaid.Text = string.Empty;
                            // Pending is set to "0" rather than left empty, so due() can add it
                            // and the combined due equals the opening balance alone.
                            txtpending.Text = "0";
                            txtopening.Text = Convert.ToString(dtTemp.Rows[0]["OpeningBal"]);
                            txtAdvance.Text = Convert.ToString(dtTemp.Rows[0]["Advance"]);
                            // "1" means the fallback found the customer; "0" leads to clearing the
                            // form and a not-found message.
                            flag = "1";
                            txtPaymentNow.SelectAll();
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
                        // Reached only in bill-number mode when no active bill of this year has
                        // that number.
                        clearFormFields();
                        MessageBox.Show("Record not found.");
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Doubles every single quote so the text can be placed inside a quoted SQL literal; null
        /// passes through unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the editing area after a save or on Clear. Assigning the amount boxes fires their
        /// TextChanged handlers, so due() and pay() run several times during the reset, and the
        /// current advance is set back to "0" last.
        /// </summary>
        private void clearFormFields()
        {
            // Setting index 0 selects PAYMENT; the SelectedIndexChanged handler runs only if the
            // index actually changes.
            cbPaymentType.SelectedIndex = 0;
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtBillPaid.Text = "";
            txtBillDue.Text = "";
            txtPaymentNow.Text = "0";
            txtAdvance.Text = "0";
            btndupbill.Visible = false; cbBillFormat.Visible = false; lblBillFormat.Visible = false;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            txtpending.Text = string.Empty;
            txtCurrentAdvance.Text = "0";
            txtRemark.Text = string.Empty;
        }
        /// <summary>
        /// Lets the data layer filter key presses so the amount box accepts only a decimal number.
        /// </summary>
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);//allow only float value
        }


        /// <summary>
        /// Saves a payment or an advance return. For a payment, the typed amount is applied first
        /// to the opening balance, then to bill dues, and any surplus becomes advance; each step
        /// queues SQL text in dtTransaction, and the batch is written only after the user confirms
        /// in the Yes/No/Cancel dialog.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)//------------SAVE BUTTON-----------
        {
            try
            {
                // Drops any statements left from an earlier attempt that returned before
                // submitting.
                dtTransaction.Clear();

                // The next receipt id is the year's highest receipt id plus one, e.g. 41 becomes
                // 42; every row queued by this save shares it, which lets the receipt query sum
                // them.
                SaleId = clsUti.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls where FYearId='" + FYearId + "'");
                // When the query yields an empty string, numbering starts at 1.
                if (SaleId == string.Empty)
                {
                    SaleId = Convert.ToString(1);
                }
                double ext = 0.0; double newvalue = 0.0; string query = "";
                // A search must have filled both the id box and the customer name.
                if (txtBillId.Text == "" || txtCustomerName.Text == "")
                {
                    MessageBox.Show("Please select record !");
                }
                else
                {
                    // A zero amount is rejected here; non-numeric text makes the conversion throw,
                    // and the outer catch shows the exception message.
                    if (Convert.ToDouble(txtPaymentNow.Text) == Convert.ToDouble(0))
                    {
                        MessageBox.Show("Please fill all the fields correctly !");
                        return;
                    }
                    // Default internal remarks; the branches below overwrite them with the split
                    // amounts they actually record.
                    AdvRemark = txtRemark.Text + "-Advance";
                    OpnRemark = txtRemark.Text + "-Opening";
                    #region STANDARD FORMAT 

                    // PAYMENT path: ext carries the part of the typed amount not yet allocated and
                    // shrinks as each stage consumes it.
                    if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                    {
                        if (txtPaymentNow.Text != string.Empty)
                        {
                            ext = Convert.ToDouble(txtPaymentNow.Text.Trim());
                            // The opening balance is settled before any bill.
                            if (Convert.ToDouble(txtopening.Text) > 0)
                            {
                                // The opening balance is read again from the database rather than
                                // from the text box.
                                double valOpen = Convert.ToDouble(clsUti.getvalue("Select OpeningBal from CustomerOpening where Custid='" + Cust + "' AND FYearId='" + FYearId + "' "));
                                // Example: opening 200 and payment 500 give ext 300; opening is
                                // set to 0, and a receipt row of 200 is queued.
                                if (ext > valOpen)
                                {
                                    ext = ext - valOpen;
                                    query = "Update CustomerOpening set OpeningBal=0 where Custid='" + Cust + "' AND FYearId='" + FYearId + "' ";
                                    dtTransaction.Rows.Add(query);
                                    // The internal remark records the amount left after the
                                    // opening balance, "-Op=300" in the example above.
                                    OpnRemark = txtRemark.Text + "-Op=" + ext.ToString(); ;
                                    // Billno 0 marks a receipt row as opening-balance settlement;
                                    // its amount is the whole old opening, valOpen.
                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',0,'" + Cust + "','" + valOpen + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(OpnRemark) + "')";
                                    dtTransaction.Rows.Add(query);



                                    // Whatever is left after the opening balance goes to pending
                                    // bills first, and only the part beyond the pending total
                                    // becomes advance.
                                    if (ext > 0)
                                    {
                                        if (Convert.ToDouble(txtpending.Text) > 0)
                                        {
                                            // Only when the leftover exceeds the pending total is
                                            // it capped to that total; otherwise ext stays whole
                                            // and is applied to bills further down, with no
                                            // advance row.
                                            if (ext > Convert.ToDouble(txtpending.Text))
                                            {
                                                // Example: payment 1000, opening 200, pending 500:
                                                // ext 800 is capped to 500, and the advance row gets
                                                // 1000 - 200 - 500 = 300.
                                                ext = Convert.ToDouble(txtpending.Text);
                                                if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                {
                                                    // The stored advance is overwritten with the current
                                                    // advance that pay() computed, not incremented.
                                                    query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                                    dtTransaction.Rows.Add(query);
                                                    AdvRemark = txtRemark.Text + "-Adv=" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - valOpen - ext);
                                                    // Billno -1 marks a receipt row as an advance entry.
                                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - valOpen - ext) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                                    dtTransaction.Rows.Add(query);
                                                }
                                                else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                {
                                                    query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                                    AdvRemark = txtRemark.Text + "-Adv=" + txtCurrentAdvance.Text;
                                                    dtTransaction.Rows.Add(query);
                                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                                    dtTransaction.Rows.Add(query);
                                                }
                                            }

                                        }
                                        else if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                            dtTransaction.Rows.Add(query);
                                            AdvRemark = txtRemark.Text + "-Adv=" + ext;
                                            query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + ext.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                            dtTransaction.Rows.Add(query);
                                            ext = 0;
                                        }
                                        else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                        {
                                            query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                            dtTransaction.Rows.Add(query);
                                            AdvRemark = txtRemark.Text + "-Adv=" + ext.ToString();
                                            query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + ext.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                            dtTransaction.Rows.Add(query);
                                            ext = 0;
                                        }

                                    }

                                    
                                }
                                else//when newamount - openingbal <=0
                                {
                                    // Payment does not exceed the opening balance, so it only
                                    // reduces it; e.g. opening 500 and payment 200 leave 300.
                                    newvalue = valOpen - ext;
                                    query = "Update CustomerOpening set OpeningBal='" + newvalue.ToString() + "' where Custid='" + Cust + "' and FYearId='" + FYearId + "'";
                                    dtTransaction.Rows.Add(query);

                                    // With an existing advance, a zero-amount advance row is
                                    // queued whose bank text notes the advance it was taken from;
                                    // otherwise the payment is recorded as an opening row (Billno
                                    // 0) with the paid amount.
                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                    {
                                        string copn = "Taken from Advance:" + txtAdvance.Text + "," + txtBankName.Text;
                                        AdvRemark = txtRemark.Text + "-Adv=0";
                                        query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + 0 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(copn) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                        dtTransaction.Rows.Add(query);
                                        ext = 0;
                                    }
                                    else
                                    {
                                        OpnRemark = txtRemark.Text + "-Op=" + ext.ToString(); ;
                                        query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',0,'" + Cust + "','" + ext.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(OpnRemark) + "')";
                                        dtTransaction.Rows.Add(query);
                                        ext = 0;
                                    }
                                }
                            }
                            //OPENING AMOUNT IS 0, PENDING AMOUNT IS 0
                            else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                            {
                                if (ext > 0)
                                {
                                    query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                    dtTransaction.Rows.Add(query);
                                    AdvRemark = txtRemark.Text + "-Adv=" + ext.ToString();
                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + ext.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                    dtTransaction.Rows.Add(query);
                                    ext = 0;
                                }
                            }
                            //WHEN OPENING AMOUNT IS INSUFFICIENT AND PENDING AMOUNT IS +VE
                            else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0 && ext > 0 && ext > Convert.ToDouble(txtpending.Text))
                            {
                                ext = Convert.ToDouble(txtpending.Text);
                                if ((Convert.ToDouble(txtAdvance.Text)) > 0)
                                {
                                    query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                    dtTransaction.Rows.Add(query);
                                    // The advance row amount is the typed amount minus what bills
                                    // will take, e.g. 900 - 600 = 300.
                                    AdvRemark = txtRemark.Text + "-Adv=" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - ext);
                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + (Convert.ToDouble(txtPaymentNow.Text.Trim()) - ext) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                    dtTransaction.Rows.Add(query);
                                }
                                else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                {

                                    query = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where Custid=" + Cust + " and FYearId='" + FYearId + "'";
                                    dtTransaction.Rows.Add(query);
                                    // Opening is zero on this path, so adv equals the current
                                    // advance computed by pay().
                                    double adv = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                                    AdvRemark = txtRemark.Text + "-Adv=" + adv.ToString();
                                    query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + SaleId + "',-1,'" + Cust + "','" + adv.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "','" + SqlText(AdvRemark) + "')";
                                    dtTransaction.Rows.Add(query);
                                }
                            }
                            // Any amount still in ext is now applied to bills; every branch that
                            // zeroed ext skips this.
                            if (ext > 0)
                            {
                                // check payment NOW<=DUE
                                if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                                {
                                    // In bill mode the typed amount may not exceed the combined
                                    // due (pending plus opening). Returning here writes nothing:
                                    // the queued statements are only submitted later and are
                                    // cleared on the next click.
                                    if (!(Convert.ToDouble(txtPaymentNow.Text) <= Convert.ToDouble(txtBillDue.Text)))
                                    {
                                        MessageBox.Show("Please enter CURRENT AMOUNT <=ALL PENDING AMOUNT.");
                                        txtPaymentNow.Focus();
                                        return;
                                    }
                                    #region SUB CODE

                                    double ext3 = 0;
                                    // Pays the single bill up to its pending amount, e.g. paid
                                    // 700, pending 300 and ext 200 give paid 900 and due 100; the
                                    // due is floored at zero.
                                    if (Convert.ToDouble(txtpending.Text) > 0)
                                    {
                                        if (ext > Convert.ToDouble(txtpending.Text))
                                        {
                                            ext3 = Convert.ToDouble(txtpending.Text);
                                        }
                                        else
                                        {
                                            ext3 = ext;
                                        }
                                        double Billpaid = Convert.ToDouble(txtBillPaid.Text.Trim()) + ext3;
                                        double Due = Convert.ToDouble(txtpending.Text.Trim()) - ext3;
                                        if (Due < 0)
                                        {
                                            Due = 0;
                                        }

                                        // RemainCrAmt is reset to 0 because the displayed paid and
                                        // due figures already folded that credit in.
                                        query = "update Bill set Billpaid=  '" + Billpaid + "',Billdue='" + Due + "',RemainCrAmt='0' where Billno=N'" + SqlText(txtBillId.Text) + "' and FYearId='" + FYearId + "'";
                                        dtTransaction.Rows.Add(query);
                                        query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark) values('" + SaleId + "','" + SqlText(txtBillId.Text) + "','" + Cust + "','" + ext3 + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "')";
                                        dtTransaction.Rows.Add(query);
                                    }
                                    else if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark) values('" + SaleId + "','" + SqlText(txtBillId.Text) + "','" + Cust + "','" + txtPaymentNow.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "')";
                                        dtTransaction.Rows.Add(query);
                                    }
                                    #endregion
                                }
                                else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                                {
                                    // Customer mode fetches every active bill of this year that
                                    // still has a due balance.
                                    query = "select BillId,b.BillNo,ci.Custname,ci.Contno,b.Finalbillamt,b.Billpaid+b.RemainCrAmt as BillPaid,b.Billdue-b.RemainCrAmt as BillDue,ci.Custid,b.BillType from bill b inner join CustomerMaster ci on b.Custid=ci.Custid where b.Custid='" + Cust + "' and Billdue>0 AND flag='A' AND b.FYearId='" + FYearId + "' ";
                                    // Spreads ext over the bills in the order the query returns
                                    // them; e.g. 700 over dues 300 and 500 clears the first,
                                    // leaves 100 due on the second, and queues receipts of 300 and
                                    // 400.
                                    foreach (DataRow dr in objdal.GetDataTable(query).Rows)
                                    {
                                        double newdue = 0;
                                        if (ext > 0)
                                        {
                                            if (ext > Convert.ToDouble(dr["Billdue"]))
                                            {
                                                ext = ext - Convert.ToDouble(dr["Billdue"]);
                                                // The new paid amount is sent as a SQL sum of the
                                                // old paid and the due, and the due is set to 0.
                                                string updateQuery = "update Bill set Billpaid=" + Convert.ToDouble(dr["BillPaid"]) + "+" + Convert.ToDouble(dr["Billdue"]) + ",Billdue='0',RemainCrAmt='0' where BillId=N'" + dr["BillId"] + "' and flag='A' and FYearId='" + FYearId + "'";
                                                dtTransaction.Rows.Add(updateQuery);
                                                query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark) values('" + SaleId + "','" + SqlText(Convert.ToString(dr["Billno"])) + "','" + Cust + "','" + Convert.ToDouble(dr["Billdue"]) + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "')";
                                                dtTransaction.Rows.Add(query);
                                            }
                                            else
                                            {
                                                newdue = Convert.ToDouble(dr["Billdue"]) - ext;
                                                string updateQuery = "update Bill set Billpaid=" + Convert.ToDouble(dr["BillPaid"]) + "+" + ext + ",Billdue='" + newdue + "',RemainCrAmt='0' where BillId=N'" + dr["BillId"] + "' and flag='A' and FYearId='" + FYearId + "'";
                                                dtTransaction.Rows.Add(updateQuery);
                                                query = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark) values('" + SaleId + "','" + SqlText(Convert.ToString(dr["Billno"])) + "','" + Cust + "','" + ext + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "',N'" + SqlText(txtRemark.Text) + "')";
                                                dtTransaction.Rows.Add(query);
                                                ext = 0;

                                            }


                                        }
                                    }
                                }
                            }

                            string qry = "";
                            // The customer id must parse as an integer; if it does not, the
                            // conversion throws and the outer catch reports it.
                            if (Convert.ToInt32(Cust) > 0)
                            {
                                // Day-book rows record the full typed amount, not the allocated
                                // parts. For cash, two credit rows under fixed sub-head ids are
                                // queued.
                                if (cbBillType.SelectedItem.Equals("CASH"))
                                {
                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        // The date is formatted as dd/MM/yyyy with the invariant
                                        // culture to match SQL Server's convert style 103.
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Bill Payment','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "' ,'" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'143','Credit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Bill Payment','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                    }
                                }
                                else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > 0 && txtcheque.Text.Trim() != string.Empty)
                                {
                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Bill Payment',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text) + "','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Bill Payment',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text) + "','Bill','P',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                    }
                                }
                                else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > 0)
                                {
                                    if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                    {
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'151','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Bill Payment',N'" + SqlText(txtBankName.Text) + "','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                        qry = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Bill Payment',N'" + SqlText(txtBankName.Text) + "','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        dtTransaction.Rows.Add(qry);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please fill all manadatory fields..");
                                    return;
                                }

                                // Yes saves and prints, No only saves, Cancel returns without
                                // writing anything.
                                DialogResult res = MessageBox.Show("Do you want to Save and Print Receipt?\nYes to Print.\nNo to Save.\nCancel to return.", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                if (res.ToString() == "Cancel") return;

                                if (dtTransaction.Rows.Count > 0)
                                {
                                    // A result above zero from the data layer is taken as success
                                    // of the whole batch.
                                    if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                                    {
                                        // After a successful write, the customer and year are
                                        // passed to the balance helper before any report work.
                                        CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, Cust, FYearId, false);
                                        // The data layer's dataset query table is emptied so only
                                        // this receipt's table queries are added below.
                                        objdal.dtTransactionForDataSet.Clear();
                                        if (res.ToString() == "Yes")
                                        {
                                            #region REPORT_BLOCK

                                            // Each row pairs a dataset table name the report
                                            // expects with the query that fills it.
                                            TableName = "CompanyDtls";
                                            string query1 = "SELECT * FROM CompanyDtls";
                                            objdal.dtTransactionForDataSet.Rows.Add(TableName, query1);

                                            TableName = "dtReceipt";
                                            // The receipt's due figure depends on the mode: a
                                            // single bill's due, the sum of the customer's bill
                                            // dues, or, when the customer had no bills, the text
                                            // of the current pending box.
                                            if (dropDownSearchBy.Text == "Bill No")
                                            {
                                                // The CTE sums Billpaid over all rows sharing a
                                                // receipt id and keeps the first row, so a save that
                                                // queued 200 for the opening balance and 300 for a
                                                // bill prints one line of 500.
                                                query1 = "WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Remark, Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM  SaleReceiptDtls WHERE FYearId='" + FYearId + "'), t1 as (select Billdue,Custid,BillNo from Bill where BillNo=N'" + SqlText(txtBillId.Text) + "' and FYearId='" + FYearId + "' and Flag='A' ) SELECT SaleRecId,Receptdate, c.PaymentMode,BankDtls, ChequeDtls,c.Billpaid , Custname,Custadd,Gstinnumber,Contno,'B'+'ill' AS ADVRETURN,t1.Billdue as Billdue,Remark FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId  full outer join t1 on t1.custid=c.Custid where rn=1 and SaleRecId='" + SaleId + "' AND c.flag='A' and c.FYearId='" + FYearId + "' and t1.BillNo=N'" + SqlText(txtBillId.Text) + "'";
                                            }
                                            else if (txtFinalBillAmount.Text != string.Empty)
                                            {
                                                query1 = "WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Remark, Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM  SaleReceiptDtls WHERE FYearId='" + FYearId + "'), t1 as (select Sum(Billdue) as Billdue,Custid from Bill where Custid='" + Cust + "' and FYearId='" + FYearId + "' and Flag='A' group by Custid) SELECT SaleRecId,Receptdate, c.PaymentMode,BankDtls, ChequeDtls,c.Billpaid , Custname,Custadd,Gstinnumber,Contno,'B'+'ill' AS ADVRETURN,t1.Billdue as Billdue,Remark FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId  inner join t1 on t1.custid=c.Custid where rn=1 and SaleRecId='" + SaleId + "' AND c.flag='A' and c.FYearId='" + FYearId + "' and t1.Custid='" + Cust + "'";
                                            }
                                            else
                                            {
                                                query1 = "WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Remark, Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM  SaleReceiptDtls WHERE FYearId='" + FYearId + "') SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,'B'+'ill' AS ADVRETURN,'" + txtCurrPending.Text + "' as Billdue ,Remark FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId  where rn=1 and SaleRecId='" + SaleId + "' AND flag='A' and FYearId='" + FYearId + "' ";
                                            }

                                            objdal.dtTransactionForDataSet.Rows.Add(TableName, query1);

                                            DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                                            // The receipt file follows the chosen receipt format,
                                            // and the SMS is sent after printing; any other format
                                            // text neither prints nor sends.
                                            if (cbReportType.Text == "SIMPLE FORMAT")
                                            {
                                                objdal.Print(ds, "Receipt.rpt");
                                                sendsms();
                                            }
                                            else if (cbReportType.Text == "STANDARD FORMAT")
                                            {
                                                objdal.Print(ds, "CashReceipt.rpt");
                                                sendsms();
                                            }
                                            else if (cbReportType.Text == "A5 FORMAT")
                                            {
                                                objdal.Print(ds, "CashReceiptA5.rpt");
                                                sendsms();
                                            }
                                            #endregion
                                        }
                                        else if (res.ToString() == "No")
                                        {
                                            // Save-only still sends the SMS before confirming.
                                            sendsms();
                                            MessageBox.Show("Payment save successfully.", this.Text);
                                        }
                                        // The form is cleared only after a successful write.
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
                                    // Reached when no statement was queued.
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
                    #endregion


                    else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                    {
                        string querys = "";
                        // Advance is kept per customer, so returns are allowed only in
                        // customer-name mode.
                        if (!dropDownSearchBy.SelectedItem.Equals("Customer Name") || !cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                        {
                            MessageBox.Show("You can return advance Customer Name wise only.");
                            dropDownSearchBy.SelectAll();
                            return;
                        }
                        // Example: advance 1000 and return 300 pass the checks and queue Advance =
                        // Advance - 300; a return of 1200 is refused.
                        double advOrig = Convert.ToDouble(txtAdvance.Text);
                        double advCur = Convert.ToDouble(txtPaymentNow.Text);
                        if (advOrig > 0)
                        {
                            if (advCur <= 0)
                            {
                                MessageBox.Show("RETURNING ADVANCE AMOUNT should be greater than zero (0).");
                                return;
                            }
                            if (advOrig > 0 && advCur <= advOrig)
                            {
                                // The advance is reduced relative to the stored value in SQL, not
                                // overwritten with the box value.
                                querys = "Update CustomerOpening set Advance=Advance-'" + advCur + "' where Custid=" + Cust + " and FYearId='" + FYearId + "' ";
                                dtTransaction.Rows.Add(querys);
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
                        // Each mode queues one debit day-book row; cash uses a fixed sub-head id,
                        // while cheque and bank use the selected account.
                        if (cbBillType.SelectedItem.Equals("CASH"))
                        {

                            querys = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'143','Debit','" + txtPaymentNow.Text.Trim() + "','By Cash','By Bill advance return','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                            dtTransaction.Rows.Add(querys);
                        }
                        else if (cbBillType.SelectedItem.Equals("CHEQUE") && ddlan.SelectedIndex > 0 && txtcheque.Text.Trim() != string.Empty)
                        {
                            querys = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Bill advance return',N'" + SqlText(txtBankName.Text) + "',N'" + SqlText(txtcheque.Text) + "','Bill','P',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                            dtTransaction.Rows.Add(querys);
                        }
                        else if (cbBillType.SelectedItem.Equals("BANK") && ddlan.SelectedIndex > 0)
                        {
                            querys = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + Cust + ",'" + ddlan.SelectedValue + "','Debit','" + txtPaymentNow.Text.Trim() + "','By Bank','By Bill advance return',N'" + SqlText(txtBankName.Text) + "','Bill',Convert(date,'" + dtpPaymentDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                            dtTransaction.Rows.Add(querys);
                        }
                        else
                        {
                            MessageBox.Show("Please fill all manadatory fields..");
                            return;
                        }

                        // The receipt row uses Billno -1 and stores the typed amount with a
                        // leading minus sign, so a return of 300 is recorded as -300.
                        query = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "',-1,'" + Cust + "','-" + txtPaymentNow.Text.Trim() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "',N'" + SqlText(txtBankName.Text.Trim()) + "',N'" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        dtTransaction.Rows.Add(query);

                        if (dtTransaction.Rows.Count > 0)
                        {
                            if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                            {
                                // The same balance helper runs after an advance return as after a
                                // payment.
                                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, Cust, FYearId, false);
                                #region REPORT_BLOCK
                                // Builds the receipt from the summed rows of this receipt id,
                                // joined to company rows, and labels it as an advance.
                                DataTable dt3 = objdal.GetDataTable("WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,Fyearid, Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM   SaleReceiptDtls) SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,'A'+'dvance' AS ADVRETURN,cp.* FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId full outer join CompanyDtls cp on c.Custid<>cp.ID where rn=1 and SaleRecId='" + SaleId + "' AND flag='A' and c.FYearId='" + FYearId + "'");
                                objdal.Print(dt3, "Receipt.rpt");
                                #endregion
                                // The form is cleared only when the write succeeded.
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
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Sends a payment SMS to the contact number on screen when an active BILL SMS
        /// configuration exists. Every failure inside is either shown as a short message or
        /// swallowed, so a save is never undone by an SMS problem.
        /// </summary>
        private void sendsms()
        {
            try
            {
                // Only the first active configuration row is used.
                DataTable dt = objdal.GetDataTable(" select * from SMSConfig where FormName='BILL' and IsActive!='DEACTIVATE'");
                if (dt.Rows.Count > 0)
                {
                    string apiKey = dt.Rows[0]["ApiKey"].ToString();
                    string mobileNo = txtCustomerContact.Text;
                    string message = "";
                    // One particular company name gets a receipt-style text with amount, receipt
                    // id and date; all others get a text assembled from the configured greeting
                    // parts.
                    if (CName.Contains("sai melnotra"))
                    {
                        message = txtCustomerName.Text + " has been submitted fees Rs." + txtPaymentNow.Text + " Receipt No." + SaleId + " Dt. : " + Convert.ToDateTime(dtpPaymentDate.Text).ToShortDateString() + " " + dt.Rows[0]["Greeting"];
                    }
                    else message = dt.Rows[0]["Respect"] + " " + txtCustomerName.Text + " " + dt.Rows[0]["BeforeTotalPaid"] + " " + txtPaymentNow.Text + " " + dt.Rows[0]["Greeting"];
                    string SenderID = dt.Rows[0]["SenderId"].ToString();

                    /*-------------SMS LIMIT CHECK---------------------*/
                    int smsLimit = objdal.SmsLimit();

                    #region RENRODOR
                    // For one sender tag, each message consumes one unit of a counter in
                    // CompanyDtls; at zero or below, no SMS is sent.
                    if (SenderID.Contains("RENRODOR"))
                    {
                        if (smsLimit > 0)
                        {
                            string query = "update CompanyDtls set SmsLimit=SmsLimit-1 where id = 0 ";
                            // This queues on the data layer's own transaction table, not on the
                            // form's dtTransaction.
                            objdal.dtTransaction.Rows.Add(query);
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your SMS limit has been ended.", this.Text);
                            return;
                        }
                    }
                    #endregion

                    // Create a request using a URL that can receive a post.
                    WebRequest request = WebRequest.Create("http://sms.renrodor.in/api/mt/SendSMS?APIKey=" + apiKey + "&senderid=" + SenderID + "&channel=2&DCS=0&flashsms=0&number=" + mobileNo + "&text=" + message + "&route=11");
                    // Get the response.
                    try
                    {
                        // Only receiving a response counts as success; the body is not read before
                        // the reader is closed.
                        WebResponse response = request.GetResponse();
                        // Get the stream containing content returned by the server.
                        Stream dataStream = response.GetResponseStream();
                        // Open the stream using a StreamReader for easy access.
                        StreamReader reader = new StreamReader(dataStream);
                        reader.Close();
                        IsMsg = true;
                    }
                    catch (Exception ex)
                    {
                        // Any request failure is reported and marked with IsMsg false.
                        MessageBox.Show("Check sms api.");
                        IsMsg = false;
                    }

                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Resets the editing area without touching the search selection.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// Shows the bank and cheque inputs according to payment mode, by index into CASH, CHEQUE
        /// and BANK as loaded in the designer.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                // Cheque mode shows bank name, cheque details, their required marker and the
                // account list.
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
                    // Cash hides both the bank panel and the account panel.
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// Prepares the form; the order matters because later steps fire handlers that use FYearId
        /// and the transaction tables set up earlier.
        /// </summary>
        private void BillPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // Lower-cased so sendsms can match a lower-case company name.
                CName = DataAccessLayer.DataAccessClass._CName.ToLower();
                // Fills the receipt and bill format lists from PrintFormat rows for each form.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='BillPayment'", true);
                objdal.bindboBox(cbBillFormat, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                lblItemsHeader.Text = this.Text;
                objdal.DateRange(dtpPaymentDate);
                // Creates the data layer's own transaction and dataset-query tables used by
                // printing and sendsms.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                // Year and user must be set before the search-mode selection below fires
                // dropDownSearchBy_SelectedIndexChanged, which queries by FYearId.
                FYearId = objdal.FYearId; UserId = objdal.UserId;
                // Adds the single column each queued statement fills; Load runs once per form
                // instance, so the column is added once.
                dtTransaction.Columns.Add("TransactionQuery", typeof(System.String));
                cbBillType.SelectedIndex = 0;
                // Needs at least two entries bound; otherwise the setter throws and the rest of
                // Load is skipped through the catch.
                cbReportType.SelectedIndex = 1;
                // The default search mode comes from the data layer's setting; changing the index
                // rebinds the search list.
                if (DataAccessLayer.DataAccessClass.PaymentSearch == "BILL NO")
                {
                    dropDownSearchBy.SelectedIndex = 1;
                }
                else
                {
                    dropDownSearchBy.SelectedIndex = 2;
                }
                // Selecting PAYMENT fires cbPaymentType_SelectedIndexChanged, which sets the
                // amount label and runs pay().
                cbPaymentType.SelectedIndex = 0;
                cbBillFormat.SelectedIndex = 0;
                btndupbill.Visible = false; cbBillFormat.Visible = false; lblBillFormat.Visible = false;
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                lblFormat2.Visible = false;
                cbFormat2.Visible = false;
                visibilityBillType();
                BindAccName();
                // An empty format text after binding falls back to reportType; otherwise the
                // stored default format is applied.
                if (cbBillFormat.Text == string.Empty)
                    cbBillFormat.Text = reportType;
                else
                    cbBillFormat.Text = DataAccessLayer.DataAccessClass.BillFormat;

                // Same fallback for the receipt format, using the stored receipt format when the
                // list is not empty.
                if (cbReportType.Text == string.Empty)
                    cbReportType.Text = "STANDARD FORMAT";
                else cbReportType.Text = DataAccessLayer.DataAccessClass.ReceiptFormat;

                // The second-format list is hidden, but its "NORMAL" entry decides which
                // horizontal bill file btndupbill_Click prints.
                cbFormat2.SelectedIndex = 0;

                // The rate feeds the CustTypeRate column of duplicate bills; a missing rate
                // becomes "0" so the spliced SQL stays numeric.
                str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A'";
                CustTypeRateAmt = clsUti.getvalue(str);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }
                // With access to the dairy bill form, the screen is relabeled for deductions.
                str = "select Access from UserAccess where Menuid=(select Menuid from MenuMaster where Formname='BillForDairy')";
                DairyFormAccess = clsUti.getvalue(str);
                if (DairyFormAccess == "Yes")
                {
                    lblItemsHeader.Text = "DEDUCTION";
                    lblCurrentPayment.Text = "CURRENT DEDUCTION";
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Fills the account list from active sub-heads under a fixed main head id; any error
        /// leaves it as the designer built it.
        /// </summary>
        private void BindAccName()
        {
            try
            {
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7'and Action ='ON'");
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Reprints the bill on screen as a duplicate in the chosen bill format. Formats fall into
        /// three groups: some go through the data layer's Print with a named dataset, some load a
        /// report file and wire its subreports, and two set tables and GST text objects directly.
        /// </summary>
        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                // valpen is the total due of the customer's other active bills this year, found by
                // customer name, so the duplicate can show what else is owed.
                string valpen = clsUti.getvalue("SELECT ISNULL( SUM(BillDue),0) FROM bill  WHERE billno!=N'" + SqlText(txtBillId.Text) + "' and custid=(SELECT custid FROM CustomerMaster WHERE Custname=N'" + SqlText(txtCustomerName.Text) + "') and FYearId='" + FYearId + "' AND flag='A' ");
                // The opening balance is printed as text alongside the bill rows.
                string OpeningBal = clsUti.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + FYearId + "' AND CUSTID='" + Cust + "' ");
                // Only this bill's table queries should reach the dataset.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dt1 = new DataTable();
                dt1.Clear();

                // Report files are looked up in the Report folder next to the executable.
                string installpath = Application.StartupPath;

                //Company-------
                TableName = "CompanyDtls";
                // The regular-customer rate is spliced in as a column of the company row.
                query = "SELECT *," + CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                // First group: datasets filled by name and printed through the data layer.
                if (cbBillFormat.Text == "SIMPLE FORMAT" || cbBillFormat.Text == "HORIZONTAL" || cbBillFormat.Text == "NORMAL VER" || cbBillFormat.Text == "POLYMER FORMAT" || cbBillFormat.Text == "POLYMER FORMAT2")
                {
                    TableName = "CustomerMaster";
                    query = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId + "' AND cm.CUSTID='" + Cust + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    #region SUB CODE
                    TableName = "Bill";
                    query = "SELECT  *   ," + valpen + " AS valpen,'" + OpeningBal + "' as OpeningBal,'DUPLICATE COPY' as BillFlag FROM bill b  INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where b.flag='A' and bd.Flag='A' and   b.BillNo='" + SqlText(txtBillId.Text) + "' and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' and bc.FYearId='" + FYearId + "' AND b.CUSTID='" + Cust + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "BillConfig";
                    query = "SELECT * FROM BillConfig WHERE fYearId='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    if (cbBillFormat.Text == "SIMPLE FORMAT")
                    {
                        objdal.Print(ds, "BillGenerateSimple.rpt");
                    }
                    else if (cbBillFormat.Text == "HORIZONTAL")
                    {
                        // The horizontal format picks its file from the hidden second-format list;
                        // "NORMAL VER" there prints nothing.
                        if (cbFormat2.Text == "IMAGE 100%")
                        {
                            objdal.Print(ds, "BillHorizontalFormatImage100per.rpt");
                        }
                        else if (cbFormat2.Text == "NORMAL")
                        {
                            objdal.Print(ds, "BillHorizontalFormat.rpt");
                        }
                    }
                    else if (cbBillFormat.Text == "NORMAL VER")
                    {
                        objdal.Print(ds, "BillVerticalFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "POLYMER FORMAT")
                    {
                        objdal.Print(ds, "BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "POLYMER FORMAT2")
                    {
                        objdal.Print(ds, "BillGeneratePolymerFormatForJalribex.rpt");
                    }


                    #endregion
                }
                else if (cbBillFormat.Text == "A5 VERTICAL" || cbBillFormat.Text == "STANDARD FORMAT" || cbBillFormat.Text == "TRANSPORT FORMAT" || cbBillFormat.Text == "ACADEMY FORMAT" || cbBillFormat.Text== "STANDARD FORMAT FOR JAY TELREREX" || cbBillFormat.Text== "SCHOOL BUS FORMAT" || cbBillFormat.Text== "CHALLANCUM TAX INVOICE" || cbBillFormat.Text== "CLOTH STORE FORMAT" || cbBillFormat.Text== "TRADERS FORMAT" || cbBillFormat.Text== "TRANSPORT FORMAT2" || cbBillFormat.Text== "MILK PRODUCT FORMAT" || cbBillFormat.Text== "F/M FORMAT" || cbBillFormat.Text== "TRANSPORT FORMAT NEW" || cbBillFormat.Text== "TRANSPORT FORMAT DALDEVEL" || cbBillFormat.Text== "STANDARD FORMAT LMARGIN" || cbBillFormat.Text== "TRANSPORT SIMPLE LMARGIN" || cbBillFormat.Text== "STANDARD FORMAT(WITHOUT UNITQTY)" || cbBillFormat.Text== "STANDARD FORMAT FOR ZALRERIO")
                {
                    #region SUB CODE
                    TableName = "Bill";
                    string q6 = "";
                    // F/M bills use a different bill query and replace the service subreport data
                    // with square-foot totals.
                    if (cbBillFormat.Text== "F/M FORMAT")
                    {
                        query = "SELECT *,bd.ItemDesc,'" + valpen + "' AS valpen,'" + OpeningBal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value, 1 as Relid,ci.Field1Value AS CField1Value,bd.height FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null     where b.BillNo='" + SqlText(txtBillId.Text) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        // Sums UOM per product for rows that are not 1 by 1 in height and width,
                        // giving one total per product name.
                        q6 = ";With t1 AS (Select PId, Sum(CONVERT(Float,Isnull(UOM,0))) as SQFT From BillDtls where Billno='" + SqlText(txtBillId.Text) + "' and (Height<>1 or Width<>1) and  FYearId='" + FYearId + "' and Flag='A' Group by PId) select p.itemname as ServiceName,t.sqft as Total from t1 t inner join productdtls p on p.id=t.Pid ";
                    }
                    else
                    {
                        // Other formats add MRP and box size by matching product rows on item
                        // name.
                        query = "SELECT  *  ,'" + valpen + "' AS valpen,'" + OpeningBal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  inner join productdtls pd on pd.Itemname=bd.Itemname  where b.BillNo='" + SqlText(txtBillId.Text) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        q6 = "select ServiceName,Total,MechanicName,AddMechanicInBill from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + SqlText(txtBillId.Text) + "' AND B.FLAG='A' AND B.FYEARID='" + FYearId + "' and sd.fyearid='" + FYearId + "' and bc.fyearid='" + FYearId + "'";
                    }
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "dtbilldtls";
                    // Splits GST per rate: in-state bills halve rate and amount into CGST and
                    // SGST, out-of-state bills show them as IGST; e.g. rate 18 with 180 GST in
                    // state gives 9 and 90 for each half.
                    query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + SqlText(txtBillId.Text) + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ServiceDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, q6);

                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "CustomerMasterLabel";
                    query = " SELECT * FROM CustomerMasterLabel";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    if (cbBillFormat.Text == "STANDARD FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandard.rpt");
                    }
                    else if (cbBillFormat.Text == "A5 VERTICAL")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateA5Vertical.rpt");
                    }
                    else if (cbBillFormat.Text == "ACADEMY FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillStandardFormat2.rpt");
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT FOR JAY TELREREX")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardJayTelrerex.rpt");
                    }
                    else if (cbBillFormat.Text == "SCHOOL BUS FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateHorizontalSchoolBus.rpt");
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormat2.rpt");
                    }
                    else if (cbBillFormat.Text == "CHALLANCUM TAX INVOICE")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormatForDC.rpt");
                    }
                    else if (cbBillFormat.Text == "CLOTH STORE FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenarationA5Verticle2.rpt");
                    }
                    else if (cbBillFormat.Text == "TRADERS FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardTraders.rpt");
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT2")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "MILK PRODUCT FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormatForTraders.rpt");
                    }
                    else if (cbBillFormat.Text == "F/M FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardFMFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT NEW")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormatRallavo.rpt");
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT DALDEVEL")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormatForDaldevel.rpt");
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT(WITHOUT UNITQTY)")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardWithoutUnitQty.rpt");
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT LMARGIN")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardMargin.rpt");
                    }
                    else if (cbBillFormat.Text == "TRANSPORT SIMPLE LMARGIN")
                    {
                        reportPath = Path.Combine(installpath, "Report\\TransportBillFormatLeftMargin.rpt");
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT FOR ZALRERIO")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateStandardForZalrerio.rpt");
                    }

                    // The file chosen by the format text is loaded before its data source is set.
                    rd.Load(reportPath);

                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(ds);
                    // Subreports are wired by name to the matching dataset tables; a subreport
                    // whose table is missing keeps no data.
                    foreach (ReportObject ro in rd.ReportDefinition.ReportObjects)
                    {
                        if (ro.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string name = ((SubreportObject)ro).SubreportName;
                            ReportDocument subreport = rd.Subreports[name];
                            if (name == "CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable dtt = ds.Tables["dtbilldtls"];
                                    subreport.SetDataSource(dtt);
                                }
                            }
                            else if (name == "ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable dtService = ds.Tables["ServiceDtls"];
                                    subreport.SetDataSource(dtService);
                                }
                            }
                            else if (name == "ItemDetailsRpt")
                            {
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable dt2 = ds.Tables["Bill"];
                                    subreport.SetDataSource(dt2);
                                }
                            }
                        }
                    }
                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    // Refresh re-reads the report with the data sources just set, before the
                    // viewer opens.
                    rd.Refresh();
                    ReportViewer reportViewer = new ReportViewer(rd);
                    reportViewer.Show();
                    #endregion
                }
                else if (cbBillFormat.Text == "A5 HORIZONTAL" || cbBillFormat.Text == "DAIRY FORMAT")
                {
                    query = "SELECT  *    FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + SqlText(txtBillId.Text) + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' and bc.FYearID='" + FYearId + "' AND CI.CUSTID='" + Cust + "'"; dt1 = objdal.GetDataTable(query);

                    string queryy = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + SqlText(txtBillId.Text) + "' group by bd.BillNo, GSTrate,b.StateType";
                    DataTable dt = objdal.GetDataTable(queryy);

                    string qry = "select * from CompanyDtls";
                    DataTable dtt = objdal.GetDataTable(qry);

                    if (cbBillFormat.Text == "A5 HORIZONTAL")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbBillFormat.Text == "DAIRY FORMAT")
                    {
                        reportPath = Path.Combine(installpath, "Report\\BillDairyFormat.rpt");
                    }
                    rd.Load(reportPath);

                    // The A5 horizontal layout has a fixed pair of text objects per GST rate; each
                    // row fills the pair for its rate, and other rates are not shown.
                    if (cbBillFormat.Text == "A5 HORIZONTAL")
                    {
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (dr["Rate"].ToString() == "0")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "5")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "12")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "18")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "28")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = dr["Totalamt"].ToString();
                                }
                            }
                        }
                    }
                    // Bill rows go to the first report table and company details to the second.
                    rd.SetDataSource(dt1);
                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Database.Tables[0].SetDataSource(dt1);
                    rd.Database.Tables[1].SetDataSource(dtt);
                    rd.Refresh();
                    ReportViewer reportViewer = new ReportViewer(rd);
                    reportViewer.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Swallows typed characters so the search mode can only be chosen from the list.
        /// </summary>
        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// These key handlers let the data layer turn a key press into moving to the next field.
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

        /// <summary>
        /// Recomputes the split on every edit; an empty box is reset to "0", which re-fires this
        /// handler.
        /// </summary>
        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Upper-cases the first character typed, then lets the data layer filter single quotes.
        /// </summary>
        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbSearchParam.SelectionStart == 0)
                e.KeyChar = char.ToUpper(e.KeyChar);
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
        /// Any error while switching panels is ignored.
        /// </summary>
        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Live preview of how the typed amount splits. For a payment, amount plus existing advance
        /// is compared with the combined due; for an advance return, the advance left after the
        /// return is shown.
        /// </summary>
        private void pay()
        {
            try
            {
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    // Without a combined due there is nothing to split, so the amount is reset to
                    // "0".
                    if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty)
                    {
                        if (txtAdvance.Text == string.Empty) txtAdvance.Text = "0";
                        // Example: payment 500, advance 100, due 450: 600 exceeds 450, so current
                        // pending becomes 0 and current advance 150.
                        if ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) > Convert.ToDouble(txtBillDue.Text))
                        {
                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) - Convert.ToDouble(txtBillDue.Text)).ToString();
                        }
                        else
                        {
                            // Example: payment 200, advance 50, due 450: current pending is 200,
                            // shown in red.
                            txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = System.Drawing.Color.Red;
                            // With a positive due the surplus is cleared; with due zero or below,
                            // the earlier current advance is kept.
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
                else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                {
                    // Example: advance 1000 and return 300 show 700, rounded to two places; a
                    // return above the advance shows 0.
                    double advOrig = Convert.ToDouble(txtAdvance.Text);
                    double advCur = Convert.ToDouble(txtPaymentNow.Text);
                    if (advOrig > 0)
                    {
                        if (advOrig > 0 && advCur <= advOrig)
                        {
                            txtCurrentAdvance.Text = Math.Round(advOrig - advCur, 2).ToString();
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
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Combined due is pending plus opening, e.g. 300 + 150 = 450; any conversion error leaves
        /// the box unchanged.
        /// </summary>
        private void due()
        {
            try
            {
                double due = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtBillDue.Text = Convert.ToString(due);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Pending, opening and advance all re-run due() before pay(), so pay() always reads the
        /// new combined due.
        /// </summary>
        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex) { }
        }

        private void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Changing the mode clears the search text and rebinds the list and autocomplete for that
        /// mode.
        /// </summary>
        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbSearchParam.Select();
                cbSearchParam.Text = "";
                if (dropDownSearchBy.SelectedItem.Equals("Bill No"))
                {
                    // Only active bills of type 'Bill' in this year are offered, newest first.
                    objdal.bindComboBox(cbSearchParam, "Billid", "Billno", "bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill' ORDER BY BillId DESC");
                    objdal.AutoComplete(cbSearchParam, "SELECT Billno FROM bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill'");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                {
                    // Customer names come from the whole master table, not only customers with
                    // bills.
                    objdal.bindComboBox(cbSearchParam, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT Custname FROM CustomerMaster");
                }

            }
            catch (Exception ex) { }
        }

        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Clicking selects the whole amount so typing replaces it.
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            txtPaymentNow.SelectAll();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the form; the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            { this.Close(); }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Relabels the amount box for the chosen type and recomputes the preview, because pay()
        /// splits differently for each type.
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

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On leaving the box, the data layer changes word initials to upper case.
        /// </summary>
        private void txtBankName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtBankName);
        }

        private void txtcheque_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtcheque);
        }
        /// <summary>
        /// Blocks typing a single quote into the search text.
        /// </summary>
        private void cbSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
    }
}
