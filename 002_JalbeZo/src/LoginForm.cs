/*
 * Collects a username and password and passes them to SQL.Login. On success it copies the first
 * returned row into PublicVariables, hides itself and shows a new Mainform. It then watches that
 * window's VisibleChanged event. When Mainform hides with Userlogout set, this form disposes it
 * and shows itself again for the next login.
 */
using System;
using System.Data;
using JalbeZo.Core;

namespace JalbeZo
{
    public partial class LoginForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by Mainform's Logout before it hides itself; the login window then comes back.
        /// </summary>
        public static bool Userlogout = false;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Empty fields are rejected here, before any query runs.
            if (string.IsNullOrEmpty(txtUsername.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                Msgbox.Exclamation("Please enter your username and password.");
                return;
            }

            DataTable user = SQL.Login(txtUsername.Text, txtPassword.Text);
            // A failed query is reported with its own message. A query that runs but returns no
            // rows means no matching account.
            if (!SQL.LoginIsGood)
            {
                Msgbox.Error(SQL.LoginErrorMessage);
                return;
            }
            if (user.Rows.Count == 0)
            {
                Msgbox.Error("Invalid username or password.");
                return;
            }

            // Only the first matching row is used; any further rows are ignored.
            DataRow row = user.Rows[0];
            PublicVariables.Users_id = row["id"].ToString();
            PublicVariables.FacultyID = row["faculty_id"].ToString();
            PublicVariables.User_Privilege = row["privilege_type"].ToString();
            PublicVariables.Registrar_Privilege = row["is_registrar"].ToString();
            PublicVariables.Academe_Privilege = row["is_academe"].ToString();
            PublicVariables.Accounting_Privilege = row["is_accounting"].ToString();
            PublicVariables.Cashiering_Privilege = row["is_cashiering"].ToString();
            PublicVariables.Academe_Admin_Course = row["academe_admin_course"].ToString();

            // Cleared so the box is empty when this form reappears after logout.
            txtPassword.Text = "";
            var main = new Mainform();
            // Subscribed before Show, so every later hide of this Mainform reaches the handler.
            main.VisibleChanged += Mainform_VisibleChanged;
            // Hidden rather than closed: this is the form passed to Application.Run, so closing it
            // would end the program.
            Hide();
            main.Show();
        }

        /// <summary>
        /// Logout hides the main window rather than closing it, since closing it ends the program.
        /// </summary>
        private void Mainform_VisibleChanged(object sender, EventArgs e)
        {
            var main = (Mainform)sender;
            // Showing the window, or hiding it for any reason other than logout, is ignored.
            if (main.Visible || !Userlogout)
                return;

            Userlogout = false;
            main.VisibleChanged -= Mainform_VisibleChanged;
            // BeginInvoke defers disposal until this event handler has returned, so the window is
            // not disposed inside its own event.
            BeginInvoke(new Action(main.Dispose));
            Show();
            txtUsername.Focus();
        }
    }
}
