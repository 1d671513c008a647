/*
 * Deletes the active financial year and everything filed under it, behind a password and two
 * confirmations. The load handler hides the maintenance panel, and a match against the
 * MaintenancePassword app setting shows it. The delete handler reads the active year's ID and runs
 * a SELECT on each related table. Each result only decides which DELETE and UPDATE statements get
 * appended to one string. That string runs as a single batch; afterwards the year with the largest
 * ID is made active and the newest config rows point to it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelraRia;
using DataAccessLayer;
using System.Data.SqlClient;

namespace MelraRia
{
    public partial class CleanFinancialYear : Form
    {
        public CleanFinancialYear()
        {
            // Sets up controls only; which panel is visible is decided later in the Load handler
            // and in login.
            InitializeComponent();
        }
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objCu = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// Filled from the row with IsActive=1 when a delete starts and used in every WHERE clause
        /// of the batch.
        /// </summary>
        string currFyearID = "";
        /// <summary>
        /// StrConQry is only ever appended to in this class, so it gathers every statement that the
        /// single InsertUpdateDeleteData call runs.
        /// </summary>
        string Query = "", BillQry = "", PurQry = "", SupQry = "", CustQry = "", StrConQry = "", BCnfQry = "", PcnfQry = "", EcnfQry = "", BillCngWithOutGstQry = "", EstiQry = "", BillNonGstQry = "", VoucherQry = "", FyearDate = "", CustQryNonGst = "";
 
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees keys before the focused control, so Escape closes the form
            // whether focus is in the password box or on a button; the base call still runs.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // login has its own catch-all, so exceptions raised inside it stop there.
                login();
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        private void login()
        {
            try
            {
                // The comparison is exact and case-sensitive; a missing setting gives null, which
                // no TextBox text equals.
                if (txtPassword.Text == System.Configuration.ConfigurationManager.AppSettings["MaintenancePassword"])
                {
                    // A match reveals the delete button and clears the typed password.
                    pnlMaintainPsize.Visible = true;
                    txtPassword.Text = "";
                    pnllogin.Visible=false;
                }
                else
                {
                    MessageBox.Show("Invalid password.");
                    // On a mismatch both the maintenance panel and the login row end up hidden.
                    pnlMaintainPsize.Visible = false;
                    pnllogin.Visible=false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CleanFinancialYear_Load(object sender, EventArgs e)
        {
            // The delete panel starts hidden, so the delete button is only reachable after a
            // password match.
            pnlMaintainPsize.Visible = false;
            // Called once per load, before any query this form runs through objdal.
            objdal.CreateDtTransation();
        }

        private void btnDeleteCurrentFinancialYear_Click(object sender, EventArgs e)
        {
            try
            {
                // Only Yes continues; No and Cancel both skip the whole block, as does closing the
                // dialog.
                DialogResult dr = MessageBox.Show("Are you sure you want to Delete FinancialYear?" +
              "\nPress Yes to Delete Current FinancialYear" + "\nPress No to Return." + "\nPress Cancel to return.", "Save And Print Bill?",
               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                if (dr.ToString() == "Yes")
                {
                    DialogResult dr1 = MessageBox.Show("All Entry in Current Financial year Are Deleted?" +
             "\nPress Yes to Delete All Entry Current FinancialYear" + "\nPress No to Return." + "\nPress Cancel to return.", "Save And Print Bill?",
              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // Both dialogs must return Yes; any other answer to the second one leaves all
                    // data untouched.
                    if (dr.ToString() == "Yes" && dr1.ToString()=="Yes")
                    {
                        Query = "Select * from financialYear ";
                        System.Data.DataTable dtFinancialYear = new System.Data.DataTable();
                        dtFinancialYear = objdal.GetDataTable(Query);
                        // At least two rows are required. With a single financial year the else
                        // branch only shows a message, so there is always a year left to
                        // reactivate.
                        if (dtFinancialYear.Rows.Count > 1)
                        {
                            Query = "select FYearID from FinancialYear where IsActive=1";
                            // The active year's FYearID is read as a string and pasted into every
                            // statement below.
                            currFyearID = objCu.getvalue(Query);
                            // Built from the date of the run, not from the deleted year: the last
                            // 31 March before the run, so run in May 2024 or February 2025 it gives
                            // "31/03/2024", which style 103 (dd/mm/yyyy) reads as 31 March 2024.
                            FyearDate = "31/03/"+(System.DateTime.Now.Month <= 3 ? System.DateTime.Now.Year - 1 : System.DateTime.Now.Year).ToString()+"";

                            // Each SELECT below only tests for rows; its result is used just to
                            // choose whether to append deletes. Statements are joined back to back
                            // with no separator, which T-SQL accepts within one batch.
                            BillQry = "Select * from Bill Where FyearID='" + currFyearID + "'";
                            System.Data.DataTable dtBill = new System.Data.DataTable();
                            dtBill = objdal.GetDataTable(BillQry);
                            if (dtBill.Rows.Count > 0)
                            {
                                // Header, detail and receipt rows for the year are removed
                                // together, so no details are left without their bill.
                                StrConQry = StrConQry + "Delete From Bill where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From BillDtls where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From SaleReceiptDtls where FyearId='" + currFyearID + "'";
                            }


                            CustQry = "Select * from  CustomerMaster cm inner join CustomerOpening co on cm.custid=co.custid  where FyearID='" + currFyearID + "' ";
                            System.Data.DataTable dtCust = new System.Data.DataTable();
                            dtCust = objdal.GetDataTable(CustQry);

                            // Opening balances go by year ID, but CustomerMaster rows go by
                            // Transdate. Every customer dated after FyearDate is removed, even if
                            // the customer has no opening row for this year.
                            if (dtCust.Rows.Count > 0)
                            {
                                StrConQry = StrConQry + "Delete from CustomerOpening where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete from CustomerMaster where Transdate>convert(Date, '" + FyearDate + "',103)";
                            }

                            BCnfQry = "Select * from Billconfig   ";
                            System.Data.DataTable dt = new System.Data.DataTable();
                            dt = objdal.GetDataTable(BCnfQry);
                            if (dt.Rows.Count > 1)
                            {
                                StrConQry = StrConQry + "Delete from Billconfig where FyearID='" + currFyearID + "'";
                            }

                            PurQry = "Select * from PurchaseProduct  where FyearID='" + currFyearID + "' ";
                            System.Data.DataTable dtPur = new System.Data.DataTable();
                            dtPur = objdal.GetDataTable(PurQry);
                            if (dtPur.Rows.Count > 0)
                            {
                                // Purchases are cleared at header, detail and receipt level in the
                                // same way as bills.
                                StrConQry = StrConQry + "Delete from PurchaseProduct where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete from PurchaseProductDtls where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete from PurReceiptDtls where FyearId='" + currFyearID + "'";
                            }



                            SupQry = "Select * from SupplierMaster sm inner join supplierOpening so on sm.storeid=so.storeid  where FyearID='" + currFyearID + "' ";
                            System.Data.DataTable dtSup = new System.Data.DataTable();
                            dtSup = objdal.GetDataTable(SupQry);
                            if (dtSup.Rows.Count > 0)
                            {
                                StrConQry = StrConQry + "Delete from supplierOpening where FyearId='" + currFyearID + "'";
                                // Like customers, suppliers are removed by Transdate after
                                // FyearDate rather than by year ID.
                                StrConQry = StrConQry + "Delete from SupplierMaster where Transdate> convert(Date, '" + FyearDate + "',103)";
                            }

                            PcnfQry = "Select * from PurchaseConfig   ";
                            System.Data.DataTable dt2 = new System.Data.DataTable();
                            dt2 = objdal.GetDataTable(PcnfQry);
                            // PurchaseConfig follows the same more-than-one-row rule as
                            // Billconfig.
                            if (dt2.Rows.Count > 1)
                            {
                                StrConQry = StrConQry + "Delete from PurchaseConfig where FyearID='" + currFyearID + "'";
                            }



                            //Estimation 

                            EstiQry = "Select * from Estimation Where FyearID='" + currFyearID + "'";
                            System.Data.DataTable dtEsti = new System.Data.DataTable();
                            dtEsti = objdal.GetDataTable(EstiQry);
                            // Estimation header and detail rows for the year are deleted as a
                            // pair.
                            if (dtEsti.Rows.Count > 0)
                            {
                                StrConQry = StrConQry + "Delete From Estimation where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From EstimationDtls where FyearId='" + currFyearID + "'";
                            }
                            EcnfQry = "Select * from EstimationConfig   ";
                            System.Data.DataTable dt3 = new System.Data.DataTable();
                            dt3 = objdal.GetDataTable(EcnfQry);
                            // EstimationConfig follows the same more-than-one-row rule.
                            if (dt3.Rows.Count > 1)
                            {
                                StrConQry = StrConQry + "Delete from EstimationConfig where FyearID='" + currFyearID + "'";
                            }


                            //Bill Without GST
                            BillNonGstQry = "Select * from BillWithoutGST Where FyearID='" + currFyearID + "'";
                            System.Data.DataTable dtBillngst = new System.Data.DataTable();
                            dtBillngst = objdal.GetDataTable(BillNonGstQry);
                            if (dtBillngst.Rows.Count > 0)
                            {
                                // Non-GST bills are cleared together with their receipts and
                                // details.
                                StrConQry = StrConQry + "Delete From BillWithoutGST where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From SaleReceiptDtlsWithoutGST where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From BillDtlsWithoutGST where FyearId='" + currFyearID + "'";
                            }

                            //CustomerMaster for Bill WithOut Gst
                            CustQryNonGst= "Select * from  CustomerMaster cm inner join NonGSTCustomerOpening co on cm.custid=co.custid  where FyearID='" + currFyearID + "' ";
                            System.Data.DataTable dtCustNonGst = new System.Data.DataTable();
                            dtCustNonGst = objdal.GetDataTable(CustQryNonGst);
                            // Only the non-GST opening rows are deleted here; CustomerMaster was
                            // already handled by date above.
                            if (dtCustNonGst.Rows.Count > 0)
                            {
                                StrConQry = StrConQry + "Delete from NonGSTCustomerOpening where FyearId='" + currFyearID + "'";
                            }


                            //Bill config for Bill without gst
                            BillCngWithOutGstQry = "Select * from BillconfigWithOutGst   ";
                            System.Data.DataTable dt10 = new System.Data.DataTable();
                            dt10 = objdal.GetDataTable(BillCngWithOutGstQry);
                            // BillconfigWithOutGst follows the same more-than-one-row rule.
                            if (dt10.Rows.Count > 1)
                            {
                                StrConQry = StrConQry + "Delete from BillconfigWithOutGst where FyearID='" + currFyearID + "'";
                            }

                            //Voucher

                            VoucherQry = "Select * from Voucher Where FyearID='" + currFyearID + "'";
                            System.Data.DataTable dtVoucher = new System.Data.DataTable();
                            dtVoucher = objdal.GetDataTable(VoucherQry);
                            if (dtVoucher.Rows.Count > 0)
                            {
                                // Vouchers are cleared together with their receipt and detail
                                // rows.
                                StrConQry = StrConQry + "Delete From Voucher where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From VoucherReceiptDtls where FyearId='" + currFyearID + "'";
                                StrConQry = StrConQry + "Delete From VoucherDtls where FyearId='" + currFyearID + "'";
                            }



                            // The year's own row and its day book entries are deleted near the end
                            // of the batch, after all dependent deletes.
                            StrConQry = StrConQry + "Delete From FinancialYear where Fyearid='" + currFyearID + "'";
                            StrConQry = StrConQry + "Delete From dayBook where Fyearid='" + currFyearID + "'";
                            StrConQry += "UPdate  FinancialYear set IsActive=1 where Fyearid=(select MAX(fyearid) as FYEarID from FinancialYear)";
                            // dt2, dt, dt3 and dt10 were counted before any delete ran. A table
                            // with at least one row gets its highest-ID config row repointed to
                            // the new active year.
                            if (dt2.Rows.Count > 0)
                            {
                                // The repoint runs after the PurchaseConfig delete in the batch.
                                // With config rows 1 and 2 and row 2 tied to the deleted year, row
                                // 2 is gone and row 1 is pointed at the new MAX year.
                                StrConQry += "Update PurchaseConfig set FyearID=(select MAX(fyearid) as FYEarID from FinancialYear) where PurchaseConfigId=(select isnull(Max(PurchaseConfigId),0) as PurchaseConfigId  from PurchaseConfig) ";
                            }
                            if (dt.Rows.Count > 0)
                            {
                                // ISNULL turns an empty table's MAX into 0, so the WHERE matches
                                // no row instead of comparing with NULL.
                                StrConQry += "Update BillConfig set FyearID=(select MAX(fyearid) as FYEarID from FinancialYear) where BillConfigId=(select ISNULL(Max(BillConfigId),0) as BillConfigId  from Billconfig) ";
                            }
                            if (dt3.Rows.Count > 0)
                            {
                                StrConQry += "Update EstimationConfig set FyearID=(select MAX(fyearid) as FYEarID from FinancialYear) where EstConfigId=(select ISNULL( Max(EstConfigId),0) as EstConfigId  from EstimationConfig) ";
                            }

                            if (dt10.Rows.Count > 0)
                            {
                                StrConQry += "Update BillConfigWithoutGst set FyearID=(select MAX(fyearid) as FYEarID from FinancialYear) where BillConfigId=(select ISNULL( Max(BillConfigId),0) as BillConfigId  from BillConfigWithoutGst) ";
                            }
                            // All deletes and updates run in this one call; a positive return is
                            // treated as success.
                            if (objdal.InsertUpdateDeleteData(StrConQry) > 0)
                            {
                                MessageBox.Show("Financial Year Deleted Successfully");
                                // Environment.Exit ends the process with code 0 once the success
                                // message is closed.
                                Environment.Exit(0);
                                Login lg = new Login();
                                lg.Show();
                            }
                            else
                            {
                                // A zero or negative result leaves the form open without exiting.
                                MessageBox.Show("Something Went Wrong");
                                return;
                            }
                        }
                        else
                        {
                            // Reached when financialYear holds one row or none; nothing is
                            // deleted.
                            MessageBox.Show("only one entry Can Avaliable In Financial Year. You Cannot Detele this Entry");
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }  
    }
}
