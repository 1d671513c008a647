/*
 * Loads a purchase bill picked from the bill list into the edit panel and sets up how it can be
 * edited. The cell-click handler copies the clicked row's cells into text boxes and form fields.
 * It looks up the ledger account name from the day book and loads the store's opening balance and
 * advance for the financial year. It then calls fillGrid2 and VisiablityOfControl, sets which
 * columns and panels can be edited or shown, and recomputes the totals. VisiablityOfControl sets
 * the action buttons from the approval status and the user id, and pnlVisibility sizes the search
 * or edit panel for the primary screen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        private void dataGridViewBillDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row reports RowIndex -1; it is ignored so only real
                // bill rows are loaded.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // StoreID is cleared first, so if anything throws before it is read from the row
                // below, it stays empty rather than keeping the previous bill's store.
                StoreID = "";
                // pnlName must be set before pnlVisibility, which branches on it to show the edit
                // panel and hide the search panel.
                pnlName = "BillEdit";
                pnlVisibility();
                // Unlike the other cells, INVOICENO uses Value.ToString(), so a null invoice
                // number throws and goes to the catch block.
                billNo = dataGridViewBillDetails.Rows[e.RowIndex].Cells["INVOICENO"].Value.ToString();
                lblBillno.Text = billNo;
                txtCustomerName.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PARTY_NAME"].Value);
                txtCustomerPhone.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["CONTACTNO"].Value);
                lblBillTotal.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TOTAL_PURAMT"].Value);
                lblFinalamt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["FINAL_PURAMT"].Value);
                txtPrePaidAmt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PURCHASE_PAID"].Value);
                PrePaidAmtFromBEdit = Convert.ToDouble(txtPrePaidAmt.Text);
                lblPendingAmt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PUCHASE_DUE"].Value);
                txtOtherCharges.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["OtherCharges"].Value);
                txtRoundOff.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["RoundOffValue"].Value);
                txtNextDt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["NxtServieDt"].Value);
                txtcheque.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Chequekdtls"].Value);
                txtBankname.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["BankName"].Value);
                StoreID = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["StoreId"].Value);

                PPId = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PPId"].Value);
                // This converts the cell value directly, so a DBNull final amount throws here.
                finalbillAmt = Convert.ToDouble(dataGridViewBillDetails.Rows[e.RowIndex].Cells["FINAL_PURAMT"].Value);
                Date = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["DATE"].Value);
                PaidAmount = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PURCHASE_PAID"].Value);
                StateType = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["STATE TYPE"].Value);
                
                // The chained assignment gives PaymentModeBE and the bill type combo the same
                // string.
                PaymentModeBE = cbBillType.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PAYMENT MODE"].Value);
                txtFieldValue1.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field1Value"].Value);
                txtFieldValue2.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field2Value"].Value);
                txtFieldValue3.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field3Value"].Value);
                txtFieldValue4.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field4Value"].Value);
                cbFieldValue5.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field5Value"].Value);
                txtFieldValue6.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field5Value"].Value);
                ItemRateGstCalculation = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["ItemRateGstCalculation"].Value);
                txtRemark.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Remark"].Value);
                UserName = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["USER_NAME"].Value);
                txtDisPercent.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillDiscountPer"].Value);
                txtDisAmt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillDiscount"].Value);
                cbBillGstPer.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalGstPer"].Value);
                txtBillGstAmt.Text= Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalGstAmt"].Value);
                purDate.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["DATE"].Value);
                GstType = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["GST TYPE"].Value);
                // The comparison is exact and case-sensitive; any other value, including empty,
                // unchecks the non-GST box.
                if (GstType == "NonGst")
                {
                    chbNonGst.Checked = true;
                }
                else
                {
                    chbNonGst.Checked = false;
                }

                // Convert.ToString gives an empty string for a null cell, so bills with no stored
                // mode are treated as "ExcludedGst".
                if (ItemRateGstCalculation == string.Empty)
                {
                    ItemRateGstCalculation = "ExcludedGst";
                }

                long ppIdValue;
                // The TryParse result is not checked; a non-numeric PPId leaves ppIdValue at 0,
                // and the query then runs with ppid=0. Only a number is put into the SQL text.
                long.TryParse(PPId, out ppIdValue);
                // Finds the newest receipt for this bill with Flag 'A' (largest PurRecId), then
                // the day book sub-head for that receipt whose MainId is '7', and returns its
                // Subhead name.
                str = "Select  Subhead from Subhead where Subid=(Select  distinct dm.SubId from DayBook dm inner join SubHead s on s.SubId=dm.SubId where PurRecId=(select DISTINCT MAX(PurRecId) from PurReceiptDtls where ppid=" + ppIdValue + " AND Flag='A') and s.MainId='7')";
                string Acnme = objCU.getvalue(str);
                // When no matching account is found, the ledger combo falls back to "CASH".
                if (Acnme == string.Empty)
                {
                    ddlan.Text = "CASH";
                }
                else
                {
                    ddlan.Text = Acnme;
                }

                
                fillGrid2();
                VisiablityOfControl();

                DataTable dtopnBAl = new DataTable();
                // Single quotes are doubled so the values can sit inside the SQL string literals,
                // and null becomes an empty string.
                string safeStoreId = (StoreID ?? string.Empty).Replace("'", "''");
                string safeFYearId = (FYearId ?? string.Empty).Replace("'", "''");
                dtopnBAl = objdal.GetDataTable("SELECT * FROM  supplierOpening WHERE StoreId='" + safeStoreId + "' AND FYearId='" + safeFYearId + "'");
                // Only the first matching row is used; with no row, both the opening balance and
                // the advance show 0.
                if (dtopnBAl.Rows.Count > 0)
                {
                    txtAdvance.Text = dtopnBAl.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dtopnBAl.Rows[0]["OpeningBal"].ToString();

                }
                else
                {
                    txtOpeningBal.Text = "0";
                    txtAdvance.Text = "0";
                }

                // Advance is parsed from the text box, so a non-numeric Advance value from the
                // table throws here.
                Advance = Convert.ToDouble(txtAdvance.Text);
                // Recomputes the paid-amount figures from the values just loaded, then locks the
                // paid amount against direct typing.
                txtPaidAmt_KeyPressOrLeave();
                txtPaidamt.ReadOnly = true;

                
                // This runs after VisiablityOfControl, so within this handler it decides last
                // whether the Qty column can be edited; only the exact text "NO" locks it.
                if (cbEditQty.Text == "NO")
                {
                    dataGridViewBillGeneration.Columns["Qty"].ReadOnly = true;

                }
                else
                {
                    dataGridViewBillGeneration.Columns["Qty"].ReadOnly = false;
                }

                // The Field1Label column follows the same rule only when a label is set and
                // FreeQtyCalculation is the string "True".
                if (!string.IsNullOrEmpty(Field1Label) && FreeQtyCalculation == "True")
                {
                    if (cbEditQty.Text == "NO")
                    {
                        dataGridViewBillGeneration.Columns[Field1Label].ReadOnly = true;

                    }
                    else
                    {
                        dataGridViewBillGeneration.Columns[Field1Label].ReadOnly = false;
                    }
                }

                // Both branches disable the discount boxes, so the loaded discount is shown
                // read-only; only the panel's visibility depends on BillDiscount.
                if (BillDiscount == "True")
                {
                    pnlDiscount.Visible = true;
                    txtDisPercent.Enabled = false;
                    txtDisAmt.Enabled = false;
                }
                else
                {
                    pnlDiscount.Visible = false;
                    txtDisPercent.Enabled = false;
                    txtDisAmt.Enabled = false;
                }

                // With discount hidden, each panel moves up one slot: final amount to round-off's
                // place, round-off to GST's, GST to discount's. Each location is read before it is
                // overwritten, so this order must be kept.
                if (pnlDiscount.Visible == false)
                {
                    pnlFinalAmt.Location = pnlRounOff.Location;
                    pnlRounOff.Location = pnlGst.Location;
                    pnlGst.Location = pnlDiscount.Location;
                }

                // If GST is also hidden, this runs after the discount shift and moves final amount
                // and round-off up one more slot.
                if (pnlGst.Visible == false)
                {
                    pnlFinalAmt.Location = pnlRounOff.Location;
                    pnlRounOff.Location = pnlGst.Location;
                }

                // Totals are recomputed last, after the item grid and balances have been loaded.
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and fields already filled before the failure stay
                // as they are.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets the action buttons and editability from the approval status combo. Unapproved or
        /// rejected bills can be edited; approved bills stay editable only for user id "1"; any
        /// other status shows no action buttons.
        /// </summary>
        public void VisiablityOfControl()
        {

            if (cbApprove.Text == "UNAPPROVE" || cbApprove.Text == "REJECT")
            {
                // A user whose id is not "1" gets all four action buttons and the enabled panel;
                // user "1" gets the branch below.
                if (objdal.UserId!="1")
                {
                    btnUpdate.Visible = true;
                    btnCancel.Visible = true;
                    btnApprove.Visible = true;
                    btnUnApprove.Visible = true;
                    pnlVisiabliy.Enabled = true;
                }
                else 
                {
                    btnUpdate.Visible = true;
                    btnCancel.Visible = true;
                    // For user "1", approve and unapprove are hidden on a rejected bill and shown
                    // on an unapproved one.
                    if (cbApprove.Text == "REJECT")
                    {
                        btnApprove.Visible = false;
                        btnUnApprove.Visible = false;
                    }
                    else
                    {
                        btnApprove.Visible = true;
                        btnUnApprove.Visible = true;
                    }
                    objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration, false);
                    pnlVisiabliy.Enabled = true;
                    pnlAuto.Enabled = false;
                    cbBillType.Enabled = false; 
                }
                // UserName holds the bill's USER_NAME loaded by the click handler;
                // Convert.ToString never yields null there, and lowering it makes the admin check
                // case-insensitive.
                UserName = UserName.ToLower();

                // A rejected bill created by admin never offers approve or unapprove, whatever the
                // current user's id.
                if (cbApprove.Text == "REJECT" && UserName == "admin")

                {
                    btnUpdate.Visible = true;
                    btnCancel.Visible = true;
                    btnApprove.Visible = false;
                    btnUnApprove.Visible = false;
                    pnlVisiabliy.Enabled = true;
                    return;
                }


            }
            else if (cbApprove.Text == "APPROVE" || cbApprove.Text == "REJECT")
            {
                // On an approved bill, user "1" keeps Update and Cancel. Everyone else gets no
                // action buttons, while the panels and bill type stay enabled.
                if (objdal.UserId == "1")
                {
                    btnUpdate.Visible = true;
                    btnCancel.Visible = true;
                    btnApprove.Visible = false;
                    btnUnApprove.Visible = false;
                    objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration,false);
                    return;
                }
                else
                {
                    btnUpdate.Visible = false;
                    btnCancel.Visible = false;
                    btnApprove.Visible = false;
                    btnUnApprove.Visible = false;
                    pnlVisiabliy.Enabled = true;
                    objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration, true);
                    pnlAuto.Enabled = true;
                    cbBillType.Enabled = true;
                    pnlBillEdit.Enabled = true;
                    return;

                }
            }
            else
            {
                // Any other status text, including empty, hides all action buttons and enables the
                // editing panels.
                btnUpdate.Visible = false;
                btnCancel.Visible = false;
                btnApprove.Visible = false;
                btnUnApprove.Visible = false;
                pnlVisiabliy.Enabled = true;
                objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration, true);
                pnlAuto.Enabled = true;
                cbBillType.Enabled = true;
                pnlBillEdit.Enabled = true;
            }
        }

        private void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends a Tab keystroke to move focus on, then reloads the bill list through
            // fillGrid.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                fillGrid();
            }
        }
        private void pnlVisibility()
        {
            // The layout follows the primary screen's working area, not the screen the form is on;
            // widths up to 1100 px use the smaller sizes.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (screenWidth <= 1100)
            {
                // A pnlName other than "BillSearch" or "BillEdit" leaves the layout unchanged.
                if (pnlName == "BillSearch")
                {
                    pnlBillSearch.Visible = true;
                    pnlBillEdit.Visible = false;
                    dataGridViewBillDetails.Location = new Point(0, 55);
                    dataGridViewBillDetails.Size = new Size(956, 500);
                    pnlBillSearch.Size = new Size(956, 561);
                    pnlCalculation.Visible = false;
                    // Cancel is disabled while searching and enabled again in edit mode.
                    btnCancel.Enabled = false;
                }
                else if (pnlName == "BillEdit")
                {
                    pnlBillSearch.Visible = false;
                    pnlBillEdit.Visible = true;
                    pnlBillEdit.Location = new Point(20, 33);
                    pnlBillEdit.Size = new Size(973, 700);
                    dataGridViewBillDetails.Size = new Size(956, 282);
                    dataGridViewBillGeneration.Size = new Size(956, 300);
                    // The calculation panel is placed below the item grid and is shown only in
                    // edit mode.
                    pnlCalculation.Location = new Point(20, 397);
                    pnlCalculation.Visible = true;
                    btnCancel.Enabled = true;
                }
            }
            else
            {
                if (pnlName == "BillSearch")
                {
                    pnlBillSearch.Visible = true;
                    pnlBillEdit.Visible = false;
                    dataGridViewBillDetails.Location = new Point(0, 55);
                    dataGridViewBillDetails.Size = new Size(1270, 500);
                    pnlBillSearch.Size = new Size(1270, 561);
                    pnlCalculation.Visible = false;
                    btnCancel.Enabled = false;
                }
                else if (pnlName == "BillEdit")
                {
                    pnlBillSearch.Visible = false;
                    pnlBillEdit.Visible = true;
                    // On wider screens the same layout is used with larger sizes and a calculation
                    // panel set lower, below the taller item grid.
                    pnlBillEdit.Location = new Point(47, 33);
                    pnlBillEdit.Size = new Size(1270, 900);
                    dataGridViewBillDetails.Size = new Size(1170, 561);
                    dataGridViewBillGeneration.Size = new Size(1255, 370);
                    pnlCalculation.Location = new Point(50, 470);
                    pnlCalculation.Visible = true;
                    btnCancel.Enabled = true;

                }
            }
        }
    }
}
