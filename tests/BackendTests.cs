/*
 * Drives the user-management form, the login screen and the software-updater form through their
 * controls. It also calls the Users, UserPrivilege, Supervisory and SQL classes directly, checking
 * results in the grid, in login outcomes and in rows read back with Db. The private helpers wrap
 * the common steps: open the users form as the developer, fill and save its fields, find or focus
 * an account's row, and log in to read which ribbon pages are visible. Accounts, courses, controls
 * and release files added here get Db.Unique names, so runs don't collide with earlier data.
 * Clicks that raise a message are made with Ui.Start, and the message is then read with Ui.Answer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JalbeZo.Backend;
using JalbeZo.Core;
using JalbeZo.Dal;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// Backend: User Management, the Users/UserPrivilege/Supervisory calls and the software updater.
    /// </summary>
    public class BackendTests
    {
        /// <summary>
        /// Logs in with the given credentials and returns the captions of the ribbon pages left
        /// visible, which is how the tests see the rights an account got. It then logs out and
        /// closes the login form, so the next call starts from a new one.
        /// </summary>
        private static string[] LoginPages(string username, string password)
        {
            var login = Session.OpenLogin();
            var main = Session.Login(login, username, password);
            var pages = Ui.Run(() => Ui.Get<RibbonControl>(main, "MainFormRibbonControl").Pages.Cast<RibbonPage>()
                .Where(p => p.Visible).Select(p => p.Text).ToArray());
            Session.Logout(login, main);
            Ui.Run(login.Close);
            return pages;
        }

        /// <summary>
        /// For logins expected to fail: types the credentials, clicks Login and returns the message
        /// that click raises, then closes the login form.
        /// </summary>
        private static string Refused(string username, string password)
        {
            var login = Session.OpenLogin();
            Session.Type(login, username, password);
            Ui.Start(() => Ui.Get<SimpleButton>(login, "btnLogin").PerformClick());
            var text = Ui.Answer();
            Ui.Run(login.Close);
            return text;
        }

        /// <summary>
        /// Opens the users form from the developer's session through its btnUsers button. It then
        /// waits until the grid holds rows, so the Row and Focus lookups that follow see the loaded
        /// list rather than an empty one.
        /// </summary>
        private static UserManagementForm OpenUsers()
        {
            var form = Session.Open<UserManagementForm>(Session.Developer(), "btnUsers");
            Ui.WaitUntil(() => Ui.Get<GridView>(form, "gvUsers").RowCount > 0, "the users list");
            return form;
        }

        /// <summary>The listed row of an account (null while it is not listed).</summary>
        private static DataRow Row(UserManagementForm form, string username) => Ui.Run(() =>
            ((DataTable)Ui.Get<GridControl>(form, "dtUsers").DataSource).Rows.Cast<DataRow>()
                .FirstOrDefault(r => (string)r["username"] == username));

        /// <summary>
        /// Scans row handles 0 to RowCount-1 and focuses the account's row, after which the edit
        /// boxes show its fields for Save or Deactivate. If the name appears twice the last match
        /// keeps the focus, and an unlisted name leaves the focus where it was.
        /// </summary>
        private static void Focus(UserManagementForm form, string username) => Ui.Run(() =>
        {
            var gv = Ui.Get<GridView>(form, "gvUsers");
            for (int h = 0; h < gv.RowCount; h++)
                if ((string)gv.GetRowCellValue(h, "username") == username) gv.FocusedRowHandle = h;
        });

        /// <summary>Fills the fields (null leaves one as it is), clicks Save and returns the message.</summary>
        private static string Save(UserManagementForm form, string fullname, string username, string password, string privilege, params string[] rights)
        {
            // The password box is always overwritten, so an empty string clears it; the edit test
            // relies on that to mean no new password.
            Ui.Run(() =>
            {
                if (fullname != null) Ui.Get<TextEdit>(form, "txtFullname").Text = fullname;
                if (username != null) Ui.Get<TextEdit>(form, "txtUsername").Text = username;
                Ui.Get<TextEdit>(form, "txtPassword").Text = password;
                if (privilege != null) Ui.Get<LookUpEdit>(form, "luePrivilege").EditValue = privilege;
                // Each of the four right boxes is set to whether it is named in rights, so unnamed
                // ones are cleared. For example, rights of just Accounting checks chkAccounting
                // and unchecks chkRegistrar, chkAcademe and chkCashiering.
                foreach (var right in new[] { "Registrar", "Academe", "Accounting", "Cashiering" })
                    Ui.Get<CheckEdit>(form, "chk" + right).Checked = rights.Contains(right);
            });
            Ui.Start(() => Ui.Get<SimpleButton>(form, "btnSave").PerformClick());
            return Ui.Answer();
        }

        /// <summary>
        /// Uses Ui.Start, like Save's click, so a message the click raises is left for the caller
        /// to read with Ui.Answer, as after btnDeactivate and btnUpdate.
        /// </summary>
        private static void Click(Form form, string button) => Ui.Start(() => Ui.Get<SimpleButton>(form, button).PerformClick());

        [Fact]
        public void User_management_adds_a_staff_and_a_global_user_who_see_the_pages_of_their_rights()
        {
            // A fresh course gives the staff account a program to pick; its code is later expected
            // in the account's course_code column.
            var code = Db.Unique("P");
            Db.Scalar("INSERT INTO courses (course_code, course_description) VALUES (@p0, 'Backend program')", code);
            var course = Db.Scalar("SELECT id FROM courses WHERE course_code = @p0", code);
            var staff = Db.Unique("staff");
            var global = Db.Unique("global");
            var form = OpenUsers();

            // The program is chosen before Save because Save never touches lueProgram.
            Click(form, "btnNew");
            Ui.Run(() => Ui.Get<LookUpEdit>(form, "lueProgram").EditValue = course);
            Assert.Equal("User added.", Save(form, "Sally Staff", staff, "staffpw", "Staff", "Accounting"));
            // The listing may lag behind the save message, so Row is polled until it finds the
            // account instead of returning null.
            Ui.WaitUntil(() => Row(form, staff) != null, "the staff user listed");
            Click(form, "btnNew");
            // The global account is saved without picking a program.
            Assert.Equal("User added.", Save(form, "Gina Global", global, "globalpw", "Global", "Academe"));
            Ui.WaitUntil(() => Row(form, global) != null, "the global user listed");

            // The staff row must carry the Staff privilege, the Accounting right without
            // Registrar, the chosen program's code and an active flag, all set by the one Save
            // above.
            var row = Row(form, staff);
            Assert.Equal(new object[] { "Sally Staff", "Staff", false, true, code, true },
                new[] { row["fullname"], row["privilege_type"], row["is_registrar"], row["is_accounting"], row["course_code"], row["is_active"] });
            // Saved with no program picked, the global account has a null course_code.
            Assert.Equal(DBNull.Value, Row(form, global)["course_code"]);
            Ui.Run(form.Close);

            // Pages follow the rights: Staff with Accounting sees only Accounting, while Global
            // with Academe also sees Backend, which no right was checked for.
            Assert.Equal(new[] { "Accounting" }, LoginPages(staff, "staffpw"));
            Assert.Equal(new[] { "Academe", "Backend" }, LoginPages(global, "globalpw"));
        }

        [Fact]
        public void An_edit_keeps_the_password_when_none_is_typed_and_changes_it_when_one_is()
        {
            // NewUser makes a Staff account whose full name is Test User and whose password is
            // secret, as the checks below show.
            var username = Session.NewUser("Staff", 1, 0, 0, 0);
            var form = OpenUsers();
            Focus(form, username);
            Assert.Equal("Test User", Ui.Run(() => Ui.Get<TextEdit>(form, "txtFullname").Text));

            // Only the full name and the Cashiering right are changed; username and privilege stay
            // as loaded, and the empty password means the old one is kept.
            Assert.Equal("User saved.", Save(form, "Renamed Tester", null, "", null, "Cashiering"));
            Ui.WaitUntil(() => (string)Row(form, username)["fullname"] == "Renamed Tester", "the edit listed");
            Ui.Run(form.Close);
            // The untyped password leaves secret valid, and Cashiering has replaced the earlier
            // right.
            Assert.Equal(new[] { "Cashiering" }, LoginPages(username, "secret"));

            form = OpenUsers();
            Focus(form, username);
            // A new password, the Admin privilege and Registrar alone are saved this time.
            Assert.Equal("User saved.", Save(form, null, null, "newsecret", "Admin", "Registrar"));
            Ui.WaitUntil(() => (string)Row(form, username)["privilege_type"] == "Admin", "the edit listed");
            Ui.Run(form.Close);
            // The replaced password is now refused with the same text as any bad credentials.
            Assert.Equal("Invalid username or password.", Refused(username, "secret"));
            Assert.Equal(new[] { "Registrar" }, LoginPages(username, "newsecret"));
        }

        [Fact]
        public void A_deactivated_user_is_listed_inactive_and_cannot_log_in()
        {
            var username = Session.NewUser("Staff", 1, 0, 0, 0);
            var form = OpenUsers();
            Focus(form, username);
            // Deactivation answers with a message and turns is_active false in the list; the
            // account's unchanged password then fails like a wrong one.
            Click(form, "btnDeactivate");
            Assert.Equal("Deactivated", Ui.Answer());
            Ui.WaitUntil(() => !(bool)Row(form, username)["is_active"], "the user listed inactive");
            Ui.Run(form.Close);
            Assert.Equal("Invalid username or password.", Refused(username, "secret"));
        }

        [Fact]
        public void Missing_fields_a_taken_username_and_no_chosen_user_are_told_and_change_nothing()
        {
            var form = OpenUsers();
            // The user count taken here is compared at the end to show that neither refused save
            // nor the unselected deactivation wrote a row.
            var count = Db.Scalar("SELECT COUNT(*) FROM users");
            Click(form, "btnNew");
            // Leaving the password empty on a new account is enough to get the required-fields
            // message, which begins with the full-name prompt.
            Assert.StartsWith("Please enter the full name", Save(form, "No Password", Db.Unique("np"), "", "Staff"));
            // A taken username comes back as the database's duplicate-key text.
            Assert.Contains("Duplicate entry 'developer'", Save(form, "Second Developer", "developer", "pw", "Staff"));
            Click(form, "btnDeactivate");
            Assert.Equal("No Row Selected.", Ui.Answer());
            Assert.Equal(count, Db.Scalar("SELECT COUNT(*) FROM users"));
            Ui.Run(form.Close);
        }

        [Fact]
        public void SaveUser_adds_an_account_then_updates_it_keeping_the_password_when_none_is_given()
        {
            // Users is called without the form; UseTestDatabase sets the connection string its
            // queries use.
            Db.UseTestDatabase();
            var username = Db.Unique("save");
            var staff = Convert.ToInt32(Db.Scalar("SELECT id FROM user_privileges WHERE privilege_name = 'Staff'"));
            var users = new Users();
            // An id of 0 adds an account, and the name parts are joined with single spaces into
            // fullname.
            users.SaveUser(0, "", "Ana", "B", "Cruz", "Jr", username, "pw1", 1, staff, 0);
            Assert.True(users.SaveUserIsGood, users.SaveUserErrorMessage);
            var login = SQL.Login(username, "pw1");
            Assert.Equal("Ana B Cruz Jr", login.Rows[0]["fullname"]);

            // The update passes the new id and an empty password. The empty middle name and suffix
            // are skipped in the joined name, giving Ana Reyes without extra spaces, and pw1 still
            // logs in.
            users.SaveUser(Convert.ToInt32(login.Rows[0]["id"]), "", "Ana", "", "Reyes", "", username, "", 1, staff, 0);
            Assert.True(users.SaveUserIsGood, users.SaveUserErrorMessage);
            Assert.Equal("Ana Reyes", SQL.Login(username, "pw1").Rows[0]["fullname"]);
        }

        [Fact]
        public void GetUsers_lists_developer_accounts_only_to_a_developer()
        {
            var global = Session.NewUser("Global", 1, 0, 0, 0);
            // GetUsers answers according to the account in PublicVariables.Users_id. That value is
            // static and shared, so it is saved here and restored in finally for the other tests.
            var saved = PublicVariables.Users_id;
            try
            {
                var users = new Users();
                PublicVariables.Users_id = Db.Scalar("SELECT id FROM users WHERE username = @p0", global).ToString();
                var seen = users.GetUsers().Rows.Cast<DataRow>().Select(r => (string)r["privilege_type"]).ToArray();
                Assert.Contains("Global", seen);
                Assert.DoesNotContain("Developer", seen);
                // Acting as the seeded developer account, the Developer rows appear.
                PublicVariables.Users_id = Db.Scalar("SELECT id FROM users WHERE username = 'developer'").ToString();
                Assert.Contains(users.GetUsers().Rows.Cast<DataRow>(), r => (string)r["privilege_type"] == "Developer");
            }
            finally { PublicVariables.Users_id = saved; }
        }

        [Fact]
        public void SavePrivilege_adds_a_profile_that_GetUsers_and_the_privilege_types_list_and_updates_it()
        {
            Db.UseTestDatabase();
            var name = Db.Unique("Clerk");
            // SavePrivilege takes the profile name and 22 rights as strings. As the checks below
            // read them, index 0 is can_view_student_list and index 21 is can_evaluate_enrollees.
            var flags = Enumerable.Repeat("False", 22).ToArray();
            flags[0] = "True";
            // save returns how many profiles carry the name; a 1 after the update shows the id
            // made it change the existing row.
            Func<int, string[], int> save = (id, f) =>
            {
                UserPrivilege.SavePrivilege(id, name, f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10],
                    f[11], f[12], f[13], f[14], f[15], f[16], f[17], f[18], f[19], f[20], f[21]);
                Assert.True(UserPrivilege.SavePrivilegeIsGood, UserPrivilege.SavePrivilegeErrorMessage);
                return UserPrivilege.GetUsers().Rows.Cast<DataRow>().Count(r => (string)r["privilege_name"] == name);
            };
            Assert.Equal(1, save(0, flags));
            var row = UserPrivilege.GetUsers().Rows.Cast<DataRow>().Single(r => (string)r["privilege_name"] == name);
            Assert.Equal(new object[] { true, false }, new[] { row["can_view_student_list"], row["can_evaluate_enrollees"] });
            // The new profile is also offered in the privilege types list that Users.GetPrivilege
            // returns in its first table.
            Assert.Contains(new Users().GetPrivilege().Tables[0].Rows.Cast<DataRow>(), r => (string)r["privilege_name"] == name);

            flags[0] = "False";
            // A right given as 1 rather than True is stored as true, and setting index 0 to False
            // clears the first right.
            flags[21] = "1";
            Assert.Equal(1, save((int)row["id"], flags));
            row = UserPrivilege.GetUsers().Rows.Cast<DataRow>().Single(r => (string)r["privilege_name"] == name);
            Assert.Equal(new object[] { false, true }, new[] { row["can_view_student_list"], row["can_evaluate_enrollees"] });
        }

        [Fact]
        public void Supervisory_controls_are_listed_and_switched()
        {
            var name = Db.Unique("control");
            Db.Scalar("INSERT INTO supervisory_controls (name, description) VALUES (@p0, 'a switch')", name);
            // Reads this test's control value, checking the IsGood flag of the listing first; a
            // control inserted with no value reads back false.
            Func<object> control = () =>
            {
                var table = Supervisory.GetSupervisoryControls();
                Assert.True(Supervisory.GetSupervisoryControlsIsGood, Supervisory.GetSupervisoryControlsErrorMessage);
                return table.Rows.Cast<DataRow>().Single(r => (string)r["name"] == name)["control"];
            };
            Assert.Equal(false, control());
            // Passing the control's id and 1 switches it to true.
            Supervisory.UpdateSupervisoryControls(Convert.ToInt32(Db.Scalar("SELECT id FROM supervisory_controls WHERE name = @p0", name)), 1);
            Assert.True(Supervisory.UpdateSupervisoryControlsIsGood, Supervisory.UpdateSupervisoryControlsErrorMessage);
            Assert.Equal(true, control());
        }

        /// <summary>
        /// Stores a revision marked latest with the given version and file URLs, opens a new
        /// updater form, clicks btnUpdate and checks the message. It then waits until the status
        /// label leaves its initial prompt, so the caller sees the finished check. The form is
        /// returned open for the caller to use and close.
        /// </summary>
        private static SoftwareUpdater CheckForUpdates(string version, string appUrl, string coreUrl, string expected)
        {
            Db.Scalar("INSERT INTO software_revisions (version, app_url, core_url, is_latest) VALUES (@p0, @p1, @p2, 1)", version, appUrl, coreUrl);
            var form = Ui.Run(() => { var f = new SoftwareUpdater(); f.Show(); return f; });
            Click(form, "btnUpdate");
            Assert.Equal(expected, Ui.Answer());
            Ui.WaitUntil(() => Ui.Get<LabelControl>(form, "lblIsUpdate").Text != "Please Check For Update", "the check shown");
            return form;
        }

        [Fact]
        public void The_updater_reports_up_to_date_for_the_running_version_and_cancel_closes_it()
        {
            // With the running version as the latest one nothing is offered: download stays
            // disabled, and Cancel disposes the form.
            var form = CheckForUpdates(PublicVariables.ProjectVersion, "", "", "Software is Up to Date!");
            Assert.False(Ui.Run(() => Ui.Get<SimpleButton>(form, "btnDownload").Enabled));
            Click(form, "btnCancel");
            Ui.WaitUntil(() => form.IsDisposed, "the updater to close");
        }

        [Fact]
        public void The_updater_downloads_a_newer_versions_files_into_the_update_folder_and_tells_a_failed_one()
        {
            // The release files sit in a unique temp folder and hold unique text, so reading the
            // downloaded copies shows they came from these file URIs built with Uri.AbsoluteUri.
            var source = Path.Combine(Path.GetTempPath(), Db.Unique("release"));
            Directory.CreateDirectory(source);
            var app = Db.Unique("app");
            var core = Db.Unique("core");
            File.WriteAllText(Path.Combine(source, "app.bin"), app);
            File.WriteAllText(Path.Combine(source, "core.bin"), core);
            // Downloads are read from DefaultDirectory with UpdateFolder appended by plain
            // concatenation, under the SoftwareApp and SoftwareCore names.
            var folder = PublicVariables.DefaultDirectory + PublicVariables.UpdateFolder;

            // A unique version string differs from the running one, so an update is offered.
            var form = CheckForUpdates(Db.Unique("9."), new Uri(Path.Combine(source, "app.bin")).AbsoluteUri,
                new Uri(Path.Combine(source, "core.bin")).AbsoluteUri, "Update is Available. Proceed to Download and Update.");
            Click(form, "btnDownload");
            var label = Ui.Get<LabelControl>(form, "lblIsUpdate");
            // The files are read only after the status label shows the completion text.
            Ui.WaitUntil(() => label.Text == "Download Complete. You can install the update now.", "the download");
            Assert.Equal(app, File.ReadAllText(folder + PublicVariables.SoftwareApp));
            Assert.Equal(core, File.ReadAllText(folder + PublicVariables.SoftwareCore));
            Ui.Run(form.Close);

            // A file that is not there is told, and the update is not shown as complete.
            form = CheckForUpdates(Db.Unique("9."), new Uri(Path.Combine(source, "app.bin")).AbsoluteUri,
                new Uri(Path.Combine(source, "missing.bin")).AbsoluteUri, "Update is Available. Proceed to Download and Update.");
            Click(form, "btnDownload");
            // Only the presence of an error message is checked, not its text; the label then names
            // the core file as the failed one.
            Assert.NotEmpty(Ui.Answer());
            Assert.Equal("Downloading Core File failed!", Ui.Run(() => Ui.Get<LabelControl>(form, "lblIsUpdate").Text));
            Ui.Run(form.Close);
        }
    }
}
