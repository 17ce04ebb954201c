using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace JalbeZo.Tests
{
    /// <summary>
    /// Logs in and out through the login window, and clicks the main window's ribbon buttons, as a
    /// user does.
    /// </summary>
    public static class Session
    {
        public static LoginForm OpenLogin()
        {
            return Ui.Run(() =>
            {
                var form = new LoginForm();
                form.Show();
                return form;
            });
        }

        public static void Type(LoginForm login, string username, string password)
        {
            Ui.Run(() =>
            {
                Ui.Get<TextEdit>(login, "txtUsername").Text = username;
                Ui.Get<TextEdit>(login, "txtPassword").Text = password;
            });
        }

        /// <summary>
        /// Logs in through the login window and returns the main window it shows.
        /// </summary>
        public static Mainform Login(LoginForm login, string username, string password)
        {
            Type(login, username, password);
            return Ui.Opens<Mainform>(() => Ui.Get<SimpleButton>(login, "btnLogin").PerformClick());
        }

        public static void Logout(LoginForm login, Mainform main)
        {
            Ui.Run(() => Ui.Get<BarButtonItem>(main, "barbtnLogout").PerformClick());
            Ui.WaitUntil(() => login.Visible && main.IsDisposed, "the login window after Logout");
        }

        /// <summary>
        /// Adds a user (password "secret") through Users.AddUser, as User Management does, and
        /// returns the username.
        /// </summary>
        public static string NewUser(string privilege, int registrar, int academe, int accounting, int cashiering, string course = "")
        {
            Db.UseTestDatabase();
            var username = Db.Unique("user");
            var users = new JalbeZo.Dal.Users();
            users.AddUser("", "Test User", username, "secret", registrar, academe, privilege, accounting, cashiering, course);
            Xunit.Assert.True(users.AddUserIsGood, users.AddUserErrorMessage);
            return username;
        }

        /// <summary>
        /// Logs in as the seeded Developer and returns the main window.
        /// </summary>
        public static Mainform Developer()
        {
            return Login(OpenLogin(), "developer", "developer");
        }

        /// <summary>
        /// Clicks a ribbon button of the main window and returns the window it opens. A window of that
        /// screen left open by an earlier test is closed first, since the main window would only
        /// bring it forward.
        /// </summary>
        public static T Open<T>(Mainform main, string button) where T : Form
        {
            Ui.Run(() => { foreach (var form in Application.OpenForms.OfType<T>().ToArray()) form.Close(); });
            return Ui.Opens<T>(() => Ui.Get<BarButtonItem>(main, button).PerformClick());
        }

        /// <summary>
        /// Opens Students Request Management, closing one an earlier test left, and returns the
        /// student lookup it opens at once.
        /// </summary>
        public static StudentLookUpForm OpenRequests(Mainform main)
        {
            Ui.Run(() => { foreach (var form in Application.OpenForms.OfType<StudentRequestForm>().ToArray()) form.Close(); });
            return Open<StudentLookUpForm>(main, "btnStudentsRequestManagement");
        }

        /// <summary>
        /// Clicks a ribbon button whose window or message is modal, and returns at once.
        /// </summary>
        public static void Click(Mainform main, string button)
        {
            Ui.Start(() => Ui.Get<BarButtonItem>(main, button).PerformClick());
        }
    }
}
