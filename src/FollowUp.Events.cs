/*
 * Event handlers for a WinForms follow-up screen build SQL text from the form's fields and hand it
 * to the data-access object or to clsUti.getvalue, then copy the returned rows into two grids and
 * the edit fields. Shared form state links the handlers, so each one works from what earlier
 * handlers left behind: StrQr, StrQrTODYSgrdview, str, dt, ExpiryDate and Interval, plus FlagExt,
 * BatteryFollowup and CustomerWiseFollowup, which hold "True"/"False" as text. Clicking a row in
 * dgvTodaysFollowupList loads a record and puts btnEdit into update mode, and clearFormFields
 * returns it to submit mode. Changes to product, interval or interval type recompute the expiry
 * and next follow-up dates through ExpDate and NextFpDate, but only while ExpiryDate is empty.
 * Enquiry-date changes check Interval instead. Text values go through EscapeSqlText, and
 * comma-separated id lists through ToIdList, before they are placed in SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Linq;

namespace MelraRia
{
    public partial class FollowUp : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, which string concatenation turns into
        /// empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, drops empty pieces, then trims and parses each piece as a long before
        /// joining them again. For example " 3, 07,,12" becomes "3,7,12", and null or empty input
        /// gives an empty string. A piece that is not a number throws FormatException, and a piece
        /// too large for a long throws OverflowException; either one stops the calling handler at
        /// its catch.
        /// </summary>
        private static string ToIdList(string value)
        {
            return string.Join(",", (value ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => long.Parse(id.Trim()).ToString()));
        }

        /// <summary>
        /// Returns the form to a blank new-entry state, refreshes the list of completed follow-ups,
        /// and updates the buttons that show today's and tomorrow's open follow-up counts. The
        /// query for completed (DONE) follow-ups is stored in StrQr before
        /// DisplayDatagdvALLCustomer is called.
        /// </summary>
        private void clearFormFields()
        {
            // Iname is spliced into the select list and ProductTableName into the left join, so
            // the product column and the product table both come from those two fields.
            StrQr = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where Status='DONE' ";
            cbService.Enabled = true;
            DisplayDatagdvALLCustomer();
            txtComments.Text = string.Empty;
            txtcontactno1.Text = string.Empty;
            dtpEnquiryDate.Text = string.Empty;
            dateTimePickerLFdate.Text = string.Empty;
            dateTimePickerNFdate.Text = string.Empty;
            dtpExpiryDate.Text = string.Empty;
            txtFinance.Text = string.Empty;
            txtLocation.Text = string.Empty;
            txtRoot.Text = string.Empty;
            // Index 0 puts each combo back on its first entry; the search handlers treat the text
            // "--Select--" as "no filter" for these combos.
            CmbStatus.SelectedIndex = 0;
            cbCategory.SelectedIndex = 0;
            cbSpecification.SelectedIndex = 0;
            txtCustSearch.Text = string.Empty;
            txtoldcomments.Text = string.Empty;
            txtDesignation.Text = string.Empty;
            dateTimePickerLFdate.Enabled = true;
            dateTimePickerNFdate.Enabled = true;
            dtpExpiryDate.Enabled = true;
            dtpEnquiryDate.Enabled = true;
            cbCustName.Enabled = true;
            // Emptying StrQrTODYSgrdview and str drops the queries left behind by an earlier
            // search or count.
            StrQrTODYSgrdview = "";
            str = "";
            cmbProductName.SelectedIndex = 0;
            txtInterval.Text = "0";
            // The button caption also acts as the mode flag: btnService_Click checks for
            // "&UPDATE", and the ampersand marks the keyboard mnemonic.
            btnEdit.Text = "&SUBMIT";
            //new FollowupTemp - Information Fields
            txtFieldValue1.Text = string.Empty;
            txtFieldValue2.Text = string.Empty;
            txtFieldValue3.Text = string.Empty;
            txtFieldValue4.Text = string.Empty;
            txtFieldValue5.Text = string.Empty;
            txtFieldValue6.Text = string.Empty;

            // Rebinding refills the customer combo so it reflects any customers added since the
            // last load.
            this.bindCustName();//For Customer-wise FollowUp, rebind Customers
            // An empty ExpiryDate lets the interval, interval-type and product handlers recompute
            // the dates again.
            ExpiryDate = string.Empty;
            // In battery mode the interval type moves to index 1 and stays editable only when the
            // service is "SERVICING WISE"; in other modes it goes back to index 0 and is always
            // editable.
            if (BatteryFollowup == "True")
            {
                cbIntervalType.SelectedIndex = 1;
                if (cbService.Text == "SERVICING WISE")
                {
                    cbIntervalType.Enabled = true;
                }
                else
                {
                    cbIntervalType.Enabled = false;
                }
            }
            else
            {
                cbIntervalType.SelectedIndex = 0;
                cbIntervalType.Enabled = true;
            }
            // FlagExt set to "False" makes ExpDate and NextFpDate count from the enquiry date
            // rather than from the current expiry or next date. Clearing ReadOnly undoes the lock
            // that a grid row click applies in customer-wise mode.
            txtTotalWarranty.Text = "0";
            FlagExt = "False";
            txtTotalWarranty.ReadOnly = false;
            //Counting Todays FollowUp List Count And Tomorrow's
            this.str = "Select Count(*) from Followup where Status!='Done' and NextDate=Convert(DateTime,'" + DateTime.Now.ToShortDateString() + "',103)";
            // Today's date goes into the SQL as DateTime.Now.ToShortDateString(), and SQL Server
            // parses it with style 103 (day/month/year). The count therefore matches only when the
            // machine's short date format puts the day first and the month second.
            btnTodaysFollowupCount.Text = clsUti.getvalue(this.str);
            // str is reused for the second count, which looks at tomorrow's date through
            // AddDays(1) under the same format rule.
            this.str = "Select Count(*) from Followup where Status!='Done' and NextDate=Convert(DateTime,'" + DateTime.Now.AddDays(1).ToShortDateString() + "',103)";
            btnTomoFollowupCount.Text = clsUti.getvalue(this.str);
        }

        /// <summary>
        /// Loads the selected customer's details. In customer-wise mode it then fills the product
        /// combo from that customer's FollowupCustTemp rows. Both branches bind the same list; they
        /// differ only in that the second entry is selected when rows exist. That selection raises
        /// cmbProductName_SelectedIndexChanged. If the combo holds fewer than two items, it throws
        /// ArgumentOutOfRangeException, which the empty catch absorbs.
        /// </summary>
        private void cbCustName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.getCustDtls();

                if (this.CustomerWiseFollowup == "True")
                {
                    // Convert.ToString turns a null SelectedValue into an empty string, so the
                    // query still runs but matches no customer.
                    string custId = EscapeSqlText(Convert.ToString(this.cbCustName.SelectedValue));
                    this.str = "select * from FollowupCustTemp where CustId='" + custId + "'";
                    // Only the row count of this query is used; the rows themselves are discarded.
                    if (this.objdal.GetDataTable(this.str).Rows.Count > 0)
                    {
                        this.objdal.bindComboBox(this.cmbProductName, "Fid", "ItemNameCol", "FollowupCustTemp where CustId='" + custId + "' ");
                        this.cmbProductName.SelectedIndex = 1;
                    }
                    else
                    {
                        this.objdal.bindComboBox(this.cmbProductName, "Fid", "ItemNameCol", "FollowupCustTemp where CustId='" + custId + "' ");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Order matters here. The fields are reset first, then the column layouts of both grids
        /// are rebuilt before they are refilled: open follow-ups sorted by NextDate, then the
        /// expired list. Finally the panels swap back to the current-follow-up view. Any exception
        /// stops the remaining steps without a message.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.clearFormFields();
                addGridColumnsAllCustomers();
                addGridColumnsdgvTodaysFollowupList();
                DisplayDatadgvTodaysFollowupList("Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where status!='DONE' order by NextDate");
                DisplayExpiredList();
                pnlProduct.Visible = false;
                this.pnlCurrFollowup.Visible = true;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads the clicked follow-up into the edit fields and switches the form to update mode.
        /// Cells are looked up by column names equal to the label texts, so those names must match
        /// what btnViewAllTodaysClient_Click gives the columns. Clicking the header row gives
        /// RowIndex -1, and the resulting exception is caught silently.
        /// </summary>
        private void dgvTodaysFollowupList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The reset means a record with no FollowUp row, or any record outside
                // customer-wise mode, shows a warranty of 0 when TotWarranty is written back
                // below.
                TotWarranty = "0";
                Eid = Convert.ToInt32(dgvTodaysFollowupList.Rows[e.RowIndex].Cells["CustId"].Value);
                cbCustName.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblCustName.Text].Value);
                dt.Clear();
                // Every FollowUp row for this CustID comes back, but only the first one is read.
                dt = objdal.GetDataTable("Select * from FollowUp where CustID='" + Eid + "'");
                if (dt.Rows.Count > 0)
                {
                    txtRoot.Text = dt.Rows[0]["Root"].ToString();
                    // Any location already in the box is kept; the stored value fills it only when
                    // the box is empty.
                    if (txtLocation.Text == string.Empty)
                    {
                        txtLocation.Text = dt.Rows[0]["Location"].ToString();
                    }
                    Status = CmbStatus.Text = dt.Rows[0]["Status"].ToString();
                    if (CustomerWiseFollowup == "True")
                    {
                        // In customer-wise mode, the warranty and interval come from the stored
                        // record, and the warranty box stays read-only until clearFormFields
                        // unlocks it. Setting txtInterval here can raise txtInterval_TextChanged,
                        // but the dates assigned further down overwrite anything it computes.
                        TotWarranty = txtTotalWarranty.Text = Convert.ToString(dt.Rows[0]["TotalWarranty"]);
                        txtInterval.Text = Convert.ToString(dt.Rows[0]["Interval"]);
                        txtTotalWarranty.ReadOnly = true;
                    }
                    dtpDeploymentDate.Text = dt.Rows[0]["DepoymentDate"].ToString();
                    cbService.Text = Convert.ToString(dt.Rows[0]["Service"]);
                }
                // The remaining fields come from the clicked grid row, not from dt, so they follow
                // whatever the grid currently shows.
                txtcontactno1.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblContactNo.Text].Value);
                dtpEnquiryDate.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblEnquiryDate.Text].Value);
                txtFinance.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblFinance.Text].Value);
                dateTimePickerLFdate.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblLastFollowUpDate.Text].Value);
                cbCategory.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblCategory.Text].Value);
                cbSpecification.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblSpecification.Text].Value);
                txtDesignation.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblDesingnation.Text].Value);
                // A non-empty ExpiryDate makes the interval and product handlers skip date
                // recomputation for this loaded record.
                ExpiryDate = dtpExpiryDate.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblExpiryDate.Text].Value);
                // Changing the product text can raise its change handler, which may rewrite
                // ExpiryDate and the date pickers. The warranty and the next follow-up date are
                // assigned after it, so the stored values are the ones that remain.
                cmbProductName.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells["PRODUCT NAME"].Value);
                txtTotalWarranty.Text = TotWarranty;
                Nfdate = dateTimePickerNFdate.Text = Convert.ToString(dgvTodaysFollowupList.Rows[e.RowIndex].Cells[lblNextFollowdate.Text].Value);
                Nfdate = Nfdate.Trim();
                btnEdit.Text = "&UPDATE";
                DisplaydatagdvComment();
                bindoldComment();
                itemsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                dtpExpiryDate.Enabled = false;
                // Both sides are compared as dates only, because today's value is round-tripped
                // through ToShortDateString. A next date of today or later is locked; one already
                // in the past stays editable so it can be moved. Text that does not parse throws,
                // and the service and interval-type settings below are skipped.
                if (Convert.ToDateTime(dateTimePickerNFdate.Text) >= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    dateTimePickerNFdate.Enabled = false;
                }
                else
                {
                    dateTimePickerNFdate.Enabled = true;
                }
                // Service is locked for an existing record. The interval type stays editable only
                // for "SERVICING WISE", the same rule that clearFormFields applies in battery
                // mode.
                cbService.Enabled = false;
                if (cbService.Text == "SERVICING WISE")
                {
                    cbIntervalType.Enabled = true;
                }
                else
                {
                    cbIntervalType.Enabled = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the third cell (index 2) of the clicked comment row into the old-comments box. A
        /// null cell value or a header click throws, and the empty catch absorbs it.
        /// </summary>
        private void dataGridViewComments_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                txtoldcomments.Text = dataGridViewComments.Rows[e.RowIndex].Cells[2].Value.ToString();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds an AND condition for each filled field, so only non-empty boxes and combos not on
        /// "--Select--" narrow the result. When no customer name is chosen, the handler filters by
        /// the text in cbCustId instead, so one of the two customer filters is always applied. For
        /// example, name "--Select--", cbCustId "15" and location "North" add f.CustId='15' and
        /// Location=N'North'. The N prefix marks a Unicode literal.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {

                // "f.CustId is not null" gives the WHERE clause a fixed first condition, so each
                // filter below can simply append " and ...".
                StrQrTODYSgrdview = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where f.CustId is not null ";

                if (cbCustName.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and  CustomerName=N'" + EscapeSqlText(cbCustName.Text) + "'";
                }
                else
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and  f.CustId='" + EscapeSqlText(cbCustId.Text) + "'";

                if (txtcontactno1.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Contactno1=N'" + EscapeSqlText(txtcontactno1.Text) + "'";
                }
                if (txtFinance.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Finance=N'" + EscapeSqlText(txtFinance.Text) + "'";
                }
                if (cbCategory.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Category=N'" + EscapeSqlText(cbCategory.Text) + "'";
                }
                if (cbSpecification.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Specification=N'" + EscapeSqlText(cbSpecification.Text) + "'";
                }
                if (txtRoot.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Root=N'" + EscapeSqlText(txtRoot.Text) + "'";
                }
                if (txtLocation.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Location=N'" + EscapeSqlText(txtLocation.Text) + "'";
                }
                if (CmbStatus.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Status=N'" + EscapeSqlText(CmbStatus.Text) + "'";
                }
                DisplayDatadgvTodaysFollowupList(StrQrTODYSgrdview);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the same field filters as btnSearch_Click, but with a fixed ProductDtls join that
        /// adds SalePrice, and without the cbCustId fallback. With no customer chosen, it lists
        /// every customer. The query is left in StrQrTODYSgrdview for btnPrint_Click.
        /// </summary>
        private void SearchBy()
        {
            try
            {
                StrQrTODYSgrdview = "Select f.*,c.Custadd,Itemname as Itemname,pd.SalePrice from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join ProductDtls pd on f.Pid=pd.id where f.CustId is not null ";
                if (cbCustName.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and  CustomerName=N'" + EscapeSqlText(cbCustName.Text) + "'";
                }
                if (txtcontactno1.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Contactno1=N'" + EscapeSqlText(txtcontactno1.Text) + "'";
                }
                if (txtFinance.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Finance=N'" + EscapeSqlText(txtFinance.Text) + "'";
                }
                if (cbCategory.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Category=N'" + EscapeSqlText(cbCategory.Text) + "'";
                }
                if (cbSpecification.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Specification=N'" + EscapeSqlText(cbSpecification.Text) + "'";
                }
                if (txtRoot.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Root=N'" + EscapeSqlText(txtRoot.Text) + "'";
                }
                if (txtLocation.Text != string.Empty)
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Location=N'" + EscapeSqlText(txtLocation.Text) + "'";
                }
                if (CmbStatus.Text != "--Select--")
                {
                    StrQrTODYSgrdview = StrQrTODYSgrdview + " and Status=N'" + EscapeSqlText(CmbStatus.Text) + "'";
                }
                DisplayDatadgvTodaysFollowupList(StrQrTODYSgrdview);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing is refused only when the grid is empty. Otherwise SearchBy rebuilds
                // StrQrTODYSgrdview from the current fields, so the report follows the fields
                // rather than the rows currently shown.
                if (this.dgvTodaysFollowupList.Rows.Count != 0)
                {
                    this.SearchBy();
                    // The transaction table is cleared first so that table/query pairs queued by
                    // an earlier print are not sent again.
                    this.objdal.dtTransactionForDataSet.Clear();
                    DataTable dataTable = new DataTable();
                    string startupPath = Application.StartupPath;
                    this.TableName = "CompanyDtls";
                    this.query = "SELECT * FROM CompanyDtls ";
                    // Each queued row pairs a table name with the SQL that fills it. GetDataSet
                    // receives all three pairs, and the resulting DataSet is passed to the named
                    // report file.
                    this.objdal.dtTransactionForDataSet.Rows.Add(this.TableName, this.query);
                    this.TableName = "CustomerInformation";
                    this.query = this.StrQrTODYSgrdview;
                    this.objdal.dtTransactionForDataSet.Rows.Add(this.TableName, this.query);
                    this.TableName = "CustCamments";
                    this.query = "Select * from CustCamments  order by CommentDate desc";
                    this.objdal.dtTransactionForDataSet.Rows.Add(this.TableName, this.query);
                    DataSet printDataSet = this.objdal.GetDataSet(this.objdal.dtTransactionForDataSet);
                    this.objdal.Print(printDataSet, "CostomerFollowUpRpt.rpt");
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnConvertToCustomer_Click(object sender, EventArgs e)
        {
            // The customer name is stored in SetValueForText1 before CustomerMaster opens. The
            // form opens non-modally as a child of this form's MDI parent, so this screen keeps
            // running.
            SetValueForText1 = cbCustName.Text;
            CustomerMaster frmCustomerMaster = new CustomerMaster();
            frmCustomerMaster.MdiParent = this.ParentForm;
            frmCustomerMaster.Show();
        }

        /// <summary>
        /// Lists completed follow-ups whose customer name exactly matches the search text, placing
        /// them in itemsDataGridView. The search box is cleared only when rows were found.
        /// </summary>
        private void btnCustSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCustSearch.Text != string.Empty)
                {
                    dt = objdal.GetDataTable("Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where CustomerName=N'" + EscapeSqlText(txtCustSearch.Text) + "' and status='DONE'");
                    if (dt.Rows.Count > 0)
                    {
                        this.itemsDataGridView.Rows.Clear();
                        this.itemsDataGridView.Refresh();
                        try
                        {
                            // Each date is cut to its first eleven characters with Remove(11),
                            // keeping the date part and the following space. A shorter string,
                            // such as an empty one from a null column, throws
                            // ArgumentOutOfRangeException. That stops the loop, and only the rows
                            // added so far remain.
                            addGridColumnsAllCustomers();
                            // i numbers the rows from 1 for the "Sr.No." column.
                            int i = 1;
                            foreach (DataRow dr in dt.Rows)
                            {
                                this.itemsDataGridView.Rows.Add(i, dr["CustID"].ToString(), dr["CustomerName"].ToString(), dr["Contactno1"].ToString(), dr["Custadd"].ToString(), dr["Itemname"].ToString(), dr["EnquiryDate"].ToString().Remove(11), dr["Finance"].ToString(), dr["LastDate"].ToString().Remove(11), dr["NextDate"].ToString().Remove(11), dr["Category"].ToString(), dr["Specification"].ToString(), dr["Designation"].ToString(), dr["Expirydate"].ToString().Remove(11));
                                i++;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        txtCustSearch.Text = string.Empty;
                    }
                    else
                    {
                        this.itemsDataGridView.Rows.Clear();
                        this.itemsDataGridView.Refresh();
                        MessageBox.Show("Record Not Found.");
                    }
                }
                else
                {
                    MessageBox.Show("Please Enter Customer Name.");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnSearchDate_Click(object sender, EventArgs e)
        {
            try
            {
                // With no customer name, the handler lists open follow-ups whose NextDate falls
                // between the two picker texts, both parsed as day/month/year and both ends
                // included. With a name, the date range is ignored. The name box is cleared
                // afterward either way.
                if (txtFollowupCust.Text == string.Empty)
                {
                    str = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where NextDate between convert(date,'" + dtpFromdate.Text + "',103) and convert(date,'" + dtpTodate.Text + "',103) and status!='DONE' order by NextDate";
                }
                else
                {
                    str = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where CustomerName=N'" + EscapeSqlText(txtFollowupCust.Text) + "' and status!='DONE' order by NextDate";
                }
                DisplayDatadgvTodaysFollowupList(str);
                txtFollowupCust.Text = string.Empty;
            }
            catch (Exception ex)
            {

            }
        }

        private void btnSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Each lookup returns the form's own value only when a FollowUp row matches it.
                // The results go into the CustomerName and Contact fields before SMSFORM opens
                // modally.
                CustomerName = clsUti.getvalue("Select CustomerName From FollowUp where CustomerName=N'" + EscapeSqlText(cbCustName.Text) + "'");
                Contact = clsUti.getvalue("Select Contactno1 From FollowUp where Contactno1=N'" + EscapeSqlText(txtcontactno1.Text) + "'");
                SMSFORM ss = new SMSFORM();
                ss.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        private void btnViewAllTodaysClient_Click(object sender, EventArgs e)
        {
            try
            {
                // The inner join with CustCamments lists an open follow-up once for each of its
                // comments, and leaves out any follow-up that has no comment.
                dt = objdal.GetDataTable("Select f.*,cc.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " inner join CustCamments cc on f.CustID=cc.CustID where status!='DONE' order by NextDate");
                if (dt.Rows.Count > 0)
                {
                    this.dgvTodaysFollowupList.Rows.Clear();
                    this.dgvTodaysFollowupList.Refresh();
                    try
                    {
                        // ColumnCount adds or removes columns until exactly 15 remain; the names
                        // set next are the ones dgvTodaysFollowupList_CellClick uses to find
                        // values.
                        dgvTodaysFollowupList.ColumnCount = 15;
                        dgvTodaysFollowupList.Columns[0].Name = "Sr.No.";
                        dgvTodaysFollowupList.Columns[1].Name = "CustId";
                        dgvTodaysFollowupList.Columns[2].Name = lblCustName.Text;
                        dgvTodaysFollowupList.Columns[3].Name = lblContactNo.Text;
                        dgvTodaysFollowupList.Columns[4].Name = "ADDRESS";
                        dgvTodaysFollowupList.Columns[5].Name = "PRODUCT NAME";
                        dgvTodaysFollowupList.Columns[6].Name = lblEnquiryDate.Text;
                        dgvTodaysFollowupList.Columns[7].Name = lblFinance.Text;
                        dgvTodaysFollowupList.Columns[8].Name = lblLastFollowUpDate.Text;

                        dgvTodaysFollowupList.Columns[9].Name = lblNextFollowdate.Text;
                        dgvTodaysFollowupList.Columns[10].Name = lblCategory.Text;
                        dgvTodaysFollowupList.Columns[11].Name = lblSpecification.Text;
                        dgvTodaysFollowupList.Columns[12].Name = lblDesingnation.Text;
                        dgvTodaysFollowupList.Columns[13].Name = lblExpiryDate.Text;

                        dgvTodaysFollowupList.Columns[14].Name = lblComment.Text;

                        // Hidden columns still hold their values, which the row-click handler
                        // reads back into the edit fields.
                        dgvTodaysFollowupList.Columns[1].Visible = false;
                        dgvTodaysFollowupList.Columns[3].Visible = false;
                        dgvTodaysFollowupList.Columns[4].Visible = false;
                        dgvTodaysFollowupList.Columns[8].Visible = false;
                        dgvTodaysFollowupList.Columns[7].Visible = false;
                        dgvTodaysFollowupList.Columns[10].Visible = false;
                        dgvTodaysFollowupList.Columns[11].Visible = false;
                        int i = 1;
                        foreach (DataRow dr in dt.Rows)
                        {
                            dgvTodaysFollowupList.Rows.Add(i, dr["CustID"].ToString(), dr["CustomerName"].ToString(), dr["Contactno1"].ToString(), dr["Custadd"].ToString(), dr["Itemname"].ToString(), dr["EnquiryDate"].ToString().Remove(11), dr["Finance"].ToString(), dr["LastDate"].ToString().Remove(11), dr["NextDate"].ToString().Remove(11), dr["Category"].ToString(), dr["Specification"].ToString(), dr["Designation"].ToString(), dr["Expirydate"].ToString().Remove(11), dr["Comments"].ToString());
                            i++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Here a fill error is shown to the user, and the rows added before the
                        // failure stay in the grid.
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                else
                {
                    this.dgvTodaysFollowupList.Rows.Clear();
                    this.dgvTodaysFollowupList.Refresh();
                    MessageBox.Show("Record not found.");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnViewAllClient_Click(object sender, EventArgs e)
        {
            try
            {
                // Applies the same comment join and 15-column layout to completed follow-ups,
                // which go into itemsDataGridView without any ordering.
                dt = objdal.GetDataTable("Select f.*,cc.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " inner join CustCamments cc on f.CustID=cc.CustID where status='DONE'");
                if (dt.Rows.Count > 0)
                {
                    this.itemsDataGridView.Rows.Clear();
                    this.itemsDataGridView.Refresh();
                    try
                    {
                        itemsDataGridView.ColumnCount = 15;
                        itemsDataGridView.Columns[0].Name = "Sr.No.";
                        itemsDataGridView.Columns[1].Name = "CustId";
                        itemsDataGridView.Columns[2].Name = lblCustName.Text;
                        itemsDataGridView.Columns[3].Name = lblContactNo.Text;
                        itemsDataGridView.Columns[4].Name = "ADDRESS";
                        itemsDataGridView.Columns[5].Name = "PRODUCT NAME";
                        itemsDataGridView.Columns[6].Name = lblEnquiryDate.Text;
                        itemsDataGridView.Columns[7].Name = lblFinance.Text;
                        itemsDataGridView.Columns[8].Name = lblLastFollowUpDate.Text;

                        itemsDataGridView.Columns[9].Name = lblNextFollowdate.Text;
                        itemsDataGridView.Columns[10].Name = lblCategory.Text;
                        itemsDataGridView.Columns[11].Name = lblSpecification.Text;
                        itemsDataGridView.Columns[12].Name = lblDesingnation.Text;
                        itemsDataGridView.Columns[13].Name = lblExpiryDate.Text;

                        itemsDataGridView.Columns[14].Name = lblComment.Text;

                        itemsDataGridView.Columns[1].Visible = false;
                        itemsDataGridView.Columns[3].Visible = false;
                        itemsDataGridView.Columns[4].Visible = false;
                        itemsDataGridView.Columns[8].Visible = false;
                        itemsDataGridView.Columns[7].Visible = false;
                        itemsDataGridView.Columns[10].Visible = false;
                        itemsDataGridView.Columns[11].Visible = false;
                        int i = 1;
                        foreach (DataRow dr in dt.Rows)
                        {
                            itemsDataGridView.Rows.Add(i, dr["CustID"].ToString(), dr["CustomerName"].ToString(), dr["Contactno1"].ToString(), dr["Custadd"].ToString(), dr["Itemname"].ToString(), dr["EnquiryDate"].ToString().Remove(11), dr["Finance"].ToString(), dr["LastDate"].ToString().Remove(11), dr["NextDate"].ToString().Remove(11), dr["Category"].ToString(), dr["Specification"].ToString(), dr["Designation"].ToString(), dr["Expirydate"].ToString().Remove(11), dr["Comments"].ToString());
                            i++;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
                else
                {
                    this.itemsDataGridView.Rows.Clear();
                    this.itemsDataGridView.Refresh();
                    MessageBox.Show("Record Not Found.");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Sets the expiry date to a base date plus Warranty units of the type chosen in
        /// cbIntervalType. The base is the enquiry date, or the current expiry date when FlagExt
        /// and CustomerWiseFollowup are both "True". For example, with MONTHS and 12, the expiry
        /// becomes the enquiry date plus 12 months. AddMonths clamps the day, so the 31st plus one
        /// month into a 30-day month lands on the 30th. Any other type text leaves the base date
        /// unchanged. A picker text that does not parse leaves the picker as it was.
        /// </summary>
        private void ExpDate(int Warranty)
        {
            try
            {
                EnqDate = Convert.ToDateTime(dtpEnquiryDate.Text);
                if (FlagExt == "True" && CustomerWiseFollowup == "True")
                {
                    EnqDate = Convert.ToDateTime(dtpExpiryDate.Text);
                }
                if (cbIntervalType.Text == "DAYS")
                {
                    dtpExpiryDate.Text = EnqDate.AddDays(Warranty).ToString();
                }
                else if (cbIntervalType.Text == "MONTHS")
                {
                    dtpExpiryDate.Text = EnqDate.AddMonths(Warranty).ToString();
                }
                else if (cbIntervalType.Text == "YEARS")
                {
                    dtpExpiryDate.Text = EnqDate.AddYears(Warranty).ToString();
                }
                else
                {
                    dtpExpiryDate.Text = EnqDate.ToString();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Sets the next follow-up date the same way from intervalInDays, despite the name the
        /// units come from cbIntervalType. A zero interval is replaced by txtInterval in
        /// customer-wise mode, or by txtTotalWarranty otherwise. For example, customer-wise with
        /// argument 0, txtInterval "30" and DAYS gives the enquiry date plus 30 days. Non-numeric
        /// box text throws FormatException, which leaves the picker unchanged.
        /// </summary>
        private void NextFpDate(int intervalInDays)
        {
            try
            {
                if (CustomerWiseFollowup == "True")
                {
                    if (intervalInDays == 0 && !string.IsNullOrEmpty(txtInterval.Text))
                    {
                        intervalInDays = Convert.ToInt32(txtInterval.Text);
                    }
                }
                else
                {
                    if (intervalInDays == 0 && !string.IsNullOrEmpty(txtTotalWarranty.Text))
                    {
                        intervalInDays = Convert.ToInt32(txtTotalWarranty.Text);

                    }
                }
                // The base is the enquiry date, or the current next date when FlagExt and
                // CustomerWiseFollowup are both "True", so an extension continues from the
                // existing schedule.
                EnqDate = Convert.ToDateTime(dtpEnquiryDate.Text);
                if (FlagExt == "True" && CustomerWiseFollowup == "True")
                {
                    EnqDate = Convert.ToDateTime(dateTimePickerNFdate.Text);
                }
                if (cbIntervalType.Text == "DAYS")
                {
                    dateTimePickerNFdate.Text = EnqDate.AddDays(intervalInDays).ToString();
                }
                else if (cbIntervalType.Text == "MONTHS")
                {
                    dateTimePickerNFdate.Text = EnqDate.AddMonths(intervalInDays).ToString();
                }
                else if (cbIntervalType.Text == "YEARS")
                {
                    dateTimePickerNFdate.Text = EnqDate.AddYears(intervalInDays).ToString();
                }
                else
                {
                    dateTimePickerNFdate.Text = EnqDate.ToString();
                }
                if (Convert.ToDateTime(dtpExpiryDate.Text) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// An emptied box is refilled with "0". That assignment raises this handler again, so the
        /// dates are computed once in the nested call and once more when the outer call continues.
        /// Outside customer-wise mode, expiry uses the box value and the next date uses the
        /// Interval field. Convert.ToInt32 on a null Interval gives 0, and NextFpDate then falls
        /// back to txtTotalWarranty. Errors here are logged through SendExcepToDB and shown to the
        /// user.
        /// </summary>
        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtInterval.Text))
                {
                    txtInterval.Text = "0";
                    txtInterval.SelectAll();
                }

                if (string.IsNullOrEmpty(ExpiryDate))
                {
                    if (CustomerWiseFollowup == "True")
                    {
                        NextFpDate(Convert.ToInt32(txtInterval.Text));
                    }
                    else
                    {
                        ExpDate(Convert.ToInt32(txtInterval.Text));
                        NextFpDate(Convert.ToInt32(Interval));
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In customer-wise mode, expiry comes from the total warranty and the next date from the
        /// interval box. In the other mode the interval box drives expiry, and Interval drives the
        /// next date. This handler has no try block, so a conversion exception propagates to the
        /// code that raised the event.
        /// </summary>
        private void cbIntervalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtInterval.Text) && string.IsNullOrEmpty(ExpiryDate))
            {
                if (CustomerWiseFollowup == "True")
                {
                    ExpDate(Convert.ToInt32(txtTotalWarranty.Text));
                    NextFpDate(Convert.ToInt32(txtInterval.Text));
                }
                else
                {
                    ExpDate(Convert.ToInt32(txtInterval.Text));
                    NextFpDate(Convert.ToInt32(Interval));
                }
            }
        }

        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering is delegated to the data-access helper that handles integer-only
            // entry.
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only when companyName contains one of the two listed names does a "DONE" status show
            // the designation panel; any other status hides it. For every other company the panel
            // is left as it is. The check is a case-sensitive Contains.
            if (companyName.Contains("brameza solar") || companyName.Contains("solrivex"))
            {
                if (CmbStatus.Text == "DONE")
                {
                    pnlDesignation.Visible = true;
                }
                else
                {
                    pnlDesignation.Visible = false;
                }
            }
        }

        private void cmbProductName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Interval is reset to "0" first, so the previous product's value does not carry
                // over when the new product has none.
                Interval = "0";
                // Skips the placeholder text, an empty selection, and "System.Data.DataRowView",
                // which is the Text a DataTable-bound combo shows before its display member
                // applies.
                if (cmbProductName.Text != "--Select--" && cmbProductName.Text != string.Empty && cmbProductName.Text != "System.Data.DataRowView")
                {
                    if (BatteryFollowup == "True")
                    {
                        if (CustomerWiseFollowup == "True")
                        {
                            str = "SELECT IdCollection from FollowupCustTemp WHERE ItemNameCol=N'" + EscapeSqlText(cmbProductName.Text) + "'";
                            string Idcollection = clsUti.getvalue(str);
                            // The total warranty is the largest PricePerUnit among the product ids
                            // in the stored IdCollection; for example "4,9" becomes "in (4,9)".
                            // ISNULL turns an empty match into 0.
                            str = "select ISNULL(max(PricePerUnit),0) as TotalWarranty from Productdtls where Id in (" + ToIdList(Idcollection) + ")";
                            txtTotalWarranty.Text = clsUti.getvalue(str);
                        }
                        else
                        {

                            str = "SELECT * FROM ProductDtls where Itemname=N'" + EscapeSqlText(cmbProductName.Text) + "'";
                            DataTable dt99 = objdal.GetDataTable(str);
                            if (dt99.Rows.Count > 0)
                            {
                                InterValType = Convert.ToString(dt99.Rows[0]["UOM"]);
                                // Setting txtInterval raises txtInterval_TextChanged before
                                // Interval receives SalePrice on the next line. The recomputation
                                // at the end of this method then runs with the final values.
                                txtInterval.Text = Convert.ToString(dt99.Rows[0]["PricePerUnit"]);
                                txtTotalWarranty.Text = Interval = Convert.ToString(dt99.Rows[0]["SalePrice"]);
                            }
                        }
                    }
                    // Looks for an open follow-up of this product for the same customer in the
                    // current financial year. If one is found, ExpiryDate is non-empty and the
                    // dates are kept as they are.
                    str = "SELECT ExpiryDate FROM Followup where Pid=(select id from productdtls where Itemname=N'" + EscapeSqlText(cmbProductName.Text) + "') and Fyearid='" + objdal.FYearId + "' and CustomerName=N'" + EscapeSqlText(cbCustName.Text) + "' and Status<>'Done'";
                    ExpiryDate = clsUti.getvalue(str);
                    if (!string.IsNullOrEmpty(txtInterval.Text) && string.IsNullOrEmpty(ExpiryDate))
                    {
                        if (CustomerWiseFollowup == "True")
                        {
                            ExpDate(Convert.ToInt32(txtTotalWarranty.Text));
                            NextFpDate(Convert.ToInt32(txtInterval.Text));
                        }
                        else
                        {
                            ExpDate(Convert.ToInt32(txtInterval.Text));
                            NextFpDate(Convert.ToInt32(Interval));
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// This guard checks Interval rather than ExpiryDate, so changing the enquiry date
        /// recomputes both dates even for a loaded record. Like the interval-type handler, it has
        /// no try block.
        /// </summary>
        private void dtpEnquiryDate_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtInterval.Text) && !string.IsNullOrEmpty(Interval))
            {
                if (CustomerWiseFollowup == "True")
                {
                    ExpDate(Convert.ToInt32(txtTotalWarranty.Text));
                    NextFpDate(Convert.ToInt32(txtInterval.Text));
                }
                else
                {
                    ExpDate(Convert.ToInt32(txtInterval.Text));
                    NextFpDate(Convert.ToInt32(Interval));
                }
            }
        }

        private void btnService_Click(object sender, EventArgs e)
        {
            try
            {
                // Two checks run in turn: the status must be "DONE", and a record must have been
                // loaded from the grid, which the "&UPDATE" caption shows.
                if (CmbStatus.Text != "DONE")
                {
                    MessageBox.Show("Please select status.");
                    return;
                }
                else
                {

                    if (btnEdit.Text != "&UPDATE")
                    {
                        MessageBox.Show("Please select Record.");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnEdit_MouseHover(object sender, EventArgs e)
        {
        }

        private void cbCustName_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Runs on every keystroke and on every selection; a selection also raises
                // SelectedIndexChanged, so getCustDtls can run twice for one choice.
                this.getCustDtls();
            }
            catch (Exception ex)
            {

            }
        }

        private void cbCustName_Leave(object sender, EventArgs e)
        {
            try
            {
                // In customer-wise mode, leaving the box with a real customer name shows the
                // product panel in place of the current follow-up panel; btnClear_Click swaps them
                // back.
                if (cbCustName.Text != "--Select--" && cbCustName.Text != string.Empty && CustomerWiseFollowup == "True")
                {
                    pnlProduct.Visible = true;
                    this.pnlCurrFollowup.Visible = false;
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
