/*
 * Lists school years in a grid and adds or renames them on background workers. When the form is
 * shown, LoadData runs bwGetYear, which fills YearTable; on completion the grid is bound, or the
 * error is shown. Add and Save Edit both go through Save, which checks the input and copies it
 * into fields before starting bwSave. The completion of bwSave reports the result, chosen by
 * is_edit, and reloads. Choosing a row copies its year into the text box, so an edit is: pick a
 * row, change the text, then Save Edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo
{
    public partial class AcademicYearManagement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps ShowLoading from opening a second wait form when it is called again before
        /// HideLoading; a repeat call only changes the description.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// Add and edit go through this instance, and its result flags are read on completion; the
        /// year list comes from the static Academe.GetYear instead.
        /// </summary>
        Academe a = new Academe();
        DataTable YearTable = new DataTable();
        // Set on the UI thread before bwSave starts; the worker reads them.
        bool is_edit;
        string new_year;
        int selected_id;

        public AcademicYearManagement()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        private void ShowLoading(string message)
        {
            try
            {
                // Disabling every control while a worker runs stops clicks that would start
                // another load or save.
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
            // RunWorkerAsync on a busy worker throws, so a load requested while one is running is
            // dropped.
            if (!bwGetYear.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetYear.RunWorkerAsync();
            }
        }

        private void Save(bool edit)
        {
            // This is null when the grid is empty or no row has focus; it only matters for an
            // edit.
            DataRowView data = (DataRowView)this.gvYear.GetFocusedRow();
            if (string.IsNullOrWhiteSpace(txtYear.Text))
                Msgbox.Exclamation("Please enter the school year.");
            else if (edit && data == null)
                Msgbox.Information("No Row Selected.");
            else if (!bwSave.IsBusy)
            {
                is_edit = edit;
                // The worker must not touch txtYear, so its text is copied here on the UI thread.
                new_year = txtYear.Text.Trim();
                if (edit)
                    selected_id = Convert.ToInt32(data["id"]);
                this.ShowLoading("Saving...");
                this.bwSave.RunWorkerAsync();
            }
        }
        #endregion

        private void AcademicYearManagement_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void bwGetYear_DoWork(object sender, DoWorkEventArgs e)
        {
            // YearTable is replaced on the worker thread; the grid is bound to it only in
            // RunWorkerCompleted.
            YearTable = Academe.GetYear();
            this.bwGetYear.CancelAsync();
        }

        private void bwGetYear_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // This flag is set by the same GetYear call that filled YearTable.
            if (Academe.GetYearIsGood)
                gcYear.DataSource = YearTable;
            else
                Msgbox.Error(Academe.GetYearErrorMessage);
        }

        // The chosen row's year goes to the field, ready to be edited.
        private void gvYear_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRowView data = (DataRowView)this.gvYear.GetFocusedRow();
            if (data != null)
                txtYear.Text = data["acad_year"].ToString();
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
                a.EditSchoolYear(new_year, selected_id);
            else
                a.AddSchoolYear(new_year);
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // is_edit still holds the value Save set before starting the worker, so the flag and
            // message match the call that DoWork made.
            if (is_edit ? a.EditSchoolYearIsGood : a.AddSchoolYearIsGood)
            {
                Msgbox.Information(is_edit ? "Updated" : "Added");
                // Reloading shows the new or renamed year; it starts only after the modal box
                // above is closed.
                LoadData();
            }
            else
                Msgbox.Error(is_edit ? a.EditSchoolYearErrorMessage : a.AddSchoolYearErrorMessage);
        }
    }
}
