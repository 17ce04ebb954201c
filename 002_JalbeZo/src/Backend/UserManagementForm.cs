/*
 * Lists user accounts in a grid and lets the operator add, edit or deactivate one through the
 * fields beside it. Each data call runs on a background worker: a click handler checks and copies
 * the field values on the UI thread, ShowLoading disables the controls and shows the wait form,
 * the worker calls the shared Users object u, and the completed handler hides the wait form, reads
 * u's IsGood flag or error message and reloads through LoadData. A reload refills both lookups and
 * the grid, then puts the focused row back into the fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Backend
{
    public partial class UserManagementForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps a second wait form from opening when ShowLoading is called again before
        /// HideLoading; a repeated call only changes the message.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// Shared by every worker; the completed handlers read each call's outcome flag and error
        /// message from it.
        /// </summary>
        Users u = new Users();
        DataTable UsersTable = new DataTable();
        /// <summary>
        /// Table 0 feeds the privilege lookup and table 1 the program lookup.
        /// </summary>
        DataSet PrivilegeSet = new DataSet();

        // The account being edited ("" while a new one is entered) and its faculty link, kept as is.
        string SelectedId = "", SelectedFaculty = "";
        /// <summary>
        /// Set after a successful add so the next reload focuses the last grid row; cleared after
        /// every successful reload.
        /// </summary>
        bool FocusLast = false;
        /// <summary>
        /// Field values taken in btnSave_Click and read by bwSave_DoWork; each of the four flags is
        /// 1 when its box is checked and 0 when not.
        /// </summary>
        string Fullname, Username, Password, Privilege, Course;
        int IsRegistrar, IsAcademe, IsAccounting, IsCashiering;

        public UserManagementForm()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        private void ShowLoading(string message)
        {
            try
            {
                // Disabling every top-level control keeps a second action from starting while a
                // worker runs; HideLoading enables them all again.
                foreach (Control control in this.Controls)
                    control.Enabled = false;
                if (!loadingIsAlreadyShowing)
                {
                    loadingIsAlreadyShowing = true;
                    this.splashScreenManager1.ShowWaitForm();
                }
                this.splashScreenManager1.SetWaitFormDescription(message);
            }
            catch
            {
            }
        }

        private void HideLoading()
        {
            // Controls are enabled before the wait form closes, so an exception from
            // CloseWaitForm, which is swallowed, leaves them usable.
            try
            {
                foreach (Control control in this.Controls)
                    control.Enabled = true;
                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch
            {
            }
        }

        private void LoadData()
        {
            // A reload asked for while one is running is dropped, not queued.
            if (!bwGetUsers.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetUsers.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Puts the focused account in the fields; the password stays empty (empty keeps it).
        /// </summary>
        private void ShowUser()
        {
            DataRowView data = this.gvUsers.GetFocusedRow() as DataRowView;
            if (data == null)
                return;
            SelectedId = data["id"].ToString();
            SelectedFaculty = data["faculty_id"].ToString();
            txtFullname.Text = data["fullname"].ToString();
            txtUsername.Text = data["username"].ToString();
            txtPassword.Text = "";
            luePrivilege.EditValue = data["privilege_type"];
            lueProgram.EditValue = data["academe_admin_course"];
            chkRegistrar.Checked = Convert.ToBoolean(data["is_registrar"]);
            chkAcademe.Checked = Convert.ToBoolean(data["is_academe"]);
            chkAccounting.Checked = Convert.ToBoolean(data["is_accounting"]);
            chkCashiering.Checked = Convert.ToBoolean(data["is_cashiering"]);
            btnSave.Text = "Save Changes";
        }
        #endregion

        private void UserManagementForm_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        #region Background Worker GetUsers
        private void bwGetUsers_DoWork(object sender, DoWorkEventArgs e)
        {
            // Users are fetched only when the privilege fetch succeeded, so the completed handler
            // tests the privilege flag first; on failure UsersTable keeps its earlier contents.
            PrivilegeSet = u.GetPrivilege();
            if (u.GetPrivilegeIsGood)
                UsersTable = u.GetUsers();
            this.bwGetUsers.CancelAsync();
        }

        private void bwGetUsers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (!u.GetPrivilegeIsGood)
            {
                Msgbox.Error(u.GetPrivilegeErrorMessage);
                return;
            }
            if (!u.GetUsersIsGood)
            {
                Msgbox.Error(u.GetUsersErrorMessage);
                return;
            }
            luePrivilege.Properties.DataSource = PrivilegeSet.Tables[0];
            // A blank first row lets an account administer no program.
            PrivilegeSet.Tables[1].Rows.InsertAt(PrivilegeSet.Tables[1].NewRow(), 0);
            lueProgram.Properties.DataSource = PrivilegeSet.Tables[1];
            dtUsers.DataSource = UsersTable;
            // An added account is listed last: it is shown for editing.
            if (FocusLast)
                gvUsers.FocusedRowHandle = gvUsers.RowCount - 1;
            FocusLast = false;
            // Refreshes the fields from the reloaded grid's focused row, so an edited account
            // shows its saved values; with no focused row the fields are left as they were.
            ShowUser();
        }
        #endregion

        private void gvUsers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowUser();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // An empty SelectedId sends btnSave_Click and bwSave_DoWork down the add path, which
            // also makes the password required.
            SelectedId = "";
            SelectedFaculty = "";
            txtFullname.Text = "";
            txtUsername.Text = "";
            txtPassword.Text = "";
            luePrivilege.EditValue = null;
            lueProgram.EditValue = null;
            chkRegistrar.Checked = chkAcademe.Checked = chkAccounting.Checked = chkCashiering.Checked = false;
            btnSave.Text = "Add User";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // For example, editing with an empty password passes this check, while adding with one
            // shows the warning.
            if (txtFullname.Text == "" || txtUsername.Text == "" || luePrivilege.EditValue == null || (SelectedId == "" && txtPassword.Text == ""))
            {
                Msgbox.Exclamation("Please enter the full name, username, privilege type and, for a new user, the password.");
                return;
            }

            // Read on the UI thread; the worker sends them.
            Fullname = txtFullname.Text;
            Username = txtUsername.Text;
            Password = txtPassword.Text;
            Privilege = luePrivilege.EditValue.ToString();
            // Convert.ToString turns no program (null) into an empty string; ToString on the
            // privilege cannot meet null because the check above rejected it.
            Course = Convert.ToString(lueProgram.EditValue);
            IsRegistrar = chkRegistrar.Checked ? 1 : 0;
            IsAcademe = chkAcademe.Checked ? 1 : 0;
            IsAccounting = chkAccounting.Checked ? 1 : 0;
            IsCashiering = chkCashiering.Checked ? 1 : 0;

            if (!bwSave.IsBusy)
            {
                this.ShowLoading("Saving...");
                // The id travels as the worker argument, so the worker chooses add or edit from
                // the id as it was at the click.
                this.bwSave.RunWorkerAsync(SelectedId);
            }
        }

        #region Background Worker Save
        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            string id = (string)e.Argument;
            // An empty id adds; otherwise the edit sends "1" when a new password was typed and "0"
            // when the field was left empty, with the password itself last.
            if (id == "")
                u.AddUser(SelectedFaculty, Fullname, Username, Password, IsRegistrar, IsAcademe, Privilege, IsAccounting, IsCashiering, Course);
            else
                u.EditUser(SelectedFaculty, Fullname, Username, id, Password == "" ? "0" : "1", IsRegistrar, Privilege, IsAcademe, IsAccounting, IsCashiering, Course, Password);
            // Tells the completed handler which of u's flags and messages to read: true for the
            // add ones, false for the edit ones.
            e.Result = id == "";
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            bool added = (bool)e.Result;
            if (added ? u.AddUserIsGood : u.EditUserIsGood)
            {
                Msgbox.Information(added ? "User added." : "User saved.");
                FocusLast = added;
                LoadData();
            }
            else
                Msgbox.Error(added ? u.AddUserErrorMessage : u.EditUserErrorMessage);
        }
        #endregion

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            // After New, SelectedId is empty, so the click only shows a message.
            if (SelectedId == "")
            {
                Msgbox.Information("No Row Selected.");
                return;
            }
            if (!bwDeactivate.IsBusy)
            {
                this.ShowLoading("Deactivating...");
                this.bwDeactivate.RunWorkerAsync(Convert.ToInt32(SelectedId));
            }
        }

        #region Background Worker Deactivate
        private void bwDeactivate_DoWork(object sender, DoWorkEventArgs e)
        {
            u.DeactivateUser((int)e.Argument, 0);
            this.bwDeactivate.CancelAsync();
        }

        private void bwDeactivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            if (u.DeactivateUserIsGood)
            {
                Msgbox.Information("Deactivated");
                LoadData();
            }
            else
                Msgbox.Error(u.DeactivateUserErrorMessage);
        }
        #endregion
    }
}
