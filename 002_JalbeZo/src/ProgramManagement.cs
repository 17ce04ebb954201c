/*
 * Lists programs by code and description in a grid, and adds new programs or edits the focused
 * one. Loading and saving each run on their own BackgroundWorker. DoWork leaves its result in
 * fields or in the DAL object, and the completion handler reads the matching IsGood flag, reports
 * any error, and reloads the grid after a successful save. ShowLoading and HideLoading bracket
 * every job, disabling the form's controls and showing or closing the wait form. Focusing a row
 * copies its values into the text boxes, ready for Save Edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo
{
    public partial class ProgramManagement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps ShowWaitForm from being called a second time while the wait form is up; later
        /// calls only change its message.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        Academe a = new Academe();
        /// <summary>
        /// Filled on the worker thread and bound to the grid on the UI thread, in the completion
        /// handler.
        /// </summary>
        DataTable ProgramTable = new DataTable();
        // Set on the UI thread before bwSave starts; the worker reads them.
        bool is_edit;
        string code, desc;
        int selected_id;

        public ProgramManagement()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        private void ShowLoading(string message)
        {
            try
            {
                // Every control is disabled, so no new click can start a job while one runs.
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
                // The flag is cleared before CloseWaitForm, so it is reset even if closing throws.
                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch { }
        }

        private void LoadData()
        {
            // RunWorkerAsync throws on a worker that is still busy, so a request made during a
            // load is simply dropped.
            if (!bwGetProgram.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetProgram.RunWorkerAsync();
            }
        }

        private void Save(bool edit)
        {
            // Null when the grid has no focused row, for example when it is empty; only an edit
            // needs a row.
            DataRowView data = (DataRowView)this.gvProgram.GetFocusedRow();
            if (string.IsNullOrWhiteSpace(txtCode.Text) || string.IsNullOrWhiteSpace(txtDescription.Text))
                Msgbox.Exclamation("Please enter the program code and description.");
            else if (edit && data == null)
                Msgbox.Information("No Row Selected.");
            else if (!bwSave.IsBusy)
            {
                // Copied on the UI thread because the worker must not read controls. The trimmed
                // text is what gets stored.
                is_edit = edit;
                code = txtCode.Text.Trim();
                desc = txtDescription.Text.Trim();
                if (edit)
                    selected_id = Convert.ToInt32(data["id"]);
                this.ShowLoading("Saving...");
                this.bwSave.RunWorkerAsync();
            }
        }
        #endregion

        private void ProgramManagement_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void bwGetProgram_DoWork(object sender, DoWorkEventArgs e)
        {
            ProgramTable = Academe.GetProgram();
            this.bwGetProgram.CancelAsync();
        }

        private void bwGetProgram_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // The static flag set by GetProgram decides whether the table is bound or only the
            // error is shown.
            if (Academe.GetProgramIsGood)
                gcProgram.DataSource = ProgramTable;
            else
                Msgbox.Error(Academe.GetProgramErrorMessage);
        }

        // The chosen row goes to the fields, ready to be edited.
        private void gvProgram_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRowView data = (DataRowView)this.gvProgram.GetFocusedRow();
            if (data != null)
            {
                txtCode.Text = data["course_code"].ToString();
                txtDescription.Text = data["course_description"].ToString();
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
                a.EditProgram(code, desc, selected_id);
            else
                a.AddProgram(code, desc);
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // is_edit still holds the mode of this save, so the flag and message of the matching
            // call are chosen.
            if (is_edit ? a.EditProgramIsGood : a.AddProgramIsGood)
            {
                Msgbox.Information(is_edit ? "Updated" : "Added");
                // After a successful save, the list is reloaded so the grid shows the added or
                // changed program.
                LoadData();
            }
            else
                Msgbox.Error(is_edit ? a.EditProgramErrorMessage : a.AddProgramErrorMessage);
        }
    }
}
