/*
 * Lets staff pick a student, load the subjects that student can request for the chosen semester,
 * tick rows and submit them as one request. Picking a student on Shown, on a semester change or
 * after a successful submit fills the read-only fields and course_id; bwGetSubjectList then
 * fetches the subject table off the UI thread and binds it in its completion handler. Submitting
 * checks the ticked rows for exact schedule matches, repeated codes and a 24-unit total, builds
 * the '@'-joined payload in EnrolledSubject, and bwSubmitRequest sends it. Both workers report
 * success through static flags and messages on JalbeZo.Dal.Academe, which are read only in the
 * completion handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JalbeZo.Core;

namespace JalbeZo
{
    public partial class StudentRequestForm : DevExpress.XtraEditors.XtraForm
    {
        public StudentRequestForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program id taken from the lookup form and passed to GetSubjectRequest together with the
        /// student id, year level and sem.
        /// </summary>
        int course_id;
        /// <summary>
        /// Written on the worker thread by bwGetSubjectList_DoWork and bound to the grid on the UI
        /// thread once the work completes.
        /// </summary>
        System.Data.DataTable dtSubjectList;
        /// <summary>
        /// Row handles of the ticked data rows, refilled on each submit click.
        /// </summary>
        List<int> checkedrows;
        /// <summary>
        /// Payload for RequestSubject in the form id@code@id@code; reset to null at the start of
        /// each submit click.
        /// </summary>
        String EnrolledSubject = null;
        string dateandtime;
        /// <summary>
        /// Keeps ShowLoading from opening a second wait form when it is called again before
        /// HideLoading.
        /// </summary>
        bool loadingIsAlreadyShowing = false;
        bool duplicateSubject = false;
        /// <summary>
        /// Semester code sent to the data layer: "1" or "2" as shown in the combo, "3" for Summer;
        /// the start value matches the combo's NullText.
        /// </summary>
        String sem = "1";

        #region MiscEvents
        /// <summary>
        /// Disables the form's top-level controls, which here is just layoutControl1, so the user
        /// can't act while a worker runs. A repeated call only updates the wait form text.
        /// </summary>
        private void ShowLoading(String message)
        {
            try
            {
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                }
                if (!this.loadingIsAlreadyShowing)
                {

                    this.loadingIsAlreadyShowing = true;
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
                foreach (Control c in this.Controls)
                {
                    c.Enabled = true;
                }
                // Clearing the flag lets the next ShowLoading open a fresh wait form.
                this.loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();


            }
            catch { }
        }
        private void btnLoadStudent_Click(object sender, EventArgs e)
        {
            // Opens the lookup modally; the fields and the subject list change only when the user
            // confirms a student.
            StudentLookUpForm frm = new StudentLookUpForm();
            frm.ShowDialog();
            if (!frm.IsCanceled)
            {
                txtFirstName.Text = frm.FirstName;
                txtLastName.Text = frm.LastName;
                txtMiddleName.Text = frm.MiddleName;
                txtStudentId.Text = frm.StudentId;
                txtProgram.Text = frm.Program;
                txtYearLevel.Text = frm.YearLevel;
                txtSex.Text = frm.Sex;
                course_id = frm.course_id;

                // Group caption reads "ID - FirstMiddle.Last", with no space between first and
                // middle name.
                this.lcgStudentInfo.Text = this.txtStudentId.Text + " - " + this.txtFirstName.Text + this.txtMiddleName.Text + "." + this.txtLastName.Text;

                GetSubjectList();

            }
            frm.Dispose();
        }
        private void StudentRequestForm_Shown(object sender, EventArgs e)
        {
            // Opens the student lookup as soon as the form appears, so the form starts from a
            // chosen student.
            this.btnLoadStudent.PerformClick();
        }
        #endregion

        #region SubjectListChecker

        private void GetSubjectList()
        {
            // While a fetch is running, a second request is dropped rather than queued.
            if (!this.bwGetSubjectList.IsBusy)
            {
                this.bwGetSubjectList.RunWorkerAsync();
            }
        }
        private void bwGetSubjectList_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Reads the text boxes from the worker thread; they are set before the worker starts
            // and stay read-only while it runs.
            dtSubjectList = JalbeZo.Dal.Academe.GetSubjectRequest(this.txtStudentId.Text, course_id, this.txtYearLevel.Text,sem);
            this.bwGetSubjectList.CancelAsync();
        }
        private void bwGetSubjectList_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            // Success is judged from the static flag the data layer sets during the fetch, not
            // from e.Error or e.Result.
            if (JalbeZo.Dal.Academe.GetSubjectRequestIsGood == true){
                this.dtSubjects.DataSource = dtSubjectList;
            }
            else JalbeZo.Core.Msgbox.Error(JalbeZo.Dal.Academe.GetSubjectRequestErrorMessage);

            
            
        }

        #endregion

        #region RequestSubjectChecker

        private void btnRequest_Click(object sender, EventArgs e)
        {
            this.duplicateSubject = false;
            EnrolledSubject = null;
            bool Scheduleflag = false;
            Double TotalUnits = 0;

            System.Data.DataRowView row;
            row = (System.Data.DataRowView)this.gvSubjects.GetFocusedRow();
            // Group rows have negative handles, so this keeps only real data rows when a group
            // checkbox is ticked.
            checkedrows = (this.gvSubjects.GetSelectedRows()).Where(c => c >= 0).ToList() ;
            if (checkedrows.Count > 0)
            {
                // For each ticked row this checks its schedule pieces against every other ticked
                // row, flags repeated codes, appends the row to the payload and adds its units.
                checkedrows.ForEach(d => {
                    string subject_code = this.gvSubjects.GetRowCellValue(d, "code").ToString().Trim();

                    string Scheduletochecker = this.gvSubjects.GetRowCellValue(d, "schedule").ToString().Trim();
                    if (!string.IsNullOrEmpty(Scheduletochecker))
                    {

                        // A schedule with a comma holds several pieces. For example "MON 8:00 -
                        // 9:00,\nWED 8:00 - 9:00" is checked as "MON 8:00 - 9:00" and then as "WED
                        // 8:00 - 9:00".
                        if (!(Scheduletochecker.IndexOf(',') < 0))
                        {
                            String ScheduleSplitter = Scheduletochecker;
                            while (!string.IsNullOrEmpty(ScheduleSplitter))
                            {
                                
                                if (!(ScheduleSplitter.IndexOf(',') < 0)) dateandtime = ScheduleSplitter.Substring(0, ScheduleSplitter.IndexOf(',')); else dateandtime = ScheduleSplitter;
                                
                                string PreviousSplitter = ScheduleSplitter;

                                
                                // The row is compared only with the other ticked rows, so its own
                                // schedule never matches itself; |= keeps the flag once any piece
                                // matches.
                                Scheduleflag |= ScheduleChecker(dateandtime, checkedrows.Where(c => c != d).ToList());
                                // Skips past the first newline. With no newline left, IndexOf
                                // gives -1, the Substring returns the whole string, and the check
                                // below ends the loop.
                                ScheduleSplitter = ScheduleSplitter.Substring(ScheduleSplitter.IndexOf('\n') + 1, ScheduleSplitter.Length - ScheduleSplitter.IndexOf('\n') - 1);
                                if (ScheduleSplitter.Equals(PreviousSplitter)) ScheduleSplitter = null;
                            }

                        }
                        else
                        {
                            string dayOfWeek = Scheduletochecker.Substring(0, Scheduletochecker.IndexOf(' '));
                            Scheduleflag |= ScheduleChecker(Scheduletochecker, checkedrows.Where(c => c != d).ToList());
                        }
                    }
                    
                    // Every ordered pair of ticked rows is compared, so any two rows sharing a
                    // code set the flag.
                    foreach(int z in checkedrows)
                    {
                        if(!(z == d)){
                        string subject_code2 = this.gvSubjects.GetRowCellValue(z, "code").ToString().Trim();
                            if (subject_code.Equals(subject_code2))
                            {
                                this.duplicateSubject = true;
                            }
                        }

                    }

                    this.EnrolledSubject += this.gvSubjects.GetRowCellValue(d, "id").ToString() + "@"+ this.gvSubjects.GetRowCellValue(d, "code").ToString().Trim()+"@";
                    TotalUnits += Convert.ToDouble(this.gvSubjects.GetRowCellValue(d, "total_units").ToString());

                });
                
                // Drops the trailing '@'. For rows with id 5 code IT1 and id 9 code IT2 the
                // payload becomes "5@IT1@9@IT2". The list is non-empty here, so the string is
                // never null.
                this.EnrolledSubject = this.EnrolledSubject.Substring(0, this.EnrolledSubject.Length - 1);
                // An overlap stops the submit before the unit total or the duplicate check is
                // looked at.
                if (Scheduleflag == true) { JalbeZo.Core.Msgbox.Error("Overlapping Schedule"); return; }
                // 24 units is the soft limit per semester. Staff may confirm past it, but a
                // duplicate code still blocks the submit either way, as an overlap does above.
                if(TotalUnits > 24) {
                    JalbeZo.Core.Msgbox.QuestionWarning("Total Units Exceed the maximum units per semester, Are you sure you want to submit request?");
                    if (JalbeZo.Core.Msgbox.isYes)
                    {
                        if (duplicateSubject == false) this.SubmitRequest(); else JalbeZo.Core.Msgbox.Error("Duplicate subject is not allowed!");
                    }
                }
                else {
                    if (duplicateSubject == false) this.SubmitRequest(); else JalbeZo.Core.Msgbox.Error("Duplicate subject is not allowed!");
                }
                
            }
            else JalbeZo.Core.Msgbox.Exclamation("Please select a subject");
        }

        /// <summary>
        /// Scans the schedules of the rows it is given (the other selected rows) for a piece equal
        /// to DateandTime. It returns true when any exact text match is found.
        /// </summary>
        private bool ScheduleChecker(string DateandTime, List<int> ScheduleChecker)
        {
            string DateAndTimeChecker;
            string subject_codeChecker;
            bool checker = false;
            
            // Each piece must hold a space after the day and another inside the time range, or
            // Substring is handed -1 and throws.
            string day = DateandTime.Substring(0, DateandTime.IndexOf(' ')); //day encode
            string timeRange = DateandTime.Substring(DateandTime.IndexOf(' ') + 1, DateandTime.Length - DateandTime.IndexOf(' ') - 1);
            string start = timeRange.Substring(0, timeRange.IndexOf(' ')); // starttime encode
            string end = timeRange.Substring(timeRange.IndexOf('-') + 1, timeRange.Length - timeRange.IndexOf('-') - 1); //endtime encode

            ScheduleChecker.ForEach(c =>
            {
                subject_codeChecker = this.gvSubjects.GetRowCellValue(c, "code").ToString().Trim();
                string dateandtimechecker = this.gvSubjects.GetRowCellValue(c, "schedule").ToString().Trim();
                if (!string.IsNullOrEmpty(dateandtimechecker))
                {
                    // Pieces are split the same way as in btnRequest_Click: text up to the first
                    // comma, then move past the first newline until the text stops changing.
                    if (!(dateandtimechecker.IndexOf(',') < 0))        //check for multiple scheduled entries in schedule column
                    {
                        string Schedulechecker = dateandtimechecker;

                        while (!string.IsNullOrEmpty(Schedulechecker))
                        {
                            
                            if (!(Schedulechecker.IndexOf(',') < 0)) DateAndTimeChecker = Schedulechecker.Substring(0, Schedulechecker.IndexOf(',')); else DateAndTimeChecker = Schedulechecker;

                            // Only exact text equality counts as a match, so times that overlap
                            // but are written differently do not set checker.
                            if (DateAndTimeChecker.Equals(DateandTime)) checker = true;

                            string PreviousChecker = Schedulechecker;
                            string checkDay = DateAndTimeChecker.Substring(0, DateAndTimeChecker.IndexOf(' '));
                            DateAndTimeChecker = DateAndTimeChecker.Substring(DateAndTimeChecker.IndexOf(' ') + 1, DateAndTimeChecker.Length - DateAndTimeChecker.IndexOf(' ') - 1);
                            string checkStart = DateAndTimeChecker.Substring(0, DateAndTimeChecker.IndexOf('-') - 1);
                            DateAndTimeChecker = DateAndTimeChecker.Substring(DateAndTimeChecker.IndexOf('-') + 1, DateAndTimeChecker.Length - DateAndTimeChecker.IndexOf('-') - 1);
                            string checkEnd = DateAndTimeChecker.Substring(0, DateAndTimeChecker.Length - 1);

                            Schedulechecker = Schedulechecker.Substring(Schedulechecker.IndexOf('\n') + 1, Schedulechecker.Length - Schedulechecker.IndexOf('\n') - 1);
                            if (Schedulechecker.Equals(PreviousChecker)) Schedulechecker = null;
                            
                        }
                    }
                    else
                    {

                        string Ddayofweek = dateandtimechecker.Substring(0, dateandtimechecker.IndexOf(' '));
                        if (dateandtimechecker.Equals(DateandTime)) checker = true;

                        

                    }
                }
                
               
                
                });

            return checker;
        }
        #endregion



        #region Submit Request
        private void SubmitRequest()
        {
            if (!this.bwSubmitRequest.IsBusy)
            {
                // The wait form is shown before the worker starts, and the completion handler
                // hides it.
                this.ShowLoading("Submitting...");
                this.bwSubmitRequest.RunWorkerAsync();
            }
        }

        private void bwSubmitRequest_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The status "Requesting" and sem go with the payload built by the last
            // btnRequest_Click.
            JalbeZo.Dal.Academe.RequestSubject(this.txtStudentId.Text,this.txtProgram.Text, "Requesting", EnrolledSubject, sem);
            this.bwSubmitRequest.CancelAsync();
        }

        private void bwSubmitRequest_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            if (JalbeZo.Dal.Academe.RequestSubjectIsGood == true)
            {
                JalbeZo.Core.Msgbox.QuestionYesNo("Subjects Requested! Do you want to Add another Request?");
                // Yes reopens the student lookup for another request; No closes the form.
                if (JalbeZo.Core.Msgbox.isYes) this.btnLoadStudent.PerformClick(); else this.Close();
            }
            else JalbeZo.Core.Msgbox.Error(JalbeZo.Dal.Academe.RequestSubjectErrorMessage);
        }
        #endregion

        #region Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A confirmation is asked for only while no student id is shown; with a student loaded
            // the form closes at once.
            if(string.IsNullOrEmpty(this.txtStudentId.Text))
            {
                Msgbox.QuestionWarning("Are you sure you want to cancel request?");
                if (Msgbox.isOk)
                {
                    this.Close();
                }

            }
            else this.Close();
        }
        #endregion

       private void cmbSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the semester code changes, the lookup reopens, and the list reloads for the
            // new sem only if a student is confirmed there.
            if(cmbSemester.Text.Equals("Summer")) sem = "3";  else sem = cmbSemester.Text;

            this.btnLoadStudent.PerformClick();
        }

        
    }
}
