/*
 * Lets the user pick one student from a grid loaded in the background and returns the choice
 * through public fields. On Shown, a wait form opens and bwGetStudents fills StudentTable from
 * Academe.GetRequestingStudents. On completion the wait form closes, and the table is bound only
 * if Academe.GetStudentRequestIsGood; otherwise the error message is shown. Select, or a
 * double-click, copies the focused row into the fields and closes the form. Callers should check
 * IsCanceled before reading them.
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
    /// Lists the students who may request subjects (Academe.GetRequestingStudents); Select (or a
    /// double-click) fills the public fields and clears IsCanceled.
    /// </summary>
    public partial class StudentLookUpForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays true when the form closes by Cancel or the close box; only btnSelect_Click sets it
        /// false.
        /// </summary>
        public bool IsCanceled = true;
        public string FirstName, LastName, MiddleName, StudentId, Program, YearLevel, Sex;
        public int course_id;
        /// <summary>
        /// Lets a second ShowLoading call just update the description instead of opening another
        /// wait form.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread only in
        /// RunWorkerCompleted, after the work has finished.
        /// </summary>
        DataTable StudentTable;

        public StudentLookUpForm()
        {
            InitializeComponent();
        }

        private void ShowLoading(string message)
        {
            try
            {
                // Disables the grid and buttons while loading; HideLoading re-enables them.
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

        private void StudentLookUpForm_Shown(object sender, EventArgs e)
        {
            this.ShowLoading("Loading students...");
            this.bwGetStudents.RunWorkerAsync();
        }

        private void bwGetStudents_DoWork(object sender, DoWorkEventArgs e)
        {
            StudentTable = Academe.GetRequestingStudents();
        }

        private void bwGetStudents_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Academe.GetStudentRequestIsGood)
                dtStudents.DataSource = StudentTable;
            else
                Msgbox.Error(Academe.GetStudentRequestErrorMessage);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            DataRowView data = (DataRowView)this.gvStudents.GetFocusedRow();
            if (data == null)
            {
                Msgbox.Information("No Row Selected.");
                return;
            }
            // The row must also carry last_name, first_name, middle_name and course_id, which are
            // not grid columns, or these lookups throw.
            StudentId = data["student_id"].ToString();
            LastName = data["last_name"].ToString();
            FirstName = data["first_name"].ToString();
            MiddleName = data["middle_name"].ToString();
            Program = data["course_code"].ToString();
            YearLevel = data["year_level"].ToString();
            Sex = data["sex"].ToString();
            // A row whose course_id is NULL gives course_id = 0.
            course_id = data["course_id"] == DBNull.Value ? 0 : Convert.ToInt32(data["course_id"]);
            IsCanceled = false;
            this.Close();
        }

        private void gvStudents_DoubleClick(object sender, EventArgs e)
        {
            this.btnSelect.PerformClick();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
