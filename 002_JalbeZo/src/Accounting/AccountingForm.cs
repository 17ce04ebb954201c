/*
 * Shows a list of students in a grid and filters it by year level and program. When the form is
 * first shown it builds a fixed year-level table, and RefreshData starts two background workers:
 * one fetches the student list and the other fetches the course lookup data. Each worker hands its
 * result to its completion handler on the UI thread, which hides the wait form. The lookup handler
 * binds both lookups and clears firstload, and that flag gates every call to LoadFilteredData.
 * Picking a row opens a settings dialog for that student.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Accounting
{
    public partial class AccountingForm : DevExpress.XtraEditors.XtraForm
    {
        public AccountingForm()
        {
            InitializeComponent();
        }

        #region Function
        /// <summary>
        /// Keeps LoadFilteredData from running until the lookups have been bound. A refresh sets it
        /// back to true.
        /// </summary>
        private bool firstload = true;
        /// <summary>
        /// When both workers start together, only the first ShowLoading call opens the wait form.
        /// The second call just changes its text.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        private DataSet YearCourse = new DataSet();
        private DataTable YearLevel = new DataTable();
        private DataTable CourseTable = new DataTable();
        private DataTable Students = new DataTable();

        /// <summary>
        /// Disables every top-level control while a load is running. Any error from the splash
        /// manager is swallowed.
        /// </summary>
        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = false;
                }
                if (loadingIsAlreadyShowing == false)
                {
                    loadingIsAlreadyShowing = true;
                    splashScreenManager1.ShowWaitForm();
                }
                splashScreenManager1.SetWaitFormDescription(message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-enables every control and resets the flag, so the next ShowLoading opens the wait
        /// form again.
        /// </summary>
        private void HideLoading()
        {
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = true;
                }
                loadingIsAlreadyShowing = false;
                splashScreenManager1.CloseWaitForm();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when the focused handle is a data row (zero or above) and at least one
        /// row is selected. It returns false if the id cell is rejected by Convert.ToInt32.
        /// </summary>
        private Boolean SelectionPass()
        {
            try
            {
                if (gvAccounting.GetRowHandle(gvAccounting.FocusedRowHandle) >= 0)
                {
                    if (gvAccounting.SelectedRowsCount > 0)
                    {
                        int id = Convert.ToInt32(gvAccounting.GetRowCellValue(gvAccounting.FocusedRowHandle, "id"));
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        private void AccountingForm_Shown(object sender, EventArgs e)
        {
            // The value 0 stands for "All". LoadFilteredData checks for it to skip filtering.
            YearLevel.Columns.Add("year_level_description", typeof(string));
            YearLevel.Columns.Add("year_level", typeof(int));

            YearLevel.Rows.Add("All", 0);
            YearLevel.Rows.Add("First Year", 1);
            YearLevel.Rows.Add("Second Year", 2);
            YearLevel.Rows.Add("Third Year", 3);
            YearLevel.Rows.Add("Fourth Year", 4);
            
            RefreshData();
        }

        private void RefreshData()
        {
            // A worker that is still busy is not restarted, so a repeated call only starts the
            // idle one.
            if (!bwLoadData.IsBusy)
            {
                ShowLoading("Loading Data...");
                bwLoadData.RunWorkerAsync();
            }
            if (!bwGetData.IsBusy)
            {
                ShowLoading("Loading Datas...");
                bwGetData.RunWorkerAsync();
            }
        }

        private void bwGetData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. The result is read only in the completion handler.
            YearCourse = AccountingDal.GetYearCourse();
            bwGetData.CancelAsync();
        }

        private void bwGetData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {   
            HideLoading();
            if (AccountingDal.GetYearCourseIsGood)
            {
                // Table index 1 of the DataSet holds the courses.
                CourseTable = YearCourse.Tables[1];

                lueSchoolYear.Properties.DataSource = YearLevel;
                lueSchoolYear.Properties.DisplayMember = "year_level_description";
                lueSchoolYear.Properties.ValueMember = "year_level";
                // This runs while firstload is still true, so the change event it raises does
                // nothing.
                lueSchoolYear.EditValue = YearLevel.Rows[0][1];
                firstload = false;

                lueProgram.Properties.DataSource = CourseTable;
                lueProgram.Properties.DisplayMember = "course_description";
                lueProgram.Properties.ValueMember = "course_code";
                // Rows[0] needs at least one course row. Because firstload is already false, a
                // changed value raises EditValueChanged and filters once, and the explicit call
                // below filters again.
                lueProgram.EditValue = CourseTable.Rows[0][1].ToString();
                LoadFilteredData();
            }
            else
            {
                // The lookups keep the values of the last good load, if there was one, and filter
                // with them again.
                firstload = lueProgram.EditValue == null;
                // Shows the error text that the data layer reported for the failed load.
                Msgbox.Error(AccountingDal.GetYearCourseErrorMessage);
            }
        }

        private void bwLoadData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Students = AccountingDal.GetStudentsList();
            bwLoadData.CancelAsync();
        }

        private void bwLoadData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // If the students arrive before the lookups, firstload is still true and the grid
            // stays empty until the lookup handler filters.
            if (!AccountingDal.GetStudentsListIsGood)
            {
                Msgbox.Error(AccountingDal.GetStudentsListErrorMessage);
            }
            else
                LoadFilteredData();
        }

        private void lueSchoolYear_EditValueChanged(object sender, EventArgs e)
        {
            LoadFilteredData();
        }

        private void lueProgram_EditValueChanged(object sender, EventArgs e)
        {
            LoadFilteredData();
        }

        private void LoadFilteredData()
        {
            if(!firstload){
                // Year level "0" (All) binds the whole student table and ignores the selected
                // program.
                if (lueSchoolYear.EditValue.ToString() != "0"){
                DataTable MyFilteredTable = new DataTable();
                    try{           
                        DataView view = new DataView(Students);            
                        // Single quotes are doubled for the filter literal. For example, program
                        // BSIT with year 2 gives "[course_code] = 'BSIT' AND [year_level] = 2".
                        view.RowFilter = string.Format("[course_code] = '{0}' AND [year_level] = {1}", lueProgram.EditValue.ToString().Replace("'", "''"), lueSchoolYear.EditValue);            
                        MyFilteredTable = view.ToTable();
                        dtAccounting.DataSource = MyFilteredTable; 
                    }catch(Exception ex){                    
                        // On any error the message is shown and the grid is bound to the empty
                        // table.
                        Msgbox.Error(ex.Message);                            
                        dtAccounting.DataSource = MyFilteredTable;                   
                    }           
                }else{
                    dtAccounting.DataSource = Students;
                }   
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Blocks filtering with the old lookup values until the lookup data reloads.
            firstload = true;
            RefreshData();
        }

        private void btnStudentAccountingSetting_Click(object sender, EventArgs e)
        {
            if (SelectionPass())
            {
                StudentAccountingSetting frm = new StudentAccountingSetting();
                DataRowView row = (DataRowView)gvAccounting.GetFocusedRow();
                
                // The values are copied by column position, so the column order of the student
                // table decides which value goes to which label.
                frm._student_id = row.Row[0].ToString();

                frm.lblStudentName.Text = row.Row[1].ToString();
                frm.lblProgram.Text = row.Row[2].ToString();
                frm.lblSchoolYear.Text = row.Row[3].ToString();
                frm.lblStudentId.Text = row.Row[4].ToString();

                // The dialog is modal, and it is disposed once it closes.
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                Msgbox.Error("No Rows Selected.");
            }
        }

        
    }
}
