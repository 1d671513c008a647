/*
 * Records a supplier-wise credit or debit note. The user picks a supplier by name or contact.
 * Search loads that supplier's approved purchase totals, opening balance and advance into
 * read-only boxes. The TextChanged handlers of those boxes chain due() and pay() to recompute the
 * all-pending amount, current pending and current advance as the note amount is typed. Submit
 * queues every SQL statement in objdal.dtTransaction, sends them to InsertUpdateDeleteData in one
 * call, and on success prints the note with a Crystal report. Search must run before Submit
 * because it sets the shared StoreId, PPID and InvoiceNo fields. Load must run before either,
 * since it sets FYearId and UserId and creates the transaction tables.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public class SupplierwiseCrDrNote : Form
    {
        
        public bool IsMsg;
        public string RegID;
        public string CName;
        public string Contactno;
        public string Email;
        public string Caddress;
        public string GSTIN;
        /// <summary>
        /// Escape closes the form. The key is still passed to the base class afterwards, so other
        /// shortcut handling runs as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Holds dtTransaction (the SQL statements to run together on submit) and
        /// dtTransactionForDataSet (name/query pairs for the printed report). It also supplies
        /// FYearId and UserId.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// getvalue runs a query and returns its single value as a string; this form compares that
        /// string with string.Empty or converts it to double.
        /// </summary>
        CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// Replaced by the search result table on each search; only its first row is read.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
      
        /// <summary>
        /// The report document shared by both print paths. Each Load call replaces whatever report
        /// definition it held before.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// Copied from objdal in the Load handler. Every query in this form filters on FYearId, so
        /// nothing here works before Load has run.
        /// </summary>
        String FYearId, UserId;
        String flag = "";
        String StoreId = "";
        bool isAdvanceReturning;
        
        String totBillAmt = "";
        /// <summary>
        /// PPID and InvoiceNo are set by the search and written into the note header on submit.
        /// PurId is the next PurRecId (max + 1) and is shared by every receipt row that one submit
        /// inserts. purrec holds the last queued statement text.
        /// </summary>
        String InvoiceNo = "", PPID = "", PurId = "", purrec = "";
        /// <summary>
        /// The controls are built only when DataAccessClass._IsActive is the string "True".
        /// Otherwise only a message is shown. Because the Load handler is attached inside
        /// InitializeComponent, Load logic does not run in that case either.
        /// </summary>
        public SupplierwiseCrDrNote()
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
        /// Validates the selections, then fills the read-only boxes from the supplier's aggregated
        /// approved purchases for the current year. It also records the supplier's lowest
        /// non-returned purchase id and its invoice number in fields for the later submit.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A search is refused only when both the search-by box and the search value still
                // show "--Select--". The reason box is checked against the upper-case "--SELECT--"
                // that it actually contains.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--" && cbSearchParam.Text == "--Select--")
                {
                    MessageBox.Show("Please select PURCHASE NO or SUPPLIER NAME.");
                    return;
                }
                else if(cbReason.SelectedItem.ToString() == "--SELECT--")
                {
                    MessageBox.Show("Please select Reason for issuing note.");
                    return;
                }

                // The amount label follows the chosen reason. pay() and Submit compare
                // cbReason.Text with these same literal texts.
                if(cbReason.Text == "SUPPLIER WISE CREDIT NOTE")
                {
                    lblCrDrNote.Text = "CREDIT NOTE";
                }
                else if(cbReason.Text == "SUPPLIER WISE DEBIT NOTE")
                {
                    lblCrDrNote.Text = "DEBIT NOTE";
                }
                dt.Clear();
                string sql = "";
                // cbSearchParam.SelectedValue is expected to carry the StoreId column bound in
                // dropDownSearchBy_SelectedIndexChanged. isnull returns 0 when the supplier has no
                // purchase that is not flagged 'R' this year, and that 0 then flows into the
                // InvoiceNo lookup and the note header.
                String sql1 = "select isnull(min(PPId),0) from PurchaseProduct where StoreId='" + cbSearchParam.SelectedValue + "' AND flag<>'R' and FYearId=" + FYearId;
                this.PPID = objCU.getvalue(sql1);
                sql1 = "select isnull(InvoiceNo,0) from PurchaseProduct where StoreId='" + cbSearchParam.SelectedValue + "' and PPId=" + PPID + " AND flag<>'R' and FYearId=" + FYearId;
                this.InvoiceNo = objCU.getvalue(sql1);
                // Single quotes are doubled so the typed text stays inside its N'...' literal.
                string searchText = cbSearchParam.Text.Trim().Replace("'", "''");
                // If the search-by box holds neither supported text, sql stays empty and the empty
                // string is what GetDataTable receives.
                if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER CONTACT"))
                {
                    // RemainDrAmt is moved from due to paid in both sums. For example, FinalPurAmt
                    // 1000, PurPaid 300, PurDue 700 and RemainDrAmt 50 show as paid 350 and due
                    // 650. Only rows with flag 'A' and ApproveType 'Approve' are counted.
                    sql = "select ci.StoreId, ci.StoreName,ci.Contno,sum(b.FinalPurAmt) as FinalPurAmt,sum(b.PurPaid)+sum(RemainDrAmt) as PurPaid,sum(b.PurDue)-sum(b.RemainDrAmt) as PurDue from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where ci.Contno=N'" + searchText + "' AND flag='A' AND b.FYearId='" + FYearId + "' and ApproveType='Approve'   group by ci.StoreId,ci.StoreName,ci.Contno order by ci.StoreName asc";
                }
                else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                    sql = "select ci.StoreId, ci.StoreName,ci.Contno,sum(b.FinalPurAmt) as FinalPurAmt,sum(b.PurPaid)+sum(RemainDrAmt) as PurPaid,sum(b.PurDue)-sum(b.RemainDrAmt) as PurDue from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where ci.StoreName=N'" + searchText + "' AND flag='A' AND b.FYearId='" + FYearId + "' and ApproveType='Approve'   group by ci.StoreId,ci.StoreName,ci.Contno order by ci.StoreName asc";
                }
           
                dt = objdal.GetDataTable(sql);
                // Rows are grouped per supplier and ordered by name, and only the first row is
                // shown, so a contact shared by several suppliers loads the first of them
                // alphabetically.
                if (dt.Rows.Count > 0)
                {
                    // STORE ID is written into the bill-number box and the label is renamed to
                    // match, so txtBillId holds the supplier id from here on.
                    txtBillId.Text = Convert.ToString(dt.Rows[0]["StoreId"]);
                    lblBillId.Text = "STORE ID";
                    btndupbill.Visible = false;
                    StoreId = Convert.ToString(dt.Rows[0]["StoreId"]);
                    txtCustomerName.Text = Convert.ToString(dt.Rows[0]["StoreName"]);
                    txtCustomerContact.Text = Convert.ToString(dt.Rows[0]["Contno"]);
                    txtFinalBillAmount.Text = Convert.ToString(dt.Rows[0]["FinalPurAmt"]);
                    txtBillPaid.Text = Convert.ToString(dt.Rows[0]["PurPaid"]);
                    // Setting txtpending fires due() and pay() while txtopening still holds its
                    // previous text. The opening balance assignment two lines below fires them
                    // again, and only that second pass sees both new values.
                    txtpending.Text = Convert.ToString(dt.Rows[0]["PurDue"]);
                    // If the supplier has no opening row for the year, these boxes receive
                    // whatever getvalue returns. A non-numeric value makes due() fail silently,
                    // and txtBillDue keeps its earlier text.
                    txtopening.Text = objCU.getvalue("select OpeningBal from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");
                    txtAdvance.Text = objCU.getvalue("select Advance from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");

                }
            }
            catch (Exception ex)
            {
                // Search errors are only logged through SendExcepToDB; the user sees no message.
                DataAccessClass.SendExcepToDB(ex);
            }
        }


        /// <summary>
        /// Resetting txtPaymentNow to "0" fires pay(), and emptying txtpending and txtopening fires
        /// due(), which then fails on the empty text and leaves txtBillDue as set just above.
        /// ddlan.SelectedIndex = 0 needs at least one item in the bank list.
        /// </summary>
        void clearFormFields()
        {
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
            txtRemark.Text = string.Empty;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            ddlan.SelectedIndex = 0;
           
            txtBankName.Text = string.Empty;
            txtcheque.Text = string.Empty;
            
        }

        /// <summary>
        /// Allows only digits, backspace (char 8) and a single dot that is not the first character.
        /// For example, with "12." already typed a second '.' is rejected. Text pasted into the box
        /// is not filtered here.
        /// </summary>
        void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtPaymentNow.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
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

      
      
        /// <summary>
        /// The indexes follow cbBillType's item order CASH, CHEQUE, BANK. CHEQUE shows bank name
        /// and cheque fields with the required star. BANK shows only the bank name. CASH hides both
        /// bank panels.
        /// </summary>
        void visibilityBillType()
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
        /// The order of steps matters. FYearId and UserId must be copied before any query is built,
        /// and the transaction tables must exist before Submit or printing adds rows to them. The
        /// index assignments below fire their SelectedIndexChanged handlers: bill type 0 hides the
        /// bank panels, search-by 1 binds suppliers by name, and reason 0 resets the amount to "0".
        /// </summary>
        void SupplierwiseCrDrNote_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label takes the form caption.
                lblItemsHeader.Text = this.Text;

                objdal.DateRange(dtpPaymentDate);


                FYearId = objdal.FYearId;

                UserId = objdal.UserId;

                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();

                cbBillType.SelectedIndex = 0;
                dropDownSearchBy.SelectedIndex = 1;

                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled = false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;

                visibilityBillType();
                btndupbill.Visible = false;

                bindBankName();
                cbReason.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the account combo with SubId/SubHead rows filtered on MainId '7'. Submit only
        /// checks that some entry is selected; the bank text it stores comes from txtBankName.
        /// </summary>
        void bindBankName()
        {
            try
            {
               objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7'");
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Every key press is swallowed, so the search-by choice can only be changed by picking an
        /// item, never by typing.
        /// </summary>
        void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This and the matching KeyDown handlers below all delegate to objdal.KeyDownToPressTab
        /// with the control that raised the event.
        /// </summary>
        void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtCustomerContact_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtFinalBillAmount_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtBillPaid_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtBillDue_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtPaymentNow_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// The condition is true for any non-empty text. Clearing the box writes "0" back, which
        /// raises TextChanged again and recomputes through pay().
        /// </summary>
        void txtPaymentNow_TextChanged(object sender, EventArgs e)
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
        /// The single-quote key filtering for the search, bank and cheque boxes is delegated to
        /// objdal.KeyPressForSingleQuoteRestriction.
        /// </summary>
        void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        void txtBankName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        void txtcheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        void txtBankName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// Any error while switching the visible bank fields is ignored.
        /// </summary>
        void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Derives current pending and current advance from the typed amount, the all-pending
        /// amount (txtBillDue) and the existing advance. It only acts when both the amount and
        /// txtBillDue are non-empty; otherwise it puts "0" back in the amount box.
        /// </summary>
        void pay()
        {
            
            try
            {
                if (txtPaymentNow.Text.Trim() != "" && txtBillDue.Text.Trim() != string.Empty )
                {
                    // An empty advance box is treated as "0" so the arithmetic below can convert
                    // it.
                    if (txtAdvance.Text == string.Empty)
                    {
                        txtAdvance.Text = "0";
                    }
                    if (cbReason.Text == "SUPPLIER WISE DEBIT NOTE")
                    {
                        // Debit case where amount plus advance exceeds the due amount. For
                        // example, due 500, advance 100 and amount 450 give 550 > 500, so pending
                        // becomes 0 and current advance becomes 50.
                        if ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) > Convert.ToDouble(txtBillDue.Text))
                        {
                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) - Convert.ToDouble(txtBillDue.Text)).ToString();

                        }
                        else
                        {
                            // Otherwise the remainder stays pending and is shown in red. For
                            // example, due 500, advance 100 and amount 300 give pending 100.
                            txtCurrPending.Text = Convert.ToString((Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text)) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = Color.Red;

                            // Current advance is zeroed only when something is actually due.
                            if (Convert.ToDouble(txtBillDue.Text) > 0)
                            {
                                txtCurrentAdvance.Text = "0";
                            }
                        }
                    }
                    else if (cbReason.Text == "SUPPLIER WISE CREDIT NOTE")
                    {
                        txtCurrPending.ForeColor = Color.Black;
                        txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) + Convert.ToDouble(txtPaymentNow.Text));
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
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// All pending = pending purchases + opening balance, for example 650 + 200 = 850. Empty or
        /// non-numeric text in either box makes the conversion throw, and txtBillDue is left
        /// unchanged.
        /// </summary>
        void due()
        {
            
            try
            {
                double billDue;
                billDue = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtBillDue.Text = Convert.ToString(billDue);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Both steps run because pay() reads the txtBillDue value that due() has just written.
        /// </summary>
        void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }
        void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebinds the search value box for the chosen mode. Both modes keep StoreId as the bound
        /// value column, so the search queries that use SelectedValue get a store id either way.
        /// Choosing "--Select--" leaves the previous list in place.
        /// </summary>
        void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
           try
            {
                cbSearchParam.Select();
                if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                   
                    objdal.bindComboBox(cbSearchParam, "StoreId", "StoreName", "SupplierMaster");
                    
                    objdal.AutoComplete(cbSearchParam, "SELECT StoreName FROM SupplierMaster");
                }

                else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER CONTACT"))
                {
                    objdal.bindComboBox(cbSearchParam, "StoreId", "Contno", "SupplierMaster");

                    objdal.AutoComplete(cbSearchParam, "SELECT Contno FROM SupplierMaster");
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Recomputes from the advance loaded by the search, in the same order as the pending and
        /// opening handlers.
        /// </summary>
        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selecting the whole text on click lets a new amount replace the old one.
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            txtPaymentNow.SelectAll();
        }

        /// <summary>
        /// Queues all statements for the note and runs them in one InsertUpdateDeleteData call; a
        /// return value greater than 0 counts as success. Any early return leaves the queued rows
        /// unexecuted, and they are discarded by the Clear at the start of the next submit. For a
        /// debit note the amount is applied first to the opening balance and then to open purchase
        /// bills.
        /// </summary>
        private void btnUpdateRecord_Click(object sender, EventArgs e)
        {
            
            try
            {
                // The statement list is cleared first so rows left over from an aborted earlier
                // submit are not executed.
                objdal.dtTransaction.Clear();
                objCU.todaysDate();
                double paymentLeft = 0;
                double openingLeft = 0;
                
               
              
                if (txtBillId.Text == "" || txtCustomerName.Text == "" || txtCustomerContact.Text == "")
                {
                    MessageBox.Show("Please select record  !");
                }
                else if (txtPaymentNow.Text == "")
                {
                    MessageBox.Show("Please fill all the fields correctly !");
                }
                else
                {
                    this.PurId = "";
                    this.purrec = "";
                    // The next receipt id is computed once and shared by every receipt row
                    // inserted below. When getvalue returns an empty string the numbering starts
                    // at 1.
                    this.PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                    if (PurId == string.Empty)
                    {
                        PurId = Convert.ToString(1);
                    }
                    isAdvanceReturning = false;
                    if (txtPaymentNow.Text != string.Empty)
                    {
                        paymentLeft = Convert.ToDouble(txtPaymentNow.Text.Trim());
                        string remark = txtRemark.Text.Replace("'", "''");
                        string bankName = txtBankName.Text.Trim().Replace("'", "''");
                        string chequeDtls = txtcheque.Text.Trim().Replace("'", "''");
                        string sql;
                        string purchaseType="";
                        if(cbReason.Text == "SUPPLIER WISE CREDIT NOTE")
                        {
                            purchaseType= "SupplierWiseCredit";
                        }
                       else if (cbReason.Text == "SUPPLIER WISE DEBIT NOTE")
                        {
                            purchaseType = "SupplierWiseDebit";
                        }
                        // The note header stores the PPID and InvoiceNo found by the search, the
                        // totals shown on screen and the typed amount. It records the next service
                        // date and note date as today and the purchase date from the date picker.
                        // The CONVERT calls use SQL Server date style 103.
                        sql = "Insert into PurchaseProductCreditDebitNote (StoreId,PPId,InvoiceNo,TotalPurAmt,FinalPurAmt,PurPaid,PurDue,NxtServieDt,PurDate,BankName,Chequekdtls,CreditDebitAmount,Remark,ReasonForIssuingNote,CrDrDate,FYearId,UserId,CrDrType) values('" + StoreId + "','" + PPID + "','" + InvoiceNo + "','" + txtFinalBillAmount.Text + "','" + txtFinalBillAmount.Text + "','" + txtBillPaid.Text + "','" + txtBillDue.Text + "',CONVERT(DATE,'" + DateTime.Now.ToString() + "',103),Convert(date,'" + dtpPaymentDate.Text + "',103),'" + bankName + "','" + chequeDtls + "','" + paymentLeft.ToString() + "',N'" + remark + "','" + cbReason.SelectedItem + "',CONVERT(DATE, '" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + purchaseType + "')";
                        objdal.dtTransaction.Rows.Add(sql);

                      if(cbReason.Text == "SUPPLIER WISE CREDIT NOTE")
                      {
                            // A credit note also adds a new approved purchase row whose total,
                            // final amount and due are all the note amount, with nothing paid. The
                            // next search therefore shows the supplier's due higher by that
                            // amount.
                            sql = "Insert into PurchaseProduct (StoreId,InvoiceNo,TotalPurAmt,PurDiscount,FinalPurAmt,PurPaid,PurDue,NxtServieDt,PurDate,BankName,Chequekdtls,OtherCharges,RoundOffValue,FYearId,UserId,Remark,PurchaseType,ApproveType) values('" + StoreId + "','" + InvoiceNo + "','" + paymentLeft.ToString() + "','0','" + paymentLeft.ToString() + "','0','" + paymentLeft.ToString() + "',CONVERT(DATE,'"+DateTime.Now.ToString()+"',103),Convert(date,'" + System.DateTime.Today.ToString()+ "',103),'" + bankName + "','" + chequeDtls + "','0','0','" + FYearId + "','" + UserId + "','"+ remark + "','"+ purchaseType + "','Approve')";
                            objdal.dtTransaction.Rows.Add(sql);
                        }
                        if (paymentLeft > 0)
                        {
                            if (cbReason.Text == "SUPPLIER WISE DEBIT NOTE")
                            {
                                // The balance used here is read fresh from SupplierOpening rather
                                // than from the text box, but the decision to enter this branch is
                                // based on the box.
                                if (Convert.ToDouble(txtopening.Text) > 0)
                                {
                                    string opening = objCU.getvalue("Select OpeningBal from SupplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "' ");
                                    // The amount exceeds the opening balance, so the balance is
                                    // cleared and a receipt is recorded for the full opening
                                    // amount. For example, with opening 200 and amount 300, 100 is
                                    // left for the purchase bills.
                                    if (paymentLeft > Convert.ToDouble(opening))
                                    {
                                        paymentLeft = paymentLeft - Convert.ToDouble(opening);
                                        sql = "Update SupplierOpening set OpeningBal=0 where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(sql);
                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + opening + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                        objdal.dtTransaction.Rows.Add(purrec);

                                        if (paymentLeft > 0)
                                        {
                                            if (Convert.ToDouble(txtpending.Text) > 0)
                                            {
                                                // When the remainder exceeds the bills' pending
                                                // total, it is capped at that total. For example,
                                                // with 900 left and 650 pending, only 650 reaches
                                                // the bill loop. The excess is handled through the
                                                // advance rows below.
                                                if (paymentLeft > Convert.ToDouble(txtpending.Text))
                                                {

                                                    paymentLeft = Convert.ToDouble(txtpending.Text);
                                                    

                                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                    {
                                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                                        objdal.dtTransaction.Rows.Add(purrec);
                                                       
                                                    }
                                                    else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                    {
                                                        // The new advance written to SupplierOpening is the
                                                        // current advance computed by pay().
                                                        sql = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                        objdal.dtTransaction.Rows.Add(sql);
                                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                                        objdal.dtTransaction.Rows.Add(purrec);
                                                    }

                                                }
                                            }
                                            else if (Convert.ToDouble(txtAdvance.Text) > 0)
                                            {
                                                purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId ,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                            }
                                            else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                            {
                                                sql = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where Storeid=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                objdal.dtTransaction.Rows.Add(sql);
                                                purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                                paymentLeft = 0;
                                            }


                                        }



                                    }
                                    else
                                    {
                                        // The amount fits within the opening balance, so only the
                                        // balance is reduced. For example, opening 200 and amount
                                        // 150 leave 50. paymentLeft is set to 0 in both branches
                                        // below, so the bill loop changes nothing.
                                        openingLeft = Convert.ToDouble(opening) - paymentLeft;
                                        sql = "Update SupplierOpening set OpeningBal='" + openingLeft.ToString() + "' where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(sql);

                                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            paymentLeft = 0;
                                        }
                                        else
                                        {
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + paymentLeft.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            paymentLeft = 0;
                                        }
                                    }
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                                {
                                    if (paymentLeft > 0)
                                    {
                                        sql = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(sql);
                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + paymentLeft.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        paymentLeft = 0;
                                    }
                                    
                                     
                                    
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0 && paymentLeft > 0)
                                {

                                    if (paymentLeft > Convert.ToDouble(txtpending.Text))
                                    {

                                        paymentLeft = Convert.ToDouble(txtpending.Text);
                                        

                                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                           
                                        }
                                        else if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                        {
                                            sql = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                            objdal.dtTransaction.Rows.Add(sql);
                                            // txtopening is 0 in this branch, so Bal equals the
                                            // current advance.
                                            double Bal = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "',0,'" + StoreId + "','" + Bal.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                           
                                        }



                                    }
                                }
                                // Loads the supplier's still-due purchases with RemainDrAmt
                                // already moved from due to paid, matching the search totals. The
                                // bills are then settled one after another in the order the rows
                                // come back.
                                sql = @" select b.PPId,ci.StoreName,ci.Contno,b.FinalPurAmt,b.PurPaid+b.RemainDrAmt  as PurPaid,b.Purdue-b.RemainDrAmt as Purdue,ci.StoreId,b.CreditAmount,b.DebitAmount,b.RemainDrAmt from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where b.StoreId='" + StoreId + "' AND flag='A' AND b.FYearId='" + FYearId + "' and b.PurDue>0  order by ci.StoreName asc";

                                foreach (DataRow r1 in objdal.GetDataTable(sql).Rows)
                                {
                                    double PP2 = 0;

                                    if (paymentLeft > 0)
                                    {

                                        // Strictly larger amounts settle the bill completely.
                                        // PurPaid becomes the adjusted paid plus the adjusted due,
                                        // and due and RemainDrAmt are zeroed. For example, 500
                                        // left against a due of 400 settles it and leaves 100 for
                                        // the next bill.
                                        if (paymentLeft > Convert.ToDouble(r1["PurDue"]))
                                        {
                                            paymentLeft = paymentLeft - Convert.ToDouble(r1["PurDue"]);

                                            purrec = "update PurchaseProduct set PurPaid=" + Convert.ToDouble(r1["PurPaid"]).ToString() + "+" + Convert.ToDouble(r1["PurDue"]).ToString() + ",PurDue='0',RemainDrAmt='0' where PPid=" + r1["PPid"] + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId, UserId,Remark,ApproveType) values('" + PurId + "','" + r1["PPid"] + "','" + StoreId + "','" + Convert.ToDouble(r1["PurDue"]).ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);


                                        }
                                        else
                                        {
                                            // Partial settlement, which also covers an exact
                                            // match. For example, due 400 with 100 left gives
                                            // PurDue 300 and PurPaid increased by 100. paymentLeft
                                            // then becomes 0, so later bills in the loop are
                                            // untouched.
                                            PP2 = Convert.ToDouble(r1["PurDue"]) - paymentLeft;
                                            purrec = "update PurchaseProduct set PurPaid=" + Convert.ToDouble(r1["PurPaid"]).ToString() + "+" + paymentLeft.ToString() + ",PurDue='" + PP2.ToString() + "',RemainDrAmt='0' where PPid=" + r1["PPId"] + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,ApproveType) values('" + PurId + "','" + r1["PPid"] + "','" + StoreId + "','" + paymentLeft.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankName + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "','" + remark + "','Approve')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            paymentLeft = 0;
                                        }

                                    }

                                }
                            }
                          
                            // The day book entry type and SubId depend only on the reason. The
                            // amount recorded is the typed amount, not what remained after
                            // allocation.
                            string accType = "";
                            int SubId;
                            if(cbReason.Text=="SUPPLIER WISE DEBIT NOTE")
                            {
                                accType = "Debit";
                                SubId = 151;
                            }
                            else
                            {
                                accType = "Credit";
                                SubId = 4;
                            }

                            if (cbBillType.SelectedItem.ToString() == "CASH")
                            {
                                sql = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values('0','" + StoreId + "','"+SubId+ "','" + accType + "','" + txtPaymentNow.Text.Trim() + "','By Cash','By Purchase DebitNote','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(sql);
                            }
                            else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                            {
                                sql = "Insert into DayBook(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values('0'," + StoreId + ",'" + SubId + "','" + accType + "','" + txtPaymentNow.Text.Trim() + "','By Credit','By Purchase DebitNote','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(sql);
                            }
                            else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                            {
                                sql = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,Flag)values('0'," + StoreId + ",'" + SubId + "','" + accType + "','" + txtPaymentNow.Text.Trim() + "','By Cheque','By Purchase DebitNote','" + bankName + "','" + chequeDtls + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','P')";
                                objdal.dtTransaction.Rows.Add(sql);
                            }
                            else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > -1)
                            {

                                sql = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)values('0'," + StoreId + ",'" + SubId + "','" + accType + "','" + txtPaymentNow.Text.Trim() + "','By Bank','By Purchase DebitNote','" + bankName + "','Purchase',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(sql);
                            }
                            else
                            {
                                MessageBox.Show("Please fill all manadatory fields.. (Checque details etc)");
                                return;
                            }

                        }
                        else
                        {
                            MessageBox.Show("Please enter current amount");
                            return;
                        }


                        

                        if (objdal.dtTransaction.Rows.Count > 0)
                        {
                            // On success the report is printed while StoreId and the bill type are
                            // still set, and the form is cleared afterwards.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {

                                objdal.dtTransactionForDataSet.Clear();
                                PrintShowBill();
                                clearFormFields();
                               
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try again"); return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Enter CURRENT AMOUNT greater than zero");
                        }
                    }
                   
                }

            }
            catch (Exception ex)
            {
                // Errors are both logged to the database and shown to the user.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

       
       

        /// <summary>
        /// Scratch fields reused for each name/query pair queued by PrintShowBill.
        /// </summary>
        string Tablename;
        String str;
        /// <summary>
        /// Queues four name/query pairs and builds a DataSet from them for the
        /// CrDrReceiptForPurchase report under the application's Report folder. Each query adds a
        /// constant Relid of 1 so every table shares a common column. The note tables are read for
        /// the highest CreditDebitNoteNo, or for 1 when the table is empty.
        /// </summary>
        public void PrintShowBill()
        {
            String filepath = System.Windows.Forms.Application.StartupPath;
            objdal.dtTransactionForDataSet.Clear();
            String Relid = " 1 as Relid ";
            Tablename = "CompanyDtls";
            str = "Select *," + Relid + " from CompanyDtls";
            objdal.dtTransactionForDataSet.Rows.Add(Tablename, str);

            Tablename = "SupplierMaster";
            str = "Select *," + Relid + " from SupplierMaster WHERE Storeid='" + StoreId + "'";
            objdal.dtTransactionForDataSet.Rows.Add(Tablename, str);

            Tablename = "PurchaseProductCreditDebitNote";
            // The selected payment mode is added as a PaymentMode column because the note header
            // row does not store it.
            str = "Select *,'" + cbBillType.Text + "' AS PaymentMode," + Relid + " from PurchaseProductCreditDebitNote WHERE CreditDebitNoteNo=(SELECT ISNULL(MAX(CreditDebitNoteNo),1) from PurchaseProductCreditDebitNote)";
            objdal.dtTransactionForDataSet.Rows.Add(Tablename, str);

            Tablename = "PurchaseProductDtlsCreditDebitNote";
            str = "Select *," + Relid + " from PurchaseProductDtlsCreditDebitNote WHERE CreditDebitNoteNo=(SELECT ISNULL(MAX(CreditDebitNoteNo),1) from PurchaseProductCreditDebitNote)";
            objdal.dtTransactionForDataSet.Rows.Add(Tablename, str);

            string rptpath = "";


            rptpath = Path.Combine(filepath, @"Report\CrDrReceiptForPurchase.rpt");

            rd.Load(rptpath);

            DataSet ds1;
            ds1 = objdal.GetDataSet(objdal.dtTransactionForDataSet);
            rd.SetDataSource(ds1);
            rd.Refresh();
            // The filled report opens in a separate, non-modal ReportViewer window.
            ReportViewer obj = new ReportViewer(rd);
            obj.Show();

           
        }
        void btnClearAll_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// If the static PurchaseCreditDebitNote.formflag shows this form was opened from that
        /// screen, the screen is reopened in the same MDI parent and the flag is reset before this
        /// form closes.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (PurchaseCreditDebitNote.formflag == "PurchaseCrDrNote")
            {
                PurchaseCreditDebitNote rc = new PurchaseCreditDebitNote();

                rc.MdiParent = this.ParentForm;
                rc.Show();
                PurchaseCreditDebitNote.formflag = "";
            }
            this.Close();
        }

        private void cbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            pay();
        }

        /// <summary>
        /// Prints the purchase whose PPID matches txtBillId with the PurchaseGenerateStandard
        /// report, marked "DUPLICATE COPY". The local dt and dt2 hide the fields of the same name,
        /// so the search result held in the field is untouched.
        /// </summary>
        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Clear();
                DataTable dt1 = new DataTable();
                dt1.Clear();
                DataTable dt2 = new DataTable();
                dt2.Clear();
                String filepath = System.Windows.Forms.Application.StartupPath;


                 dt = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM PurchaseProduct pp inner join SupplierMaster sm on pp.StoreId=sm.StoreId full OUTER JOIN PurchaseProductDtls pd  on pd.PPId=pp.PPId full outer join ProductDtls p on pd.Itemname=p.Itemname where pp.PPID=N'" + txtBillId.Text + "'  AND pd.FLAG='A' AND pp.FLAG='A' AND pp.FYEARID=" + FYearId + " AND pd.FYEARID=" + FYearId + "");

                // Builds the tax split for the "CgstRt" subreport. For an in-state purchase the
                // rate and amount are halved into CGST and SGST; for example, rate 18 and tax 180
                // give 9% / 90 each. An out-state purchase puts the full rate and amount under
                // IGST.
                dt1 = objdal.GetDataTable("SELECT distinct  pd.PPId,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId where  p.FYearId=" + FYearId + " and pd.FYearId=" + FYearId + " and p.Flag='A' and pd.Flag='A' and pd.PPId=N'" + txtBillId.Text + "' group by pd.PPId, GSTrate,p.StateType");

                dt2 = objdal.GetDataTable("Select * from Companydtls");

                string rptpath = "";

                
                rptpath = Path.Combine(filepath, @"Report\PurchaseGenerateStandard.rpt");
           
                rd.Load(rptpath);
                foreach (ReportObject repObj in rd.ReportDefinition.ReportObjects)
                {
                    if (repObj.Kind == ReportObjectKind.SubreportObject)
                    {
                        string subrepName = ((SubreportObject)repObj).SubreportName;
                        ReportDocument subReport = rd.Subreports[subrepName];
                        if (subrepName == "CgstRt")
                        {

                            subReport.SetDataSource(dt1);
                        }

                    }
                }
                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                
                // The main report's first table takes the purchase rows and its second table takes
                // the company details, matching the order of tables in the report file.
                rd.Database.Tables[0].SetDataSource(dt);
                rd.Database.Tables[1].SetDataSource(dt2);
                rd.Refresh();
                ReportViewer obj = new ReportViewer(rd);
                obj.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

       

        /// <summary>
        /// Resetting the amount to "0" raises txtPaymentNow's TextChanged, so pay() recomputes the
        /// pending figures under the newly chosen reason.
        /// </summary>
        private void cbReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtPaymentNow.Text = "0";
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The bank and cheque text is recased by objdal.WordInitialUpperCase when the box loses
        /// focus, before Submit reads it.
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
        /// Stays null in this form, so Dispose only reaches the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label lblItemsHeader;
        private Button btnSearch;
        private ComboBox dropDownSearchBy;
        private Label lblSearchBy;
        private Panel panel1;
        private Label lblBillDue;
        private TextBox txtBillDue;
        private Label lblCrDrNote;
        /// <summary>
        /// Holds the note amount. The designer limits it to 10 characters, and its KeyPress handler
        /// limits it to digits and one dot.
        /// </summary>
        private TextBox txtPaymentNow;
        private Label lblBillPaid;
        private Label lblFinallBillAmount;
        private Label lblCustomerContact;
        private Label lblCustomerName;
        private Label lblBillId;
        private TextBox txtBillPaid;
        private TextBox txtFinalBillAmount;
        private TextBox txtCustomerContact;
        private TextBox txtCustomerName;
        private TextBox txtBillId;
        private Panel panelEditControls;
        private TextBox txtcheque;
        private Label lblBankName;
        private TextBox txtBankName;
        /// <summary>
        /// Output of pay(): the pending amount after this note, shown in red or black depending on
        /// the reason.
        /// </summary>
        private TextBox txtCurrPending;
        private Label lblCheque;
        private Label label2;
        private Panel pnlBankDetails;
        private ComboBox cbBillType;
        private Label label8;
        private Label label6;
        private Label label7;
        /// <summary>
        /// The opening, pending and advance boxes are read-only and filled only by the search.
        /// Their TextChanged events drive due() and pay().
        /// </summary>
        private TextBox txtopening;
        private Label label9;
        private TextBox txtpending;
        private Label label10;
        private TextBox txtAdvance;
        private Button btnSubmit;
        private Button btnClearAll;
        /// <summary>
        /// Output of pay() for debit notes. Submit writes this value into SupplierOpening.Advance.
        /// </summary>
        private TextBox txtCurrentAdvance;
        private Label label20;
        private Label lblStar;
        private Button btnBack;
        /// <summary>
        /// An editable combo, so its Text can differ from its SelectedValue. The search uses
        /// SelectedValue for the PPID lookup and Text for the totals query.
        /// </summary>
        private ComboBox cbSearchParam;
        private DateTimePicker dtpPaymentDate;
        private Label label18;
        private Button btndupbill;
        private Panel pnlDdlBank;
        private Label label1;
        private ComboBox ddlan;
        private Label label5;
        /// <summary>
        /// A drop-down-only list. Its item texts are compared verbatim in the search, pay() and
        /// Submit, so renaming an item needs the same change in each of them.
        /// </summary>
        private ComboBox cbReason;
        private Label label3;
        private Label label4;
        private TextBox txtRemark;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler, including Load and Submit, which is why
        /// the constructor skips all form behaviour when it skips this call. The item orders it
        /// sets are relied on elsewhere: cbBillType as CASH, CHEQUE, BANK for visibilityBillType,
        /// dropDownSearchBy index 1 as SUPPLIER NAME in Load, and cbReason index 0 as "--SELECT--".
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.cbReason = new ComboBox();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.panelEditControls = new Panel();
            this.lblCustomerContact = new Label();
            this.lblCustomerName = new Label();
            this.pnlDdlBank = new Panel();
            this.label1 = new Label();
            this.ddlan = new ComboBox();
            this.label5 = new Label();
            this.txtCustomerContact = new TextBox();
            this.btndupbill = new Button();
            this.txtCustomerName = new TextBox();
            this.dtpPaymentDate = new DateTimePicker();
            this.label18 = new Label();
            this.btnBack = new Button();
            this.txtCurrentAdvance = new TextBox();
            this.label20 = new Label();
            this.btnClearAll = new Button();
            this.btnSubmit = new Button();
            this.label10 = new Label();
            this.txtAdvance = new TextBox();
            this.label9 = new Label();
            this.txtpending = new TextBox();
            this.label7 = new Label();
            this.txtopening = new TextBox();
            this.label6 = new Label();
            this.cbBillType = new ComboBox();
            this.lblBillId = new Label();
            this.label8 = new Label();
            this.pnlBankDetails = new Panel();
            this.lblStar = new Label();
            this.lblBankName = new Label();
            this.txtBankName = new TextBox();
            this.lblCheque = new Label();
            this.txtcheque = new TextBox();
            this.txtBillId = new TextBox();
            this.lblCrDrNote = new Label();
            this.txtCurrPending = new TextBox();
            this.label2 = new Label();
            this.lblBillDue = new Label();
            this.txtPaymentNow = new TextBox();
            this.lblBillPaid = new Label();
            this.lblFinallBillAmount = new Label();
            this.txtBillPaid = new TextBox();
            this.txtBillDue = new TextBox();
            this.txtFinalBillAmount = new TextBox();
            this.cbSearchParam = new ComboBox();
            this.btnSearch = new Button();
            this.dropDownSearchBy = new ComboBox();
            this.lblSearchBy = new Label();
            this.panelHeader = new Panel();
            this.lblItemsHeader = new Label();
            this.label4 = new Label();
            this.txtRemark = new TextBox();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.panelEditControls.SuspendLayout();
            this.pnlDdlBank.SuspendLayout();
            this.pnlBankDetails.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1354, 733);
            this.mainPanel.TabIndex = 1;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.cbReason);
            this.panelItemControls.Controls.Add(this.panel1);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.panelEditControls);
            this.panelItemControls.Controls.Add(this.cbSearchParam);
            this.panelItemControls.Controls.Add(this.btnSearch);
            this.panelItemControls.Controls.Add(this.dropDownSearchBy);
            this.panelItemControls.Controls.Add(this.lblSearchBy);
            this.panelItemControls.Location = new Point(40, 31);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1290, 743);
            this.panelItemControls.TabIndex = 11;
            // 
            // cbReason
            // 
            this.cbReason.Anchor = AnchorStyles.Top;
            this.cbReason.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReason.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbReason.FormattingEnabled = true;
            this.cbReason.Items.AddRange(new object[] {
            "--SELECT--",
            "SUPPLIER WISE CREDIT NOTE",
            "SUPPLIER WISE DEBIT NOTE"});
            this.cbReason.Location = new Point(629, 58);
            this.cbReason.Name = "cbReason";
            this.cbReason.Size = new Size(325, 32);
            this.cbReason.TabIndex = 6;
            this.cbReason.SelectedIndexChanged += new EventHandler(this.cbReason_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Teal;
            this.panel1.Location = new Point(0, 138);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1290, 6);
            this.panel1.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(383, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(240, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "REASON FOR ISSUING NOTE";
            // 
            // panelEditControls
            // 
            this.panelEditControls.BackColor = Color.WhiteSmoke;
            this.panelEditControls.Controls.Add(this.label4);
            this.panelEditControls.Controls.Add(this.txtRemark);
            this.panelEditControls.Controls.Add(this.lblCustomerContact);
            this.panelEditControls.Controls.Add(this.lblCustomerName);
            this.panelEditControls.Controls.Add(this.pnlDdlBank);
            this.panelEditControls.Controls.Add(this.txtCustomerContact);
            this.panelEditControls.Controls.Add(this.btndupbill);
            this.panelEditControls.Controls.Add(this.txtCustomerName);
            this.panelEditControls.Controls.Add(this.dtpPaymentDate);
            this.panelEditControls.Controls.Add(this.label18);
            this.panelEditControls.Controls.Add(this.btnBack);
            this.panelEditControls.Controls.Add(this.txtCurrentAdvance);
            this.panelEditControls.Controls.Add(this.label20);
            this.panelEditControls.Controls.Add(this.btnClearAll);
            this.panelEditControls.Controls.Add(this.btnSubmit);
            this.panelEditControls.Controls.Add(this.label10);
            this.panelEditControls.Controls.Add(this.txtAdvance);
            this.panelEditControls.Controls.Add(this.label9);
            this.panelEditControls.Controls.Add(this.txtpending);
            this.panelEditControls.Controls.Add(this.label7);
            this.panelEditControls.Controls.Add(this.txtopening);
            this.panelEditControls.Controls.Add(this.label6);
            this.panelEditControls.Controls.Add(this.cbBillType);
            this.panelEditControls.Controls.Add(this.lblBillId);
            this.panelEditControls.Controls.Add(this.label8);
            this.panelEditControls.Controls.Add(this.pnlBankDetails);
            this.panelEditControls.Controls.Add(this.txtBillId);
            this.panelEditControls.Controls.Add(this.lblCrDrNote);
            this.panelEditControls.Controls.Add(this.txtCurrPending);
            this.panelEditControls.Controls.Add(this.label2);
            this.panelEditControls.Controls.Add(this.lblBillDue);
            this.panelEditControls.Controls.Add(this.txtPaymentNow);
            this.panelEditControls.Controls.Add(this.lblBillPaid);
            this.panelEditControls.Controls.Add(this.lblFinallBillAmount);
            this.panelEditControls.Controls.Add(this.txtBillPaid);
            this.panelEditControls.Controls.Add(this.txtBillDue);
            this.panelEditControls.Controls.Add(this.txtFinalBillAmount);
            this.panelEditControls.Location = new Point(56, 147);
            this.panelEditControls.Name = "panelEditControls";
            this.panelEditControls.Size = new Size(1213, 565);
            this.panelEditControls.TabIndex = 3;
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.AutoSize = true;
            this.lblCustomerContact.BackColor = Color.WhiteSmoke;
            this.lblCustomerContact.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerContact.Location = new Point(757, 19);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new Size(117, 18);
            this.lblCustomerContact.TabIndex = 38;
            this.lblCustomerContact.Text = "CONTACT NO";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = Color.WhiteSmoke;
            this.lblCustomerName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new Point(490, 19);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(141, 18);
            this.lblCustomerName.TabIndex = 37;
            this.lblCustomerName.Text = "SUPPLIER NAME";
            this.lblCustomerName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlDdlBank
            // 
            this.pnlDdlBank.BackColor = Color.Transparent;
            this.pnlDdlBank.Controls.Add(this.label1);
            this.pnlDdlBank.Controls.Add(this.ddlan);
            this.pnlDdlBank.Controls.Add(this.label5);
            this.pnlDdlBank.Location = new Point(207, 322);
            this.pnlDdlBank.Name = "pnlDdlBank";
            this.pnlDdlBank.Size = new Size(249, 56);
            this.pnlDdlBank.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(220, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(16, 20);
            this.label1.TabIndex = 50;
            this.label1.Text = "*";
            // 
            // ddlan
            // 
            this.ddlan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlan.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlan.FormattingEnabled = true;
            this.ddlan.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlan.Location = new Point(5, 26);
            this.ddlan.Name = "ddlan";
            this.ddlan.Size = new Size(209, 26);
            this.ddlan.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(44, 5);
            this.label5.Name = "label5";
            this.label5.Size = new Size(141, 18);
            this.label5.TabIndex = 27;
            this.label5.Text = "ACCOUNT NAME";
            // 
            // txtCustomerContact
            // 
            this.txtCustomerContact.BackColor = Color.White;
            this.txtCustomerContact.BorderStyle = BorderStyle.FixedSingle;
            this.txtCustomerContact.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerContact.Location = new Point(760, 40);
            this.txtCustomerContact.MaxLength = 100;
            this.txtCustomerContact.Name = "txtCustomerContact";
            this.txtCustomerContact.ReadOnly = true;
            this.txtCustomerContact.Size = new Size(216, 24);
            this.txtCustomerContact.TabIndex = 2;
            this.txtCustomerContact.KeyDown += new KeyEventHandler(this.txtCustomerContact_KeyDown);
            // 
            // btndupbill
            // 
            this.btndupbill.BackColor = Color.Teal;
            this.btndupbill.FlatStyle = FlatStyle.Flat;
            this.btndupbill.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btndupbill.ForeColor = SystemColors.HighlightText;
            this.btndupbill.Location = new Point(595, 479);
            this.btndupbill.Name = "btndupbill";
            this.btndupbill.Size = new Size(216, 35);
            this.btndupbill.TabIndex = 13;
            this.btndupbill.Text = "&DUPLICATE BILL";
            this.btndupbill.UseVisualStyleBackColor = false;
            this.btndupbill.Visible = false;
            this.btndupbill.Click += new EventHandler(this.btndupbill_Click);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = Color.White;
            this.txtCustomerName.BorderStyle = BorderStyle.FixedSingle;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new Point(493, 40);
            this.txtCustomerName.MaxLength = 100;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new Size(216, 24);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.KeyDown += new KeyEventHandler(this.txtCustomerName_KeyDown);
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Checked = false;
            this.dtpPaymentDate.Location = new Point(610, 386);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new Size(215, 20);
            this.dtpPaymentDate.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(458, 392);
            this.label18.Name = "label18";
            this.label18.Size = new Size(103, 13);
            this.label18.TabIndex = 91;
            this.label18.Text = "PAYMENT DATE";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.Teal;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = SystemColors.ControlLightLight;
            this.btnBack.Location = new Point(769, 422);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(148, 35);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // txtCurrentAdvance
            // 
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Location = new Point(766, 218);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new Size(216, 20);
            this.txtCurrentAdvance.TabIndex = 8;
            this.txtCurrentAdvance.Text = "0";
            this.txtCurrentAdvance.TextAlign = HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(763, 198);
            this.label20.Name = "label20";
            this.label20.Size = new Size(141, 15);
            this.label20.TabIndex = 64;
            this.label20.Text = "CURRENT ADVANCE";
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = Color.Teal;
            this.btnClearAll.FlatStyle = FlatStyle.Flat;
            this.btnClearAll.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColor = SystemColors.HighlightText;
            this.btnClearAll.Location = new Point(534, 422);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new Size(155, 35);
            this.btnClearAll.TabIndex = 12;
            this.btnClearAll.Text = "&CLEAR";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new EventHandler(this.btnClearAll_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = Color.Teal;
            this.btnSubmit.FlatStyle = FlatStyle.Flat;
            this.btnSubmit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = SystemColors.HighlightText;
            this.btnSubmit.Location = new Point(293, 422);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(153, 35);
            this.btnSubmit.TabIndex = 11;
            this.btnSubmit.Text = "&SUBMIT";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new EventHandler(this.btnUpdateRecord_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.WhiteSmoke;
            this.label10.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(763, 138);
            this.label10.Name = "label10";
            this.label10.Size = new Size(85, 18);
            this.label10.TabIndex = 61;
            this.label10.Text = "ADVANCE";
            // 
            // txtAdvance
            // 
            this.txtAdvance.BackColor = Color.White;
            this.txtAdvance.BorderStyle = BorderStyle.FixedSingle;
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new Point(766, 159);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.ReadOnly = true;
            this.txtAdvance.Size = new Size(216, 24);
            this.txtAdvance.TabIndex = 5;
            this.txtAdvance.TextAlign = HorizontalAlignment.Right;
            this.txtAdvance.TextChanged += new EventHandler(this.txtAdvance_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.WhiteSmoke;
            this.label9.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(758, 78);
            this.label9.Name = "label9";
            this.label9.Size = new Size(159, 18);
            this.label9.TabIndex = 59;
            this.label9.Text = "PENDING AMOUNT";
            // 
            // txtpending
            // 
            this.txtpending.BackColor = Color.White;
            this.txtpending.BorderStyle = BorderStyle.FixedSingle;
            this.txtpending.Enabled = false;
            this.txtpending.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtpending.Location = new Point(761, 98);
            this.txtpending.MaxLength = 100;
            this.txtpending.Name = "txtpending";
            this.txtpending.ReadOnly = true;
            this.txtpending.Size = new Size(216, 24);
            this.txtpending.TabIndex = 2;
            this.txtpending.TextAlign = HorizontalAlignment.Right;
            this.txtpending.TextChanged += new EventHandler(this.txtpending_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.WhiteSmoke;
            this.label7.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(218, 140);
            this.label7.Name = "label7";
            this.label7.Size = new Size(164, 18);
            this.label7.TabIndex = 57;
            this.label7.Text = "OPENING BALANCE";
            // 
            // txtopening
            // 
            this.txtopening.BackColor = Color.White;
            this.txtopening.BorderStyle = BorderStyle.FixedSingle;
            this.txtopening.Enabled = false;
            this.txtopening.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtopening.Location = new Point(221, 160);
            this.txtopening.MaxLength = 100;
            this.txtopening.Name = "txtopening";
            this.txtopening.ReadOnly = true;
            this.txtopening.Size = new Size(216, 24);
            this.txtopening.TabIndex = 3;
            this.txtopening.TextAlign = HorizontalAlignment.Right;
            this.txtopening.TextChanged += new EventHandler(this.txtopening_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(440, 221);
            this.label6.Name = "label6";
            this.label6.Size = new Size(16, 20);
            this.label6.TabIndex = 51;
            this.label6.Text = "*";
            // 
            // cbBillType
            // 
            this.cbBillType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE",
            "BANK"});
            this.cbBillType.Location = new Point(218, 286);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new Size(216, 28);
            this.cbBillType.TabIndex = 9;
            this.cbBillType.SelectedIndexChanged += new EventHandler(this.cbBillType_SelectedIndexChanged);
            // 
            // lblBillId
            // 
            this.lblBillId.AutoSize = true;
            this.lblBillId.BackColor = Color.WhiteSmoke;
            this.lblBillId.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillId.Location = new Point(218, 19);
            this.lblBillId.Name = "lblBillId";
            this.lblBillId.Size = new Size(71, 18);
            this.lblBillId.TabIndex = 29;
            this.lblBillId.Text = "BILL NO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(218, 260);
            this.label8.Name = "label8";
            this.label8.Size = new Size(141, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "PAYMENT MODE";
            // 
            // pnlBankDetails
            // 
            this.pnlBankDetails.BackColor = Color.Transparent;
            this.pnlBankDetails.Controls.Add(this.lblStar);
            this.pnlBankDetails.Controls.Add(this.lblBankName);
            this.pnlBankDetails.Controls.Add(this.txtBankName);
            this.pnlBankDetails.Controls.Add(this.lblCheque);
            this.pnlBankDetails.Controls.Add(this.txtcheque);
            this.pnlBankDetails.Location = new Point(466, 260);
            this.pnlBankDetails.Name = "pnlBankDetails";
            this.pnlBankDetails.Size = new Size(570, 56);
            this.pnlBankDetails.TabIndex = 10;
            // 
            // lblStar
            // 
            this.lblStar.AutoSize = true;
            this.lblStar.BackColor = Color.Transparent;
            this.lblStar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStar.ForeColor = Color.Red;
            this.lblStar.Location = new Point(516, 29);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new Size(16, 20);
            this.lblStar.TabIndex = 52;
            this.lblStar.Text = "*";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = Color.WhiteSmoke;
            this.lblBankName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.Location = new Point(27, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new Size(104, 18);
            this.lblBankName.TabIndex = 49;
            this.lblBankName.Text = "BANK NAME";
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = SystemColors.Window;
            this.txtBankName.BorderStyle = BorderStyle.FixedSingle;
            this.txtBankName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBankName.Location = new Point(27, 23);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new Size(216, 24);
            this.txtBankName.TabIndex = 0;
            this.txtBankName.KeyDown += new KeyEventHandler(this.txtBankName_KeyDown);
            this.txtBankName.KeyPress += new KeyPressEventHandler(this.txtBankName_KeyPress);
            this.txtBankName.Leave += new EventHandler(this.txtBankName_Leave);
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.BackColor = Color.WhiteSmoke;
            this.lblCheque.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new Point(291, 3);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new Size(151, 18);
            this.lblCheque.TabIndex = 51;
            this.lblCheque.Text = "CHEQUE DETIALS";
            // 
            // txtcheque
            // 
            this.txtcheque.BackColor = SystemColors.Window;
            this.txtcheque.BorderStyle = BorderStyle.FixedSingle;
            this.txtcheque.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtcheque.Location = new Point(294, 23);
            this.txtcheque.MaxLength = 50;
            this.txtcheque.Name = "txtcheque";
            this.txtcheque.Size = new Size(216, 24);
            this.txtcheque.TabIndex = 1;
            this.txtcheque.KeyDown += new KeyEventHandler(this.txtcheque_KeyDown);
            this.txtcheque.KeyPress += new KeyPressEventHandler(this.txtcheque_KeyPress);
            this.txtcheque.Leave += new EventHandler(this.txtcheque_Leave);
            // 
            // txtBillId
            // 
            this.txtBillId.BackColor = SystemColors.ScrollBar;
            this.txtBillId.BorderStyle = BorderStyle.None;
            this.txtBillId.Enabled = false;
            this.txtBillId.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBillId.Location = new Point(218, 41);
            this.txtBillId.MaxLength = 100;
            this.txtBillId.Name = "txtBillId";
            this.txtBillId.ReadOnly = true;
            this.txtBillId.Size = new Size(216, 20);
            this.txtBillId.TabIndex = 5;
            // 
            // lblCrDrNote
            // 
            this.lblCrDrNote.AutoSize = true;
            this.lblCrDrNote.BackColor = Color.WhiteSmoke;
            this.lblCrDrNote.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCrDrNote.Location = new Point(220, 194);
            this.lblCrDrNote.Name = "lblCrDrNote";
            this.lblCrDrNote.Size = new Size(132, 18);
            this.lblCrDrNote.TabIndex = 44;
            this.lblCrDrNote.Text = "CRDR AMOUNT";
            // 
            // txtCurrPending
            // 
            this.txtCurrPending.BackColor = SystemColors.Window;
            this.txtCurrPending.BorderStyle = BorderStyle.FixedSingle;
            this.txtCurrPending.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrPending.Location = new Point(496, 214);
            this.txtCurrPending.MaxLength = 50;
            this.txtCurrPending.Name = "txtCurrPending";
            this.txtCurrPending.ReadOnly = true;
            this.txtCurrPending.Size = new Size(216, 24);
            this.txtCurrPending.TabIndex = 7;
            this.txtCurrPending.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.WhiteSmoke;
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(493, 194);
            this.label2.Name = "label2";
            this.label2.Size = new Size(169, 18);
            this.label2.TabIndex = 50;
            this.label2.Text = "CURRENT PENDING";
            // 
            // lblBillDue
            // 
            this.lblBillDue.AutoSize = true;
            this.lblBillDue.BackColor = Color.WhiteSmoke;
            this.lblBillDue.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDue.Location = new Point(493, 140);
            this.lblBillDue.Name = "lblBillDue";
            this.lblBillDue.Size = new Size(192, 18);
            this.lblBillDue.TabIndex = 46;
            this.lblBillDue.Text = "ALL PENDING AMOUNT";
            // 
            // txtPaymentNow
            // 
            this.txtPaymentNow.BackColor = SystemColors.Window;
            this.txtPaymentNow.BorderStyle = BorderStyle.FixedSingle;
            this.txtPaymentNow.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentNow.Location = new Point(218, 214);
            this.txtPaymentNow.MaxLength = 10;
            this.txtPaymentNow.Name = "txtPaymentNow";
            this.txtPaymentNow.Size = new Size(216, 24);
            this.txtPaymentNow.TabIndex = 6;
            this.txtPaymentNow.TextAlign = HorizontalAlignment.Right;
            this.txtPaymentNow.Click += new EventHandler(this.txtPaymentNow_Click);
            this.txtPaymentNow.TextChanged += new EventHandler(this.txtPaymentNow_TextChanged);
            this.txtPaymentNow.KeyDown += new KeyEventHandler(this.txtPaymentNow_KeyDown);
            this.txtPaymentNow.KeyPress += new KeyPressEventHandler(this.txtPaymentNow_KeyPress);
            // 
            // lblBillPaid
            // 
            this.lblBillPaid.AutoSize = true;
            this.lblBillPaid.BackColor = Color.WhiteSmoke;
            this.lblBillPaid.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillPaid.Location = new Point(491, 78);
            this.lblBillPaid.Name = "lblBillPaid";
            this.lblBillPaid.Size = new Size(121, 18);
            this.lblBillPaid.TabIndex = 40;
            this.lblBillPaid.Text = "PAID AMOUNT";
            // 
            // lblFinallBillAmount
            // 
            this.lblFinallBillAmount.AutoSize = true;
            this.lblFinallBillAmount.BackColor = Color.WhiteSmoke;
            this.lblFinallBillAmount.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFinallBillAmount.Location = new Point(218, 78);
            this.lblFinallBillAmount.Name = "lblFinallBillAmount";
            this.lblFinallBillAmount.Size = new Size(167, 18);
            this.lblFinallBillAmount.TabIndex = 39;
            this.lblFinallBillAmount.Text = "FINAL BILL AMOUNT";
            // 
            // txtBillPaid
            // 
            this.txtBillPaid.BackColor = Color.White;
            this.txtBillPaid.BorderStyle = BorderStyle.FixedSingle;
            this.txtBillPaid.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPaid.Location = new Point(494, 103);
            this.txtBillPaid.MaxLength = 100;
            this.txtBillPaid.Name = "txtBillPaid";
            this.txtBillPaid.ReadOnly = true;
            this.txtBillPaid.Size = new Size(216, 24);
            this.txtBillPaid.TabIndex = 1;
            this.txtBillPaid.TextAlign = HorizontalAlignment.Right;
            this.txtBillPaid.KeyDown += new KeyEventHandler(this.txtBillPaid_KeyDown);
            // 
            // txtBillDue
            // 
            this.txtBillDue.BackColor = Color.White;
            this.txtBillDue.BorderStyle = BorderStyle.FixedSingle;
            this.txtBillDue.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBillDue.Location = new Point(496, 160);
            this.txtBillDue.MaxLength = 100;
            this.txtBillDue.Name = "txtBillDue";
            this.txtBillDue.ReadOnly = true;
            this.txtBillDue.Size = new Size(216, 24);
            this.txtBillDue.TabIndex = 4;
            this.txtBillDue.TextAlign = HorizontalAlignment.Right;
            this.txtBillDue.KeyDown += new KeyEventHandler(this.txtBillDue_KeyDown);
            // 
            // txtFinalBillAmount
            // 
            this.txtFinalBillAmount.BackColor = Color.White;
            this.txtFinalBillAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtFinalBillAmount.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalBillAmount.Location = new Point(218, 103);
            this.txtFinalBillAmount.MaxLength = 100;
            this.txtFinalBillAmount.Name = "txtFinalBillAmount";
            this.txtFinalBillAmount.ReadOnly = true;
            this.txtFinalBillAmount.Size = new Size(216, 24);
            this.txtFinalBillAmount.TabIndex = 0;
            this.txtFinalBillAmount.TextAlign = HorizontalAlignment.Right;
            this.txtFinalBillAmount.KeyDown += new KeyEventHandler(this.txtFinalBillAmount_KeyDown);
            // 
            // cbSearchParam
            // 
            this.cbSearchParam.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchParam.FormattingEnabled = true;
            this.cbSearchParam.Location = new Point(651, 14);
            this.cbSearchParam.Name = "cbSearchParam";
            this.cbSearchParam.Size = new Size(362, 32);
            this.cbSearchParam.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Teal;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = SystemColors.HighlightText;
            this.btnSearch.Location = new Point(579, 98);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(135, 35);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&SEARCH";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dropDownSearchBy
            // 
            this.dropDownSearchBy.FlatStyle = FlatStyle.Flat;
            this.dropDownSearchBy.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dropDownSearchBy.FormattingEnabled = true;
            this.dropDownSearchBy.Items.AddRange(new object[] {
            "--Select--",
            "SUPPLIER NAME",
            "SUPPLIER CONTACT"});
            this.dropDownSearchBy.Location = new Point(456, 14);
            this.dropDownSearchBy.Name = "dropDownSearchBy";
            this.dropDownSearchBy.Size = new Size(189, 32);
            this.dropDownSearchBy.TabIndex = 0;
            this.dropDownSearchBy.SelectedIndexChanged += new EventHandler(this.dropDownSearchBy_SelectedIndexChanged);
            this.dropDownSearchBy.KeyDown += new KeyEventHandler(this.dropDownSearchBy_KeyDown);
            this.dropDownSearchBy.KeyPress += new KeyPressEventHandler(this.dropDownSearchBy_KeyPress);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new Point(287, 21);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new Size(162, 18);
            this.lblSearchBy.TabIndex = 5;
            this.lblSearchBy.Text = "SUPPLIER SEARCH";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.lblItemsHeader);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1354, 763);
            this.panelHeader.TabIndex = 2;
            // 
            // lblItemsHeader
            // 
            this.lblItemsHeader.AutoSize = true;
            this.lblItemsHeader.BackColor = Color.Transparent;
            this.lblItemsHeader.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsHeader.Location = new Point(476, 3);
            this.lblItemsHeader.Name = "lblItemsHeader";
            this.lblItemsHeader.Size = new Size(419, 25);
            this.lblItemsHeader.TabIndex = 0;
            this.lblItemsHeader.Text = "SUPPLIER WISE CREDIT DEBIT NOTE";
            this.lblItemsHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(492, 332);
            this.label4.Name = "label4";
            this.label4.Size = new Size(78, 18);
            this.label4.TabIndex = 94;
            this.label4.Text = "REMARK";
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new Point(493, 352);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = ScrollBars.Both;
            this.txtRemark.Size = new Size(482, 26);
            this.txtRemark.TabIndex = 95;
            // 
            // SupplierwiseCrDrNote
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupplierwiseCrDrNote";
            this.ShowIcon = false;
            this.Text = "SUPPLIER WISE CREDIT DEBIT NOTE";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SupplierwiseCrDrNote_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            this.pnlDdlBank.ResumeLayout(false);
            this.pnlDdlBank.PerformLayout();
            this.pnlBankDetails.ResumeLayout(false);
            this.pnlBankDetails.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
