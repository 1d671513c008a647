/*
 * Saves new or edited follow-up records from the form and fills the grids that list all customers,
 * today's follow-ups and a record's comments. The save handler first records any new category,
 * specification or finance name, then finds or creates the customer. It then collects FollowUp and
 * comment SQL statements in the form's dtTransaction table and runs them in one
 * InsertUpdateDeleteData call; only when that call reports more than zero does the form clear and
 * the grids reload. The grid loaders share the dt field and the Eid field, which the row click
 * sets before the comments grid is read. Every piece of user text goes through SqlText before it
 * is placed inside an N'...' literal, and dates are sent with style 103, which SQL Server reads as
 * dd/mm/yyyy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia {
public partial class FollowUp : Form {
    /// <summary>
    /// The caption decides the mode: "&amp;SUBMIT" (the &amp; only marks the keyboard mnemonic)
    /// inserts new FollowUp rows, and any other caption updates the row whose CustID is Eid. Both
    /// modes validate with checkemptyornot and queue statements before running them together.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e) // Save & Update button click event
    {
        try {
            // Clears rows left over from an earlier click so their statements are not sent again
            // with this save.
            dtTransaction.Rows.Clear();               // Clear the datatable tranasction
            // FlagExt stays "False" unless the user agrees to extend the warranty further down,
            // which sets it to "True" and leaves the handler.
            FlagExt = "False";                        // Set extend follow up flag
            int cust;
            // The expiry date is read once here and used later: in submit mode it can force the
            // status to DONE, and in DONE updates it caps the next scheduled follow-up.
            DateTime eDate = Convert.ToDateTime(dtpExpiryDate.Text);   // Set expiry date
            // Treats the "--Select--" placeholder and empty text as no choice. In that case the
            // box is set to "NA", so the FollowUp row stores NA instead of the placeholder.
            if (cbCategory.Text != "--Select--" && cbCategory.Text != string.Empty)   // Check whether a category is selected or not
            {
                // The name is added to CategoryMaster only when the lookup finds no row, so an
                // existing category is not inserted twice. The statement is queued on
                // objdal.dtTransaction, not on the form's dtTransaction.
                str = "SELECT * FROM CategoryMaster WHERE Category=N'" + SqlText(cbCategory.Text) + "'";
                if (objdal.GetDataTable(str).Rows.Count <= 0) {
                    str = "Insert into CategoryMaster(Category)values(N'" + SqlText(cbCategory.Text.Trim()) + "')";   // Save the category
                    objdal.dtTransaction.Rows.Add(str);
                }
            } else {
                cbCategory.Text = "NA";  // Set category to NA if not selected
            }
            // Same find-or-queue rule as the category, here for SpecificationMaster.
            if (cbSpecification.Text != "--Select--" && cbSpecification.Text != string.Empty) {
                str = "SELECT * FROM SpecificationMaster WHERE SpecificationName=N'" + SqlText(cbSpecification.Text) + "'";
                if (objdal.GetDataTable(str).Rows.Count <= 0) {
                    str = "Insert into SpecificationMaster(SpecificationName)values(N'" + SqlText(cbSpecification.Text.Trim()) + "')"; // Save the specification
                    objdal.dtTransaction.Rows.Add(str);
                }
            } else {
                cbSpecification.Text = "NA"; // Set specification to NA if not selected
            }
            // Finance is optional. When the box is empty, no master row is queued and the FollowUp
            // row stores an empty finance name.
            if (txtFinance.Text != string.Empty) {
                str = "Select * from FinanceMaster where FinanceName=N'" + SqlText(txtFinance.Text) + "'";
                if (objdal.GetDataTable(str).Rows.Count <= 0) {
                    str = "Insert into FinanceMaster(FinanceName)values(N'" + SqlText(txtFinance.Text.Trim()) + "')"; // Save the finance
                    objdal.dtTransaction.Rows.Add(str);
                }
            }
            // Matches the customer by trimmed name. When several rows share that name, the CustId
            // of the first one returned is used.
            DataTable dtCustId = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + SqlText(cbCustName.Text.Trim()) + "'");
            if (dtCustId.Rows.Count > 0) {
                cust = Convert.ToInt32(dtCustId.Rows[0]["CustId"]);  // Get the customer ID
            } else {
                // A new customer is inserted with direct calls rather than queued, so its
                // generated CustId can be read back by name on the next line. Zero opening
                // balances are then written to both opening tables for the current FYearId.
                objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Custadd,Transdate,Userid)values(N'" + SqlText(cbCustName.Text.Trim()) + "',N'" + SqlText(txtcontactno1.Text) + "',N'" + SqlText(txtLocation.Text) + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + UserId + "')"); // Insert the new customer
                string strs = clsUti.getvalue("select CustId from CustomerMaster where Custname=N'" + SqlText(cbCustName.Text.Trim()) + "' ");
                objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + strs + "','0','0','" + FYearId + "','" + UserId + "')");
                objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + strs + "','0','0','" + FYearId + "','" + UserId + "')");
                cust = Convert.ToInt32(strs); 
            }
            string edate = "";
            // Submit mode adds new FollowUp rows and never changes existing ones.
            if (btnEdit.Text == "&SUBMIT")   // Check if button is in submit mode
            {
                string status = CmbStatus.Text;
                // For battery follow-ups, an expiry date already before today stores the row as
                // DONE, whatever the status box says. Converting ToShortDateString back to a
                // DateTime drops the time, so the comparison is by day.
                if (BatteryFollowup == "True") {
                    if (eDate < Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                        status = "DONE";
                    }
                }
                // checkemptyornot shows a message for the first missing field and returns 1.
                // Nothing is queued or saved unless it returns 0.
                Emty = checkemptyornot(); // Check if required fields are empty
                if (Emty == 0) {
                    // Non-battery records whose next follow-up date has already passed get one row
                    // per missed interval. Otherwise a single row is written.
                    if (BatteryFollowup == "False") {
                        DateTime nfdate = Convert.ToDateTime(dateTimePickerNFdate.Text);
                        dtTransaction.Clear(); // Clear transaction table
                        EnqDate = Convert.ToDateTime(dtpEnquiryDate.Text); // Set enquiry date
                        if (nfdate < Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                            // The number of slabs is the total warranty divided by the interval,
                            // rounded with Math.Round's default banker's rounding, so 2.5 becomes
                            // 2. An interval of 0 makes the quotient infinite, and Convert.ToInt32
                            // then throws, which the outer catch reports.
                            double nslab = Math.Round(Convert.ToDouble(txtTotalWarranty.Text) / Convert.ToDouble(txtInterval.Text));  // Calculate interval slab
                            IntervalSlab = Convert.ToInt32(nslab);
                            int interval = Convert.ToInt32(txtInterval.Text);  // Set interval
                            // Example with DAYS, interval 30, total 90 (3 slabs) and an enquiry
                            // date 50 days ago. First pass: dtTransaction is empty, so it starts
                            // from the enquiry date and moves to 20 days ago, then queues a row.
                            // Second pass: it moves from there to 10 days ahead and queues a row.
                            // Third pass: the start is now in the future, so it breaks. Two rows
                            // are queued.
                            for (int i = 1; i <= IntervalSlab; i++) {
                                // dtTransaction is empty only before the first row is queued, so
                                // the first step starts at the enquiry date. Later steps start
                                // from the date the previous step wrote into the picker.
                                if (dtTransaction.Rows.Count <= 0) {
                                    nfdate = EnqDate;
                                } else {
                                    nfdate = Convert.ToDateTime(dateTimePickerNFdate.Text);
                                }
                                // Checked before advancing, so the loop stops as soon as the
                                // starting date is today or later, even if slabs remain.
                                if (nfdate >= Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                                    break;
                                }
                                if (cbIntervalType.Text == "DAYS") {
                                    edate = dateTimePickerNFdate.Text = nfdate.AddDays(interval).ToString();
                                } else if (cbIntervalType.Text == "MONTHS") {
                                    edate = dateTimePickerNFdate.Text = nfdate.AddMonths(Convert.ToInt32(Interval)).ToString();
                                } else if (cbIntervalType.Text == "YEARS") {
                                    edate = dateTimePickerNFdate.Text = nfdate.AddYears(interval).ToString();
                                } else {
                                    edate = dateTimePickerNFdate.Text = nfdate.ToString();
                                }
                                // NextDate reads the picker, which was just set to edate, so
                                // NextDate and PreFollowupDate hold the same advanced date on each
                                // generated row.
                                str = "Insert Into FollowUp(CustomerName,Contactno1,EnquiryDate,Finance,LastDate,NextDate,Category,Specification,Location,Root,Status,DepoymentDate,FyearId,TransDate,Designation,Expirydate,Field1Value ,Field2Value, Field3Value ,Field4Value ,Field5Value ,Field6Value,Pid,CustomerId,Interval,TotalWarranty,Service,PreFollowupDate) values (N'" + SqlText(cbCustName.Text) + "',N'" + SqlText(txtcontactno1.Text) + "',convert(date,'" + dtpEnquiryDate.Text + "',103),N'" + SqlText(txtFinance.Text) + "',Convert(date,'" + dateTimePickerLFdate.Text + "',103),Convert(date,'" + dateTimePickerNFdate.Text + "',103),N'" + SqlText(cbCategory.Text) + "',N'" + SqlText(cbSpecification.Text) + "',N'" + SqlText(txtLocation.Text) + "',N'" + SqlText(txtRoot.Text) + "',N'" + SqlText(status) + "',Convert(date,'" + dtpDeploymentDate.Text + "',103),'" + FYearId + "',Convert(date,'" + DateTime.Now.ToString() + "',103),N'" + SqlText(txtDesignation.Text) + "',Convert(date,'" + dtpExpiryDate.Text + "',103),N'" + SqlText(txtFieldValue1.Text) + "',N'" + SqlText(txtFieldValue2.Text) + "',N'" + SqlText(txtFieldValue3.Text) + "',N'" + SqlText(txtFieldValue4.Text) + "',N'" + SqlText(txtFieldValue5.Text) + "',N'" + SqlText(txtFieldValue6.Text) + "','" + cmbProductName.SelectedValue + "','" + cust + "','" + SqlText(txtInterval.Text) + "','" + SqlText(txtTotalWarranty.Text) + "','" + SqlText(cbService.Text) + "',Convert(date,'" + edate + "',103))"; // Insert the follow-up data
                                dtTransaction.Rows.Add(str);

                                // The subquery takes the highest custid in FollowUp when it runs,
                                // so the comment attaches to whichever FollowUp row is newest at
                                // that moment.
                                str1 = "Insert into CustCamments(CustId,Comments,CommentDate) values((select max(custid) from FollowUp),N'" + SqlText(txtComments.Text) + "',Convert(date,'" + DateTime.Now.ToString() + "',103))"; // Insert the comment
                                dtTransaction.Rows.Add(str1);
                            }
                        } else {
                            // The next date is today or later, so one row is written. Its
                            // PreFollowupDate is the last follow-up date instead of the next date.
                            edate = dateTimePickerLFdate.Text;
                            str = "Insert Into FollowUp(CustomerName,Contactno1,EnquiryDate,Finance,LastDate,NextDate,Category,Specification,Location,Root,Status,DepoymentDate,FyearId,TransDate,Designation,Expirydate,Field1Value ,Field2Value, Field3Value ,Field4Value ,Field5Value ,Field6Value,Pid,CustomerId,Interval,TotalWarranty,Service,PreFollowupDate) values (N'" + SqlText(cbCustName.Text) + "',N'" + SqlText(txtcontactno1.Text) + "',convert(date,'" + dtpEnquiryDate.Text + "',103),N'" + SqlText(txtFinance.Text) + "',Convert(date,'" + dateTimePickerLFdate.Text + "',103),Convert(date,'" + dateTimePickerNFdate.Text + "',103),N'" + SqlText(cbCategory.Text) + "',N'" + SqlText(cbSpecification.Text) + "',N'" + SqlText(txtLocation.Text) + "',N'" + SqlText(txtRoot.Text) + "',N'" + SqlText(status) + "',Convert(date,'" + dtpDeploymentDate.Text + "',103),'" + FYearId + "',Convert(date,'" + DateTime.Now.ToString() + "',103),N'" + SqlText(txtDesignation.Text) + "',Convert(date,'" + dtpExpiryDate.Text + "',103),N'" + SqlText(txtFieldValue1.Text) + "',N'" + SqlText(txtFieldValue2.Text) + "',N'" + SqlText(txtFieldValue3.Text) + "',N'" + SqlText(txtFieldValue4.Text) + "',N'" + SqlText(txtFieldValue5.Text) + "',N'" + SqlText(txtFieldValue6.Text) + "','" + cmbProductName.SelectedValue + "','" + cust + "','" + SqlText(txtInterval.Text) + "','" + SqlText(txtTotalWarranty.Text) + "','" + SqlText(cbService.Text) + "',Convert(date,'" + edate + "',103))";
                            dtTransaction.Rows.Add(str);
                            str1 = "Insert into CustCamments(CustId,Comments,CommentDate) values((select max(custid) from FollowUp),N'" + SqlText(txtComments.Text) + "',Convert(date,'" + DateTime.Now.ToString() + "',103))";
                            dtTransaction.Rows.Add(str1);
                        }
                    } else {
                        // Battery follow-ups always get exactly one row, using the status worked
                        // out above.
                        str = "Insert Into FollowUp(CustomerName,Contactno1,EnquiryDate,Finance,LastDate,NextDate,Category,Specification,Location,Root,Status,DepoymentDate,FyearId,TransDate,Designation,Expirydate,Field1Value ,Field2Value, Field3Value ,Field4Value ,Field5Value ,Field6Value,Pid,CustomerId,Interval,TotalWarranty,Service,PreFollowupDate) values (N'" + SqlText(cbCustName.Text) + "',N'" + SqlText(txtcontactno1.Text) + "',convert(date,'" + dtpEnquiryDate.Text + "',103),N'" + SqlText(txtFinance.Text) + "',Convert(date,'" + dateTimePickerLFdate.Text + "',103),Convert(date,'" + dateTimePickerNFdate.Text + "',103),N'" + SqlText(cbCategory.Text) + "',N'" + SqlText(cbSpecification.Text) + "',N'" + SqlText(txtLocation.Text) + "',N'" + SqlText(txtRoot.Text) + "',N'" + SqlText(status) + "',Convert(date,'" + dtpDeploymentDate.Text + "',103),'" + FYearId + "',Convert(date,'" + DateTime.Now.ToString() + "',103),N'" + SqlText(txtDesignation.Text) + "',Convert(date,'" + dtpExpiryDate.Text + "',103),N'" + SqlText(txtFieldValue1.Text) + "',N'" + SqlText(txtFieldValue2.Text) + "',N'" + SqlText(txtFieldValue3.Text) + "',N'" + SqlText(txtFieldValue4.Text) + "',N'" + SqlText(txtFieldValue5.Text) + "',N'" + SqlText(txtFieldValue6.Text) + "','" + cmbProductName.SelectedValue + "','" + cust + "','" + SqlText(txtInterval.Text) + "','" + SqlText(txtTotalWarranty.Text) + "','" + SqlText(cbService.Text) + "',Convert(date,'" + edate + "',103))";
                        dtTransaction.Rows.Add(str);
                        str1 = "Insert into CustCamments(CustId,Comments,CommentDate) values((select max(custid) from FollowUp),N'" + SqlText(txtComments.Text) + "',Convert(date,'" + DateTime.Now.ToString() + "',103))";
                        dtTransaction.Rows.Add(str1);
                    }
                    // A result above zero counts as success. Otherwise the form keeps its values
                    // and no grid is reloaded.
                    if (objdal.InsertUpdateDeleteData(dtTransaction) > 0) {
                        MessageBox.Show("Record save successfully.");
                        clearFormFields();
                        DisplayDatagdvALLCustomer();
                        // Reloads the follow-up list with every row not marked DONE, ordered by
                        // next date. Iname and ProductTableName supply the product column and the
                        // join text.
                        DisplayDatadgvTodaysFollowupList("Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where status!='DONE' order By NextDate");
                        BindCustId();
                    }
                }
            } else {
                // Edit mode works on the FollowUp row whose CustID equals Eid, which is set by
                // clicking a row in itemsDataGridView.
                Emty = checkemptyornot();
                if (Emty == 0) {
                    DateTime nfdate = Convert.ToDateTime(dateTimePickerNFdate.Text);
                    clsUti.getvalue("SELECT MONTH(Convert(date,'" + DateTime.Now.ToString() + "',103)) AS Month");
                    clsUti.getvalue("SELECT MONTH(Convert(date,'" + nfdate.ToString() + "',103)) AS Month");
                    edate = dateTimePickerNFdate.Text;
                    dtTransaction.Clear();
                    // DateNF keeps the stored Nfdate as the row's next date. It uses the picker's
                    // date instead when the picker text differs from Nfdate, when that date is
                    // today or earlier, or when the status is WARRANTY.
                    string DateNF = Nfdate;
                    if (Nfdate != edate || nfdate <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                        DateNF = edate;
                    if (CmbStatus.Text == "WARRANTY") {
                        DateNF = edate;
                    }
                    // Unless the next date is today, the save is refused if the same customer and
                    // product already have a Done row on that next date. The refusal returns
                    // before anything is queued or run.
                    if (Convert.ToDateTime(edate).ToShortDateString() != DateTime.Now.ToShortDateString()) {
                        str = "select * from FollowUp where CustomerName=N'" + SqlText(cbCustName.Text) + "' and Pid='" + cmbProductName.SelectedValue + "' and NextDate=Convert(date,'" + DateNF + "',103) and Status='Done'";
                        if (objdal.GetDataTable(str).Rows.Count > 0) {
                            MessageBox.Show("Followup already done on this date.", this.Text);
                            return;
                        }
                    }
                    string s1 = "";
                    // Every FollowUp row that carries the old name of record Eid is renamed to the
                    // name now on the form, so renaming one record keeps all of that customer's
                    // rows under one name. The updates are joined into one string and queued as a
                    // single statement.
                    str = "Select * from FollowUp where CustomerName=(Select CustomerName from FollowUp where CustID=" + Eid + ")";
                    foreach (DataRow row in objdal.GetDataTable(str).Rows) {
                        s1 += " Update FollowUp set CustomerName=N'" + SqlText(cbCustName.Text) + "' where CustId='" + row["CustId"] + "' ";
                    }
                    if (!string.IsNullOrEmpty(s1)) {
                        dtTransaction.Rows.Add(s1);
                    }
                    // Writes the form's values onto record Eid. Status comes straight from the
                    // status box, while Service and CustomerId are left unchanged.
                    str = "update FollowUp set CustomerName=N'" + SqlText(cbCustName.Text) + "', Contactno1=N'" + SqlText(txtcontactno1.Text) + "',EnquiryDate=convert(date,'" + dtpEnquiryDate.Text + "',103),Finance=N'" + SqlText(txtFinance.Text) + "',LastDate=Convert(date,'" + dateTimePickerLFdate.Text + "',103), NextDate=Convert(date,'" + DateNF + "',103),Category=N'" + SqlText(cbCategory.Text) + "',Specification=N'" + SqlText(cbSpecification.Text) + "', Location=N'" + SqlText(txtLocation.Text) + "',Root=N'" + SqlText(txtRoot.Text) + "',Status=N'" + SqlText(CmbStatus.Text) + "',DepoymentDate=Convert(date,'" + dtpDeploymentDate.Text + "',103),Designation=N'" + SqlText(txtDesignation.Text) + "',Expirydate=Convert(date,'" + dtpExpiryDate.Text + "',103),Field1Value=N'" + SqlText(txtFieldValue1.Text) + "',Field2Value=N'" + SqlText(txtFieldValue2.Text) + "',Field3Value=N'" + SqlText(txtFieldValue3.Text) + "',Field4Value=N'" + SqlText(txtFieldValue4.Text) + "',Field5Value=N'" + SqlText(txtFieldValue5.Text) + "',Field6Value=N'" + SqlText(txtFieldValue6.Text) + "',Pid='" + cmbProductName.SelectedValue + "',Interval='" + SqlText(txtInterval.Text) + "',TotalWarranty='" + SqlText(txtTotalWarranty.Text) + "' where CustID=" + Eid + " ";
                    dtTransaction.Rows.Add(str);
                    int addintervaltomonth;
                    // Chooses the step used to schedule the next follow-up. For battery
                    // follow-ups, two particular company names always get 6. Otherwise the
                    // Interval field is used unless it is "0", and then the interval box is tried.
                    // Non-battery records use the interval box, or 0 when it is empty.
                    if (BatteryFollowup == "True") {
                        if (companyName.Contains("northwind energy") || companyName.Contains("harbor care")) {
                            addintervaltomonth = 6;
                        } else if (Interval != "0") {
                            addintervaltomonth = Convert.ToInt32(Interval);
                        } else if (!string.IsNullOrEmpty(txtInterval.Text)) {
                            addintervaltomonth = Convert.ToInt32(txtInterval.Text);
                        } else {
                            addintervaltomonth = Convert.ToInt32(Interval);
                        }

                    } else if (string.IsNullOrEmpty(txtInterval.Text)) {
                        addintervaltomonth = 0;
                    } else {
                        addintervaltomonth = Convert.ToInt32(txtInterval.Text);
                    }

                    // Marking a record DONE moves the picker's next date forward and may queue a
                    // new open FollowUp row for the next cycle.
                    if (CmbStatus.Text == "DONE") {
                        EnqDate = Convert.ToDateTime(dtpEnquiryDate.Text);
                        string ndt;
                        if (nfdate < Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                            // Maps interval text that is a multiple of 6, up to 60, to that number
                            // divided by 6; for example "24" gives 4. Any other text gives 1. This
                            // caps how many catch-up steps the loop below may take.
                            if (txtInterval.Text == "6")
                                IntervalSlab = 1;
                            else if (txtInterval.Text == "12")
                                IntervalSlab = 2;
                            else if (txtInterval.Text == "18")
                                IntervalSlab = 3;
                            else if (txtInterval.Text == "24")
                                IntervalSlab = 4;
                            else if (txtInterval.Text == "30")
                                IntervalSlab = 5;
                            else if (txtInterval.Text == "36")
                                IntervalSlab = 6;
                            else if (txtInterval.Text == "42")
                                IntervalSlab = 7;
                            else if (txtInterval.Text == "48")
                                IntervalSlab = 8;
                            else if (txtInterval.Text == "54")
                                IntervalSlab = 9;
                            else if (txtInterval.Text == "60")
                                IntervalSlab = 10;
                            else
                                IntervalSlab = 1;

                            // Each pass rereads the picker and moves it forward by one step,
                            // stopping once it is today or later. Example with DAYS, a step of 12,
                            // interval text "12" (2 passes) and a picker date 20 days ago: it
                            // moves to 8 days ago, then to 4 days ahead. Had the start been 30
                            // days ago, the two passes would end at 6 days ago, still in the past.
                            for (int i = 1; i <= IntervalSlab; i++) {
                                nfdate = Convert.ToDateTime(dateTimePickerNFdate.Text);
                                if (nfdate >= Convert.ToDateTime(DateTime.Now.ToShortDateString())) {
                                    break;
                                }
                                if (cbIntervalType.Text == "DAYS") {
                                    dateTimePickerNFdate.Text = nfdate.AddDays(Convert.ToInt32(addintervaltomonth)).ToString();
                                } else if (cbIntervalType.Text == "MONTHS") {
                                    dateTimePickerNFdate.Text = nfdate.AddMonths(Convert.ToInt32(addintervaltomonth)).ToString();
                                } else if (cbIntervalType.Text == "YEARS") {
                                    dateTimePickerNFdate.Text = nfdate.AddYears(Convert.ToInt32(addintervaltomonth)).ToString();
                                } else {
                                    dateTimePickerNFdate.Text = nfdate.ToString();
                                }
                            }
                        } else {
                            // The next date is not in the past, so the picker moves forward by
                            // exactly one step.
                            eDate = Convert.ToDateTime(dtpExpiryDate.Text);
                            if (cbIntervalType.Text == "DAYS") {
                                dateTimePickerNFdate.Text = nfdate.AddDays(Convert.ToInt32(addintervaltomonth)).ToString();
                            } else if (cbIntervalType.Text == "MONTHS") {
                                dateTimePickerNFdate.Text = nfdate.AddMonths(Convert.ToInt32(addintervaltomonth)).ToString();
                            } else if (cbIntervalType.Text == "YEARS") {
                                dateTimePickerNFdate.Text = nfdate.AddYears(Convert.ToInt32(addintervaltomonth)).ToString();
                            } else {
                                dateTimePickerNFdate.Text = nfdate.ToString();
                            }
                        }
                        // ndt is the stored Nfdate plus the step counted in months, whatever the
                        // interval type. It is used only to look for an open row already scheduled
                        // on that date.
                        nfdate = Convert.ToDateTime(Nfdate);
                        ndt = nfdate.AddMonths(Convert.ToInt32(addintervaltomonth)).ToString();

                        str = "select * from FollowUp where CustomerName=N'" + SqlText(cbCustName.Text) + "' and Pid='" + cmbProductName.SelectedValue + "' and NextDate=Convert(date,'" + ndt + "',103) and Status<>'Done'";
                        // A new open row is queued only when none exists on ndt, the expiry date
                        // is on or after the new next date, and the step is positive. The row
                        // takes Nfdate as its LastDate, the picker as its NextDate, the Status
                        // field as its status and an empty designation.
                        if (objdal.GetDataTable(str).Rows.Count <= 0) {
                            if (eDate >= Convert.ToDateTime(dateTimePickerNFdate.Text) && addintervaltomonth > 0) {
                                str = "Insert Into FollowUp(CustomerName,Contactno1,EnquiryDate,Finance,LastDate,NextDate,Category,Specification,Location,Root,Status,DepoymentDate,FyearId,TransDate,Designation,Expirydate,Field1Value ,Field2Value, Field3Value ,Field4Value ,Field5Value ,Field6Value,Pid,CustomerId,Interval,TotalWarranty,Service) values(N'" + SqlText(cbCustName.Text) + "',N'" + SqlText(txtcontactno1.Text) + "',convert(date,'" + dtpEnquiryDate.Text + "',103),N'" + SqlText(txtFinance.Text) + "',Convert(date,'" + Nfdate + "',103),Convert(date,'" + dateTimePickerNFdate.Text + "',103),N'" + SqlText(cbCategory.Text) + "',N'" + SqlText(cbSpecification.Text) + "',N'" + SqlText(txtLocation.Text) + "',N'" + SqlText(txtRoot.Text) + "',N'" + Status + "',Convert(date,'" + dtpDeploymentDate.Text + "',103),'" + FYearId + "',Convert(date,'" + DateTime.Now.ToString() + "',103),N'',Convert(date,'" + dtpExpiryDate.Text + "',103),N'" + SqlText(txtFieldValue1.Text) + "',N'" + SqlText(txtFieldValue2.Text) + "',N'" + SqlText(txtFieldValue3.Text) + "',N'" + SqlText(txtFieldValue4.Text) + "',N'" + SqlText(txtFieldValue5.Text) + "',N'" + SqlText(txtFieldValue6.Text) + "','" + cmbProductName.SelectedValue + "','" + cust + "','" + SqlText(txtInterval.Text) + "','" + SqlText(txtTotalWarranty.Text) + "','" + SqlText(cbService.Text) + "')";

                                dtTransaction.Rows.Add(str);
                            } else {
                                // When no new row is queued, a customer-wise record that is not
                                // serviced wise and whose expiry equals Nfdate asks whether to
                                // extend. Yes restores the picker, sets FlagExt, unlocks the
                                // total-warranty box and returns without saving. Cancel returns
                                // without saving. No carries on and saves the update with no new
                                // row.
                                if (CustomerWiseFollowup == "True" && cbService.Text != "SERVICING WISE" && eDate == Convert.ToDateTime(Nfdate)) {
                                    DialogResult ds = MessageBox.Show("Do you want to extend warranty?\nPress Yes to extend.\nPress No to stop.", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    if (ds.ToString() == "Yes") {
                                        dateTimePickerNFdate.Text = Nfdate;
                                        FlagExt = "True";
                                        txtTotalWarranty.Select();
                                        txtTotalWarranty.ReadOnly = false;
                                        ExpiryDate = string.Empty;
                                        return; // Hold update
                                    } else if (ds.ToString() == "Cancel") {
                                        return; // Hold update
                                    }
                                }
                            }
                        }

                    }

                    // The comment is tied to record Eid directly, unlike in submit mode, and is
                    // queued last.
                    str1 = "Insert into CustCamments(CustId,Comments,CommentDate) values('" + Eid + "',N'" + SqlText(txtComments.Text) + "',Convert(date,'" + DateTime.Now.ToString() + "',103))";
                    dtTransaction.Rows.Add(str1);
                    if (objdal.InsertUpdateDeleteData(dtTransaction) > 0) {
                        MessageBox.Show("Record Updated successfully.");
                        clearFormFields();
                        DisplayDatagdvALLCustomer();
                        DisplayDatadgvTodaysFollowupList("Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where status!='DONE' order By NextDate");
                    }
                }
            }
            // Runs after both modes, including when validation failed. The early returns above
            // skip it.
            DisplayExpiredList();
        } catch (Exception ex) {
            // Any conversion or database error ends the handler here with a message. Statements
            // queued in dtTransaction but not yet run are not sent.
            MessageBox.Show(ex.Message.ToString());
        }
    }

    /// <summary>
    /// Checks the required fields in a fixed order and stops at the first one missing, after one
    /// message. It stores the result in the Emty field as well as returning it: 0 means all
    /// present, 1 means something is missing.
    /// </summary>
    private int checkemptyornot() {
        Emty = 0;
        if (cbCustName.Text == "--Select--" || cbCustName.Text == string.Empty) {
            MessageBox.Show("Enter customer name");
            Emty = 1;
            return Emty;
        }
        // A product is required only for battery follow-ups.
        if (BatteryFollowup == "True" && cmbProductName.Text == "--Select--") {
            MessageBox.Show("Please select Product Name. ");
            Emty = 1;
            return Emty;
        }
        if (CmbStatus.Text == "--Select--") {
            MessageBox.Show("Enter status ");
            Emty = 1;
            return Emty;
        }
        // Interval and total warranty must not be empty. Whether they are numeric is not checked
        // here, so text that does not parse fails later in Convert calls.
        if (txtInterval.Text == string.Empty) {
            MessageBox.Show("Enter Interval ");
            Emty = 1;
            return Emty;
        }
        if (txtTotalWarranty.Text == string.Empty) {
            MessageBox.Show("Enter total AMC Month. ");
            Emty = 1;
            return Emty;
        }
        return Emty;
    }
    /// <summary>
    /// Reads the hidden CustId cell of the clicked row into Eid before loading comments, because
    /// DisplaydatagdvComment queries by Eid. A header click gives a RowIndex of -1, and the
    /// exception it causes is ignored.
    /// </summary>
    private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
        try {
            Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["CustId"].Value.ToString());
            DisplaydatagdvComment();
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        } catch (Exception) { }
    }
    /// <summary>
    /// Column headers come from the form's label texts, so the grid shows the same captions as the
    /// input fields.
    /// </summary>
    private void addGridColumnsgvdComments() {
        dataGridViewComments.ColumnCount = 4;
        dataGridViewComments.Columns[0].Name = "Sr.No.";
        dataGridViewComments.Columns[1].Name = lblCustName.Text;
        dataGridViewComments.Columns[2].Name = lblComment.Text;
        dataGridViewComments.Columns[3].Name = "Comments Date";
        dataGridViewComments.Columns[0].Width = 42;
    }
    /// <summary>
    /// Lists the comments of record Eid, newest first, numbered from 1. On any error the grid stays
    /// empty and no message is shown.
    /// </summary>
    private void DisplaydatagdvComment() {
        dataGridViewComments.Rows.Clear();
        dataGridViewComments.Refresh();
        try {
            // dt is a shared field. It is cleared and then replaced by a new table from
            // GetDataTable.
            dt.Rows.Clear();
            str = "select * from CustCamments c inner join FollowUp Cm on c.CustID=cm.CustID  where  c.CustID='" + Eid + "' and Comments is not null order by c.CommentDate desc ";
            dt = objdal.GetDataTable(str);
            addGridColumnsgvdComments();
            int count = 1;
            // The loop variable str hides the str field inside this loop only.
            foreach (DataRow str in dt.Rows) {
                dataGridViewComments.Rows.Add(count, str["CustomerName"].ToString(), str["Comments"].ToString(), str["CommentDate"].ToString());
                count++;
            }
        } catch (Exception) { }
    }
    /// <summary>
    /// Puts the newest comment from the last 90 days for record Eid into txtoldcomments. When there
    /// is none, the box keeps whatever text it already had.
    /// </summary>
    private void bindoldComment() {
        try {
            DataTable dtcomment = new DataTable();
            dtcomment = objdal.GetDataTable("Select * from CustCamments  where CommentDate > DATEADD(DAY, -90, GETDATE()) and CustID='" + Eid + "' Order by CommentDate desc");
            if (dtcomment.Rows.Count > 0) {
                txtoldcomments.Text = dtcomment.Rows[0]["Comments"].ToString();
            }
        } catch (Exception) { }
    }
    /// <summary>
    /// Builds 14 columns whose names are label texts. The row click finds the id by the name
    /// "CustId", and CheckExpiryDate finds cells by label text, so those names must stay as they
    /// are. Columns 1, 3, 4, 7, 8, 10 and 11 are hidden.
    /// </summary>
    private void addGridColumnsAllCustomers() {
        itemsDataGridView.ColumnCount = 14;
        itemsDataGridView.Columns[0].Name = "Sr.No.";
        itemsDataGridView.Columns[1].Name = "CustId";//hidden column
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
        itemsDataGridView.Columns[1].Visible = false;
        itemsDataGridView.Columns[3].Visible = false;
        itemsDataGridView.Columns[4].Visible = false;
        itemsDataGridView.Columns[8].Visible = false;
        itemsDataGridView.Columns[7].Visible = false;
        itemsDataGridView.Columns[10].Visible = false;
        itemsDataGridView.Columns[11].Visible = false;
    }
    /// <summary>
    /// Gives the follow-up list the same 14-column layout and hidden columns as the all-customers
    /// grid.
    /// </summary>
    private void addGridColumnsdgvTodaysFollowupList() {
        dgvTodaysFollowupList.ColumnCount = 14;
        dgvTodaysFollowupList.Columns[0].Name = "Sr.No.";
        dgvTodaysFollowupList.Columns[1].Name = "CustId";//hidden column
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
        dgvTodaysFollowupList.Columns[1].Visible = false;
        dgvTodaysFollowupList.Columns[3].Visible = false;
        dgvTodaysFollowupList.Columns[4].Visible = false;
        dgvTodaysFollowupList.Columns[8].Visible = false;
        dgvTodaysFollowupList.Columns[7].Visible = false;
        dgvTodaysFollowupList.Columns[10].Visible = false;
        dgvTodaysFollowupList.Columns[11].Visible = false;
    }
    /// <summary>
    /// Runs the query in StrQr, whose result must include Custadd and Itemname as well as the
    /// FollowUp columns. Each date's text is cut to its first 11 characters, so a 10-character date
    /// followed by a space and a time keeps the date and the space. Text shorter than 11 characters
    /// throws, and the catch shows the message.
    /// </summary>
    private void DisplayDatagdvALLCustomer() {
        itemsDataGridView.Rows.Clear();
        itemsDataGridView.Refresh();
        try {
            dt.Rows.Clear();
            dt = objdal.GetDataTable(StrQr);
            addGridColumnsAllCustomers();
            int cnt = 1;
            foreach (DataRow row in dt.Rows) {
                itemsDataGridView.Rows.Add(cnt, row["CustID"].ToString(), row["CustomerName"].ToString(), row["Contactno1"].ToString(), row["Custadd"].ToString(), row["Itemname"].ToString(), row["EnquiryDate"].ToString().Remove(11), row["Finance"].ToString(), row["LastDate"].ToString().Remove(11), row["NextDate"].ToString().Remove(11), row["Category"].ToString(), row["Specification"].ToString(), row["Designation"].ToString(), row["Expirydate"].ToString().Remove(11));
                cnt++;
            }
        } catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
    }
    /// <summary>
    /// Colours each follow-up row by its next date: green for today, yellow for tomorrow and
    /// WhiteSmoke otherwise. Cells are found by the label texts used as column names.
    /// </summary>
    private void CheckExpiryDate() {
        Color color = Color.Green;
        Color color1 = Color.WhiteSmoke;
        for (int i = 0; i < dgvTodaysFollowupList.Rows.Count; i++) {
            DateTime expiryDate = Convert.ToDateTime(dgvTodaysFollowupList.Rows[i].Cells[lblExpiryDate.Text].Value);
            DateTime nextfollowUpdate = Convert.ToDateTime(dgvTodaysFollowupList.Rows[i].Cells[lblNextFollowdate.Text].Value);
            // Round-tripping through ToShortDateString gives today at midnight, so equality with a
            // stored date compares whole days.
            DateTime current = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            string next = current.AddDays(1).ToString();
            if (current == nextfollowUpdate) {
                dgvTodaysFollowupList.Rows[i].DefaultCellStyle.BackColor = color;
            } else if (Convert.ToDateTime(next) == nextfollowUpdate) {
                dgvTodaysFollowupList.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
            } else {
                dgvTodaysFollowupList.Rows[i].DefaultCellStyle.BackColor = color1;
            }
        }
        dgvTodaysFollowupList.Refresh();
    }
    /// <summary>
    /// Doubles every single quote so the text stays inside one SQL string literal. Null becomes an
    /// empty string.
    /// </summary>
    private static string SqlText(string value) {
        return (value ?? string.Empty).Replace("'", "''");   // Escape quotes for SQL string literals
    }
}
}
