/*
 * Renders the current non-GST bill through Crystal Reports, keeps the bill grid's line and grand
 * totals in step with edits, works out the next bill number, and loads the chosen customer's
 * balances. PrintShowBill is the one rendering path. The isWhatsAppPdfExport and
 * whatsAppPdfExportPath fields decide whether a rendered report is shown and printed or written to
 * a PDF file. The WhatsApp flow sets those two fields, calls PrintShowBill, checks that the PDF
 * exists and then hands it to the share service. getCustDtls has to run first, because it fills
 * cont, CustId and txtPreBillPendingAmt, which the share and print code read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;

namespace MelraRia
{
    public partial class BillWithoutGST : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stops early with an information box and makes no PDF when the mobile number in cont
        /// fails validation. Otherwise it picks a bill number, renders the PDF and passes the
        /// number, customer name and rounded final amount to the share service. Any exception,
        /// including a missing PDF, is logged to the database and shown as a warning that still
        /// says the bill was saved.
        /// </summary>
        private void OfferWhatsAppInvoiceShareAfterSave()
        {
            try
            {
                // cont is filled by getCustDtls, so a customer must have been looked up before
                // sharing.
                string customerMobileNo = Convert.ToString(cont);
                if (!WhatsAppInvoiceShareService.IsValidWhatsAppMobile(customerMobileNo))
                {
                    MessageBox.Show(this,
                        "WhatsApp invoice was not sent because the customer mobile number is missing or invalid.\n\nPlease enter a valid 10 digit Indian mobile number and use SHARE ON WHATS APP.",
                        "WhatsApp Invoice",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                // The same "NONGST" type and bill number go to both the export and the send call.
                // The path returned by the export is not used here.
                string shareBillNo = GetCurrentBillNoForWhatsApp();
                ExportCurrentBillPdfForWhatsApp("NONGST", shareBillNo);
                whatsAppInvoiceShareService.AskAndSendInvoice(this, customerMobileNo, cbCustName.Text, shareBillNo, "NONGST", lblFinalamt.Text);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(this,
                    "Bill saved, but WhatsApp share failed: " + ex.Message +
                    "\n\nLog: " + WhatsAppInvoiceShareService.GetWhatsAppLogDirectory(),
                    "WhatsApp Invoice",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Switches the form into export mode for a single PrintShowBill call, so the loaded report
        /// is written to the PDF path instead of being shown or printed. The previous flag and path
        /// are saved first and restored in finally. A failed or nested export therefore leaves the
        /// form's print mode as it was.
        /// </summary>
        private string ExportCurrentBillPdfForWhatsApp(string billType, string billNoForShare)
        {
            string pdfPath = whatsAppInvoiceShareService.GetInvoicePdfPath(billType, billNoForShare);
            bool previousPdfExport = isWhatsAppPdfExport;
            string previousPdfPath = whatsAppPdfExportPath;

            try
            {
                isWhatsAppPdfExport = true;
                whatsAppPdfExportPath = pdfPath;

                PrintShowBill();

                // PrintShowBill catches its own exceptions and only shows a message box. The
                // file's existence is the only sign here that rendering worked, so a missing file
                // is turned into an exception for the caller.
                if (!File.Exists(pdfPath))
                {
                    throw new FileNotFoundException("Invoice PDF could not be created.", pdfPath);
                }

                return pdfPath;
            }
            finally
            {
                isWhatsAppPdfExport = previousPdfExport;
                whatsAppPdfExportPath = previousPdfPath;
            }
        }


        /// <summary>
        /// Uses the first bill number that is not blank, in this order: billno, then maxid, then
        /// the bill-number combo text. For example, when billno is empty and maxid is "NG15", the
        /// result is "NG15".
        /// </summary>
        private string GetCurrentBillNoForWhatsApp()
        {
            if (!string.IsNullOrWhiteSpace(billno))
            {
                return billno;
            }

            if (!string.IsNullOrWhiteSpace(maxid))
            {
                return maxid;
            }

            return cmbBillno.Text;
        }

        /// <summary>
        /// Used only by the voucher format. In export mode the printer call is skipped, so
        /// producing a WhatsApp PDF never also prints the bill.
        /// </summary>
        private void PrintBillDataSet(DataSet ds, string crystalFileName)
        {
            if (!isWhatsAppPdfExport)
            {
                objdal.Print(ds, crystalFileName);
            }
        }

        /// <summary>
        /// Does nothing unless export mode is on and a path is set. It creates the missing target
        /// folder before writing the report to that path as PDF.
        /// </summary>
        private void ExportLoadedReportIfRequired(CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument)
        {
            if (!isWhatsAppPdfExport || string.IsNullOrWhiteSpace(whatsAppPdfExportPath))
            {
                return;
            }

            string pdfDirectory = Path.GetDirectoryName(whatsAppPdfExportPath);
            if (!string.IsNullOrWhiteSpace(pdfDirectory) && !Directory.Exists(pdfDirectory))
            {
                Directory.CreateDirectory(pdfDirectory);
            }

            reportDocument.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, whatsAppPdfExportPath);
        }

        /// <summary>
        /// The voucher format never loads a ReportDocument on the form, so its PDF is made from the
        /// DataSet and the report file name instead. All three values must be present.
        /// </summary>
        private void ExportBillDataSetIfRequired(DataSet ds, string crystalFileName)
        {
            if (isWhatsAppPdfExport && !string.IsNullOrWhiteSpace(whatsAppPdfExportPath) && !string.IsNullOrWhiteSpace(crystalFileName))
            {
                objdal.ExportCrystalPdf(ds, crystalFileName, whatsAppPdfExportPath);
            }
        }

        /// <summary>
        /// In export mode no viewer window opens, so producing a PDF stays invisible to the user.
        /// </summary>
        private void ShowBillReportViewer(CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument)
        {
            if (!isWhatsAppPdfExport)
            {
                ReportViewer rpt = new ReportViewer(reportDocument);
                rpt.Show();
            }
        }


        /// <summary>
        /// Picks the layout from the text of cbReportType and loads the matching .rpt from the
        /// Report folder under the startup path. It binds the bill data, sets the report's Text4
        /// object to BillFlag, then exports or shows the result. Report-type text that matches no
        /// branch does nothing. Every exception ends in a message box, so callers never see it.
        /// Both btnPrint_Click and the WhatsApp export rely on this.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                // An empty or non-numeric pending amount throws here and ends the whole print in
                // the catch. getCustDtls writes "0" when there are no dues, which keeps this safe.
                double Penddingamt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                // The opening balance is read as text and put into the queries below as a constant
                // column, so an empty result just prints as blank.
                string OpeningBal = objCU.getvalue("select OpeningBal from  NonGSTCustomerOpening where fYearId='" + this.FYearId + "' AND CUSTID='" + this.CustId + "' ");
                // dtTransactionForDataSet is a shared list of table-name and query pairs that
                // GetDataSet runs together. It is cleared so that pairs from an earlier print are
                // not run again.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dt = new DataTable();
                dt.Clear();
                DataTable dtCompany = new DataTable();
                dtCompany.Clear();
                string path = Application.StartupPath;

                if (cbReportType.Text == "STANDARD FORMAT")
                {
                    // The config table is joined with "is not null", so every config row pairs
                    // with every bill row and the FYearID filter on bc narrows it to the current
                    // year. The valpen and OpeningBal constants are repeated on every row so the
                    // report can show them. The bill is chosen by maxid, with quotes doubled.
                    dt = objdal.GetDataTable("SELECT *,p.ItemDesc,'" + Penddingamt.ToString() + "' AS valpen,'" + OpeningBal + "' as OpeningBal FROM billWithoutGST b  inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigId is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo='" + Convert.ToString(maxid).Replace("'", "''") + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + this.FYearId + " AND BD.FYEARID=" + this.FYearId + " and bc.FYearID=" + this.FYearId + "");
                    dtCompany = objdal.GetDataTable("Select * from Companydtls");
                    string reportPath = "";
                    // The report file is read on every print, so an edited .rpt in the Report
                    // folder takes effect without a rebuild.
                    reportPath = Path.Combine(path, @"Report\BillStandardWithoutGST.rpt");
                    rd.Load(reportPath);
                    ((TextObject)(this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"])).Text = BillFlag;
                    // Table index 0 gets the bill rows and index 1 the company row. These indexes
                    // must follow the table order inside BillStandardWithoutGST.rpt.
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dtCompany);
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "NEW STANDARD FORMAT" || cbReportType.Text == "POLYMER FORMAT NONGST" || cbReportType.Text == "STANDARD FORMAT AD NGST"||cbReportType.Text=="BATTERY BILL FORMAT")
                {
                    // The names "CompanyDtls" and "Bill" become the DataSet table names that
                    // SetDataSource maps onto the report's tables. The five report files in this
                    // branch are bound by these names, not by position.
                    TableName = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "Bill";
                    // Same query as the standard format, except that bc.FYearID is compared as a
                    // quoted string.
                    query = "SELECT *,p.ItemDesc,'" + Penddingamt.ToString() + "' AS valpen,'" + OpeningBal + "' as OpeningBal FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo='" + Convert.ToString(maxid).Replace("'", "''") + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + this.FYearId + " AND BD.FYEARID=" + this.FYearId + " and  bc.FYearID='" + this.FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    string reportPath = "";
                    // The outer condition lists exactly these five texts, so one of these branches
                    // always sets reportPath before the Load call.
                    if (cbReportType.Text == "A5 VERTICAL")
                    {
                        reportPath = Path.Combine(path, @"Report\BillGenerateA5VerticalWithOutGst.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT NONGST")
                    {
                        reportPath = Path.Combine(path, @"Report\BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbReportType.Text == "NEW STANDARD FORMAT")
                    {
                        reportPath = Path.Combine(path, @"Report\NewBillStandardWithoutGST.rpt");
                    }
                    else if (cbReportType.Text == "BATTERY BILL FORMAT")
                    {
                        reportPath = Path.Combine(path, @"Report\BillGenerateBattery.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT AD NGST")
                    {
                        reportPath = Path.Combine(path, @"Report\BillGenerateStandardAdForNgst.rpt");
                    }

                    rd.Load(reportPath);
                    // Runs both queued queries into one DataSet, which holds the company table and
                    // the bill table.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(ds);
                    ((TextObject)(this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"])).Text = BillFlag;
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "A5 HORIZONTAL")
                {
                    // Unlike the other layouts, this one selects the bill by billno rather than
                    // maxid, also filters on CustId, and adds no pending-amount or opening-balance
                    // columns.
                    dt = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + Convert.ToString(billno).Replace("'", "''") + "'  and bd.fYearId='" + this.FYearId + "' and b.fYearId='" + this.FYearId + "' AND CI.CUSTID='" + this.CustId + "' and  bc.FYearID='" + this.FYearId + "'");
                    DataTable ca = objdal.GetDataTable("select * from CompanyDtls");
                    string path1 = Path.Combine(path, @"Report\BillGenerateA5HorizontalWithoutGST.rpt");
                    rd.Load(path1);
                    rd.SetDataSource(dt);
                    ((TextObject)(this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"])).Text = BillFlag;

                    // After the whole-report bind above, table 0 is bound to the bill rows again
                    // and table 1 to the company rows, so the company table gets its own data.
                    this.rd.Database.Tables[0].SetDataSource(dt);
                    this.rd.Database.Tables[1].SetDataSource(ca);
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "STANDARD FORMATVOUCHER")
                {
                    // The voucher format loads no report on the form. The DataSet built here is
                    // printed or exported through objdal by report file name.
                    TableName = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "Bill";
                    // VoucherList is spliced straight into IN(...), so it must already be a
                    // comma-separated list in SQL form. An empty list makes the query fail, which
                    // ends in the catch below. Only vouchers of type 'Invoice' that link to a bill
                    // in the same year are included.
                    query = "select *,p.ItemDesc,'" + Penddingamt.ToString() + "' AS valpen,'" + OpeningBal + "' as OpeningBal from Voucher v  INNER JOIN CustomerMaster CM ON V.Custid=CM.Custid FULL OUTER JOIN VoucherDtls VD ON VD.VoucherNo =V.VoucherNo full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null   full outer join ProductDtls p on VD.MaterialName =p.Itemname inner join BillWithoutGST b on b.BillNo=v.BillNo where V.FYearId='" + this.FYearId + "' and v.FYearId='" + this.FYearId + "' and bc.FYearId='" + this.FYearId + "' and b.FYearId='" + this.FYearId + "' and V.FLAG='A' AND v.FLAG='A' AND v.VoucherType='Invoice' AND vd.VoucherType='Invoice' and V.VoucherNo in(" + this.VoucherList + ")";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    
                        // Exactly one of the next two calls acts: the print in normal mode, the
                        // PDF export in export mode.
                        PrintBillDataSet(ds, "BillGenerateStandardVoucherWithoutGst.rpt");
                    ExportBillDataSetIfRequired(ds, "BillGenerateStandardVoucherWithoutGst.rpt");
                    
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

      

        /// <summary>
        /// When the user leaves an ItemName cell, it looks up the typed product and fills stock,
        /// HSN, unit, default quantities, price, credit price, discount and price limits for that
        /// row. EditedFormattedValue is read because the typed text may not be committed to Value
        /// yet. Totals and cal() are refreshed on every cell leave. Any exception is silently
        /// dropped, and the row keeps whatever was filled before it.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex].OwningColumn.Name == "ItemName")
                {
                    double pricefinal;
                    String Name = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();

                    // The comparison is exact, so only the string "True" selects SalePrice. Either
                    // column is aliased to PricePerUnit, so the code below reads one name.
                    if (CalculationBySalePrice == "True")
                    { PriceCalculation = " SalePrice "; }
                    else
                    { PriceCalculation = " PricePerUnit "; }
                    if (!Name.Equals(""))
                    {

                        dt.Clear();
                        // Leading spaces are trimmed and only active products (Flag 'A') match.
                        // The N prefix keeps non-ASCII item names intact. The discount and price
                        // limits fall back to 0 in SQL, while MinQty is checked for empty below.
                        dt = objdal.GetDataTable("select Itemname , HSN as HSNcode, " + PriceCalculation + "  AS PricePerUnit, Stock as Stock, UOM as UOM, MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice from ProductDtls  where Itemname=N'" + Name.TrimStart().Replace("'", "''") + "' and Flag='A'");
                        if (dt.Rows.Count > 0)
                        {
                            // When several products share the name, only the first row is used.
                            productname = Convert.ToString(dt.Rows[0]["Itemname"]);
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            {
                                Minqty = 0;
                            }
                            else
                            {
                                Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());
                            }
                            hsn = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            stk = Math.Round(Convert.ToDouble(dt.Rows[0]["Stock"]), 2);
                            UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                            pricefinal = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            rate = Math.Round(Convert.ToDouble(pricefinal), 2);
                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;
                            // In unit-quantity mode an empty or "0" Qty becomes 1, so the row gets
                            // a non-zero total at once. Otherwise both quantities only get 0 when
                            // they are empty. Values the user entered are kept.
                            if (UnitQtyCalculation == "True")
                            {
                                if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null || Convert.ToString(dataGridViewBillGeneration["Qty", e.RowIndex].Value) == "0")
                                {
                                    dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                                }
                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            else
                            {
                                if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                                }
                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            // Price, credit price and discount percent are filled only when empty,
                            // so leaving the cell again does not overwrite the user's edits. The
                            // limits below are always refreshed from the product.
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            
                            if (dataGridViewBillGeneration["PriceCredit", e.RowIndex].Value == null)
                            {
                                // creditRate is written as it currently stands on the form. This
                                // method does not compute it.
                                dataGridViewBillGeneration["PriceCredit", e.RowIndex].Value = creditRate;
                            }
                            
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }

                            if (dt.Rows[0]["MinDiscount"].ToString() == string.Empty)
                            {
                                mindis = 0;
                            }
                            else
                            {
                                mindis = Convert.ToDouble(dt.Rows[0]["MinDiscount"].ToString());
                            }
                            if (dt.Rows[0]["MaxDiscount"].ToString() == string.Empty)
                            {
                                maxdis = 0;
                            }
                            else
                            {
                                maxdis = Convert.ToDouble(dt.Rows[0]["MaxDiscount"].ToString());
                            }
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = mindis;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = maxdis;
                            
                            if (dt.Rows[0]["MinPrice"].ToString() == string.Empty)
                            {
                                minprice = 0;
                            }
                            else
                            {
                                minprice = Convert.ToDouble(dt.Rows[0]["MinPrice"].ToString());
                            }
                            if (dt.Rows[0]["MaxPrice"].ToString() == string.Empty)
                            {
                                maxprice = 0;
                            }
                            else
                            {
                                maxprice = Convert.ToDouble(dt.Rows[0]["MaxPrice"].ToString());
                            }
                            dataGridViewBillGeneration["MinPrice", e.RowIndex].Value = minprice;
                            dataGridViewBillGeneration["MaxPrice", e.RowIndex].Value = maxprice;
                            
                            // CellDisPercent was set to 0 above when empty, so ToString is safe
                            // here. The discount uses the row's Total from the last recalculation:
                            // a Total of 500 at 10 percent gives 50.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100, 2);

                            }
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            // FinalAmt is written only for a non-zero price, for example 500 - 50
                            // = 450. sumOfGridColumn below rewrites it for every row anyway.
                            if (Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0 && dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["FinalAmt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                            }

                        }
                        else
                        {
                            // Unknown product name: discount and limits are reset to 0 so stale
                            // values from a previous item don't carry over. The entered quantity
                            // is kept.
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                            }
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                        }

                        sumOfGridColumn();
                    }


                }
                // This runs even when the cell was not ItemName, so any cell leave recomputes the
                // grid totals and calls cal().
                sumOfGridColumn();
                cal();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For each row it sets Total to Qty × Price, or UnitQty × Price in unit-quantity mode when
        /// UnitQty is non-zero. It then fills Discount from the row's percent and sets FinalAmt to
        /// Total − Discount, adding each into running totals. The labels are rewritten inside the
        /// loop, so after the last row they hold the grand totals. Other charges are added
        /// afterwards, the final amount is rounded to whole units, and the difference is shown as
        /// round-off. Cells that fail to parse count as 0.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                double Qtytot = 0;
                double Totaltot = 0;
                double Discounttot = 0;
                double priceFinalAmtTot = 0;
                for (int i = 0; i < this.dataGridViewBillGeneration.Rows.Count; i++)
                {
                    double Qty = 0;
                    double price = 0;
                    double Total = 0;
                    double Discount = 0;
                    double priceFinalAmt = 0;
                    double UnitQtyCal = 0;
                    // Writing the Total, Discount and FinalAmt cells raises CellValueChanged,
                    // which calls this method again. The flag in that handler stops the loop.
                    if (UnitQtyCalculation == "True")
                    {
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out Qty);
                        Qtytot += Qty;
                        lblTotQty.Text = Math.Round(Qtytot, 2).ToString();
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out UnitQtyCal);
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        // With Qty 2, UnitQty 5 and Price 10, the Total is 50, because UnitQty
                        // wins when it is non-zero. With UnitQty 0, the Total is 20.
                        if (UnitQtyCal == 0)
                        {
                            this.dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(Qty * price), 2));
                        }
                        else
                        {
                            this.dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(UnitQtyCal * price), 2));
                        }
                       
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                        Totaltot += Total;
                        lblBillTotal.Text = Math.Round(Totaltot, 2).ToString();
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out Qty);
                        Qtytot += Qty;
                        lblTotQty.Text = Math.Round(Qtytot, 2).ToString();

                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        this.dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(Qty * price), 2));
                        double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                        Totaltot += Total;
                        lblBillTotal.Text = Math.Round(Totaltot, 2).ToString();
                    }

                    // An empty percent keeps whatever Discount the row already has. A non-numeric
                    // percent throws here and stops the whole recalculation in the empty catch.
                    if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty)
                    {
                        this.dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100, 2);
                    }
                    double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out Discount);
                    Discounttot += Discount;
                    lblDisTot.Text = Math.Round(Discounttot, 2).ToString();
                    // Total and Discount are the parsed values of this row. FinalAmt is stored as
                    // a string rounded to two decimals.
                    this.dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(Math.Round(Convert.ToDouble(Total - Discount), 2));
                    double.TryParse(Convert.ToString(this.dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out priceFinalAmt);
                    priceFinalAmtTot = priceFinalAmtTot + priceFinalAmt;
                    txtSubTotal.Text = Math.Round(priceFinalAmtTot, 2).ToString();
                    // This whole-unit value is only temporary. It is overwritten after the loop
                    // once other charges are added.
                    lblFinalamt.Text = Convert.ToString(Math.Round(priceFinalAmtTot));

                }
                // An empty charges box is written back as "0" so the parse below doesn't fail.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }

                // Example: a subtotal of 1234.40 plus 10.25 in charges gives 1244.65. The final
                // amount is 1245 and the round-off is 0.35. Math.Round rounds a midpoint to the
                // even neighbour, so 1244.5 becomes 1244.
                subtotal = Math.Round(Convert.ToDouble(txtSubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));

            }
            catch (Exception)
            {
            }
        }

        // Mono raises CellValueChanged also when a cell gets an equal value, so the totals that
        // sumOfGridColumn writes back would call it again without end.
        private bool inCellValueChanged;

        /// <summary>
        /// Returns at once while a recalculation is already running. The flag is cleared in
        /// finally, so an exception cannot leave the handler switched off.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (inCellValueChanged)
            {
                return;
            }
            inCellValueChanged = true;
            try
            {
                sumOfGridColumn();

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                inCellValueChanged = false;
            }
        }

        private void txtDiscount_Enter(object sender, EventArgs e)
        {

            // Entering the discount box resets the pending and paid amounts, so they must be
            // entered again after the discount.
            lblPendingAmt.Text = "0";
            txtPaidamt.Text = "0";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Called with export mode off, so the report opens in a viewer, or goes to the
                // printer for the voucher format.
                PrintShowBill();

            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message);
            }
        }

        private void btnWhatsapp_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the after-save flow, which catches and reports its own exceptions. This
                // outer catch only sees failures that escape that method.
                OfferWhatsAppInvoiceShareAfterSave();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("WhatsApp share failed: " + ex.Message,
                    "WhatsApp Invoice",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the bill-number prefix (BillNoIntial) and the configured starting number for the
        /// fiscal year. It finds the largest numeric part of existing bill numbers and works out
        /// the next number D. The combo is then bound to bills flagged 'R' plus D. When no
        /// configuration exists, it offers the configuration dialog or inserts a default
        /// configuration row.
        /// </summary>
        private void MaxBillid()
        {
            try
            {

                int substr = 0;
                // maxidQr is the prefix and may be empty.
                maxidQr = objCU.getvalue("select BillNoIntial from BillConfigWithoutGST  WHERE FYearId=" + FYearId + "");
                // Billno holds this query text, not a number, so it is never empty in the checks
                // below. maxbillno holds the configured starting number.
                Billno = "select isnull(Billno,0)as Billno from BillConfigWithoutGST  WHERE FYearId=" + FYearId + "";
                maxbillno = objCU.getvalue(Billno);
                if (maxidQr == string.Empty)
                {
                    substr = 1;
                }
                else
                {
                    // SUBSTRING is 1-based, so the start position lies just after the prefix. With
                    // prefix "NG" it is 3, and "NG17" yields 17. With no prefix it is 1, so the
                    // whole BillNo is converted.
                    substr = maxidQr.Length + 1;
                }


                // The largest numeric part is put back behind the prefix, for example "NG" + "17"
                // = "NG17".
                maxBIllid = maxidQr + objCU.getvalue("select MAX(convert(int, substring(BillNo," + substr.ToString() + ", LEN(BillNo))))from BillWithoutGST  WHERE FYearId=" + FYearId + "");

                string D = "0";
                //two condiions check if autogenerate billnumbers are both acitve and details in db dtls.
                if (maxidQr != string.Empty && Billno != string.Empty || maxBIllid != string.Empty)
                {
                    // With no bills yet this year, the first number is the prefix plus the
                    // configured start. For example, "NG" and "100" give "NG100".
                    getcount = objCU.getvalue("select count(BillNo) as billno from BillWithoutGST  WHERE FYearId=" + FYearId + "");
                    if (Convert.ToDouble(getcount) == 0)
                    {

                        if (Billno == string.Empty) { Billno = "0"; }
                        D = maxidQr + Convert.ToInt32(maxbillno).ToString();
                    }
                    else
                    {

                        string prfx1 = maxidQr;
                        if (prfx1 != string.Empty)
                        {
                            // Takes the text after the prefix in the highest bill number and adds
                            // one. For example, "NG17" split on "NG" gives 17, so D becomes
                            // "NG18".
                            int last = Convert.ToInt32(maxBIllid.Split(new[] { prfx1 }, StringSplitOptions.None)[1]);
                            if (Convert.ToString(last) == string.Empty) { last = 0; }
                            D = maxidQr + (Convert.ToInt32(last) + 1).ToString();
                        }
                        else
                        {
                            if (maxBIllid == string.Empty)
                            {

                                D = Convert.ToString(1);
                            }
                            else
                            {

                                // Without a prefix the highest number is numeric, so "17" becomes
                                // "18". It is also put straight into the combo text.
                                D = (Convert.ToInt32(maxBIllid) + 1).ToString();
                                cmbBillno.Text = D;
                            }

                        }
                    }
                    //combo box names
                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "BillWithoutGST  where  Flag ='R' AND FyearID=" + FYearId + "", D, D);
                }
                else if (maxbillno == "")
                {

                    //if not both values in autogenerate then check dtls for true value.                                                
                    if (MessageBox.Show("You want to set prefix billno ", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        // On any result other than OK the method calls itself, so the prompt comes
                        // back as long as the configuration is still missing and the user answers
                        // Yes. On OK the method ends without working out a number.
                        BillInvoiceConfigWithoutGST bc = new BillInvoiceConfigWithoutGST();
                        if (bc.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            MaxBillid();
                        }
                        bc.Dispose();
                    }
                    else
                    {
                        // Inserts a default configuration row for the year, with starting number
                        // '1', only when none exists yet. The next number is then the highest
                        // existing number plus one, or 1 when there are no bills.
                        dt = objdal.GetDataTable("Select * from BillConfigWithoutGST where FyearID='" + FYearId + "'");
                        if (dt.Rows.Count > 0)
                        {

                            MessageBox.Show(" Details already exist.");

                        }
                        else
                        {

                            objdal.InsertUpdateDeleteData("INSERT INTO BillConfigWithoutGST (BillNo,Transdate,BankDetails,FYearId,UserID,ReduceStockValue) VALUES ('1','" + objCU.todaysDate() + "','1','" + this.FYearId + "','" + UserId + "','1')");

                        }
                        if (maxBIllid == string.Empty)
                        {
                            D = Convert.ToString(1);
                        }
                        else
                        {

                            D = Convert.ToString(Convert.ToInt32(maxBIllid) + 1);

                        }
                        objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "BillWithoutGST where  Flag ='R' AND FyearID=" + FYearId + "", D, D);
                    }
                }
                else
                {
                    // Reached only when the prefix and highest number are both empty but a
                    // starting number is configured. With no bills the configured start is used.
                    // Otherwise D is still "0" and becomes "1".
                    getcount = objCU.getvalue("select count(BillNo) as billno from BillWithoutGST  WHERE FYearId=" + FYearId + "");
                    if (Convert.ToDouble(getcount) == 0)
                    {

                        if (Billno == string.Empty) { Billno = "0"; }
                        D = maxidQr + Convert.ToInt32(maxbillno).ToString();
                    }
                    if (D == "0")
                    {
                        D = "1";
                    }
                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "BillWithoutGST where  Flag ='R' AND FyearID=" + FYearId + "", D, D);
                }
            }
            catch (Exception ep)
            {
                DataAccessClass.SendExcepToDB(ep);
                MessageBox.Show(ep.Message);
            }
        }

        /// <summary>
        /// Shows or hides the payment panels by the bill type's position in cbBillType. Index 1
        /// hides them all and zeroes the paid amount before cal(). Index 2 shows them all. Index 3
        /// shows all but the bank-details panel. Any other index, including no selection, shows
        /// only the paid-amount panel.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedIndex== 1)
                {
                    txtPaidamt.Text = "0";
                    cal();

                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = false;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;

                }
                else if (cbBillType.SelectedIndex == 2)
                {

                    pnlBankDetails.Visible = true;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;

                }
                else if (cbBillType.SelectedIndex == 3)
                {

                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlAccName.Visible = true;
                    pnlBank.Visible = true;
                }
                else
                {

                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bindCustName()
        {
            try
            {

                // Each item's value is custid and its display text is Custname. The autocomplete
                // list is built from the same customer names.
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "select  Custname from CustomerMaster");
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message.ToString());
            }
        }

        /// <summary>
        /// Looks up the customer by the exact trimmed name in the combo and fills the customer
        /// fields, including cont, which the WhatsApp share reads. The inner join with the opening
        /// table means a customer with no opening row for this fiscal year takes the else branch.
        /// That branch resets every field to empty or "0".
        /// </summary>
        private void getCustDtls()
        {
            try
            {
                DataTable dt = new DataTable();
                dt = objdal.GetDataTable("SELECT cm.custid,cm.Custname,cm.Contno,cm.Custadd,cm.Gstinnumber,cm.PendingAmtlimit,co.Advance,co.OpeningBal FROM CustomerMaster cm inner join NonGSTCustomerOpening co on cm.custid=co.custid where Custname=N'" + this.cbCustName.Text.Trim().Replace("'", "''") + "' AND CO.FYearID='" + this.FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    CustId = dt.Rows[0]["custid"].ToString();
                    // Sums only positive billDue values on active bills of this customer and year.
                    // NumericCompatibilityHelper builds the SUM and number expressions. An empty
                    // result becomes "0" below, which PrintShowBill needs to parse.
                    txtPreBillPendingAmt.Text = objCU.getvalue("SELECT " + NumericCompatibilityHelper.SqlSum("billDue") + " FROM bill WHERE custid='" + CustId + "' AND " + NumericCompatibilityHelper.SqlNumber("billDue") + ">0 AND flag='A'  and FYearId='" + this.FYearId + "'");
                    if (txtPreBillPendingAmt.Text == "")
                    {
                        txtPreBillPendingAmt.Text = "0";
                    }
                  
                    custName = dt.Rows[0]["Custname"].ToString();
                    cont = dt.Rows[0]["Contno"].ToString();
                    address = dt.Rows[0]["Custadd"].ToString();
                    gstin = dt.Rows[0]["Gstinnumber"].ToString();
                    txtAdvance.Text = dt.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dt.Rows[0]["OpeningBal"].ToString();

                    // The pending-amount limit is converted through NumericCompatibilityHelper.
                    Plimit = NumericCompatibilityHelper.ToDouble(dt.Rows[0]["PendingAmtlimit"]);

                }
                else
                {
                    CustId = "";
                    custName = "";
                    cont = "";
                    address = "";
                    gstin = "";
                    txtAdvance.Text = "0";
                    txtCurrentAdvance.Text = "0";
                    txtOpeningBal.Text = "0";
                    txtPreBillPendingAmt.Text = "0";
                    Plimit = 0;
                }
            }
            catch (Exception ep)
            {
                DataAccessClass.SendExcepToDB(ep);
                MessageBox.Show(ep.Message);
            }

        }
    }
}
