/*
 * Shows a curriculum grid for a chosen school year and program. The grid data and both picker
 * lists are fetched on three background workers that call the Academe data layer. When the form is
 * shown, both list workers start. As each one finishes, it fills its lookup and sets an EditValue,
 * and that raises the EditValueChanged handlers. The handlers use two first-load flags so that the
 * grid loads through bwLoadData only after both lookups have a value. A wait form and disabled
 * controls cover each background call; ShowLoading and HideLoading share loadingIsAlreadyShowing
 * to manage this.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using JalbeZo.Core;
using JalbeZo.Dal;
using System.Data;
using JalbeZo.Reports;

namespace JalbeZo
{
    public partial class AcademeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the last table returned by Academe.GetAcademe. The grid binds to it after each
        /// successful load, and btnPrint_Click reuses it.
        /// </summary>
        DataTable academe;
        DataTable SchoolYear;
        DataTable Program;
        /// <summary>
        /// Filled by bwGetProgram_RunWorkerCompleted with the Program rows whose id equals
        /// PublicVariables.Academe_Admin_Course.
        /// </summary>
        public DataRow[] foundRows;
        bool loadingIsAlreadyShowing = false;                // If we attempt to show a new loading
        bool firstload = true;                               // If this is the first LOAD
        bool firstload2 = true;                              // If this is the second First LOAD
        int bwLoadMax = 0;                                   // Limit the recursive call of the background Worker

        #region Initialize
        public AcademeForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Generic Functions
        /// <summary>
        /// Disables each control directly on the form. The flag makes a second call, such as the
        /// back-to-back calls from AcademeForm_Shown, only change the wait form's text instead of
        /// opening another one. Any exception is swallowed.
        /// </summary>
        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control ctl in this.Controls)
                {
                    ctl.Enabled = false;
                }
                if (!loadingIsAlreadyShowing)
                {
                    loadingIsAlreadyShowing = true;
                    this.splashScreenManager1.ShowWaitForm();
                }
                splashScreenManager1.SetWaitFormDescription(message);
            }
            catch { }
        }

        /// <summary>
        /// Re-enables every direct child control, clears the flag so the next ShowLoading opens the
        /// wait form again, and swallows any exception from closing it.
        /// </summary>
        private void HideLoading()
        {
            try
            {
                foreach (Control ctl in this.Controls)
                {
                    ctl.Enabled = true;
                }
                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch { }
        }

        #endregion

        #region Form Events
        /// <summary>
        /// Any other privilege value leaves lueProgram editable and all three management buttons
        /// hidden, as the designer sets them.
        /// </summary>
        private void AcademeForm_Load(object sender, EventArgs e)
        {
            // Admin and Staff are locked to their own program. Global and Developer can pick any
            // program and also manage programs.
            if (PublicVariables.User_Privilege == "Admin")
            {
                this.lueProgram.ReadOnly = true;
                this.btnAddSubject.Visible = true;
                this.btnAcademicYearMan.Visible = true;
            }
            else if (PublicVariables.User_Privilege == "Staff")
            {
                this.lueProgram.ReadOnly = true;
            }
            else if (PublicVariables.User_Privilege == "Global" || PublicVariables.User_Privilege == "Developer")
            {
                this.btnAddSubject.Visible = true;
                this.btnAcademicYearMan.Visible = true;
                this.btnAddProgram.Visible = true;
            }
        }

        private void AcademeForm_Shown(object sender, EventArgs e)
        {
            if (!bwGetSchoolYear.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwGetSchoolYear.RunWorkerAsync();
            }

            if (!bwGetProgram.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwGetProgram.RunWorkerAsync();
            }
        }
        #endregion

        #region BackgroundJobs

        /// <summary>
        /// The IsBusy checks skip a worker that is still running, because RunWorkerAsync on a busy
        /// BackgroundWorker throws InvalidOperationException.
        /// </summary>
        private void LoadChoices()
        {
            if (!bwGetSchoolYear.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwGetSchoolYear.RunWorkerAsync();
            }

            if (!bwGetProgram.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwGetProgram.RunWorkerAsync();
            }

        }

        /// <summary>
        /// A request made while a load is already running is dropped, not queued.
        /// </summary>
        private void LoadData()
        {
            if (!bwLoadData.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwLoadData.RunWorkerAsync();
            }

        }

        /// <summary>
        /// If SchoolYear has no rows, academe keeps whatever it held before. Any exception here
        /// reaches RunWorkerCompleted as e.Error and counts as a failed attempt.
        /// </summary>
        private void bwLoadData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (SchoolYear.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(lueSchoolYear.EditValue.ToString()))
                    academe = Academe.GetAcademe(lueProgram.EditValue.ToString(), lueSchoolYear.EditValue.ToString());
            }
            bwLoadData.CancelAsync();
        }

        private void bwLoadData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            bwLoadMax++;

            // Academe.GetAcademeIsGood is read here after the worker finishes, so it reflects the
            // last GetAcademe call; a worker that threw counts as a failure. When it fails the load
            // is retried; bwLoadMax counts consecutive failures and is reset to 0 on success, so at
            // most three attempts run before a message is shown.
            if (e.Error == null && Academe.GetAcademeIsGood)
            {
                bwLoadMax = 0;
                // A semester value of "3" is shown as semester 1 under the year level "Summer".
                // Because the view groups by year_level then semester, those rows form their own
                // group instead of a third semester inside a numbered year.
                foreach (DataRow item in academe.Rows)
                {
                    if (item["semester"].ToString() == "3")
                    {
                        item["semester"] = "1";
                        item["year_level"] = "Summer";
                    }
                }

                gcAcademe.DataSource = academe;
            }
            else
            {
                if (bwLoadMax < 3)
                    LoadData();
                else
                {
                    // The worker's own error is shown first; a null table after the retries are used
                    // up is reported as no data; otherwise the data layer's error message is shown.
                    if (e.Error != null)
                        Msgbox.Error(e.Error.Message);
                    else if (academe == null)
                        Msgbox.Exclamation("No Data Found");
                    else
                        Msgbox.Error(Academe.GetAcademeErrorMessage);
                }

            }
        }
        private void bwGetSchoolYear_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SchoolYear = Academe.GetYear();
            bwGetSchoolYear.CancelAsync();
        }

        /// <summary>
        /// On success with rows, the first row's first column becomes the selected value. Setting
        /// EditValue raises lueSchoolYear_EditValueChanged, which may start the grid load.
        /// </summary>
        private void bwGetSchoolYear_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Academe.GetYearIsGood)
            {  
                if (SchoolYear.Rows.Count > 0)
                {
                    this.lueSchoolYear.Properties.DataSource = SchoolYear;
                    this.lueSchoolYear.Properties.DisplayMember = "acad_year";
                    this.lueSchoolYear.Properties.ValueMember = "id";
                    this.lueSchoolYear.EditValue = SchoolYear.Rows[0][0];
                }
                else
                    Msgbox.Error("No School Year Data...");
            }
            else
                Msgbox.Error(Academe.GetYearErrorMessage);
        }


        /// <summary>
        /// Both flags start true. The first value change on either lookup is skipped and clears its
        /// own flag; the second change finds one flag cleared and loads. Example: the year is set
        /// first (skipped, firstload = false), then the program is set, and !firstload is true, so
        /// LoadData runs. Every later change reloads.
        /// </summary>
        private void lueSchoolYear_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.firstload || !firstload2)
                LoadData();
            firstload = false;
        }

        private void lueProgram_EditValueChanged(object sender, EventArgs e)
        {
            if (!firstload2 || !this.firstload)
                LoadData();
            firstload2 = false;
        }

        private void bwGetProgram_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Program = Academe.GetProgram();
            bwGetProgram.CancelAsync();
        }

        /// <summary>
        /// Unlike the grid load, a failure here is not retried; only the data layer's message is
        /// shown.
        /// </summary>
        private void bwGetProgram_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Academe.GetProgramIsGood)
            {
                this.lueProgram.Properties.DataSource = Program;
                this.lueProgram.Properties.DisplayMember = "course_description";
                this.lueProgram.Properties.ValueMember = "course_code";

                // DataTable.Select builds its filter by joining "id = " with the privilege's
                // course value, so that value must form a valid filter expression.
                if (!string.IsNullOrEmpty(PublicVariables.Academe_Admin_Course.ToString()))
                    foundRows = Program.Select("id = " + PublicVariables.Academe_Admin_Course);
           
                // Global and Developer start on the first program row. Any other privilege uses
                // column index 1 of the first matching row in foundRows. Setting EditValue raises
                // lueProgram_EditValueChanged.
                if (PublicVariables.User_Privilege != "Developer")
                    this.lueProgram.EditValue = PublicVariables.User_Privilege == "Global" ? Program.Rows[0][1].ToString() : foundRows[0][1].ToString();
                else
                    this.lueProgram.EditValue = Program.Rows[0][1].ToString();
            }
            else
                Msgbox.Error(Academe.GetProgramErrorMessage);
        }
        #endregion

        #region Faculty Buttons

        /// <summary>
        /// Passes the shown program and year text and both selected values to the dialog.
        /// ShowDialog blocks, so the reload runs only after the dialog closes. Dispose is called
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btnAddSubject_Click(object sender, EventArgs e)
        {
            var frm = new AddAcademeForm();
            frm.lblProgram.Text = lueProgram.Text;
            frm.lblYear.Text = lueSchoolYear.Text;
            frm.acad_year_id = lueSchoolYear.EditValue.ToString();
            frm.Subject_Code = lueProgram.EditValue.ToString();
            frm.ShowDialog();
            frm.Dispose();
            LoadData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// LoadChoices refetches both lists and resets their EditValues. Since the first-load flags
        /// are already cleared by then, any resulting value change also reloads the grid.
        /// </summary>
        private void btnAddProgram_Click(object sender, EventArgs e)
        {
            var frm = new ProgramManagement();
            frm.ShowDialog();
            frm.Dispose();
            LoadChoices();
        }

        private void btnAcademicYearMan_Click(object sender, EventArgs e)
        {
            var frm = new AcademicYearManagement();
            frm.ShowDialog();
            frm.Dispose();
            LoadChoices();
        }

        /// <summary>
        /// The report gets the table as last loaded, with the Summer remapping already applied, and
        /// takes the program's display text as its course label.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            var frm = new Prospectus();
            frm.DataSource = academe;
            frm.DataMember = "CustomSqlQuery";
            frm.lblCourse.Text = lueProgram.Text;
            frm.ShowPreviewDialog();
        }

        #endregion

    }
}
