/*
 * Lets the user pick a subject, a year level and a semester, and saves that choice through Academe
 * on a background worker. Showing the form starts bwGetSubjects, whose table is bound to
 * lueSubject. Add resolves the picked id back to its row and copies the choices into fields, and
 * bwSave reads those fields to call Academe.AddCourseSubject. Each completion handler hides the
 * wait box, then checks Academe's matching IsGood flag and shows its error message on failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo
{
    /// <summary>
    /// Puts a subject in the program's curriculum for a school year, year level and semester.
    /// AcademeForm sets the labels, acad_year_id (the year id) and Subject_Code (the program's
    /// course code) before it shows this dialog.
    /// </summary>
    public partial class AddAcademeForm : DevExpress.XtraEditors.XtraForm
    {
        public string acad_year_id;
        public string Subject_Code;
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// This table is replaced by the loaded one. Until then it is empty, so an Add click before
        /// loading finds no row.
        /// </summary>
        DataTable SubjectTable = new DataTable();
        // The chosen subject's row, year level and semester (Summer is 3), read by bwSave.
        DataRow subject;
        string year_level, semester;

        public AddAcademeForm()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        /// <summary>
        /// Disables every top-level control while a worker runs. The flag keeps a second call from
        /// opening another wait box, but every call still updates its text.
        /// </summary>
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
        #endregion

        private void AddAcademeForm_Shown(object sender, EventArgs e)
        {
            // RunWorkerAsync throws on a busy worker, so a repeated Shown event is ignored while a
            // load is running.
            if (!bwGetSubjects.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetSubjects.RunWorkerAsync();
            }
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
            {
                // The lookup shows each subject's code, but its EditValue is the row's id, which
                // btnAdd_Click matches back to the row.
                this.lueSubject.Properties.DataSource = SubjectTable;
                this.lueSubject.Properties.DisplayMember = "code";
                this.lueSubject.Properties.ValueMember = "id";
            }
            else
                Msgbox.Error(Academe.GetSubjectsErrorMessage);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            subject = null;
            // Ids are compared as strings because EditValue and the cell may hold different boxed
            // types. With no pick, subject stays null and the check below rejects the click.
            if (lueSubject.EditValue != null)
                foreach (DataRow row in SubjectTable.Rows)
                    if (row["id"].ToString() == lueSubject.EditValue.ToString())
                        subject = row;

            if (subject == null || cmbYearLevel.SelectedIndex < 0 || cmbSemester.SelectedIndex < 0)
                Msgbox.Exclamation("Please choose a subject, a year level and a semester.");
            else if (!bwSave.IsBusy)
            {
                // Year level is saved as its item text, "1" to "5". The semester is its position
                // plus one, so index 0 gives "1".
                year_level = cmbYearLevel.Text;
                semester = (cmbSemester.SelectedIndex + 1).ToString();
                this.ShowLoading("Saving...");
                this.bwSave.RunWorkerAsync();
            }
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Units and prerequisite are read from the chosen row by column name, so the table
            // GetSubjects returns must have those columns.
            Academe.AddCourseSubject(subject["id"].ToString(), Subject_Code, acad_year_id, year_level, semester,
                subject["lec_units"].ToString(), subject["lab_units"].ToString(), subject["total_units"].ToString(), subject["preq"].ToString());
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // Closes only on success, so after an error the user can change the choices and try
            // again.
            if (Academe.AddCourseSubjectIsGood)
            {
                Msgbox.Information("Added");
                Close();
            }
            else
                Msgbox.Error(Academe.AddCourseSubjectErrorMessage);
        }
    }
}
