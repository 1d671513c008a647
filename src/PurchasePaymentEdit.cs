/*
 * Lets a user reopen an approved supplier payment, change the amount, and save the change. The
 * user searches by purchase id or supplier name, then picks a grid row, which switches to the edit
 * panel and copies the row into the edit fields. pay() and due() recompute the pending and advance
 * figures as the amounts change. btnPayBill_Click builds SQL statements as rows of
 * objdal.dtTransaction and runs them only after the user confirms. It then refreshes the supplier
 * balance and can print a receipt. StoreId, PPID, PurReceiptId and FYearId are set on load and on
 * row click and read again at save time, so load, search and row selection must come before
 * saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class PurchasePaymentEdit : Form
    {
        /// <summary>
        /// Gives every query, grid helper and the two queued-statement tables (dtTransaction for
        /// saving, dtTransactionForDataSet for report parameters) that this form uses.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the search result shown in the grid. The supplier branch of btnPayBill_Click also
        /// assigns it, and the grid keeps its earlier DataSource because only the field is
        /// replaced.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable distinctTable;

        /// <summary>
        /// Copied from objdal on load; every search, lookup and insert is limited to this financial
        /// year.
        /// </summary>
        string FYearId = "";
        string UserId = "";
        string pnlName = "";
        /// <summary>
        /// PPID and PurReceiptId come from the clicked grid row in purchase mode. PurReceiptId is
        /// later overwritten during saving with a new receipt id or a looked-up RID.
        /// </summary>
        int PPID;
        int PurReceiptId;
        string str = "";
        string s = "";
        string StoreId = "";
        string FunAccess = "";
        string FunctionName = "";
        /// <summary>
        /// Amount taken from txtPaymentNow at save time. In supplier mode it is reduced as it is
        /// spread across the supplier's purchases, so each row sees what is left.
        /// </summary>
        double calpay;
        double PendingAmt;
        double paidamt;
        double penAmt;
        double Advance;
        double pending;
        /// <summary>
        /// Holds each SQL statement just before it is queued into objdal.dtTransaction.
        /// </summary>
        string purrec = "";
        /// <summary>
        /// Next receipt number, computed as max PurRecId + 1. The printed receipt query filters on
        /// it.
        /// </summary>
        string PurId = "";
        public PurchasePaymentEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every apostrophe so typed text can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string. Example: Bank's becomes Bank''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops only when both the search-by list and the parameter box still show
                // --Select--. If either one holds a real value, the search goes ahead.
                if ((dropDownSearchBy.SelectedItem.ToString() == "--Select--") && (cbSearchParam.Text == "--Select--"))
                {
                    MessageBox.Show("Please select PURCHASE NO or SUPPLIER NAME.");
                    return;
                }
                else
                {
                    // Empties the old result rows; GetDataTable below returns a new table that
                    // replaces dt.
                    dt.Clear();

                    if (dropDownSearchBy.SelectedItem.Equals("PURCHASE_ID"))
                    {
                       // The CTE takes approved receipt rows with a positive PurPaid, sums PurPaid
                       // over each PurRecId with a window, and numbers each receipt's rows by
                       // Receptdate. Keeping rn=1 gives one line per receipt carrying the total
                       // paid. Example: receipt 12 with rows of 300 and 200 shows once with
                       // PAID_AMOUNT 500. The result is filtered to the chosen PPID, the year and
                       // flag 'A'.
                       s = "WITH cte AS (SELECT  pd.Rid,pd.PPId,PurRecId,pd.Flag,Receptdate,BankDtls,ChequeDtls,pd.PaymentMode,pd.StoreId,pd.FYearId,PP.FinalPurAmt as FINAL_AMT, PurPaid=Sum(pd.PurPaid) OVER(partition BY PurRecId),rn = Row_number() OVER(partition BY PurRecId ORDER BY Receptdate ASC),pp.PurDue as [PUR_DUE] FROM   PurReceiptDtls pd inner Join PurchaseProduct pp on pp.PPId =pd.PPId where pd.ApproveType='Approve' and pd.PurPaid>0) SELECT PurRecId AS RECEIPT_NO, StoreName AS NAME,StoreAdd ADDRESS,Contno as CONTACT_NO,FINAL_AMT,PurPaid as PAID_AMOUNT ,PUR_DUE,Receptdate as DATE, PaymentMode AS PAYMENT_MODE,BankDtls AS BANKDTLS, ChequeDtls AS CHEQUEDTLS, c.StoreId AS STOREID,Rid,PPId FROM   cte c inner join SupplierMaster cd on c.StoreId=cd.StoreId  where rn=1 and  PPID='" + SqlText(cbSearchParam.Text) + "' and FYearId='" + FYearId + "' AND flag='A'";
                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                    {
                        // Joins receipts to PurchaseProduct on StoreId instead of PPId, so
                        // FINAL_AMT and PUR_DUE are sums over that supplier's purchase rows. It
                        // also pulls Advance and OpeningBal from SupplierOpening, which the row
                        // click copies into the edit fields.
                        s="WITH cte AS (SELECT  pd.Rid,pd.PPId,PurRecId,pd.Flag,Receptdate,BankDtls,ChequeDtls,pd.PaymentMode,pd.StoreId,pd.FYearId,sum(PP.FinalPurAmt) as FINAL_AMT, PurPaid=Sum(pd.PurPaid) OVER(partition BY PurRecId),rn = Row_number() OVER(partition BY PurRecId ORDER BY Receptdate ASC),sum(pp.PurDue) as [PUR_DUE] FROM   PurReceiptDtls pd inner Join PurchaseProduct pp on pp.StoreId =pd.StoreId where pd.ApproveType='Approve' AND pd.Purpaid >0 Group by pd.Rid,pd.PPId,PurRecId,pd.Flag,Receptdate,BankDtls,ChequeDtls,pd.PaymentMode,pd.StoreId,pd.FYearId,pd.PurPaid ) SELECT PurRecId AS RECEIPT_NO, StoreName AS NAME,StoreAdd ADDRESS,Contno as CONTACT_NO,FINAL_AMT,PurPaid as PAID_AMOUNT ,PUR_DUE,Receptdate as DATE, PaymentMode AS PAYMENT_MODE,BankDtls AS BANKDTLS, ChequeDtls AS CHEQUEDTLS,c.StoreId AS STOREID,so.Advance,so.OpeningBal FROM   cte c inner join SupplierMaster cd on c.StoreId=cd.StoreId inner join SupplierOpening so on so.StoreId=c.StoreId  where rn=1 and  cd.StoreName='" + SqlText(cbSearchParam.Text) + "' and c.FYearId='" + FYearId + "' AND flag='A'";
                    }
                }
                // If neither search mode matched, s still holds the query text from the previous
                // search.
                dt = objdal.GetDataTable(s);

                if (dt.Rows.Count > 0)
                {
                    dgvPurPaymentEdit.DataSource = dt;

                    // Rid, STOREID and PPId are only hidden, not removed, because
                    // dgvPurPaymentEdit_CellClick reads them by column name.
                    if (dropDownSearchBy.SelectedItem.Equals("PURCHASE_ID"))
                    {
                        string[] str = new string[3] { "Rid", "STOREID", "PPId" };

                        objdal.GridColumnVisibleFalse(dgvPurPaymentEdit, str);
                    }
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through SendExcepToDB and then shown to the user; the grid
                // keeps its previous contents.
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks every grid row and adds the FINAL_PUR_AMT, PUR PAID and PUR DUE cells into running
        /// totals. double.TryParse leaves 0 for empty or non-numeric cells, so such cells add
        /// nothing.
        /// </summary>
        public void SumOFColumnOfGrid()
        {
            double AmtToBePaid = 0;
            double AmtPaid = 0;
            double PendPaid = 0;
            double dqty = 0;
            double damt = 0;
            double dPenAmt = 0;

            for (int count = 0; count < dgvPurPaymentEdit.Rows.Count; count++)
            {
                double.TryParse(Convert.ToString(dgvPurPaymentEdit.Rows[count].Cells["FINAL_PUR_AMT"].Value), out AmtToBePaid);//Get data from Grid
                dqty = dqty + AmtToBePaid;

                double.TryParse(Convert.ToString(dgvPurPaymentEdit.Rows[count].Cells["PUR PAID"].Value), out AmtPaid);
                damt = damt + AmtPaid;

                double.TryParse(Convert.ToString(dgvPurPaymentEdit.Rows[count].Cells["PUR DUE"].Value), out PendPaid);
                dPenAmt = dPenAmt + PendPaid;

            }

        }

        private void PurchasePaymentEdit_Load(object sender, EventArgs e)
        {
            try
            {

                // FYearId and UserId must be copied before the dropdown index is set below.
                // Setting SelectedIndex raises SelectedIndexChanged, and
                // dropDownSearchBy_SelectedIndexChanged builds queries with FYearId.
                this.FYearId = objdal.FYearId;
            this.UserId = objdal.UserId;

                // Create DataTable for Transaction
                objdal.CreateDtTransation();
                // Create DataTable for RP
                objdal.CreateDtTransationForDataSet();

                // Picks the second entry of the search-by list as the default mode, and the first
                // entry of the payment type list.
                dropDownSearchBy.SelectedIndex = 1;
                cbPaymentType.SelectedIndex = 0;
                bindBankName();

                // The form always opens on the search panel, with the edit panel hidden.
                pnlName = "BillSearch";
                PnlVisiablity();
                // Blocks the extra new-row line and makes the grid read-only, so a click can only
                // pick an existing record.
                objdal.GridViewAllowUserToAddRows(dgvPurPaymentEdit, false);
                objdal.GridViewReadOnlyTrueFalse(dgvPurPaymentEdit, true);
                objdal.GridViewColumnHeaderCellBold(dgvPurPaymentEdit);

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void bindBankName()
        {
            try
            {
                 // Fills ddlan with SubId values and SubHead captions from SUBHEAD rows that match
                 // MainId '7' and Action 'ON'. Errors here are shown but not logged.
                 objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7' and Action ='ON'");


            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Shows one of the two panels according to pnlName and gives it a fixed pixel size. Any
        /// other value of pnlName leaves both panels as they are.
        /// </summary>
        private void PnlVisiablity()
        {
            if (pnlName == "BillSearch")
            {
                panelEditControls.Visible = false;
                pnlBillSearch.Visible = true;

                pnlBillSearch.Size = new System.Drawing.Size(1325, 719);
            }
            else if (pnlName == "BillEdit")
            {
                pnlBillSearch.Visible = false;
                panelEditControls.Visible = true;
                panelEditControls.Size = new System.Drawing.Size(1337, 709);
                panelEditControls.Location = new System.Drawing.Point(24, 45);
            }

        }
        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                

                // Moves focus to the parameter box so the user can type right after choosing a
                // mode.
                cbSearchParam.Select();

                if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                // Supplier mode binds StoreId values with StoreName captions and offers store
                // names as autocomplete.
                objdal.bindComboBox(cbSearchParam, "StoreId", "StoreName", "SupplierMaster");
                objdal.AutoComplete(cbSearchParam, "SELECT StoreName FROM SupplierMaster");
                 }
                else if (dropDownSearchBy.SelectedItem.Equals("PURCHASE_ID"))
                {
                    // Purchase mode lists PPIDs of active receipts with money paid in the current
                    // year. FYearId is concatenated here without quotes.
                    objdal.bindComboBox(cbSearchParam, "PPID", "PurReceiptDtls WHERE flag='A' AND FYearId="+ FYearId +" AND PPID >0 AND PurPaid>0", true);
                    
                    objdal.AutoComplete(cbSearchParam, "SELECT PPID FROM PurReceiptDtls WHERE flag='A' AND FYearId=" + FYearId + " AND PPID >0 AND PurPaid>0 ");
                  
                }



            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        private void dgvPurPaymentEdit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the header row (index -1) is ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // Switches to the edit panel before filling it, so the values appear as soon as
                // the row is picked.
                pnlName = "BillEdit";
                PnlVisiablity();

                txtPaymentNow.Enabled = true;

                if (dropDownSearchBy.SelectedItem.Equals("PURCHASE_ID"))
                {
                    // Purchase mode remembers PPId, Rid and STOREID in fields because
                    // btnPayBill_Click builds its statements from them.
                    txtBillId.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["RECEIPT_NO"].Value);
                    lblBillId.Text = "RECEIPT_NO";

                    btndupbill.Visible = true;

                    PPID = Convert.ToInt32(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PPId"].Value);
                    PurReceiptId = Convert.ToInt32(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["Rid"].Value);
                    StoreId = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["STOREID"].Value);
                    txtCustomerName.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["NAME"].Value);
                    txtCustomerContact.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["CONTACT_NO"].Value);
                    txtFinalBillAmount.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["FINAL_AMT"].Value);
                    // The current paid amount goes into both txtPaymentNow and txtPreBillPaid.
                    // pay() and the save logic compare the new amount against the previous one.
                    txtPaymentNow.Text = txtPreBillPaid.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PAID_AMOUNT"].Value);
                    txtpending.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PUR_DUE"].Value);
                    cbBillType.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PAYMENT_MODE"].Value);
                    txtBankName.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["BANKDTLS"].Value);
                    txtcheque.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["CHEQUEDTLS"].Value);
                    // Opening balance and advance are read fresh from supplierOpening for this
                    // store and year, because the purchase-mode grid has no such columns.
                    txtopening.Text = objCU.getvalue("select OpeningBal from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");
                    txtAdvance.Text = objCU.getvalue("select Advance from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'");
                    // Throws FormatException if the advance text is empty or not numeric; the
                    // catch below then shows the message.
                    Advance = Convert.ToDouble(txtAdvance.Text.Trim());

                }

                else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                    // Supplier mode has no receipt id, so the store id is shown in txtBillId and
                    // kept in StoreId for saving.
                    StoreId= txtBillId.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["STOREID"].Value);//SupplierId
                    lblBillId.Text = "STORE ID";

                    txtCustomerName.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["NAME"].Value);//Supplier
                    txtCustomerContact.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["CONTACT_NO"].Value);//Supplier
                    txtFinalBillAmount.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["FINAL_AMT"].Value);
                    txtPaymentNow.Text = txtPreBillPaid.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PAID_AMOUNT"].Value);
                    txtpending.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PUR_DUE"].Value);

                    // The supplier-mode query already returned OpeningBal and Advance, so they
                    // come straight from the grid row.
                    txtopening.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["OpeningBal"].Value);
                    txtAdvance.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["Advance"].Value);

                    cbBillType.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["PAYMENT_MODE"].Value);
                    txtBankName.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["BANKDTLS"].Value);
                    txtcheque.Text = Convert.ToString(dgvPurPaymentEdit.Rows[e.RowIndex].Cells["CHEQUEDTLS"].Value);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Unbinding the grid means returning to search shows an empty grid until the next
                // search.
                if (dgvPurPaymentEdit.DataSource != null)
                {
                    dgvPurPaymentEdit.DataSource = null;
                }
                pnlName = "BillSearch";
                PnlVisiablity();
            }

            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void pay()
        {
            try
            {
                //Calculate Due Amount after Entering Payment Amount.
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    // Works only when both the new and the previous payment boxes are non-blank.
                    // Otherwise it writes 0 into the payment box and selects it, so the next
                    // keystroke replaces it.
                    if (((txtPaymentNow.Text.Trim()) != "") && ((txtPreBillPaid.Text.Trim()) != string.Empty))
                    {
                        if (txtAdvance.Text == string.Empty) { txtAdvance.Text = "0"; }
                        if (txtpending.Text == string.Empty) { txtpending.Text = "0"; }

                        if (txtpending.Text == string.Empty) { txtpending.Text = "0"; }
                        // Decides whether the new payment plus advance covers the pending amount.
                        // The result drives the current pending and current advance figures.
                        if (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtpending.Text))
                        {
                            txtCurrPending.Text = "0";
                            if (Convert.ToDouble(txtPaymentNow.Text) <= Convert.ToDouble(txtFinalBillAmount.Text))
                            {
                                // Payment within the bill total: current pending = pending −
                                // advance − new payment + previous payment. Example: final 1000,
                                // paid 600, pending 400, no advance, new payment 700 gives 400 − 0
                                // − 700 + 600 = 300.
                                txtCurrPending.Text = (Convert.ToString(Convert.ToDouble(txtpending.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtPreBillPaid.Text.Trim())));
                            }
                            else
                            {
                                // Payment above the bill total: the excess becomes advance,
                                // computed as payment + advance − previous payment − pending.
                                // Example: 1200 + 0 − 600 − 400 = 200.
                                txtCurrentAdvance.Text = ((Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text)) - Convert.ToDouble(txtPreBillPaid.Text) - Convert.ToDouble(txtpending.Text)).ToString();
                            }
                        }
                        else
                        {
                           // Payment plus advance does not cover pending, so the same formula
                           // gives a larger remaining due, shown in red. Example: pending 400,
                           // paid 600, new 300 gives 700.
                           txtCurrPending.Text = (Convert.ToString(Convert.ToDouble(txtpending.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtPreBillPaid.Text.Trim())));
                            txtCurrPending.ForeColor = System.Drawing.Color.Red;
                            // The current advance is reset to 0 only while something is still
                            // pending.
                            if (Convert.ToDouble(txtpending.Text) > 0)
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
                    // ADVANCE RETURN mode subtracts the returned amount from the advance and
                    // rounds to 2 decimals. Example: 500 − 120.456 gives 379.54. Returning more
                    // than the advance, or having no advance, gives 0.
                    double _Advance = Convert.ToDouble(txtAdvance.Text);
                    double _PaymentNow = Convert.ToDouble(txtPaymentNow.Text);
                    if (_Advance > 0)
                    {
                        if ((_Advance > 0) && (_PaymentNow <= _Advance))
                        {
                            txtCurrentAdvance.Text = Math.Round((_Advance - _PaymentNow), 2).ToString();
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

        private void due()
        {
            try
            {
                // A blank opening balance counts as 0.
                if (txtopening.Text == "" && txtopening.Text == string.Empty)
                {
                    txtopening.Text = "0";
                }

                // Writes pending + opening back into txtpending. Example: pending 400 and opening
                // 150 become 550. Any parse failure is ignored silently.
                double Total = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                txtpending.Text = Convert.ToString(Total);
            }
            catch (Exception)
            {
            }
        }

        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Non-empty text recalculates through pay(). Emptying the box writes 0 back into
                // it and selects it.
                if (txtPaymentNow.Text != "" || (txtPaymentNow.Text != string.Empty))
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
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Opening and pending both feed the totals: due() folds the opening balance into
                // pending, then pay() recomputes from the new pending. Exceptions are ignored.
                due();
                pay();
            }
            catch (Exception)
            {
            }

        }

        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same order as the opening handler: due() first, then pay().
                due();
                pay();
            }
            catch (Exception)
            {

            }


        }

        private void visibilityBillType()
        {
            try
            {
                // CHEQUE shows the bank name, cheque number, required-field star and bank
                // dropdown.
                if (cbBillType.Text == "CHEQUE")
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;

                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else if (cbBillType.Text == "BANK")
                {
                    // BANK shows the bank name and dropdown but hides the cheque field and its
                    // star. Any other mode hides both bank panels.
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
                    pnlDdlBank.Visible= false;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Called each time the payment mode changes, so the bank and cheque fields follow
                // the chosen mode.
                visibilityBillType();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPayBill_Click(object sender, EventArgs e)
        {
            try
            {
                FunctionName = "UPDATE PURCHASE EDIT";
                // Permission is read from the static DataAccessClass.FunctionName list. Without
                // "UPDATE PURCHASE EDIT" the method stops before anything is queued.
                FunAccess = objdal.UserFunctionAccess(FunAccess);

                if (!DataAccessClass.FunctionName.Contains(FunctionName))
                {
                    MessageBox.Show("You DoNot have Permission to Update Bill.");
                    return;
                }

                string tableName = "", tableQuery = "";

                DialogResult dr;
                // Needs a picked record, shown by the bill id, name and contact boxes all being
                // filled.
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
                    PurId = "";
                    purrec = "";
                    // Next receipt number is max PurRecId + 1, falling back to 1 when the lookup
                    // returns an empty string.
                    PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                    if (PurId == string.Empty)
                    {
                        PurId = Convert.ToString(1);
                    }
                    // If the amount is 0 or less, no statements are queued here, but the dialog
                    // and execution further down still run.
                    calpay = Convert.ToDouble(txtPaymentNow.Text.Trim());
//Against PurchaseProduct ID 
//==========================
                    if (calpay > 0)
                    {
                        // Purchase mode chooses its statements from txtCurrPending, txtpending and
                        // txtCurrentAdvance, which pay() filled in.
                        if (dropDownSearchBy.SelectedItem.Equals("PURCHASE_ID"))
                        {

                            // With money still due, a changed amount rewrites the purchase totals
                            // and replaces the receipt row. An amount equal to the previous
                            // payment queues nothing.
                            if ((Convert.ToDouble(txtCurrPending.Text) > 0))
                            {

                                // The higher-amount and lower-amount branches queue the same three
                                // statements.
                                if (calpay > Convert.ToDouble(txtPreBillPaid.Text.Trim()))

                                {
                                    paidamt = Convert.ToDouble(txtPaymentNow.Text.Trim());
                                    // Due is recomputed from the bill total, not from the old due.
                                    // Example: final 1000 and new payment 700 give PurPaid 700 and
                                    // PurDue 300.
                                    penAmt = (Convert.ToDouble(txtFinalBillAmount.Text.Trim()) - Convert.ToDouble(txtPaymentNow.Text.Trim()));


                                    purrec = @"update PurchaseProduct set PurPaid=  '" + paidamt.ToString() + "',PurDue='" + penAmt.ToString() + "',RemainDrAmt='0'  where PPid=" + PPID.ToString() + " ";
                                    // Rows of dtTransaction hold SQL text only; nothing runs until
                                    // InsertUpdateDeleteData after the confirmation dialog.
                                    objdal.dtTransaction.Rows.Add(purrec);

                                    //Get Max Purchase Id from PurReceiptDtls
                                    PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                                    if (PurId == string.Empty)
                                    {
                                        PurId = Convert.ToString(1);
                                    }
                                    ////Update existing Table(PurReceiptDtls)
                                    purrec = "Update PurReceiptDtls set Flag='R' where Rid=" + PurReceiptId.ToString() + " ";
                                    // Marks the old receipt row 'R'. The search queries require
                                    // flag 'A', so the row drops out of later searches. This
                                    // statement uses the old Rid, so it must be built before
                                    // PurReceiptId is reassigned on the next step.
                                    objdal.dtTransaction.Rows.Add(purrec);

                                    //Insert new Row in Table(PurReceiptDtls)
                                    PurReceiptId = Convert.ToInt32( objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls "));
                                    // Inserts the replacement receipt under a new PurRecId with
                                    // the new amount. The date text is converted with style 103
                                    // (dd/mm/yyyy), and the row gets InternalRemark 'By
                                    // PaymentEdit'.
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType,InternalRemark) values('" + PurReceiptId.ToString() + "'," + PPID.ToString() + ",'" + StoreId + "','" + calpay.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve','By PaymentEdit')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                    
                                }
                                else if (calpay < Convert.ToDouble(txtPreBillPaid.Text.Trim()))
                                {
                                   // Lower amount: same formula. Example: final 1000 and new
                                   // payment 500 give PurPaid 500 and PurDue 500.
                                   paidamt = Convert.ToDouble(txtPaymentNow.Text.Trim());
                                    penAmt = (Convert.ToDouble(txtFinalBillAmount.Text.Trim()) - Convert.ToDouble(txtPaymentNow.Text.Trim()));


                                    purrec = @"update PurchaseProduct set PurPaid=  '" + paidamt.ToString() + "',PurDue='" + penAmt.ToString() + "',RemainDrAmt='0'  where PPid=" + PPID.ToString() + " ";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                   
                                    //Get Max Purchase Id from PurReceiptDtls
                                    PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                                    if (PurId == string.Empty)
                                    {
                                        PurId = Convert.ToString(1);
                                    }
                                    ////Update existing Table(PurReceiptDtls)
                                    purrec = "Update PurReceiptDtls set Flag='R' where Rid=" + PurReceiptId.ToString() + " ";
                                    objdal.dtTransaction.Rows.Add(purrec);

                                    //Insert new Row in Table(PurReceiptDtls)
                                    PurReceiptId = Convert.ToInt32(objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls "));
                                    // As in the higher-amount branch, the old row is flagged 'R'
                                    // and a new approved row is inserted with the lower amount.
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType,InternalRemark) values('" + PurReceiptId.ToString() + "'," + PPID.ToString() + ",'" + StoreId + "','" + calpay.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve','By PaymentEdit')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                  }
                            }
                            else if (Convert.ToDouble(txtpending.Text) == 0)
                            {
                                // With nothing pending, only a positive current advance is saved.
                                // SupplierOpening.Advance is updated, and a receipt row with PPId
                                // -1 records opening + advance. Example: opening 100 and advance
                                // 200 give 300.
                                if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                {
                                    string SuppAdv = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(SuppAdv);
                                    double ReturnAmt = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                                    //Get Max Purchase Id from PurReceiptDtls
                                    PurId = "";
                                    PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                                    if (PurId == string.Empty)
                                    {
                                        PurId = Convert.ToString(1);
                                    }

                                    // This insert uses PurReceiptId from the row click as
                                    // PurRecId, while PurId above holds the next number.
                                    purrec = @"Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurReceiptId.ToString() + "',-1,'" + StoreId + "','" + ReturnAmt.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(purrec);
                                }
                                           }
                            else if (Convert.ToDouble(txtCurrPending.Text) == 0)
                            {
                                // When the new amount leaves exactly 0 pending, the purchase is
                                // marked fully paid and the existing receipt row is edited in
                                // place. Its UpdatationTimes counter is increased instead of a new
                                // row being inserted.
                                paidamt= Convert.ToDouble(txtPaymentNow.Text.Trim());
                                penAmt = Convert.ToDouble(txtCurrPending.Text.Trim());

                                purrec = @"update PurchaseProduct set PurPaid=  '" + paidamt.ToString() + "',PurDue='" + penAmt.ToString() + "',RemainDrAmt='0' where PPid=" + PPID.ToString() + " ";
                                objdal.dtTransaction.Rows.Add(purrec);
                                purrec = "Update PurReceiptDtls set Purpaid='" + paidamt.ToString() + "',UpdatationTimes=UpdatationTimes+1 where Rid=" + PurReceiptId.ToString() + " ";
                                objdal.dtTransaction.Rows.Add(purrec);

                            }
                        }



                        //Against Supplier (Means supplier is paying multiple receiptno)
                        //===============================
                        else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                        {
                            // Supplier mode spreads the one entered amount over every active
                            // purchase of the supplier in the current year. PurPaid and Purdue are
                            // adjusted by RemainDrAmt in the query below.
                            double PrePaid = 0;
                            double RetAdvPaid = 0;
                            //For Updating Advance amount multiple times at once updating amaount or inserting.

                            // For Getting Remaining amount of receipt which is less than previous receipt paid amount.
                            string qry = @" select b.PPId,ci.StoreName,ci.Contno,b.FinalPurAmt,b.PurPaid+b.RemainDrAmt  as PurPaid,b.Purdue-b.RemainDrAmt as Purdue,ci.StoreId,b.CreditAmount,b.DebitAmount,b.RemainDrAmt from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where b.StoreId='" + StoreId + "' AND flag='A' AND b.FYearId='" + FYearId + "'   order by ci.StoreName asc";

                            // Each purchase row is handled only while calpay is still above 0.
                            // calpay is reduced as rows are settled.
                            foreach (DataRow row in objdal.GetDataTable(qry).Rows)
                            {
                                double dpenAmt = 0;
                                if (calpay > 0)
                                {
                                    // Below the supplier total, purchases are settled in turn from
                                    // the remaining calpay.
                                    PendingAmt = Convert.ToDouble(txtCurrPending.Text);

                                    if (calpay < Convert.ToDouble(txtFinalBillAmount.Text.Trim()))
                                    {
                                        if (calpay > Convert.ToDouble(row["FinalPurAmt"]))
                                        {
                                            
                                            // A row whose bill total is smaller than what remains
                                            // is settled fully. Example: 1500 left and a row of
                                            // 1000 (paid 600, due 400) leave 500, and the row gets
                                            // PurPaid 600+400, which SQL adds up, and PurDue 0.
                                            calpay = calpay- Convert.ToDouble(row["FinalPurAmt"]);

                                            purrec = @" update PurchaseProduct set PurPaid=" + Convert.ToDouble(row["PurPaid"]).ToString() + "+" + Convert.ToDouble(row["PurDue"]).ToString() + ",PurDue='0',RemainDrAmt='0' where PPid=" + row["PPid"].ToString() + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);

                                            qry=objCU.getvalue("Select RID from PurReceiptDtls where PPid=" +row["PPid"].ToString() +" and  StoreId='" + StoreId + "' and PurPaid>0 ");
                                            // An empty RID lookup makes Convert.ToInt32 throw,
                                            // which jumps to the catch and skips the save prompt.
                                            PurReceiptId = Convert.ToInt32(qry);
                                            purrec = "Update PurReceiptDtls set Purpaid=" + Convert.ToDouble(row["PurPaid"]).ToString() + "+" + Convert.ToDouble(row["PurDue"]).ToString() + " where Rid=" + PurReceiptId.ToString();
                                            objdal.dtTransaction.Rows.Add(purrec);
                                        }
                                        else if (Convert.ToDouble(row["PurDue"]) > 0)
                                        {
                                            // A row with money due takes all the rest of calpay.
                                            // Example: 300 against a due of 400 gives PurPaid 300
                                            // and PurDue 100. calpay is then set to 0, so later
                                            // rows are skipped.
                                            dpenAmt = Convert.ToDouble(row["PurDue"]) - calpay;

                                            purrec = @" update PurchaseProduct set PurPaid=" + calpay.ToString() + "," +
                                                @"PurDue=" + dpenAmt.ToString() + ",RemainDrAmt='0' where PPId=" + row["PPId"].ToString() + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);

                                            qry = objCU.getvalue("Select RID from PurReceiptDtls where PPid=" + row["PPid"].ToString() + " and  StoreId='" + StoreId + "' and PurPaid>0 ");
                                            // If the purchase has no paid receipt row, a new
                                            // approved one is inserted instead of updated.
                                            if (qry != string.Empty)
                                            {
                                            PurReceiptId = Convert.ToInt32(qry);
                                            purrec = "Update PurReceiptDtls set Purpaid='" + calpay.ToString() + "' where Rid=" + PurReceiptId.ToString();
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            }
                                            else
                                            {
                                                PurReceiptId = Convert.ToInt32(objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls "));
                                                purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + PurReceiptId.ToString() + "'," + row["PPid"].ToString() + ",'" + StoreId + "','" + calpay.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + SqlText(txtBankName.Text.Trim()) + "','" + SqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                            }
                    

                                            calpay = 0;
                                        }
                                        else
                                        {
                                           
                                            // A row with nothing due gets the entered amount as
                                            // PurPaid and previous paid − entered amount as
                                            // PurDue; its receipt row gets the same amount.
                                            dpenAmt = Convert.ToDouble(txtPreBillPaid.Text.Trim()) - Convert.ToDouble(txtPaymentNow.Text.Trim());
                                            purrec = @" update PurchaseProduct set PurPaid=" + Convert.ToDouble(txtPaymentNow.Text.Trim()).ToString() + "," +
                                                @"PurDue=" + dpenAmt.ToString() + ",RemainDrAmt='0' where PPId=" + row["PPId"].ToString() + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);

                                            qry=objCU.getvalue("Select RID from PurReceiptDtls where PPid=" +row["PPid"].ToString() +" and  StoreId='" + StoreId + "' and PurPaid>0 ");
                                            PurReceiptId = Convert.ToInt32(qry);
                                            purrec = "Update PurReceiptDtls set Purpaid='" + Convert.ToDouble(txtPaymentNow.Text.Trim()).ToString() + "' where Rid=" + PurReceiptId.ToString();
                                            objdal.dtTransaction.Rows.Add(purrec);



                                        }
                                    }
                                    else if (calpay > Convert.ToDouble(txtFinalBillAmount.Text.Trim()))
                                    {
                                        // Above the supplier total, the amount beyond the previous
                                        // payment (RetAdvPaid) is what gets spread. Example: 1200
                                        // entered with 600 previously paid gives 600.
                                        RetAdvPaid = calpay - Convert.ToDouble(txtPreBillPaid.Text.Trim());

                                        // Rows are touched only when RetAdvPaid exceeds the row
                                        // due and the due is positive.
                                        if (RetAdvPaid > Convert.ToDouble(row["PurDue"]))
                                        {
                                            if ( Convert.ToDouble(row["PurDue"])>0)
                                            {

                                                // paidamt works out to calpay itself: row paid +
                                                // (calpay − row paid). PurDue becomes final −
                                                // calpay, and the row due is then taken off calpay.
                                                paidamt = Convert.ToDouble(row["PurPaid"]) + (calpay - Convert.ToDouble(row["PurPaid"]));
                                                penAmt = (Convert.ToDouble(row["FinalPurAmt"]) - paidamt);

                                                purrec = @" update PurchaseProduct set PurPaid=" + paidamt.ToString() + ",PurDue=" + penAmt.ToString() + ",RemainDrAmt='0'  where PPid=" + row["PPid"].ToString() + " ";
                                                objdal.dtTransaction.Rows.Add(purrec);

                                                 qry=objCU.getvalue("Select RID from PurReceiptDtls where PPid=" +row["PPid"].ToString() +" and  StoreId='" + StoreId + "' and PurPaid>0 ");
                                                PurReceiptId = Convert.ToInt32(qry);
                                                purrec = "Update PurReceiptDtls set Purpaid='" + paidamt.ToString() + "' where Rid=" + PurReceiptId.ToString();
                                                objdal.dtTransaction.Rows.Add(purrec);


                                                calpay -= Convert.ToDouble(row["PurDue"]);
                                            }
                                        }
                                        else
                                        {
                            
                                            // When RetAdvPaid fits within the row due, it is added
                                            // to the row's paid amount. The due is recomputed as
                                            // final − paid.
                                            paidamt = Convert.ToDouble(row["PurPaid"])+ RetAdvPaid;
                                            penAmt = (Convert.ToDouble(row["FinalPurAmt"]) - paidamt);
                                           

                                                purrec = @" update PurchaseProduct set PurPaid=" + paidamt.ToString() + ",PurDue='" + penAmt.ToString() + "',RemainDrAmt='0' where PPId=" + row["PPId"].ToString() + " ";
                                                objdal.dtTransaction.Rows.Add(purrec);

                                            // If no paid receipt row is found, PrePaid and
                                            // PurReceiptId keep their earlier values.
                                            qry = "Select RID,PurPaid from PurReceiptDtls where PPid=" + row["PPid"].ToString() + " and  StoreId='" + StoreId + "' and PurPaid>0 ";
                                            dt = objdal.GetDataTable(qry);
                                            if (dt.Rows.Count > 0)
                                            {
                                                PurReceiptId = Convert.ToInt32(dt.Rows[0]["RID"]);
                                                PrePaid = Convert.ToDouble(dt.Rows[0]["PurPaid"]);
                                            }

                                              // The receipt row's PurPaid is raised by RetAdvPaid
                                              // through an SQL addition of the old and extra
                                              // amounts.
                                              purrec = "Update PurReceiptDtls set Purpaid=" + PrePaid.ToString() + "+" + RetAdvPaid.ToString() + " where Rid=" + PurReceiptId.ToString();
                                              objdal.dtTransaction.Rows.Add(purrec);
                                            RetAdvPaid = 0;
                                        }

                                    }
                                    //if calpay is equal to PrebillPaid i.e Advance   Amount. 
                                    else if (calpay <= Convert.ToDouble(txtPreBillPaid.Text.Trim()))
                                    {

                                        // Reached only when the amount equals the supplier total
                                        // but is not more than the previous payment. It returns
                                        // before the dialog, so the queued statements are not run
                                        // here.
                                        MessageBox.Show("You Cannot Update This record." + "PrePaidAmt " + txtPreBillPaid.Text.Trim() + " is exactly equal to " + txtPaymentNow.Text.Trim());
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    
                }

//--------EXECUTE THIS BLOCK TO BE ENTER TABLE VALUES ON BASIS WHICH CLASS THROUGH PAYMENT------

                tableName = "";
                // Clears the report parameter holders before the dialog.
                tableQuery = "";

                // Yes saves and prints, No only saves, Cancel returns without running anything.
                dr = MessageBox.Show("Do you want to Save and Print Receipt?\nYes to Print.\nNo to Save.\nCancel to return.", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dr.ToString() == "Cancel")
                {
                    return;
                }

                // Runs every queued statement in one call; a count above 0 is taken as success.
                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    // Called only after a successful save, with the same store and year used for
                    // the statements.
                    SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreId, FYearId);
                    if (dr.ToString() == "Yes")
                    {

                        ////////CALL REPORT
                        if (dr.ToString() == "Cancel")
                        {
                            return;
                        }

                        // Clear All Parameter from Dataset

                        objdal.dtTransactionForDataSet.Clear();

                        // Add parameter
                        tableName = "CompanyDtls"; tableQuery = "SELECT * FROM CompanyDtls";
                        // Each row names a table and the query that fills it in the report
                        // dataset.
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                        // StoreId is concatenated here without quotes.
                        tableName = "SupplierMaster"; tableQuery = "SELECT * FROM SupplierMaster WHERE Storeid=" + StoreId;
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                        // The receipt section sums PurPaid over rows whose PurRecId equals PurId,
                        // grouped by date, mode, bank and cheque.
                        tableName = "PurReceiptDtls"; tableQuery = "SELECT PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,SUM(PurPaid) AS PurPaid  FROM PurReceiptDtls WHERE PurRecId='" + PurId + "' GROUP BY PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls";
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, tableQuery);

                        //// Make Dataset to inser parameter

                        var set = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                        
                        // Call Form
                        if(cbReportType.SelectedIndex==0)
                        { 
                        // The report file is chosen from cbReportType: index 0, index 1, or any
                        // other index.
                        objdal.Print(set, "PurReceipt.rpt");
                        }
                        else if (cbReportType.SelectedIndex == 1)
                        {
                            objdal.Print(set, "PurCashReceipt.rpt");
                        }
                        else
                        {
                            objdal.Print(set, "PurCashReceiptA5.rpt");
                        }

                    }
                    // The success message and field reset follow both the Save-only and the Print
                    // paths.
                    MessageBox.Show("Record Saved Successfully", Text);
                    clearFormFields();
                }

                else
                {
                    // A count of 0 from InsertUpdateDeleteData ends here, and the fields are left
                    // as they are.
                    MessageBox.Show("Something Went Wrong", Text);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }



     
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// Resets the edit fields for the next entry. Amounts become 0, while pending, opening and
        /// current pending become empty. The grid and the visible panel stay as they are.
        /// </summary>
        private void clearFormFields()
        {
            cbPaymentType.SelectedIndex = 0;
           
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtPreBillPaid.Text = "";
            txtPaymentNow.Text = "0";
            txtAdvance.Text = "0";
            txtCurrentAdvance.Text = "0";

            btndupbill.Visible = false;
            txtpending.Text = String.Empty;
            txtcheque.Text = "";
            txtopening.Text = String.Empty;
            txtCurrPending.Text = String.Empty;
            // Puts the bank dropdown back on its first entry.
            ddlan.SelectedIndex = 0;
            txtBankName.Text =String.Empty;
            txtcheque.Text = String.Empty;
        }

    }
}
