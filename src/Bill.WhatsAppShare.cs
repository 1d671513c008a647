/*
 * Saves the current bill as a PDF after it is saved and passes that PDF to the WhatsApp share
 * service. The normal print routine is reused in an export mode controlled by three shared fields:
 * BillPrintFlag, isWhatsAppPdfExport and whatsAppPdfExportPath. The print helpers read those
 * fields to skip the printer and the report viewer and to write the PDF to disk instead.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Reflection.Emit;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Runtime.Remoting.Messaging;

using DataAccessLayer;

namespace MelraRia
{
    public partial class Bill : System.Windows.Forms.Form
    {
        /// <summary>
        /// If the mobile number fails validation, the user is told and the method returns before
        /// any export. Any exception from exporting or sending is logged to the database and shown
        /// as a warning that gives the log directory, so it never reaches the caller.
        /// </summary>
        private void OfferWhatsAppInvoiceShareAfterSave()
        {
            try
            {
                string customerMobile = txtContactNo.Text;
                if (!WhatsAppInvoiceShareService.IsValidWhatsAppMobile(customerMobile))
                {
                    MessageBox.Show(
                        this,
                        "WhatsApp invoice was not sent because the customer mobile number is missing or invalid.\n\n" +
                        "Please enter a valid 10 digit Indian mobile number and use SHARE ON WHATS APP.",
                        "WhatsApp Invoice",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                string billNoForShare = GetCurrentBillNoForWhatsApp();
                // If the print routine wrote no file, the export throws FileNotFoundException, and
                // the send below is skipped.
                ExportCurrentBillPdfForWhatsApp("GST", billNoForShare);
                whatsAppInvoiceShareService.AskAndSendInvoice(
                    this,
                    customerMobile,
                    cbCustName.Text,
                    billNoForShare,
                    "GST",
                    lblFinalamt.Text);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(
                    this,
                    "Bill saved, but WhatsApp share failed: " + ex.Message + "\n\nLog: " +
                    WhatsAppInvoiceShareService.GetWhatsAppLogDirectory(),
                    "WhatsApp Invoice",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the three export-mode fields, switches them to export mode for PrintShowBill, then
        /// restores them in finally even if printing throws. Without the restore, later ordinary
        /// prints would stay silent and only export.
        /// </summary>
        private string ExportCurrentBillPdfForWhatsApp(string billType, string billNoForShare)
        {
            string outputPath = whatsAppInvoiceShareService.GetInvoicePdfPath(billType, billNoForShare);
            string previousBillPrintFlag = BillPrintFlag;
            bool previousWhatsAppExportMode = isWhatsAppPdfExport;
            string previousWhatsAppExportPath = whatsAppPdfExportPath;

            try
            {
                // The export helpers compare against this exact, case-sensitive string "False".
                BillPrintFlag = "False";
                isWhatsAppPdfExport = true;
                whatsAppPdfExportPath = outputPath;
                PrintShowBill();

                if (!File.Exists(outputPath))
                {
                    throw new FileNotFoundException("Invoice PDF could not be created.", outputPath);
                }

                return outputPath;
            }
            finally
            {
                BillPrintFlag = previousBillPrintFlag;
                isWhatsAppPdfExport = previousWhatsAppExportMode;
                whatsAppPdfExportPath = previousWhatsAppExportPath;
            }
        }

        /// <summary>
        /// Tries billno first, then maxid, then the label text, and treats whitespace-only values
        /// as blank. For example, a blank billno and a maxid of "57" give "57".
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

            return lblBillNo.Text;
        }

        private void PrintBillDataSet(DataSet ds, string crystalFileName)
        {
            // In export mode the data set is never sent to the printer.
            if (!isWhatsAppPdfExport)
            {
                objdal.Print(ds, crystalFileName);
            }
        }

        private void ExportBillDataSetIfRequired(DataSet ds, string crystalFileName)
        {
            // Only acts when BillPrintFlag is exactly "False" and a report file name is given.
            if (BillPrintFlag != "False" || string.IsNullOrWhiteSpace(crystalFileName))
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(whatsAppPdfExportPath))
            {
                // In WhatsApp export mode the PDF goes to the share service's path.
                objdal.ExportCrystalPdf(ds, crystalFileName, whatsAppPdfExportPath);
                return;
            }

            // With no export path, the file name is built from billno; for example, billno "123"
            // gives "BillNo123.pdf".
            objdal.PrintWithoutShowingCystal(ds, crystalFileName, "BillNo" + billno + ".pdf");
        }

        private void ExportLoadedReportIfRequired(CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument)
        {
            if (BillPrintFlag == "False" && !string.IsNullOrWhiteSpace(whatsAppPdfExportPath))
            {
                string outputDir = Path.GetDirectoryName(whatsAppPdfExportPath);
                // Creates the target folder only when the path has a directory part that does not
                // exist yet.
                if (!string.IsNullOrWhiteSpace(outputDir) && !Directory.Exists(outputDir))
                {
                    Directory.CreateDirectory(outputDir);
                }

                reportDocument.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, whatsAppPdfExportPath);
            }
        }

        private void ShowBillReportViewer(CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument)
        {
            // The viewer window is skipped during export, so the share flow opens no report on
            // screen.
            if (!isWhatsAppPdfExport)
            {
                ReportViewer frm = new ReportViewer(reportDocument);
                frm.Show();
            }
        }

    }
}
