/*
 * A form that lists subjects in a grid and adds or edits one subject at a time. When the form is
 * shown, and again after each successful save, LoadData runs Academe.GetSubjects on bwGetSubjects;
 * its completed handler binds the table to the grid or shows the error. Add and Save Edit both go
 * through Save, which validates the fields, stores a snapshot in is_edit, values and selected_id,
 * and starts bwSave. ShowLoading and HideLoading bracket each background run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Backend
{
    public partial class Subjects : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stops a second ShowLoading call from opening another wait form; in that case only the
        /// message changes.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// Replaced on the worker thread and bound to the grid only after the worker has completed
        /// and GetSubjectsIsGood is true.
        /// </summary>
        DataTable SubjectTable = new DataTable();
        // Set on the UI thread before bwSave starts; the worker reads them.
        bool is_edit;
        string[] values;
        string selected_id;

        public Subjects()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        private void ShowLoading(string message)
        {
            try
            {
                // Disables every top-level control, so no button can start another run while a
                // worker is busy; HideLoading enables all of them again.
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

        private void LoadData()
        {
            // A call made while a load is already running does nothing.
            if (!bwGetSubjects.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetSubjects.RunWorkerAsync();
            }
        }

        private static bool IsUnits(string text)
        {
            decimal units;
            // Accepts any non-negative decimal, such as "3" or "1.5"; "-1", "" and "abc" fail.
            return decimal.TryParse(text, out units) && units >= 0;
        }

        private void Save(bool edit)
        {
            DataRowView data = (DataRowView)this.gvSubjects.GetFocusedRow();
            // Checks run in this order: blank code or description and invalid units first, then an
            // edit with no focused row. The total is checked only as a number, not against LEC
            // plus LAB.
            if (string.IsNullOrWhiteSpace(txtCode.Text) || string.IsNullOrWhiteSpace(txtDescription.Text)
                || !IsUnits(txtLec.Text) || !IsUnits(txtLab.Text) || !IsUnits(txtTotal.Text))
                Msgbox.Exclamation("Please enter the code, the description and the units (numbers).");
            else if (edit && data == null)
                Msgbox.Information("No Row Selected.");
            else if (!bwSave.IsBusy)
            {
                is_edit = edit;
                // The values are trimmed and copied on the UI thread, so typing during the save
                // cannot change what is sent. Indexes 0 to 5 hold code, description, LEC, LAB,
                // total and prerequisite.
                values = new[] { txtCode.Text.Trim(), txtDescription.Text.Trim(), txtLec.Text.Trim(), txtLab.Text.Trim(), txtTotal.Text.Trim(), txtPreq.Text.Trim() };
                if (edit)
                    selected_id = data["id"].ToString();
                this.ShowLoading("Saving...");
                this.bwSave.RunWorkerAsync();
            }
        }
        #endregion

        private void Subjects_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void bwGetSubjects_DoWork(object sender, DoWorkEventArgs e)
        {
            SubjectTable = Academe.GetSubjects();
            this.bwGetSubjects.CancelAsync();
        }

        private void bwGetSubjects_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Academe.GetSubjectsIsGood)
                gcSubjects.DataSource = SubjectTable;
            else
                Msgbox.Error(Academe.GetSubjectsErrorMessage);
        }

        // The chosen row goes to the fields, ready to be edited.
        private void gvSubjects_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRowView data = (DataRowView)this.gvSubjects.GetFocusedRow();
            if (data != null)
            {
                txtCode.Text = data["code"].ToString();
                txtDescription.Text = data["description"].ToString();
                txtLec.Text = data["lec_units"].ToString();
                txtLab.Text = data["lab_units"].ToString();
                txtTotal.Text = data["total_units"].ToString();
                txtPreq.Text = data["preq"].ToString();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Save(false);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            if (is_edit)
                Academe.EditSubject(selected_id, values[0], values[1], values[2], values[3], values[4], values[5]);
            else
                Academe.AddSubject(values[0], values[1], values[2], values[3], values[4], values[5]);
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // Reads the success flag and error message that belong to the call the worker made. On
            // success the grid reloads so the added or edited row appears.
            if (is_edit ? Academe.EditSubjectIsGood : Academe.AddSubjectIsGood)
            {
                Msgbox.Information(is_edit ? "Updated" : "Added");
                LoadData();
            }
            else
                Msgbox.Error(is_edit ? Academe.EditSubjectErrorMessage : Academe.AddSubjectErrorMessage);
        }
    }
}
