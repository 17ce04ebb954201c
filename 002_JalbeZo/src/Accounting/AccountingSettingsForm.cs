/*
 * Edits which bill items apply to one program, semester and year level. On first show a worker
 * loads the programs, and choosing one fires LoadSettings. Changing any filter later does the
 * same. LoadSettings copies the filters into CourseId, Sem and YearLevel and starts a second
 * worker, whose rows fill the grid with the stored items ticked. Save copies the ticked rows' ids
 * into Chosen, hands them to a third worker, then reloads. Each DoWork reads these fields, so they
 * are set on the UI thread before RunWorkerAsync, and the controls stay disabled while a worker
 * runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Accounting
{
    /// <summary>
    /// For a program, semester and year level: every active bill item, those that apply ticked;
    /// Save replaces that program's, semester's and year level's items with the ticked ones.
    /// </summary>
    public partial class AccountingSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stops a second wait form from opening: a ShowLoading call while one is open only changes
        /// its text, and HideLoading resets the flag.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        private DataSet YearCourse = new DataSet();
        private DataSet Settings = new DataSet();
        private DataTable Chosen = new DataTable();
        private string CourseId, Sem, YearLevel;

        public AccountingSettingsForm()
        {
            InitializeComponent();
        }

        #region Functions
        private void ShowLoading(string message)
        {
            try
            {
                // Disabling every top-level control keeps the filters and Save from starting other
                // work while a worker runs; any error here or from the splash manager is
                // swallowed.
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
        #endregion

        private void AccountingSettingsForm_Shown(object sender, EventArgs e)
        {
            if (!bwGetYearCourse.IsBusy)
            {
                ShowLoading("Loading programs...");
                bwGetYearCourse.RunWorkerAsync();
            }
        }

        private void bwGetYearCourse_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the result goes into a field that the completion handler
            // reads on the UI thread.
            YearCourse = AccountingDal.GetYearCourse();
            bwGetYearCourse.CancelAsync();
        }

        private void bwGetYearCourse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // Success and the error text come from the DAL's flags for its last call, not from the
            // worker's event arguments.
            if (AccountingDal.GetYearCourseIsGood)
            {
                // The second table holds the programs.
                lueProgram.Properties.DataSource = YearCourse.Tables[1];
                lueProgram.Properties.DisplayMember = "course_description";
                lueProgram.Properties.ValueMember = "id";
                // Picking the first program fires Filter_EditValueChanged, which starts the first
                // settings load; with no programs, nothing more loads.
                if (YearCourse.Tables[1].Rows.Count > 0)
                    lueProgram.EditValue = YearCourse.Tables[1].Rows[0]["id"];
            }
            else
                Msgbox.Error(AccountingDal.GetYearCourseErrorMessage);
        }

        private void Filter_EditValueChanged(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void LoadSettings()
        {
            // A filter change made while a load runs is dropped, not queued, and the fields keep
            // the values of the running load.
            if (lueProgram.Text == "" || cmbSemester.SelectedIndex < 0 || cmbYearLevel.SelectedIndex < 0 || bwGetData.IsBusy)
                return;
            CourseId = lueProgram.EditValue.ToString();
            // Indexes become 1-based codes: "Second Semester" at index 1 gives "2", "Fourth Year"
            // at index 3 gives "4".
            Sem = (cmbSemester.SelectedIndex + 1).ToString();
            YearLevel = (cmbYearLevel.SelectedIndex + 1).ToString();
            ShowLoading("Loading settings...");
            bwGetData.RunWorkerAsync();
        }

        private void bwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            Settings = AccountingDal.GetAccountingSettings(CourseId, Sem, YearLevel);
            bwGetData.CancelAsync();
        }

        private void bwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (AccountingDal.GetAccountingSettingsIsGood)
            {
                dtSettings.DataSource = Settings.Tables[0];
                // Ticks each row whose is_set value is 1, so the check boxes start from what is
                // stored for this combination.
                for (int h = 0; h < gvSettings.RowCount; h++)
                    if (Convert.ToInt32(gvSettings.GetRowCellValue(h, "is_set")) == 1)
                        gvSettings.SelectRow(h);
            }
            else
                Msgbox.Error(AccountingDal.GetAccountingSettingsErrorMessage);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The DAL sends the first column of each row: the ticked items' ids.
            Chosen = new DataTable();
            Chosen.Columns.Add("id", typeof(int));
            foreach (int h in gvSettings.GetSelectedRows())
                Chosen.Rows.Add(gvSettings.GetRowCellValue(h, "id"));

            // CourseId stays null until a settings load has started, and an empty selection is
            // refused, so Save never sends zero items.
            if (CourseId == null || Chosen.Rows.Count == 0)
                Msgbox.Information("Tick the bill items that apply.");
            else if (!bwSave.IsBusy)
            {
                ShowLoading("Saving...");
                bwSave.RunWorkerAsync();
            }
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Mode 1 replaces the items set for this program, semester and year level.
            AccountingDal.SaveAccountingSettings(CourseId, Sem, YearLevel, 1, Chosen);
            bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (AccountingDal.SaveAccountingSettingsIsGood)
            {
                Msgbox.Information("Settings saved.");
                // Reloading re-ticks the rows from the newly stored state.
                LoadSettings();
            }
            else
                Msgbox.Error(AccountingDal.SaveAccountingSettingsErrorMessage);
        }
    }
}
