/*
 * Checks logging in and the menu bookkeeping. A correct login opens the main window and fills the
 * static session values for the active year. A deactivated licence or a wrong password leaves the
 * Login window open with a message. EnumerateChildren records the menu IDs of highlighted buttons
 * only. The tests run on the shared database and undo the state they change.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace MelraRia.Tests
{
    [Collection("db")]
    public class LoginTests
    {
        [Fact]
        public void LoginOpensTheMainWindowWithTheSessionOfTheYear()
        {
            Ui.Run(() =>
            {
                // Ui.LogIn returns the main window opened by a correct login.
                MDIParent main = Ui.LogIn();
                Assert.NotNull(main);
                // The static session fields must hold the active flag and the company name as
                // stored in CompanyDtls.
                Assert.Equal("True", DataAccessClass._IsActive);
                Assert.Equal(Ui.Scalar("SELECT CName FROM CompanyDtls"), DataAccessClass._CName);
                // FYearId must be the ID of the year marked active.
                Assert.Equal(Ui.Scalar("SELECT FYearID FROM FinancialYear WHERE IsActive=1"), new DataAccessClass().FYearId);
                // A main window without a menu strip passes this check; one that has a strip must
                // have at least one item.
                Assert.True(main.MainMenuStrip == null || main.MainMenuStrip.Items.Count > 0);
            });
        }

        [Fact]
        public void LoginIsRefusedWithoutALicenceAndWithAWrongPassword()
        {
            Ui.Run(() =>
            {
                Ui.StartTrial();
                // Every activation row is set to status 0 so that the login check refuses the
                // licence.
                Ui.Exec("UPDATE ActivationDtls SET Status=0");
                var login = new Login();
                login.Show();
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                Ui.Messages.Clear();
                Ui.Click(login, "btnLogin");
                // Status goes back to 1 straight after the click and before the asserts, so a
                // failing assert cannot leave the shared database deactivated.
                Ui.Exec("UPDATE ActivationDtls SET Status=1");
                Assert.Contains(Ui.Messages, m => m.Contains("not activated"));
                Ui.Find<TextBox>(login, "txtPassword").Text = "wrong";
                Ui.Messages.Clear();
                Ui.Click(login, "btnLogin");
                Assert.Contains(Ui.Messages, m => m.Contains("Invalid user name or password"));
                // After both refusals the Login window is still shown.
                Assert.True(login.Visible);
                login.Dispose();
            });
        }

        // The menu ID list holds the ID of each highlighted (green) menu button and nothing for the others.
        [Fact]
        public void MenuIdListHoldsOnlyTheHighlightedButtons()
        {
            Ui.Run(() =>
            {
                // The smallest MASTERS menu ID gives a real ID for the highlighted button's name.
                string id = Ui.Scalar("SELECT MIN(Menuid) FROM MenuMaster WHERE Manuname='MASTERS'");
                var p = new Panel();
                // Button names follow mnu_<Menuid>. Only this button is green; the SALES button
                // keeps the default colour.
                p.Controls.Add(new Button { Name = "mnu_" + id, Text = "MASTERS", BackColor = Color.Green });
                p.Controls.Add(new Button { Name = "mnu_0", Text = "SALES" });
                // dtForMainMenuID is static, so it is emptied before the run. Otherwise rows added
                // earlier would show up in the comparison.
                Extensions.dtForMainMenuID.Rows.Clear();
                p.EnumerateChildren();
                Assert.Equal(new[] { id }, Extensions.dtForMainMenuID.Rows.Cast<DataRow>().Select(r => System.Convert.ToString(r[0])));
                // Both the table and StrQryMain are static and outlive this test, so they are
                // reset here; StrQryMain goes back to a single space.
                Extensions.dtForMainMenuID.Rows.Clear();
                Extensions.StrQryMain = " ";
            });
        }
    }
}
