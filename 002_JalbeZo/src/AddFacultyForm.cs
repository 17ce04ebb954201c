/*
 * Collects a faculty member's details and saves them through a Faculty instance on a background
 * worker, either as a new record or as an edit of faculty_id. Showing the form loads addresses
 * with bwGetAddress and binds the barangay lookup when they arrive. Save checks the names, builds
 * a one-line address and hands every field value to bwSave as a thirteen-item array. DoWork calls
 * EditFaculty or AddFaculty, and the completion handler reads the flag and message of whichever
 * call is_edit chose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo
{
    /// <summary>
    /// Adds a faculty, or edits the one named by faculty_id when is_edit is set (FacultyManagementForm
    /// fills the fields from the row first). The barangay is picked from PublicData.GetAddress;
    /// barangay_id preselects it.
    /// </summary>
    public partial class AddFacultyForm : DevExpress.XtraEditors.XtraForm
    {
        public bool is_edit;
        public int faculty_id, barangay_id;
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// DoWork makes the call on this instance and the completion handler reads the result flags
        /// it leaves, so both must use the same object.
        /// </summary>
        Faculty f = new Faculty();
        DataSet Address;

        public AddFacultyForm()
        {
            InitializeComponent();
        }

        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control control in this.Controls)
                    control.Enabled = false;
                if (!loadingIsAlreadyShowing)
                {
                    loadingIsAlreadyShowing = true;
                    this.splashScreenManager1.ShowWaitForm();
                }
                this.splashScreenManager1.SetWaitFormDescription(message);
            }
            catch { }
        }

        private void HideLoading()
        {
            try
            {
                foreach (Control control in this.Controls)
                    control.Enabled = true;
                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch { }
        }

        private void AddFacultyForm_Shown(object sender, EventArgs e)
        {
            if (is_edit) this.Text = "Edit Faculty";
            this.ShowLoading("Loading addresses...");
            this.bwGetAddress.RunWorkerAsync();
        }

        private void bwGetAddress_DoWork(object sender, DoWorkEventArgs e)
        {
            Address = PublicData.GetAddress();
        }

        private void bwGetAddress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (PublicData.GetIsSuccessfull)
            {
                // The fourth table is the barangays, each with its town and province in `address`.
                lueBarangay.Properties.DataSource = Address.Tables[3];
                // Only ids above zero preselect, so the default zero in add mode leaves the lookup
                // empty.
                if (barangay_id > 0) lueBarangay.EditValue = barangay_id;
            }
            else
                Msgbox.Error(PublicData.GetErrorMessage);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Names are checked after trimming, so blank input counts as empty. Other fields may
            // stay empty.
            if (txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "")
            {
                Msgbox.Exclamation("Please enter the first and last name.");
                return;
            }
            // The values are read here on the UI thread; the worker gets them as its argument.
            string address = string.Join(", ", new[] { (txtHouseNo.Text.Trim() + " " + txtStreet.Text.Trim()).Trim(), lueBarangay.Text }.Where(s => s != ""));
            // The address joins house number and street with a space, then the barangay text with
            // a comma, dropping empty parts. House 12, street Main and barangay B give "12 Main,
            // B". Order here must match the indices DoWork casts.
            object[] values = { txtFacultyID.Text.Trim(), txtLastName.Text.Trim(), txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), address,
                dtpBirthDate.DateTime, txtMobileNo.Text.Trim(), txtEmergencryContact.Text.Trim(), txtEmergencyConNo.Text.Trim(),
                cmbFacultyType.Text.Trim(), Convert.ToString(lueBarangay.EditValue), txtHouseNo.Text.Trim(), txtStreet.Text.Trim() };
            this.ShowLoading("Saving...");
            this.bwSave.RunWorkerAsync(values);
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each item is cast back to its packed type. Index 10 is the barangay id as text, and
            // 11 and 12 repeat house number and street apart from the joined address.
            object[] v = (object[])e.Argument;
            if (is_edit)
                f.EditFaculty((string)v[0], (string)v[1], (string)v[2], (string)v[3], (string)v[4], (DateTime)v[5], (string)v[6],
                    (string)v[7], (string)v[8], (string)v[9], (string)v[10], (string)v[11], (string)v[12], faculty_id);
            else
                f.AddFaculty((string)v[0], (string)v[1], (string)v[2], (string)v[3], (string)v[4], (DateTime)v[5], (string)v[6],
                    (string)v[7], (string)v[8], (string)v[9], (string)v[10], (string)v[11], (string)v[12]);
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // is_edit selects the same branch as in DoWork, so this checks the flag of the call
            // that ran.
            if (is_edit ? f.EditFacultyIsGood : f.AddFacultyIsGood)
            {
                Msgbox.Information(is_edit ? "Faculty updated." : "Faculty added.");
                // Closing only on success leaves the fields filled for another try after a
                // failure.
                this.Close();
            }
            else
                Msgbox.Error(is_edit ? f.EditFacultyErrorMessage : f.AddFacultyErrorMessage);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
