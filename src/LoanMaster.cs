/*
 * Runs a loan screen with two modes picked in cbLoan: LOAN ENTRY records a new loan for a
 * customer, and LOAN PAY applies a repayment to that customer's open loan for the current
 * financial year. A search by customer name or id fills the read-only balance boxes from
 * LoanMaster, CustomerMaster and CustomerOpening, filtered by the year id held in FYearId. Any
 * change to the pending, opening or advance box calls due() to total what is owed and then pay()
 * to preview the balance left after the typed amount. Submitting builds SQL statements, queues
 * them in the data-access object's shared transaction table and runs them as one batch. The Load
 * handler must run first, because it creates those tables and sets FYearId and UserId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public partial class LoanMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single-column table with a "TransactionQuery" column, created in Load and cleared at the
        /// start of each submit; the submit statements themselves are queued in
        /// objdal.dtTransaction.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Shared data-access object used for every query, for the keyboard helpers, and as holder
        /// of dtTransaction and dtTransactionForDataSet, which Load creates before any submit or
        /// print can use them.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// Holds the latest search result; each search clears it and then replaces it with the new
        /// query result.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Report document reused by every duplicate-bill print; each print loads a new layout into
        /// it before binding data.
        /// </summary>
        private ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Set to "1" when the fallback search finds the customer through CustomerOpening and to
        /// "0" when nothing is found; only "0" clears the form and reports no record.
        /// </summary>
        private string flag = "";
        /// <summary>
        /// Customer id of the last successful search; it is the key for every insert, update and
        /// receipt, and the pay path converts it with Convert.ToInt32, so it must hold a numeric id
        /// by then.
        /// </summary>
        string Cust = "";
        string totBillAmt = "";

        string PrevFyearId = "";
        /// <summary>
        /// TableName and query form the name/SQL pairs added to dtTransactionForDataSet; each pair
        /// becomes one named table in the DataSet a report is built from.
        /// </summary>
        string TableName = "";
        string FyearIdValue = "";
        string str = "";
        public bool IsMsg = false;

        public string RegID;
        /// <summary>
        /// Set in Load to the lower-cased company name from the data-access class; Load checks it
        /// to decide how the payment date range and year picker are set up.
        /// </summary>
        public string CName;
        public string Contactno;
        public string Email;
        public string Caddress;
        public string GSTIN;

        /// <summary>
        /// Financial year id, as text, that every query here filters on; Load copies it from
        /// objdal, and picking a year in cbFinancialYear replaces it with the id looked up for that
        /// year.
        /// </summary>
        string FYearId;
        string UserId;
        string query = "";
        /// <summary>
        /// Numeric id found for the year picked in cbFinancialYear, before it is copied into
        /// FYearId as text.
        /// </summary>
        int isActiveYear;

        /// <summary>
        /// Builds the controls only when the session's active flag is the string "True"; otherwise
        /// it shows a message and leaves InitializeComponent uncalled, so the form has no controls
        /// and the Load handler wired there never fires.
        /// </summary>
        public LoanMaster()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                // The message names the financial year by the calendar years of the session's
                // start and end dates.
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        /// <summary>
        /// Looks up the customer in the search box and fills the customer and loan boxes; in LOAN
        /// PAY mode it reads the loan row for the year, otherwise it reads the bare customer with
        /// zero loan values, and if that finds nothing it falls back to the customer's
        /// CustomerOpening row.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                PrevFyearId = "";

                // Stops only when both the search-by list and the parameter box show "--Select--";
                // every other combination goes on to the query.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select BillNo or CustomerName.");
                    return;
                }
                else
                {
                    dt.Clear();
                    string squaery = "";
                    string s = "";

                    // Builds the WHERE fragment for the chosen column; doubling single quotes
                    // keeps a typed name such as O'Neil inside the N'' literal as O''Neil. If
                    // neither item is selected, the fragment stays empty.
                    if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
                    {
                        s = " Custname=N'" + cbSearchParam.Text.Trim().Replace("'", "''") + "' ";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("Customer Id"))
                    {
                        s = " Custid=N'" + cbSearchParam.Text.Trim().Replace("'", "''") + "' ";
                    }

                    // LOAN PAY joins LoanMaster to CustomerMaster and keeps only loans of the
                    // current year id; the fragment is qualified with "ci." because both tables
                    // carry a Custid column.
                    if (cbLoan.Text == "LOAN PAY")
                    {
                        // Grouping by every selected column collapses identical loan rows, and
                        // ordering by name makes row 0, the only row used below, the
                        // alphabetically first match.
                        squaery = "select ci.Custid, ci.Custname,ci.Contno,ISNULL(l.LoanAmt,0) as LoanAmt,ISNULL(l.LoanPaid,0) as Loanpaid,ISNULL(l.Loandue,0) as Loandue,l.Fyearid from LoanMaster l inner join CustomerMaster ci on l.Custid=ci.Custid where  ci." + s + " AND l.FYearId='" + FYearId + "' group by ci.Custid,ci.Custname,ci.Contno,l.Fyearid ,l.LoanPaid,l.Loandue,l.LoanAmt order by ci.Custname  asc";
                    }
                    else
                    {
                        // LOAN ENTRY needs only the customer, so the loan columns are returned as
                        // literal zeros and the boxes show 0.
                        squaery = "select Custid,Custname,Contno,0 AS LoanAmt,0 AS LoanPaid,0 AS Loandue from CustomerMaster where " + s + " group by Custid,Custname,Contno order by Custname  asc";
                    }
                   
                    dt = objdal.GetDataTable(squaery);
                    if (dt.Rows.Count > 0)
                    {
                        // Each assignment to txtpending, txtopening and txtAdvance raises its
                        // TextChanged handler, which reruns due() and pay(), so the preview boxes
                        // follow the newly loaded values.
                        txtBillId.Text = Convert.ToString(dt.Rows[0]["Custid"]);
                        lblBillId.Text = "CUSTOMER ID";
                        btndupbill.Visible = false;
                        cbBillFormat.Visible = false;
                        lblBillFormat.Visible = false;
                        Cust = Convert.ToString(dt.Rows[0]["Custid"]);
                        txtCustomerName.Text = Convert.ToString(dt.Rows[0]["Custname"]);
                        txtCustomerContact.Text = Convert.ToString(dt.Rows[0]["Contno"]);
                        txtFinalBillAmount.Text = Convert.ToString(dt.Rows[0]["LoanAmt"]);
                        txtBillPaid.Text = Convert.ToString(dt.Rows[0]["LoanPaid"]);
                        txtpending.Text = Convert.ToString(dt.Rows[0]["Loandue"]);
                        // Opening balance and advance come from CustomerOpening for the same
                        // customer and year rather than from the search row.
                        txtopening.Text = clsUti.getvalue("select OpeningBal from CustomerOpening where Custid=N'" + Convert.ToString(dt.Rows[0]["Custid"]) + "' AND FYearId='" + FYearId + "'");
                        txtAdvance.Text = clsUti.getvalue("select Advance from CustomerOpening where Custid=N'" + Convert.ToString(dt.Rows[0]["Custid"]) + "' AND FYearId='" + FYearId + "'");
                    }
                    else
                    {
                        // Fallback when the first query returns nothing: the customer is found
                        // through CustomerOpening for the year, the loan boxes are set to 0, and
                        // the balances come from that opening row.
                        DataTable dtt = objdal.GetDataTable("select * from CustomerMaster ci inner join CustomerOpening co on ci.Custid=co.Custid where " + s + " AND co.FYearId='" + FYearId + "' ");
                        if (dtt.Rows.Count > 0)
                        {
                            Cust = txtBillId.Text = Convert.ToString(dtt.Rows[0]["Custid"]);
                            lblBillId.Text = "CUSTOMER ID";
                            btndupbill.Visible = false;
                            cbBillFormat.Visible = false;
                            lblBillFormat.Visible = false;
                            txtCustomerName.Text = Convert.ToString(dtt.Rows[0]["Custname"]);
                            txtCustomerContact.Text = Convert.ToString(dtt.Rows[0]["Contno"]);
                            txtFinalBillAmount.Text = "0";
                            txtBillPaid.Text = "0";
                            txtpending.Text = Convert.ToString(0);
                            txtopening.Text = Convert.ToString(dtt.Rows[0]["OpeningBal"]);
                            txtAdvance.Text = Convert.ToString(dtt.Rows[0]["Advance"]);

                            flag = "1";
                        }
                        else
                        {
                            flag = "0";
                        }

                        // Only a miss in both queries clears the form and reports that no record
                        // was found.
                        if (flag == "0")
                        {
                            clearFormFields();
                            MessageBox.Show("Record not found.");
                        }


                    }

                    // Focus moves to the amount box after every search, including one that found
                    // nothing.
                    txtPaymentNow.Select();
                }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets every entry and balance box; the payment and advance boxes go back to "0" rather
        /// than empty, while emptying the opening and pending boxes makes due() fail to parse and
        /// leave the bill-due box as it is.
        /// </summary>
        private void clearFormFields()
        {
            // Index 0 is PAYMENT; setting it raises cbPaymentType_SelectedIndexChanged, which
            // relabels the amount box and calls pay() before the other boxes are cleared.
            cbPaymentType.SelectedIndex = 0;
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtBillPaid.Text = "";
            txtBillDue.Text = "";
            txtPaymentNow.Text = "0";
            txtAdvance.Text= "0";
            btndupbill.Visible = false;
            cbBillFormat.Visible = false;
            lblBillFormat.Visible = false;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            txtpending.Text = string.Empty;
            txtCurrentAdvance.Text = "0";
        }

        /// <summary>
        /// Restricts the amount box to characters the shared float-value filter accepts.
        /// </summary>
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Saves the screen: in LOAN ENTRY it inserts a new LoanMaster row, and in LOAN PAY it
        /// queues an update to the open loan plus a receipt row and runs them together through the
        /// shared transaction table.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                dtTransaction.Clear();
                // Next receipt number is the year's highest Lrecid plus one, so a highest value of
                // 41 gives 42; an empty result, as when the year has no receipts yet, becomes 1.
                string MaxRecid = clsUti.getvalue("select max(Lrecid)+1 from LoanReceiptDtls where FYearId='" + FYearId + "'");
                if (MaxRecid == string.Empty)
                {
                    MaxRecid = Convert.ToString(1);
                }

                double payamount = 0;
                string squeryy = "";

                // A customer must have been loaded and a non-empty, non-"0" amount typed; a text
                // such as "0.00" passes this check.
                if (txtBillId.Text == "" || txtCustomerName.Text == "")
                {
                    MessageBox.Show("Please select record !");
                    return;
                }
                else if (txtPaymentNow.Text == "" || txtPaymentNow.Text == "0" || txtPaymentNow.Text == string.Empty)
                {
                    txtPaymentNow.SelectAll();
                    MessageBox.Show("Please enter Loan Amt.");
                    return;
                }


                // A customer with any loan row still showing LoanDue above zero for the year is
                // refused a new loan; otherwise the row is inserted with LoanAmt and LoanDue both
                // equal to the typed amount.
                if (cbLoan.Text == "LOAN ENTRY")
                {
                    str = "SELECT * FROM LoanMaster WHERE Custid='" + Cust + "' and LoanDue>0 and FYearId='" + FYearId + "'";
                    if (objdal.GetDataTable(str).Rows.Count > 0)
                    {
                        MessageBox.Show("This Customer have loan.", this.Text);
                        return;
                    }
                    else
                    {
                        // The timestamp is written as dd/MM/yyyy HH:mm:ss in the invariant
                        // culture, which matches the day-first style 103 that CONVERT uses to
                        // parse it back.
                        str = "Insert into LoanMaster(CustId,LoanAmt,LoanDue,LoanDate,FYearId,UserId) values('" + Cust + "',N'" + txtPaymentNow.Text.Replace("'", "''") + "',N'" + txtPaymentNow.Text.Replace("'", "''") + "',CONVERT(DATETIME,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                        if (objdal.InsertUpdateDeleteData(str) > 0)
                        {
                            MessageBox.Show("Record save successfully.");
                            clearFormFields();
                        }
                    }
                }
                else
                {
                    // The amount is capped by the total loan amount, not the amount still due;
                    // with a total of 10000 and 2000 due, a payment of 3000 passes here and is
                    // handled by the overpay branch below.
                    if (Convert.ToDouble(txtFinalBillAmount.Text) < Convert.ToDouble(txtPaymentNow.Text))
                    {
                        txtPaymentNow.SelectAll();
                        MessageBox.Show("Please enter Pay Amt less than or equal to Total Loan Amt " + txtFinalBillAmount.Text + ".");
                        return;
                    }
                    else
                    {
                        payamount = Convert.ToDouble(txtPaymentNow.Text.Trim());
                        if (payamount > 0)
                        {
                            // Reads the customer's open loans for the year; only the first row
                            // returned is updated.
                            str = "select * from LoanMaster where Custid='" + Cust + "' and LoanDue>0 and FYearId='" + FYearId + "'";
                            DataTable dt2 = objdal.GetDataTable(str);
                            if (dt2.Rows.Count > 0)
                            {
                                double loandue = 0;
                                if (payamount > 0)
                                {
                                    // Overpay case: the whole due is settled, LoanDue becomes 0
                                    // and the receipt records only the due amount; with 2000 due
                                    // and 3000 typed, LoanPaid grows by 2000, the receipt shows
                                    // 2000, and the remaining 1000 stays in payamount and is not
                                    // written by this method.
                                    if (payamount > Convert.ToDouble(dt2.Rows[0]["LoanDue"]))
                                    {
                                        payamount = payamount - Convert.ToDouble(dt2.Rows[0]["LoanDue"]);
                                        squeryy = "update LoanMaster set LoanPaid=LoanPaid+" + Convert.ToDouble(dt2.Rows[0]["LoanDue"]).ToString() + ",LoanDue='0' where Lid=N'" + dt2.Rows[0]["Lid"] + "' and FYearId='" + Convert.ToDouble(dt2.Rows[0]["FYearId"]).ToString() + "'";
                                        // Statements are queued in order, the loan update first
                                        // and then its receipt insert, and run together by the
                                        // batch call below.
                                        objdal.dtTransaction.Rows.Add(squeryy);
                                        // The receipt date is the picker's display text parsed
                                        // with style 103, so the picker's text must be in
                                        // day-first order for the date to be read correctly.
                                        squeryy = "Insert into LoanReceiptDtls(Lrecid,Lid,Custid,LoanPaid,TransDt,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + MaxRecid + "','" + dt2.Rows[0]["Lid"] + "','" + Cust + "','" + Convert.ToDouble(dt2.Rows[0]["LoanDue"]).ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankName.Text.Trim().Replace("'", "''") + "','" + txtcheque.Text.Trim().Replace("'", "''") + "','" + Convert.ToDouble(dt2.Rows[0]["FYearId"]).ToString() + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(squeryy);
                                    }
                                    else
                                    {
                                        // Partial payment: with 2000 due and 500 typed, LoanPaid
                                        // grows by 500, LoanDue becomes 1500 and the receipt
                                        // records 500.
                                        loandue = Convert.ToDouble(dt2.Rows[0]["LoanDue"]) - payamount;
                                        squeryy = "update LoanMaster set LoanPaid=LoanPaid+" + payamount.ToString() + ",LoanDue='" + loandue.ToString() + "' where Lid=N'" + dt2.Rows[0]["Lid"] + "' and FYearId='" + Convert.ToDouble(dt2.Rows[0]["FYearId"]).ToString() + "'";
                                        objdal.dtTransaction.Rows.Add(squeryy);
                                        squeryy = "Insert into LoanReceiptDtls(Lrecid,Lid,Custid,LoanPaid,TransDt,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + MaxRecid + "','" + dt2.Rows[0]["Lid"] + "','" + Cust + "','" + payamount.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankName.Text.Trim().Replace("'", "''") + "','" + txtcheque.Text.Trim().Replace("'", "''") + "','" + Convert.ToDouble(dt2.Rows[0]["FYearId"]).ToString() + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(squeryy);
                                        payamount = 0;
                                    }
                                }
                            }
                        }
                        // A non-numeric customer id makes this conversion throw, which the catch
                        // below shows as a message.
                        if (Convert.ToInt32(Cust) > 0)
                        {

                            // An empty queue means no open loan row was found, so nothing is
                            // written and the user is asked for an amount.
                            if (objdal.dtTransaction.Rows.Count > 0)
                            {
                                // Runs all queued statements in one call; a positive result counts
                                // as success and clears the form, otherwise the user is told to
                                // try again.
                                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                                {
                                    MessageBox.Show("Payment done successfully.");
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
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
      
        /// <summary>
        /// Sends a payment SMS through the gateway configured in the active 'BILL PAYMENT' row of
        /// SMSConfig and sets IsMsg to whether the request returned a response; with no active row
        /// it does nothing.
        /// </summary>
        private void sendsms()
        {
            try
            {
                DataTable dtSms = objdal.GetDataTable(" select * from SMSConfig where FormName='BILL PAYMENT' and IsActive!='DEACTIVATE'");
                // PAYMENT BALANCE PENDING DETAILS
                if (dtSms.Rows.Count > 0)
                {
                    string print = dtSms.Rows[0]["ApiKey"].ToString();
                    string contact = txtCustomerContact.Text;
                    // Message text is the config's Respect, the customer name, the config's
                    // BeforeTotalPaid, the typed amount and the config's Greeting, joined with
                    // single spaces.
                    string smsText = dtSms.Rows[0]["Respect"].ToString() + " " + txtCustomerName.Text + " " + dtSms.Rows[0]["BeforeTotalPaid"].ToString() + " " + txtPaymentNow.Text + " " + dtSms.Rows[0]["Greeting"].ToString();
                    string senderID = dtSms.Rows[0]["SenderId"].ToString();
                    // Key, sender id, phone number and message text are all passed as query-string
                    // parameters of a single GET request.
                    WebRequest request = WebRequest.Create("http://sms.gateway.example/api/mt/SendSMS?APIKey=" + print + "&senderid=" + senderID + "&channel=2&DCS=8&flashsms=0&number=" + contact + "&text=" + smsText + "&route=11");

                    try
                    {
                        // Getting a response is treated as success; the body is not read, and any
                        // failure shows a message and sets IsMsg to false.
                        WebResponse response = request.GetResponse();
                        System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
                        reader.Close();
                        IsMsg = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Check sms api.");
                        IsMsg = false;
                    }
                }
            }
            catch (Exception exx)
            {

            }
        }

        /// <summary>
        /// Resets the form fields through clearFormFields.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// Shows the bank fields to match the payment mode: index 1 (CHEQUE) shows bank name,
        /// cheque details and the required star, index 2 (BANK) shows only the bank name, and index
        /// 0 (CASH) hides the whole panel.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedIndex == 1)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                }
                else if (cbBillType.SelectedIndex == 2)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = false;
                    lblCheque.Visible = false;
                    lblStar.Visible = false;
                }
                else
                {
                    pnlBankDetails.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }  
        }

        /// <summary>
        /// Prepares the form; the shared transaction tables are created and FYearId and UserId
        /// copied first, because the selections set afterwards raise handlers that query or
        /// recalculate with them.
        /// </summary>
        private void LoanMaster_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                CName = DataAccessLayer.DataAccessClass._CName.ToLower();
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;

                // Gives dtTransaction its single query column.
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
             
                // CASH is selected first, so visibilityBillType below hides the bank panel.
                cbBillType.SelectedIndex = 0;
                cbReportType.SelectedIndex = 1;
                // Index 1 is "Customer Name"; setting it raises
                // dropDownSearchBy_SelectedIndexChanged, which fills the parameter box with
                // customer names.
                dropDownSearchBy.SelectedIndex = 1;
                cbPaymentType.SelectedIndex = 0;
                cbBillFormat.SelectedIndex = 0;
                btndupbill.Visible = false;
                cbBillFormat.Visible = false;
                lblBillFormat.Visible = false;
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                visibilityBillType();
             
                // The year list is bound before the branch below, which selects from it.
                bindFinancialYear();

                // For the company name tested here, the payment date may fall anywhere from the
                // earliest year start to the latest year end and the year picker is shown; for
                // every other company DateRange limits the picker, FYearId is read again and the
                // year picker stays hidden.
                if (CName.Contains("dornelor printers"))
                {
                    string sqlquery = "";
                    sqlquery = "select Min(StartDate)  from FinancialYear";
                    string minyear = clsUti.getvalue(sqlquery);

                    sqlquery = "select Max(EndDate)  from FinancialYear";
                    string maxyear = clsUti.getvalue(sqlquery);

                    dtpPaymentDate.MinDate = Convert.ToDateTime(minyear);
                    dtpPaymentDate.MaxDate = Convert.ToDateTime(maxyear);

                    pnlFinancialYear.Visible = true;
                }
                else
                {
                    objdal.DateRange(dtpPaymentDate);
                    FYearId = objdal.FYearId;
                    pnlFinancialYear.Visible = false;
                    // Re-selects the newest year; if this changes the selection,
                    // cbFinancialYear_SelectedIndexChanged replaces FYearId with that year's id.
                    cbFinancialYear.SelectedIndex = 0;
                }

                // Selecting LOAN ENTRY last raises cbLoan_SelectedIndexChanged, which clears the
                // fields and lays out the entry-mode panels.
                cbLoan.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds the year picker newest-first by FYearID, showing each year as the four-digit start
        /// year, " - " and the four-digit end year; cbFinancialYear_SelectedIndexChanged relies on
        /// this layout to slice the years out of the text.
        /// </summary>
        private void bindFinancialYear()
        {
            string sqlQuery = "select Fyearid,CONVERT(varchar(4),YEAR(startdate)) +' - '+CONVERT(varchar(4),YEAR(enddate)) AS FinancialYear from FinancialYear ORDER BY FYearID DESC";

            DataTable dtFyear = objdal.GetDataTable(sqlQuery);

            if (dtFyear.Rows.Count > 0)
            {
                cbFinancialYear.DataSource = dtFyear;
                cbFinancialYear.DisplayMember = "FinancialYear";
                cbFinancialYear.ValueMember = "FYearID";
                cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
                cbFinancialYear.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reprints a customer's bill marked "DUPLICATE COPY" in the layout chosen in cbBillFormat;
        /// it first reads the customer's pending total on other bills and opening balance so both
        /// can be printed on the bill.
        /// </summary>
        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                // Sums BillDue over the customer's bills except the one in txtBillId, with the
                // customer found by name for the current year; ISNULL makes the sum 0 when there
                // are no other bills.
                string totalPending = clsUti.getvalue("SELECT ISNULL( SUM(BillDue),0) FROM bill  WHERE billno!=N'" + txtBillId.Text + "' and custid=(SELECT custid FROM CustomerMaster WHERE Custname=N'" + txtCustomerName.Text.Replace("'", "''") + "' and FYearId='" + FYearId + "')");
                string opening = clsUti.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + FYearId + "' AND CUSTID='" + Cust + "' ");

                // Empties the shared name/query table so the DataSet built below holds only this
                // print's tables.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dtBill = new DataTable();
                dtBill.Clear();
                string appDir = Application.StartupPath;

                // SIMPLE FORMAT adds four named queries, company, customer with opening row, bill
                // lines and bill settings, and hands the resulting DataSet to objdal.Print with
                // the report file name.
                if (cbBillFormat.SelectedItem.Equals("SIMPLE FORMAT"))
                {
                  TableName = "CompanyDtls";
                  query = "SELECT * FROM CompanyDtls ";
                  objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "CustomerMaster";
                    query = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId + "' AND cm.CUSTID='" + Cust + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                  TableName = "Bill";
                  // totalPending is spliced in as a bare number and opening as a quoted literal,
                  // so each bill line carries both values as extra columns.
                  query = "SELECT *,p.ItemDesc ," + totalPending + " AS valpen,'" + opening + "' as OpeningBal FROM bill b " +
                  " INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo " +
                  " full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                  " full outer join ProductDtls p on bd.Itemname=p.Itemname " +
                  " where b.flag='A' and bd.Flag='A' and   b.BillNo='" + txtBillId.Text + "' and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' and bc.FYearId='" + FYearId + "' AND b.CUSTID='" + Cust + "'";
                  objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                  TableName = "BillConfig";
                  query = "SELECT * FROM BillConfig WHERE fYearId='" + FYearId + "'";
                  objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
               
                    DataSet dst = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(dst, "BillGenerateSimple.rpt");
              }
              else if (cbBillFormat.SelectedItem.Equals("A5 VERTICAL") || cbBillFormat.SelectedItem.Equals("STANDARD FORMAT") || cbBillFormat.SelectedItem.Equals("TRANSPORT FORMAT") || cbBillFormat.SelectedItem.Equals("DAIRY FORMAT") || cbBillFormat.SelectedItem.Equals("STANDARD FORMAT FOR RENLATRA") || cbBillFormat.SelectedItem.Equals("A5 VERTICAL2"))
              {
                    // A5 VERTICAL2 adds a first column joining item name, description, HSN and
                    // unit with a tilde and spaces; the other layouts add nothing.
                    string stritem = "";
                    if (cbBillFormat.SelectedItem.Equals("A5 VERTICAL2"))
                    {
                        stritem = " bd.Itemname+'~'+ISNULL(p.ItemDesc,'')+' '+bd.HSN+' '+bd.UOM as Itemname, ";
                    }
                  
                    //1
                    TableName = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    //2
                    TableName = "Bill";
                    // Unlike the simple layout, the bill rows here are joined to CustomerMaster
                    // directly instead of using a separate customer table.
                    query = "SELECT " + stritem + " *,p.ItemDesc,'" + totalPending + "' AS valpen,'" + opening + "' as OpeningBal FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid " +
                    "full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo " +
                    "full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                    "full outer join ProductDtls p on bd.Itemname=p.Itemname " +
                    "where b.BillNo='" + txtBillId.Text + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    //3
                    TableName = "dtbilldtls";
                    // Splits GST by state type for each bill and rate: in-state bills get half the
                    // rate and half the tax as CGST and again as SGST, out-of-state bills get the
                    // full amount as IGST. At rate 18 with 180 tax, in-state gives 9 and 90 twice,
                    // out-of-state gives 18 and 180.
                    query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo " +
                    "where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + txtBillId.Text + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    //4
                    TableName = "CratesTransaction";
                    // Adds the crate rows booked against this bill in the current year.
                    query = "select * " +
                    "from CratesTransaction c INNER JOIN Bill b ON c.BillNo=b.BillNo where c.FYearId='" + FYearId + "' and b.FYearId='" + FYearId + "' and b.BillNo='" + txtBillId.Text + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    string strPrint = "";

                  // Picks the report file under the Report folder of the startup directory that
                  // matches the chosen layout.
                  if (cbBillFormat.SelectedItem.Equals("STANDARD FORMAT"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\BillGenerateStandard.rpt");
                  }
                  else if (cbBillFormat.SelectedItem.Equals("A5 VERTICAL"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\BillGenerateA5Vertical.rpt");
                  }
                  else if (cbBillFormat.SelectedItem.Equals("DAIRY FORMAT"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\DairyBillformat2.rpt");
                  }
                  else if (cbBillFormat.SelectedItem.Equals("STANDARD FORMAT FOR RENLATRA"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\BillGenerateDairyFormat.rpt");
                  }
                  else if (cbBillFormat.SelectedItem.Equals("TRANSPORT FORMAT"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\TransportBillFormat.rpt");
                  }
                  else if (cbBillFormat.SelectedItem.Equals("A5 VERTICAL2"))
                  {
                        strPrint = System.IO.Path.Combine(appDir, @"Report\BillGenerateA5Vertical2.rpt");
                  }

                    rd.Load(strPrint);

                    // Every named query runs into one DataSet, and each table is matched to the
                    // report by its name.
                    DataSet reportData = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(reportData);

                    // Only the subreport named "CgstRt" gets a source of its own, the dtbilldtls
                    // tax table, and only when the DataSet contains that table.
                    foreach (ReportObject repObj in rd.ReportDefinition.ReportObjects)
                    {
                        if (repObj.Kind == ReportObjectKind.SubreportObject)
                        {
                            string subRepName = ((SubreportObject)repObj).SubreportName;
                            ReportDocument subRepDoc = rd.Subreports[subRepName];

                            if (subRepName == "CgstRt")
                            {
                                if (reportData.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable dtDSs = reportData.Tables["dtbilldtls"];
                                    subRepDoc.SetDataSource(dtDSs);
                                }
                            }

                        }       // if       

                    }           //foreach


                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";


                    // Refresh runs after the data and the heading text are set; the viewer opens
                    // without blocking this form.
                    rd.Refresh();
                    ReportViewer rv = new ReportViewer(rd);
                    rv.Show();
              }
              else if (cbBillFormat.SelectedItem.Equals("A5 HORIZONTAL"))
              {
                    // A5 HORIZONTAL runs its queries one by one instead of through the named-query
                    // table, and binds them by table position below.
                    dtBill = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid " +
                    "full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo " +
                    "full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                    "full outer join ProductDtls p on bd.Itemname=p.Itemname " +
                    "where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + txtBillId.Text + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' and bc.FYearID='" + FYearId + "' AND CI.CUSTID='" + Cust + "'");

                    DataTable dtBDtl = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo " +
                    "where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + txtBillId.Text + "' group by bd.BillNo, GSTrate,b.StateType");

                    DataTable dt1 = objdal.GetDataTable("select * from CompanyDtls");
                    string strstart = System.IO.Path.Combine(appDir, @"Report\BillGenerateA5Horizontal.rpt");
                    rd.Load(strstart);

                    // Writes each rate's tax total and taxable total into fixed text fields for
                    // rates 0, 5, 12, 18 and 28; the rate is compared as text, so only rows whose
                    // rate prints exactly as one of these fill a field.
                    if (dtBDtl.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtBDtl.Rows)
                        {
                            if (row["Rate"].ToString() == "0")
                            {
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = row["Total"].ToString();
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = row["Totalamt"].ToString();
                            }
                            else if (row["Rate"].ToString() == "5")
                            {
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = row["Total"].ToString();
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = row["Totalamt"].ToString();
                            }
                            else if (row["Rate"].ToString() == "12")
                            {
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = row["Total"].ToString();
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = row["Totalamt"].ToString();
                            }
                            else if (row["Rate"].ToString() == "18")
                            {
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = row["Total"].ToString();
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = row["Totalamt"].ToString();
                            }
                            else if (row["Rate"].ToString() == "28")
                            {
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = row["Total"].ToString();
                                ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = row["Totalamt"].ToString();
                            }
                        }
                    }

                    // The bill table is table 0 and the company table is table 1 of this layout.
                    rd.SetDataSource(dtBill);
                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Database.Tables[0].SetDataSource(dtBill);
                    rd.Database.Tables[1].SetDataSource(dt1);
                    rd.Refresh();
                    ReportViewer rv = new ReportViewer(rd);
                    rv.Show();
              }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Marks every typed key as handled, so the search-by list can only be changed with the
        /// mouse or arrow keys.
        /// </summary>
        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This and the KeyDown handlers below all hand the key to the shared KeyDownToPressTab
        /// helper.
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
        /// Any non-empty text reruns the preview; an emptied box is reset to "0" and selected, so
        /// the next keystroke replaces it.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Upper-cases the first character typed at the start of the search box, then applies the
        /// shared single-quote key restriction.
        /// </summary>
        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbSearchParam.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Both bank-detail boxes apply the shared single-quote key restriction.
        /// </summary>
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
        /// Exceptions from the visibility update are swallowed here.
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
        /// Previews the balance after the typed amount without saving anything. In PAYMENT mode,
        /// with 5000 due and 500 advance, typing 1000 gives 3500 pending in red and no advance,
        /// while typing 5000 gives 0 pending and 500 advance. In ADVANCE RETURN mode it shows the
        /// advance left after the return.
        /// </summary>
        private void pay()
        {
            try
            {
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    // When the bill-due box is empty, as after a clear, the amount box is reset to
                    // "0" instead of computing anything.
                    if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty)
                    {
                        // An empty advance box is set to "0" so the conversions below can parse
                        // it.
                        if (txtAdvance.Text == string.Empty)
                        {
                            txtAdvance.Text = "0";
                        }
                        if ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) > Convert.ToDouble(txtBillDue.Text))
                        {
                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtBillDue.Text)).ToString();
                        }
                        else
                        {
                            txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = Color.Red;
                            // The current advance is reset only when something is due; with
                            // nothing due it keeps its last value.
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
                    // Both boxes are parsed directly here, so empty or non-numeric text throws and
                    // the catch shows the message.
                    double curadvance = Convert.ToDouble(txtAdvance.Text);
                    double returnadvance = Convert.ToDouble(txtPaymentNow.Text);

                    if (curadvance > 0)
                    {
                        if ((curadvance > 0) && (returnadvance <= curadvance))
                        {
                            // Advance held minus the amount returned, rounded to two places; 800
                            // held and 300 returned gives 500, and returning more than is held
                            // gives 0.
                            txtCurrentAdvance.Text = Math.Round((curadvance - returnadvance), 2).ToString();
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
        /// Sets the bill-due box to pending plus opening balance, so 2000 pending and 1500 opening
        /// give 3500; if either box fails to parse, the box keeps its previous value.
        /// </summary>
        private void due()
        {
            try
            {
                double sumValue = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtBillDue.Text = Convert.ToString(sumValue);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Recomputes the total due before the preview, since pay() reads the bill-due box that
        /// due() writes.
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

        /// <summary>
        /// Same recalculation as for the pending box, triggered by the opening balance.
        /// </summary>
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
        /// Rebinds the search box for the newly chosen column; exceptions are swallowed.
        /// </summary>
        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                searchBy();
            }
            catch (Exception e1)
            {

            }

        }

        /// <summary>
        /// Focuses and clears the search box, then rebinds its list and autocomplete source to
        /// customer names or ids; it runs when the search-by choice or the financial year changes.
        /// </summary>
        public void searchBy()
        {
            cbSearchParam.Select();
            cbSearchParam.Text = "";
            if (dropDownSearchBy.SelectedItem.Equals("Customer Name"))
            {
                // The name lookup binds both the id and the name columns, while the id lookup
                // binds the id alone.
                objdal.bindComboBox(cbSearchParam, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbSearchParam, "SELECT Custname FROM CustomerMaster");
            }
            else if (dropDownSearchBy.SelectedItem.Equals("Customer Id"))
            {
                objdal.bindComboBox(cbSearchParam, "Custid", "CustomerMaster");
                objdal.AutoComplete(cbSearchParam, "SELECT Custid FROM CustomerMaster");
            }
        }

        /// <summary>
        /// The advance feeds pay() directly, so it triggers the same recalculation as the other
        /// balance boxes.
        /// </summary>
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
        /// Clicking the amount box selects its text, so typing replaces the current value.
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            txtPaymentNow.SelectAll();
        }

        /// <summary>
        /// To overide escape button
        /// </summary>
        /// <param name="msg">Value Of msg</param>
        /// <param name="keyData">Value Of key data</param>
        /// <returns>Returns true or false</returns>

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Relabels the amount box for the chosen payment type and refreshes the preview with the
        /// new rule.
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
        /// Reads the picked year's text, such as a four-digit start year, " - " and a four-digit
        /// end year, takes the start year at offset 0 and the end year at offset 7, and finds the
        /// matching year id by text match on its dates.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string startYear = "";
                string endYear = "";

                // Skips the placeholder text a data-bound item shows before DisplayMember is set.
                if (cbFinancialYear.Text != "System.Data.DataRowView")
                {
                    startYear = cbFinancialYear.Text.Substring(0, 4);
                    endYear = cbFinancialYear.Text.Substring(7, 4);
                    str = " select fyearid from FinancialYear where StartDate like '%" + startYear + "%' and EndDate like '%" + endYear + "%'";
                    // An empty or non-numeric lookup result makes this conversion throw, leaving
                    // FYearId unchanged and showing the message.
                    isActiveYear = Convert.ToInt32(clsUti.getvalue(str));
                    FYearId = Convert.ToString(isActiveYear);
                    // The search list is rebound for the newly chosen year.
                    searchBy();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches between entry and pay layouts; it clears the fields and puts the amount and
        /// button panels back at their default positions before moving them for the chosen mode.
        /// </summary>
        private void cbLoan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                clearFormFields();
                pnlLoanAmt.Location = new Point(199, 184);
                pnlButton.Location = new Point(199, 382);

                if (cbLoan.Text == "LOAN ENTRY")
                {
                    // Entry mode shows only the amount box and the buttons, moved up to close the
                    // gap left by the hidden panels.
                    pnlPaidDtls.Visible = false;
                    pnlpending.Visible = false;
                    pnlpayMode.Visible = false;
                    pnlDate.Visible = false;
                    pnlBankDetails.Visible = false;
                    btnSubmit.Text = "&SUBMIT";
                    pnlLoanAmt.Location = new Point(477, 78);
                    pnlButton.Location = new Point(191, 140);
                    lblCurrentPayment.Text = "LOAN AMOUNT";
                }
                else
                {
                    // Pay mode shows the balance, pending, payment-mode and date panels again and
                    // labels the button PAY.
                    pnlPaidDtls.Visible = true;
                    pnlpending.Visible = true;
                    pnlpayMode.Visible = true;
                    pnlDate.Visible = true;
                    btnSubmit.Text = "&PAY";
                    lblCurrentPayment.Text= "REGULAR EMI";
                }
            }
            catch (Exception ex)
            {

            }
        }

        
    }
}
