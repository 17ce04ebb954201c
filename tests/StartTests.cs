/*
 * Checks the login window, the ribbon pages each kind of account sees, Logout, and that each
 * ribbon button opens its window without a stray message. Accounts come from Session: the seeded
 * developer, or a new user whose NewUser rights are given in the order registrar, academe,
 * accounting, cashiering. ShownPages lists the captions of the visible ribbon pages in ribbon
 * order, and the tests compare that list exactly.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JalbeZo.Accounting;
using JalbeZo.Backend;
using JalbeZo.Cashiering;
using JalbeZo.Registrar;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// The start: the login window, the main window it opens, and Logout.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Hidden pages are left out, and ribbon order is kept because the assertions compare whole
        /// arrays.
        /// </summary>
        private static string[] ShownPages(Mainform main)
        {
            return Ui.Run(() => Ui.Get<RibbonControl>(main, "MainFormRibbonControl").Pages.Cast<RibbonPage>()
                .Where(p => p.Visible).Select(p => p.Text).ToArray());
        }

        [Fact]
        public void The_seeded_developer_logs_in_sees_every_page_and_the_clock_and_logs_out()
        {
            var login = Session.OpenLogin();
            var main = Session.Login(login, "developer", "developer");

            // The login window hides while the main window is open.
            Assert.False(Ui.Run(() => login.Visible));
            Assert.Equal(new[] { "Registrar", "Academe", "Accounting", "Cashiering", "Backend" }, ShownPages(main));
            var privilege = Ui.Get<BarStaticItem>(main, "BarSIAccountPrivilege");
            var clock = Ui.Get<BarStaticItem>(main, "BarSIDatetime");
            // The privilege caption is filled in after the window shows, so the test waits for it.
            Ui.WaitUntil(() => privilege.Caption == "Account Privilege: Developer", "the privilege caption");
            var first = Ui.Run(() => clock.Caption);
            Assert.StartsWith("Server Data and Time: ", first);
            // A changed caption shows the clock is being refreshed, not just set once.
            Ui.WaitUntil(() => clock.Caption != first, "the clock to tick");

            Session.Logout(login, main);
            // The same login window accepts a second login after Logout.
            Session.Login(login, "developer", "developer");
        }

        [Fact]
        public void A_wrong_password_or_an_empty_field_is_told_and_logs_nobody_in()
        {
            var login = Session.OpenLogin();
            // Counted first so the check at the end shows that neither failed attempt opened a
            // main window.
            var opened = Ui.Run(() => Application.OpenForms.OfType<Mainform>().Count());

            Session.Type(login, "developer", "wrong");
            Ui.Start(() => Ui.Get<SimpleButton>(login, "btnLogin").PerformClick());
            Assert.Equal("Invalid username or password.", Ui.Answer());

            Session.Type(login, "developer", "");
            Ui.Start(() => Ui.Get<SimpleButton>(login, "btnLogin").PerformClick());
            Assert.Equal("Please enter your username and password.", Ui.Answer());

            Assert.True(Ui.Run(() => login.Visible));
            Assert.Equal(opened, Ui.Run(() => Application.OpenForms.OfType<Mainform>().Count()));
            Ui.Run(login.Close);
        }

        [Fact]
        public void A_staff_account_sees_the_pages_of_its_rights_and_never_the_backend()
        {
            var login = Session.OpenLogin();
            // A Staff account with only the academe and cashiering rights.
            var main = Session.Login(login, Session.NewUser("Staff", 0, 1, 0, 1), "secret");

            // The pages follow the rights, and Backend stays hidden for Staff.
            Assert.Equal(new[] { "Academe", "Cashiering" }, ShownPages(main));
            Assert.EndsWith(" - Staff Account", Ui.Run(() => main.Text));
            Session.Logout(login, main);
        }

        [Fact]
        public void A_global_account_with_the_registrar_right_gets_the_backend_without_the_academe_buttons()
        {
            var login = Session.OpenLogin();
            // A Global account with only the registrar right.
            var main = Session.Login(login, Session.NewUser("Global", 1, 0, 0, 0), "secret");

            Assert.Equal(new[] { "Registrar", "Backend" }, ShownPages(main));
            // The Academe buttons hidden for this account must read Never.
            foreach (var hidden in new[] { "btnAddSubjects", "btnAcadYear", "btnProgram" })
                Assert.Equal(BarItemVisibility.Never, Ui.Get<BarButtonItem>(main, hidden).Visibility);
            // User management stays visible for this account.
            Assert.Equal(BarItemVisibility.Always, Ui.Get<BarButtonItem>(main, "btnUsers").Visibility);
            Session.Logout(login, main);
        }
    
        [Fact]
        public void Every_ribbon_button_opens_its_window_without_an_error()
        {
            var main = Session.Developer();
            var windows = new Form[]
            {
                Session.Open<FacultyManagementForm>(main, "btnFaculty"),
                Session.Open<StudentManagementFormRedesigned>(main, "btnStudent"),
                Session.Open<ScheduleManagementForm>(main, "btnScheduleManagement"),
                Session.Open<AcademeForm>(main, "btnStrand"),
                Session.Open<AccountingForm>(main, "btnAccounting"),
                Session.Open<PaymentsForm>(main, "btnPayments"),
            };
            // Each screen opens as an MDI child of the main window.
            Assert.All(windows, w => Assert.Same(main, Ui.Run(() => w.MdiParent)));

            // The request screen opens its student lookup as soon as it shows.
            var lookup = Session.OpenRequests(main);
            Ui.Run(lookup.Close);
            // Closing the lookup leaves the request screen open as a child of the main window.
            Ui.WaitUntil(() => Application.OpenForms.OfType<StudentRequestForm>().Any(f => f.MdiParent == main), "the request screen");

            // These windows are closed as soon as they open.
            Action<Form> close = dialog => Ui.Run(dialog.Close);
            close(Session.Open<AccountingManagementForm>(main, "btnAccountingManagement"));
            close(Session.Open<AccountingSettingsForm>(main, "btnAccountingSettings"));
            close(Session.Open<Subjects>(main, "btnAddSubjects"));
            close(Session.Open<AcademicYearManagement>(main, "btnAcadYear"));
            close(Session.Open<ProgramManagement>(main, "btnProgram"));
            close(Session.Open<UserManagementForm>(main, "btnUsers"));

            // Grading has only a notice, answered below.
            Session.Click(main, "btnGrading");
            Assert.Equal("To be implemented.", Ui.Answer());

            // A message box or an unhandled-exception window would be Windows Forms' own form.
            Thread.Sleep(2000);
            // After a pause for late errors, no form from the Windows Forms assembly itself is
            // open; the app's and DevExpress windows come from other assemblies.
            Assert.Empty(Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Form).Assembly).Select(f => f.Text).ToArray()));
        }
    }
}
