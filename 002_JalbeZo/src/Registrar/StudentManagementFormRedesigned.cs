using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Registrar
{
    /// <summary>
    /// The Registrar's Students window: the finalized students by program, school year, year level
    /// and free tuition, or the drafts; enroll, edit and deactivate a student.
    /// </summary>
    public partial class StudentManagementFormRedesigned : XtraForm
    {
        private bool loadingIsAlreadyShowing = false;
        // Set while the filter lists are bound, so binding them does not start a load.
        private bool binding = false;
        DataSet Dropdowns;
        DataTable StudentTable;
        string course, schoolYear, yearLevel, SelectedStudent;
        int freeTuition;
        bool drafts;

        public StudentManagementFormRedesigned()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                }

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
                {
                    control.Enabled = true;
                }

                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The programs or school years with an "(All)" row first, whose empty id lists them all.
        /// </summary>
        private static DataTable WithAll(DataTable table, string display)
        {
            DataTable all = table.Copy();
            DataRow row = all.NewRow();
            row[display] = "(All)";
            all.Rows.InsertAt(row, 0);
            return all;
        }
        #endregion

        private void StudentManagementFormRedesigned_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The filters are read here, on the UI thread, for the worker. A request made while a load
        /// is still running is ignored.
        /// </summary>
        private void LoadData()
        {
            if (!binding && !bwGetStudents.IsBusy)
            {
                course = Convert.ToString(lueProgram.EditValue);
                schoolYear = Convert.ToString(lueSchoolYear.EditValue);
                yearLevel = cmbYearLevel.SelectedIndex > 0 ? cmbYearLevel.Text : "";
                freeTuition = chkFreeTuition.Checked ? 1 : 0;
                drafts = chkDrafts.Checked;
                this.ShowLoading("Loading students...");
                this.bwGetStudents.RunWorkerAsync();
            }
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        #region Background Worker GetStudents
        private void bwGetStudents_DoWork(object sender, DoWorkEventArgs e)
        {
            // The drop-downs are read once; a failed read is tried again on the next load.
            if (Dropdowns == null)
                Dropdowns = Students.GetDropdowns();
            StudentTable = drafts ? Students.GetDraftList() : Students.GetList(course, schoolYear, yearLevel, freeTuition);
            this.bwGetStudents.CancelAsync();
        }

        private void bwGetStudents_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // The drafts are not filtered, so the filters are off while they are shown.
            foreach (Control control in new Control[] { lueProgram, lueSchoolYear, cmbYearLevel, chkFreeTuition })
                control.Enabled = !drafts;

            if (!Students.LoadDropDownsIsGood)
                Msgbox.Error(Students.LoadDropDownErr);
            else if (lueProgram.Properties.DataSource == null)
            {
                binding = true;
                lueProgram.Properties.DataSource = WithAll(Dropdowns.Tables[0], "course_code");
                lueSchoolYear.Properties.DataSource = WithAll(Dropdowns.Tables[1], "acad_year");
                lueProgram.EditValue = DBNull.Value;
                lueSchoolYear.EditValue = DBNull.Value;
                cmbYearLevel.SelectedIndex = 0;
                binding = false;
            }

            if (drafts ? Students.GetDraftListIsSuccessfull : Students.GetIsSuccessfull)
                gcStudents.DataSource = StudentTable;
            else
                Msgbox.Error(drafts ? Students.GetDraftListErrorMessage : Students.GetErrorMessage);
        }
        #endregion

        private void btnEnroll_Click(object sender, EventArgs e)
        {
            using (var form = new StudentEnrollmentForm(Dropdowns, null))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    LoadData();
            }
        }

        /// <summary>
        /// Edits the focused student (or draft), found again by its student number.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gvStudents.GetFocusedRow() is DataRowView data)
            {
                using (var form = new StudentEnrollmentForm(Dropdowns, data["student_id"].ToString()))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                        LoadData();
                }
            }
            else
                Msgbox.Information("No Row Selected.");
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (gvStudents.GetFocusedRow() is DataRowView data)
            {
                Msgbox.QuestionYesNo("Deactivate " + data["name"] + " (" + data["student_id"] + ")?");
                if (!Msgbox.isYes)
                    return;

                // Set on the UI thread before the worker starts, which reads it.
                SelectedStudent = data["student_id"].ToString();

                if (!bwDeactivate.IsBusy)
                {
                    this.ShowLoading("Deactivating...");
                    this.bwDeactivate.RunWorkerAsync();
                }
            }
            else
                Msgbox.Information("No Row Selected.");
        }

        #region Background Worker Deactivate
        private void bwDeactivate_DoWork(object sender, DoWorkEventArgs e)
        {
            Students.DeactivateStudent(SelectedStudent);
            this.bwDeactivate.CancelAsync();
        }

        private void bwDeactivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            if (Students.DeactivateStudentIsGood)
            {
                Msgbox.Information("Deactivated");
                LoadData();
            }
            else
                Msgbox.Error(Students.DeactivateStudentErrorMessage);
        }
        #endregion
    }
}
