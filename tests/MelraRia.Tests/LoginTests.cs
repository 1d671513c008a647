using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace MelraRia.Tests
{
    /// <summary>
    /// Shares the one database with the other classes in "db".
    /// </summary>
    [Collection("db")]
    public class LoginTests
    {
        [Fact]
        public void LoginOpensTheMainWindowWithTheSessionOfTheYear()
        {
            Ui.Run(() =>
            {
                MDIParent main = Ui.LogIn();
                Assert.NotNull(main);
                // _IsActive holds the text "True".
                Assert.Equal("True", DataAccessClass._IsActive);
                Assert.Equal(Ui.Scalar("SELECT CName FROM CompanyDtls"), DataAccessClass._CName);
                // The session takes the year marked active.
                Assert.Equal(Ui.Scalar("SELECT FYearID FROM FinancialYear WHERE IsActive=1"), new DataAccessClass().FYearId);
                // Either no menu strip, or one with items.
                Assert.True(main.MainMenuStrip == null || main.MainMenuStrip.Items.Count > 0);
            });
        }

        [Fact]
        public void LoginIsRefusedWithoutALicenceAndWithAWrongPassword()
        {
            Ui.Run(() =>
            {
                Ui.StartTrial();
                // Status is restored right after the click, before any assert, so a failing assert
                // cannot leave the shared database unactivated.
                Ui.Exec("UPDATE ActivationDtls SET Status=0");
                var login = new Login();
                login.Show();
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                Ui.Messages.Clear();
                Ui.Click(login, "btnLogin");
                Ui.Exec("UPDATE ActivationDtls SET Status=1");
                Assert.Contains(Ui.Messages, m => m.Contains("not activated"));
                // Licensed again, so only the password now stands in the way.
                Ui.Find<TextBox>(login, "txtPassword").Text = "wrong";
                Ui.Messages.Clear();
                Ui.Click(login, "btnLogin");
                Assert.Contains(Ui.Messages, m => m.Contains("Invalid user name or password"));
                // A refused login keeps the login screen shown.
                Assert.True(login.Visible);
                login.Dispose();
            });
        }
    }
}
