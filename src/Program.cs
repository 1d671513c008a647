/*
 * Starts the desktop program: it fixes the thread culture, prepares the configuration and offers
 * to finish an interrupted update. It then proves the database is reachable before anything else
 * touches it. Only after that probe succeeds do the startup services run and the login form become
 * the main window. The check for a newer version runs on a pool thread and reaches the user only
 * through the UI synchronization context captured in Main, so a slow or absent update feed never
 * delays the login screen.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DataAccessLayer;
using MelraRia.GSTReturns;

namespace MelraRia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The program's SQL reads the date text it builds as day/month/year (style 103) and its numbers
            // with a point, so that text is made in a day-first culture whatever the machine's is.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FreshInstallConfigRepairHelper.EnsureFreshInstallConfig();

            OtaUpdateService ota = new OtaUpdateService();
            OtaPendingUpdate pending;
            if (ota.TryGetPendingUpdate(out pending)
                && MessageBox.Show("The previous update to version " + pending.Version + " did not complete.\nInstall it now?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // If launching the pending update throws, the message is shown and startup goes on
                // with the version already installed.
                try
                {
                    ota.LaunchPendingUpdateAndExit(pending, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Update");
                }
            }

            try
            {
                ConnectionStringSettings con = ConfigurationManager.ConnectionStrings["con"];
                // A missing "con" entry is passed on as an empty string; the decrypted text is
                // read back from CommonUtility.sDecrpt, so this call must come first.
                CommonUtility.decryptconstring(con == null ? "" : con.ConnectionString);
                // The connection is opened and disposed at once, only as a reachability test; any
                // failure shows the error and leaves Main before a form or startup service runs.
                using (SqlConnection cn = new SqlConnection(CommonUtility.sDecrpt))
                {
                    cn.Open();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to connect to the database.\n" + ex.Message, "MelraRia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Inside it only the last step has its own handler, which logs through SendExcepToDB
            // and goes on; an exception from any earlier step propagates out of Main and the login
            // window never appears.
            RunStartupServices();
            Login login = new Login();
            // Current is read after the Login form is constructed, because creating the first
            // WinForms control installs the UI context on this thread; with a null context the
            // background check drops its prompt.
            CheckForUpdateInBackground(ota, SynchronizationContext.Current);
            Application.Run(login);
        }

        static void RunStartupServices()
        {
            DataAccessClass objdal = new DataAccessClass();
            GstReturnSchemaMigration.EnsureSchema(objdal);
            StartupDataSeeder.EnsurePrintFormats(objdal);
            StartupDataSeeder.EnsureCurrentFinancialYearForNewDatabase(objdal);
            StartupDataSeeder.EnsureCustomerBalanceAuditMenu(objdal);
            StartupDataSeeder.EnsureWhatsAppSettingsMenu(objdal);
            StartupDataSeeder.EnsureGstReturnCenterMenu(objdal);
            try
            {
                EstimationTncCompatibilityHelper.EnsureColumns(objdal);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Asks the feed on a worker thread, so a missing update server never holds up the start;
        /// only an available update comes back to the screen as a question.
        /// </summary>
        static void CheckForUpdateInBackground(OtaUpdateService ota, SynchronizationContext ui)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                OtaUpdateCheckResult result;
                try
                {
                    result = ota.CheckForUpdate();
                }
                catch
                {
                    // Any failure of the feed check is swallowed and no prompt is shown.
                    return;
                }
                if (!result.IsAvailable || ui == null)
                {
                    return;
                }
                // Post hands the prompt to the UI thread; the download and the updater launch then
                // run there too, inside this callback.
                ui.Post(delegate
                {
                    if (MessageBox.Show("Version " + result.Manifest.Version + " is available (this is " + result.CurrentVersion + ").\nUpdate now?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    try
                    {
                        ota.LaunchUpdaterAndExit(ota.DownloadPackage(result.Manifest), null);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Update");
                    }
                }, null);
            });
        }
    }
}
