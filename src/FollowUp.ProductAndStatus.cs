/*
 * Handles three parts of the follow-up form. Checked products in a grid are saved as one product
 * set for the named customer, and the follow-up panel then shows that customer's sets. Today's or
 * tomorrow's AMC follow-ups are printed from a list of tagged queries. Checked statuses become the
 * only active ones. The handlers share the form's objdal data-access object and its str and CustId
 * fields, and they switch between pnlProduct, pnlCurrFollowup and pnlStatus by changing which
 * panel is visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class FollowUp : Form
    {
        /// <summary>
        /// Joins the id and PRODUCT NAME of every checked row into two comma-separated strings,
        /// looks up the customer by the combo text, saves one FollowupCustTemp row, then returns to
        /// the follow-up panel. For example, checked ids 4 and 9 build ",4,9", which becomes "4,9".
        /// </summary>
        private void btnSubmitProduct_Click(object sender, EventArgs e)
        {
            try
            {
                string prodIDs = "";
                string prodsNames = "";
                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                {
                    // An unchecked cell can hold null, and casting null to bool would throw, so
                    // null is tested first.
                    if (dgvProduct.Rows[i].Cells["chk_column"].Value != null && (bool)dgvProduct.Rows[i].Cells["chk_column"].Value == true)
                    {
                        string checkVal = Convert.ToString(dgvProduct.Rows[i].Cells["id"].Value);
                        string checkname = Convert.ToString(dgvProduct.Rows[i].Cells["PRODUCT NAME"].Value);
                        prodIDs = prodIDs + "," + checkVal;
                        prodsNames = prodsNames + "," + checkname;
                    }
                }
                // Each checked row adds at least a comma, so an empty string means nothing was
                // checked.
                if (string.IsNullOrEmpty(prodIDs))
                {
                    MessageBox.Show("Please select at least one product.", this.Text);
                    return;
                }
                if (!string.IsNullOrEmpty(prodsNames))
                {
                    // Drops the leading comma; names stay in the same order as their ids.
                    prodsNames = prodsNames.Substring(1);
                }


                // Doubling single quotes keeps the name inside the N'' literal, and N lets the
                // name carry Unicode text.
                DataTable dtt = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "'");
                if (dtt.Rows.Count > 0)
                {
                    // If several customers share the name, the first returned row wins.
                    CustId = Convert.ToString(dtt.Rows[0]["CustId"]);
                }
                else
                {
                    MessageBox.Show("Please add Customer.");
                    return;
                }


                // The id list loses its leading comma only after the customer check, just before
                // the insert.
                prodIDs = prodIDs.Substring(1);
                str = "INSERT INTO FollowupCustTemp (CustId,IdCollection,ItemNameCol) VALUES ('" + CustId.Replace("'", "''") + "','" + prodIDs.Replace("'", "''") + "',N'" + prodsNames.Replace("'", "''") + "')";
                objdal.GetMaxId("Fid", "FollowupCustTemp", "");

                // Any affected-row count above zero is treated as success.
                if (objdal.InsertUpdateDeleteData(str) > 0)
                {
                    pnlProduct.Visible = false;
                    pnlCurrFollowup.Visible = true;
                    // The table name and WHERE clause go in as one string, so only this customer's
                    // FollowupCustTemp rows are requested, with Fid as value and ItemNameCol as
                    // display text.
                    objdal.bindComboBox(cmbProductName, "Fid", "ItemNameCol", "FollowupCustTemp where CustId='" + CustId.Replace("'", "''") + "' ");
                }
                else
                {
                    MessageBox.Show("Something went wrong.", this.Text);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves the product panel without saving anything.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            pnlProduct.Visible = false;
            pnlCurrFollowup.Visible = true;
        }

        private void txtTotalWarranty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box is reset to "0" so Convert.ToInt32 never gets an empty string. The
                // reset raises TextChanged again, and SelectAll lets the next keystroke replace
                // the 0.
                if (string.IsNullOrEmpty(txtTotalWarranty.Text))
                {
                    txtTotalWarranty.Text = "0";
                    txtTotalWarranty.SelectAll();
                }
                // The flag is compared as the string "True". Non-numeric text makes
                // Convert.ToInt32 throw, which the catch below reports.
                if (CustomerWiseFollowup == "True")
                {
                    ExpDate(Convert.ToInt32(txtTotalWarranty.Text));
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbProductName_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void cmbProductName_Click(object sender, EventArgs e)
        {

        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Shows the full selected product text, which may be longer than the combo can
            // display.
            MessageBox.Show(cmbProductName.Text, "Product Name");
        }

        /// <summary>
        /// The interval controls become visible for any selection, but the interval type can only
        /// be changed for "SERVICING WISE".
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblInterVal.Visible = true;
                cbIntervalType.Visible = true;
                txtInterval.Visible = true;
                cbIntervalType.Enabled = false;
                if (cbService.Text == "SERVICING WISE")
                {
                    lblInterVal.Visible = true;
                    cbIntervalType.Visible = true;
                    txtInterval.Visible = true;
                    cbIntervalType.Enabled = true;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnTodaysFollowupCount_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row added is a (tag, query) pair, and GetDataSet runs them as one batch for
                // the report. Clearing first keeps queries from an earlier print out of this one.
                objdal.dtTransactionForDataSet.Clear();
                string tag1 = "";
                tag1 = "CompanyDtls";
                // The form title is sent to the report as a HeaderText column.
                str = "SELECT *,'" + this.Text.Replace("'", "''") + "' as  HeaderText,1 as Relid FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                tag1 = "CustomerInformation";
                // ProductTableName is placed between "left join" and "where", so its text must
                // carry both the table and its join condition. Because both ends of BETWEEN are
                // the same date, only today's AMC rows match, and style 103 reads the date as
                // day/month/year.
                str = "Select f.*,c.Custadd," + Iname + ",1 as Relid from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where " +
                    " NextDate between Convert(date,'" + DateTime.Now.ToShortDateString() + "',103) and Convert(date,'" + DateTime.Now.ToShortDateString() + "',103) and Status='AMC' order by c.Custadd asc";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                tag1 = "FollowUpLabelMaster";
                str = "select * from FollowUpLabelMaster";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                DataSet MainDs = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                objdal.Print(MainDs, "FollowUpRpt.rpt");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same report as today's count, with both ends of the date range moved to tomorrow by
        /// AddDays(1).
        /// </summary>
        private void btnTomoFollowupCount_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.dtTransactionForDataSet.Clear();
                string tag1 = "";
                tag1 = "CompanyDtls";
                str = "SELECT *,'" + this.Text.Replace("'", "''") + "' as  HeaderText,1 as Relid FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                tag1 = "CustomerInformation";
                str = "Select f.*,c.Custadd," + Iname + ",1 as Relid from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where " +
                    " NextDate between Convert(date,'" + DateTime.Now.AddDays(1).ToShortDateString() + "',103) and Convert(date,'" + DateTime.Now.AddDays(1).ToShortDateString() + "',103) and Status='AMC' order by c.Custadd asc";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                tag1 = "FollowUpLabelMaster";
                str = "select * from FollowUpLabelMaster";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tag1, str });

                DataSet MainDs = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                objdal.Print(MainDs, "FollowUpRpt.rpt");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            try
            {


                // Shows the status panel at a fixed position and size.
                pnlStatus.Visible = true;
                pnlStatus.Location = new System.Drawing.Point(389, 37);
                pnlStatus.Size = new System.Drawing.Size(364, 318);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds a quoted, comma-joined list of checked srno values, such as "'3','7'", and queues
        /// two updates. First every status is marked 'D', then the checked ones are marked 'A'.
        /// Reversing the order would leave no status active. On success the status display is
        /// refreshed and CmbStatus is rebound from the active rows.
        /// </summary>
        private void btnStatusSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The old data source is detached before the combo is rebound below.
                CmbStatus.DataSource = null;
                CmbStatus.DisplayMember = "Status";
                CmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
                dtStatus.Rows.Clear();

                string CheckID = "";
                for (int i = 0; i < dgvStatus.Rows.Count; i++)
                {
                    // As with the product grid, null is tested before the cast to bool.
                    if (dgvStatus.Rows[i].Cells["chkbox"].Value != null && (bool)dgvStatus.Rows[i].Cells["chkbox"].Value == true)
                    {
                        string checkVal = Convert.ToString(dgvStatus.Rows[i].Cells["srno"].Value);
                        CheckID = CheckID + ",'" + checkVal.Replace("'", "''") + "'";
                    }
                }
                if (string.IsNullOrEmpty(CheckID))
                {
                    MessageBox.Show("Please select at least one Status.");
                    return;
                }
                CheckID = CheckID.Substring(1);
                str = "Update StatusMaster set flag='D'";
                objdal.dtTransaction.Rows.Add(new object[] { str });

                str = "Update StatusMaster set flag='A' where Sid in (" + CheckID + ")";
                objdal.dtTransaction.Rows.Add(new object[] { str });

                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    DisplayStatus();
                    pnlStatus.Visible = false;
                    objdal.bindComboBox(CmbStatus, "Sid", "Status", "StatusMaster where flag='A'");
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// When disposing is true, the form's component container is released; the base Form
        /// cleanup runs in both cases.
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
