/*
 * Handles events for a configuration form that keeps four label masters (product, customer, third
 * party and follow up), choosing the active one by the exact text of cbSearch. clearFormFields
 * resets the chosen master's inputs, sets the shared Eid to 0 and puts the action button back to
 * submit. The grid CellClick handlers do the reverse: they copy a clicked row into the inputs,
 * store its id in Eid and switch the button to update. Several handlers read field labels from
 * dt.Rows[0], so they depend on whatever the shared DataTable dt holds at that moment; labletext
 * is one place that refills it. Enter-key handlers build a filter in StrQr and call DisplayData to
 * refresh the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using System.Windows.Interop;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ToolTip;

namespace MelraRia
{
    public partial class Config1 : Form
    {
                
        #region Clear Function
               
        /// <summary>
        /// Branches on the exact caption in cbSearch, so any other text, including an empty one,
        /// clears nothing. Each matched branch sets Eid to 0 and the button caption to
        /// "&amp;SUBMIT", where the ampersand gives the button its Alt access key. The four
        /// branches are not symmetric: only the product and customer branches call DisplayData
        /// without first changing StrQr, and only the customer branch calls AutoCompleteAllFields.
        /// </summary>
        private void clearFormFields()
        {

            if (cbSearch.Text == "PRODUCT LABEL MASTER")
            {
                txtItemName.Text = string.Empty;
                txtStock.Text = string.Empty;
                txtHSNCode.Text = string.Empty;
                comprounit.Text = string.Empty;
                cbGroupName.Text = string.Empty;
                cbCompanyName.Text = string.Empty;
                txtWithAllTax.Text = string.Empty;
                txtWithoutTax.Text = string.Empty;
                cbGSTpercent.Text = string.Empty;
                txtStocklimit.Text = string.Empty;
                txtDismin.Text = string.Empty;
                txtDisMax.Text = string.Empty;
                txtMinPrice.Text = string.Empty;
                txtMaxPrice.Text = string.Empty;
                txtItemDesc.Text = string.Empty;
                cbSearchBy.Text = string.Empty;
                txtSearchBy.Text = string.Empty;
                txtBarcode.Text = string.Empty;
                txtFieldLabel1.Text = string.Empty;
                txtFieldLabel2.Text = string.Empty;
                txtFieldLabel3.Text = string.Empty;
                txtFieldLabel4.Text = string.Empty;
                txtFieldLabel5.Text = string.Empty;
                txtFieldLabel6.Text = string.Empty;
                txtLocation.Text = string.Empty;
                txtIncludedGstSalePrice.Text = string.Empty;
                txtWithoutGstSalePrice.Text = string.Empty;
                txtMrp.Text = string.Empty;
                chbShowGstRate.Checked = false;
                // Resetting Eid here means a later save no longer points at the row last loaded by
                // a CellClick handler.
                Eid = 0;
                btnEdit.Text = "&SUBMIT";
                // The grid is refreshed before txtCalculationUnit is cleared, so that box still
                // holds its old text while DisplayData runs.
                DisplayData();
                txtCalculationUnit.Text = string.Empty;

            }
            else if (cbSearch.Text == "CUSTOMER LABEL MASTER")
            {
                txtCustName.Text = string.Empty;
                txtcontactno.Text = string.Empty;
                txtadd.Text = string.Empty;
                txtemailid.Text = string.Empty;
                txtref.Text = string.Empty;
                txtGstNo.Text = string.Empty;
                dtpCustDOB.Text = string.Empty;
                txtField1Label.Text = string.Empty;
                txtField2Label.Text = string.Empty;
                txtField3Label.Text = string.Empty;
                txtField4Label.Text = string.Empty;
                txtField5Label.Text = string.Empty;
                txtField6Label.Text = string.Empty;
                Eid = 0;
                btnEdit.Text = "&SUBMIT";
                // Shows the opening-balance panel again, which dataGridView2_CellClick hides while
                // a row is loaded.
                pnlopen.Visible = true;
                txtopeningbal.Text = string.Empty;
                txtOutstandinglimit.Text = string.Empty;
                // Auto-complete sources are rebuilt before the grid reload, so suggestions are
                // current when the form reopens for entry.
                AutoCompleteAllFields();
                DisplayData();

            }
            else if (cbSearch.Text == "THIRD PARTY MASTER")
            {
                // Everything in this branch is inside one try, so if any step throws, the message
                // is shown and every field after that step keeps its old value.
                try 
                { 
                dataGridView2.Rows.Clear();
                dataGridView2.Refresh();
                // Clears the rows of the shared dt, so handlers that read dt.Rows[0] throw until
                // dt is filled again.
                dt.Clear();
                // Points the grid query at the whole third party label table before the reload.
                StrQr = "Select * from ThirdPartyMasterLabel ";
                DisplayData();
                txtPartyName.Text = string.Empty;
                txtcontactnoo.Text = string.Empty;
                txtaddr.Text = string.Empty;
                txtemailidd.Text = string.Empty;
                txtreff.Text = string.Empty;
                txtGstNoo.Text = string.Empty;
                txtFieldValue1.Text = string.Empty;
                txtFieldValue2.Text = string.Empty;
                txtFieldValue3.Text = string.Empty;
                txtFieldValue4.Text = string.Empty;
                cbFieldValue5.Text = string.Empty;
                txtFieldValue6.Text = string.Empty;
                Eid = 0;
                btnEdit.Text = "&SUBMIT";
                // Shows the opening-balance panel again after dataGridView2_CellClick hid it.
                pnlopen.Visible = true;
                txtopeningbal.Text = string.Empty;
                txtPendinglimit.Text = string.Empty;
                }
                
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            
            }
            else if(cbSearch.Text == "FOLLOW UP LABEL MASTER")
            {
                // Only the input boxes, Eid and the button caption are reset here; the follow-up
                // grid is not reloaded.
                txtCustomerName.Text= string.Empty;
                txtContactN.Text = string.Empty;
                txtCustId.Text = string.Empty;
                txtLastFollowDate.Text = string.Empty;
                txtDesignation.Text= string.Empty;
                txtLoaction.Text = string.Empty;
                txtNextFollowDate.Text = string.Empty;
                txtOldComment.Text = string.Empty;
                txtComment.Text = string.Empty;
                txtEnquriyDate.Text= string.Empty;
                txtCategoryMaster.Text = string.Empty;
                txtStatus.Text = string.Empty;
                txtDeployment.Text= string.Empty;
                txtSpecification.Text = string.Empty; 
                txtFinance.Text = string.Empty;
                txtRoot.Text = string.Empty;
                txtFieldLabel11.Text= string.Empty;
                txtFieldLabel12.Text = string.Empty;
                txtFieldLabel13.Text = string.Empty;
                txtFieldLabel14.Text = string.Empty;
                txtFieldLabel15.Text= string.Empty;
                txtFieldLabel16.Text = string.Empty;
                Eid = 0;
                btnEdit.Text = "&SUBMIT";
            }

        }

        #endregion

        #region Item Master

        

        /// <summary>
        /// Sets full-row selection every time the pointer rests on the grid, so a later click
        /// highlights the whole row being loaded.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {

            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }
        private void txtItemName_Leave(object sender, EventArgs e)
        {
            // Passes the box to objdal.WordInitialUpperCase when focus leaves, so its text is
            // changed after typing ends and not on each keystroke.
            objdal.WordInitialUpperCase(txtItemName);
        }

        #endregion

        #region Customer Master

       

        /// <summary>
        /// Loads the clicked customer row into the inputs and switches the form to update mode.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // A row index of -1 is the column header row, which holds no record.
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Assumes column 0 holds the numeric id; a non-numeric or empty value throws, and
                // the empty catch below stops the load without any message.
                Eid = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Calling ToString on a null cell Value throws, so one empty cell leaves the
                // fields after it unchanged and the button stays as it was.
                txtCustName.Text = dataGridView1.Rows[e.RowIndex].Cells["CUSTOMER NAME"].Value.ToString();
                txtcontactno.Text = dataGridView1.Rows[e.RowIndex].Cells["CONTACT NO"].Value.ToString();
                txtemailid.Text = dataGridView1.Rows[e.RowIndex].Cells["EMAIL-ID"].Value.ToString();
                dtpCustDOB.Text = dataGridView1.Rows[e.RowIndex].Cells["DOB"].Value.ToString();
                txtadd.Text = dataGridView1.Rows[e.RowIndex].Cells["ADDRESS"].Value.ToString();
                txtref.Text = dataGridView1.Rows[e.RowIndex].Cells["REFERENCE BY"].Value.ToString();
                txtGstNo.Text = dataGridView1.Rows[e.RowIndex].Cells["GSTIN NO"].Value.ToString();
                txtOutstandinglimit.Text = dataGridView1.Rows[e.RowIndex].Cells["OUTSTANDING AMOUNT"].Value.ToString();
                // The six field labels come from the first row of dt, not from the clicked grid
                // row, so every customer shows the same labels. If dt has no rows, indexing
                // Rows[0] throws and the load stops silently.
                txtField1Label.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtField2Label.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtField3Label.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtField4Label.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                txtField5Label.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtField6Label.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                txtopeningbal.Text = dataGridView1.Rows[e.RowIndex].Cells["OPENING BALANCE"].Value.ToString();

                // Convert.ToString turns a true bool into "True" and null or DBNull into an empty
                // string, so any value other than a true flag leaves the box unchecked.
                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblEmailShow"].Value)=="True")
                {
                    chkEmail.Checked = true;
                }
                else
                {
                    chkEmail.Checked = false;
                }

                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblRefdtlsShow"].Value)=="True")
                {
                    chkRef.Checked = true;
                }
                else
                {
                    chkRef.Checked = false;
                }

                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblGstinnumberShow"].Value)=="True")
                {
                    chkGst.Checked = true;
                }
                else
                {
                    chkGst.Checked = false;
                }
                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblPendingAmtlimitShow"].Value)=="True")
                {
                    chkOutstanding.Checked = true;
                }
                else
                {
                    chkOutstanding.Checked = false;
                }

                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblCustDOBShow"].Value)=="True")
                {
                    chkDob.Checked=true;
                }
                else
                {
                    chkDob.Checked = false;
                }
                if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["lblOpeningBalShow"].Value)=="True")
                {
                    chkOpening.Checked = true;
                }
                else
                {
                    chkOpening.Checked = false;
                }


                // Only reached when every read above succeeded, so the update caption means the
                // whole row was copied.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception)
            {
            }

        }

        private void dataGridView1_MouseHover(object sender, EventArgs e)
        {

            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }
        private void txtref_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtref);
        }
        private void txtadd_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtadd);
        }

        private void txtCustName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtCustName);
        }
        #endregion

        #region Third Party Master

        /// <summary>
        /// Replaces the shared dt with the third party label table and copies its first row into
        /// the captions. If the table is empty, the captions keep their old text but dt is still
        /// replaced. After this call, dataGridView2_CellClick reads its Field1Label to Field6Label
        /// values from this same dt.
        /// </summary>
        public void labletext()
        {
            str = "select * from ThirdPartyMasterLabel ";
            // Assigning dt here affects every other handler in the class that reads dt.Rows[0].
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblPartyname.Text = Convert.ToString(dt.Rows[0]["lblPartyname"]);
                lblContactNoo.Text = Convert.ToString(dt.Rows[0]["lblContno"]);
                lblEmaill.Text = Convert.ToString(dt.Rows[0]["lblEmail"]);
                lblAddres.Text = Convert.ToString(dt.Rows[0]["lblPartyadd"]);
                lblGstNoo.Text = Convert.ToString(dt.Rows[0]["lblGstinnumber"]);
                lblReff.Text = Convert.ToString(dt.Rows[0]["lblRefdtls"]);
                lblOutLimitt.Text = Convert.ToString(dt.Rows[0]["lblPendingAmtlimit"]);
                lblOpenningBal.Text = Convert.ToString(dt.Rows[0]["lblOpeningBal"]);
                lblDobb.Text = Convert.ToString(dt.Rows[0]["lblPartyDOB"]);

            }
        }


        /// <summary>
        /// Loads the clicked third party row into the inputs. Unlike the customer handler, failures
        /// show a message box instead of being silently ignored.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Column 0 is assumed to be the id and must parse as an int; otherwise the catch
                // reports the error.
                Eid = Convert.ToInt32(dataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString());
                txtPartyName.Text = dataGridView2.Rows[e.RowIndex].Cells["PARTY NAME"].Value.ToString();
                txtcontactnoo.Text = dataGridView2.Rows[e.RowIndex].Cells["CONTACT NO"].Value.ToString();
                txtemailidd.Text = dataGridView2.Rows[e.RowIndex].Cells["EMAIL-ID"].Value.ToString();
                dtpPartyDOB.Text = dataGridView2.Rows[e.RowIndex].Cells["DOB"].Value.ToString();
                txtaddr.Text = dataGridView2.Rows[e.RowIndex].Cells["ADDRESS"].Value.ToString();
                txtreff.Text = dataGridView2.Rows[e.RowIndex].Cells["REFERENCE BY"].Value.ToString();
                txtGstNoo.Text = dataGridView2.Rows[e.RowIndex].Cells["GSTIN NO"].Value.ToString();
                txtPendinglimit.Text = dataGridView2.Rows[e.RowIndex].Cells["OUTSTANDING AMOUNT"].Value.ToString();
                // Field values are taken from row 0 of dt, so the same labels appear whichever
                // party row is clicked.
                txtFieldValue1.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtFieldValue2.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtFieldValue3.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtFieldValue4.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                cbFieldValue5.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtFieldValue6.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                btnEdit.Text = "&UPDATE";
                // Hides the opening-balance panel while an existing party is loaded;
                // clearFormFields shows it again.
                pnlopen.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// Sets full-row selection each time the pointer rests on the grid, so a click selects the
        /// whole row.
        /// </summary>
        private void dataGridView2_MouseHover(object sender, EventArgs e)
        {

            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }

        /// <summary>
        /// On Enter, filters ThirdPartyMaster by a name fragment and by the current Eid. Single
        /// quotes are doubled so they stay inside the literal. For example, Ra'j becomes LIKE
        /// N'%Ra''j%', and with Eid at 0 after a clear the filter is ThirdPartyId='0'. The N prefix
        /// makes the literal Unicode.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM ThirdPartyMaster WHERE Tname LIKE N'%" + txtPartyName.Text.Trim().Replace("'", "''") + "%' and ThirdPartyId='" + Eid.ToString() + "'";
                DisplayData();
            }
        }

        private void txtPartyName_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Uses the overload that also receives the text box; the GST and email handlers below
            // use the one that takes only sender and e.
            objdal.KeyPressForSingleQuoteRestriction(txtPartyName, sender, e);

        }

        private void txtreff_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPressForSingleQuoteRestriction(txtreff, sender, e);
        }

        private void txtGstNoo_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Here only sender and e are passed, without the text box.
            objdal.KeyPressForSingleQuoteRestriction(sender, e);

        }
        private void txtaddr_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPressForSingleQuoteRestriction(txtaddr, sender, e);
        }
        private void txtemailidd_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPressForSingleQuoteRestriction(sender, e);

        }


        /// <summary>
        /// Applies objdal.WordInitialUpperCase when the address box loses focus.
        /// </summary>
        private void txtaddr_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtaddr);
        }
        /// <summary>
        /// On Enter, filters by an address fragment against the custadd column, with quotes doubled
        /// the same way as in the name search, and limits the result to the current Eid.
        /// </summary>
        private void txtaddr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StrQr = "SELECT * FROM ThirdPartyMaster WHERE custadd LIKE N'%" + txtaddr.Text.Trim().Replace("'", "''") + "%' and ThirdPartyId='" + Eid.ToString() + "'";
                DisplayData();
            }
        }
        /// <summary>
        /// Key presses are passed to objdal.KeyPress_For_Integer_Value before they reach the
        /// contact box.
        /// </summary>
        private void txtcontactnoo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        /// <summary>
        /// Uses the same integer key filter as the contact box.
        /// </summary>
        private void txtPendinglimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        /// <summary>
        /// Searches only on Enter with a non-empty box. The balance is compared as a quoted string,
        /// so 100 and 100.00 are different filters.
        /// </summary>
        private void txtopeningball_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtopeningball.Text != string.Empty)
            {
                StrQr = "SELECT * FROM ThirdPartyMaster WHERE OpeningBal='" + txtopeningball.Text.Replace("'", "''") + "' and ThirdPartyId='" + Eid.ToString() + "'";
                DisplayData();
               
            }
        }

        /// <summary>
        /// Uses the float key filter, unlike the integer filter on the contact and limit boxes.
        /// </summary>
        private void txtopeningball_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPress_For_Float_Value(sender, e);
        }
        /// <summary>
        /// Putting "0" back inside TextChanged raises the event once more, but the text is no
        /// longer empty then, so it stops after one extra call.
        /// </summary>
        private void txtopeningball_TextChanged(object sender, EventArgs e)
        {
            if (txtopeningball.Text == string.Empty)
                txtopeningball.Text = "0";
        }
        /// <summary>
        /// Applies the same empty-to-"0" rule on leave, so the box never loses focus while empty.
        /// </summary>
        private void txtopeningball_Leave(object sender, EventArgs e)
        {
            if (txtopeningball.Text == string.Empty)
                txtopeningball.Text = "0";
        }

        #endregion

        #region FollowUp Master

      

        /// <summary>
        /// Loads a clicked follow-up row into the inputs and switches the button to update.
        /// </summary>
        private void dgvFollowUpLblMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                // A column index of -1 is the row header cell, so clicks there are ignored as well
                // as clicks on the header row.
                if (e.ColumnIndex == -1)
                {
                    return;
                }

                // Convert.ToInt32 gives 0 for a null Value but throws for DBNull or non-numeric
                // text, and the empty catch then stops the load silently.
                Eid = Convert.ToInt32(dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["FollowUpID"].Value);

                txtCustId.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblCustId"].Value.ToString();
                txtCustomerName.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblCustName"].Value.ToString();
                txtContactN.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblContactNo"].Value.ToString();
                txtLastFollowDate.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblLastFollowUpDate"].Value.ToString();
                txtNextFollowDate.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblNextFollowdate"].Value.ToString();
                txtDesignation.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblDesignation"].Value.ToString();
                txtLoaction.Text= dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblLoaction"].Value.ToString();
                txtOldComment.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblOldComment"].Value.ToString();
                txtComment.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblComment"].Value.ToString();
                txtEnquriyDate.Text =dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblEnquiryDate"].Value.ToString();
                txtCategoryMaster.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblCategory"].Value.ToString();
                txtStatus.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblStatus"].Value.ToString();
                txtSpecification.Text= dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblSpecification"].Value.ToString();
                txtFinance.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblFinanace"].Value.ToString();
                txtRoot.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblRoot"].Value.ToString();
                txtDeployment.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblDeploymentDate"].Value.ToString();
                // txtExpiryDate is filled from the row here, but clearFormFields does not reset
                // it.
                txtExpiryDate.Text = dgvFollowUpLblMaster.Rows[e.RowIndex].Cells["lblExpiryDate"].Value.ToString();              
                // As in the other masters, the six field labels come from dt.Rows[0] and not from
                // the clicked row.
                txtFieldLabel11.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtFieldLabel12.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtFieldLabel13.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtFieldLabel14.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                txtFieldLabel15.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtFieldLabel16.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                btnEdit.Text = "&UPDATE";

            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Paint handler that draws nothing extra; the panel paints as usual.
        /// </summary>
        private void pnlCustomer_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// When disposing is true and the designer container exists, its components are released
        /// before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
