using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Registrar
{
    /// <summary>
    /// The Registrar's Students window: the finalized students by program, school year, year level
    /// and free tuition, or the drafts; enroll, edit and deactivate a student. The fields under the
    /// list show the picked student (GetInfo, UpdateStudent) or, after New, a student to enroll
    /// (EnrollStudent, as a draft or finalized). The term fields are set at enrollment only, since
    /// UpdateStudent does not take them; a finalized student can no longer go back to draft.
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
        // The editors as placed, each with its caption and the student column it shows and saves
        // (none for the semester, birth date and free tuition, which are read apart).
        readonly (string Column, string Caption, Control Editor)[] fields;
        // The number of the student in the fields (null for a new one), its id, and the save call
        // with its values, made on the UI thread for the worker to run.
        string editing, finalized;
        int id;
        DataTable InfoTable;
        Action save;

        public StudentManagementFormRedesigned()
        {
            InitializeComponent();
            fields = new (string, string, Control)[]
            {
                ("student_id", "Student No. *", txtStudentNo), ("family_name", "Family Name *", txtFamilyName),
                ("first_name", "First Name *", txtFirstName), ("middle_name", "Middle Name", txtMiddleName),
                (null, "Date of Birth", dtpBirthDate), ("place_of_birth", "Place of Birth", txtPlaceOfBirth), ("sex", "Sex", cmbSex),
                ("civil_status", "Civil Status", cmbCivilStatus), ("name_of_spouse", "Name of Spouse", txtNameOfSpouse),
                ("citizenship", "Citizenship", txtCitizenship), ("religion", "Religion", txtReligion), ("height", "Height (cm)", txtHeight),
                ("weight", "Weight (kg)", txtWeight), ("contact_no", "Contact No.", txtContactNo), ("email_address", "Email Address", txtEmailAddress),
                ("father_name", "Father's Name", txtFatherName), ("mother_name", "Mother's Name", txtMotherName),
                ("present_address_brgy_id", "Present Address", luePresentAddress), ("permanent_address_brgy_id", "Permanent Address", luePermanentAddress),
                ("contact_person_name", "Contact Person", txtContactPersonName), ("contact_person_no", "Contact Person No.", txtContactPersonNo),
                ("contact_person_address_brgy_id", "Contact Person Addr.", lueContactPersonAddress),
                ("primary_school_graduated", "Primary School", txtPrimarySchool), ("primary_school_year", "Primary School Year", txtPrimarySchoolYear),
                ("secondary_school_graduated", "Secondary School", txtSecondarySchool), ("secondary_school_year", "Secondary Sch. Year", txtSecondarySchoolYear),
                ("last_school_attended", "Last School Attended", txtLastSchoolAttended), ("last_school_attended_year", "Last School Year", txtLastSchoolYear),
                ("scholarship_applied", "Scholarship Applied", txtScholarshipApplied), ("previous_course", "Previous Course", txtPreviousCourse),
                ("course_id", "Program *", lueStudentProgram), ("academic_year_id", "School Year *", lueStudentSchoolYear),
                ("year_level", "Year Level *", cmbStudentYearLevel), (null, "Semester *", cmbSemester),
                ("enrollment_type", "Enrollment Type", cmbEnrollmentType), (null, "Free Tuition", chkStudentFreeTuition)
            };
            // Ten to a column, each editor beside its caption, and the buttons under the last column. They
            // are placed after InitializeComponent has scaled its controls to the font, so all keep these sizes.
            for (int i = 0; i < fields.Length; i++)
            {
                int x = 4 + i / 10 * 290, y = 6 + i % 10 * 26;
                pnlStudent.Controls.Add(new LabelControl { Text = fields[i].Caption, Location = new Point(x, y + 3) });
                fields[i].Editor.SetBounds(x + 120, y, 160, 20);
                fields[i].Editor.TabIndex = i;
                pnlStudent.Controls.Add(fields[i].Editor);
            }
            for (int i = 0; i < 3; i++)
                new[] { btnNew, btnSaveDraft, btnFinalize }[i].SetBounds(874 + i * 95, 192, 92, 30);
            ShowStudent(null);
        }

        #region Functions & Methods
        /// <summary>
        /// The fields take at most half of the room under the filters, so the list stays in sight in a
        /// small window; the panel scrolls.
        /// </summary>
        private void StudentManagementFormRedesigned_Resize(object sender, EventArgs e)
        {
            int height = Math.Min(270, (ClientSize.Height - gcStudents.Top - 18) / 2);
            pnlStudent.SetBounds(gcStudents.Left, ClientSize.Height - height - 12, ClientSize.Width - 2 * gcStudents.Left, height);
            gcStudents.Height = pnlStudent.Top - gcStudents.Top - 6;
        }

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
                // The drafts are not filtered, so the filters are off while they are shown.
                foreach (Control control in new Control[] { lueProgram, lueSchoolYear, cmbYearLevel, chkFreeTuition })
                    control.Enabled = !drafts;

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

        private static int Id(LookUpEdit lookup)
        {
            return lookup.EditValue == null || lookup.EditValue is DBNull ? 0 : Convert.ToInt32(lookup.EditValue);
        }

        /// <summary>
        /// Shows a student's values in the fields, or empty fields for a new student (row null). The
        /// student number is given at enrollment and edited afterwards; the term is the reverse.
        /// </summary>
        private void ShowStudent(DataRow row)
        {
            if (row == null)
                editing = null;
            else
                id = Convert.ToInt32(row["id"]);
            foreach (var field in fields)
                if (field.Editor is LookUpEdit lookup)
                    lookup.EditValue = row?[field.Column];
                else if (field.Column != null)
                {
                    // A combo box whose text alone is emptied keeps its choice, and then shows no
                    // text when that choice is made again.
                    if (field.Editor is ComboBoxEdit combo)
                        combo.SelectedIndex = -1;
                    field.Editor.Text = row?[field.Column].ToString() ?? "";
                }
            cmbSemester.SelectedIndex = row == null || row["semester"] is DBNull ? -1 : Convert.ToInt32(row["semester"]) - 1;
            chkStudentFreeTuition.Checked = row != null && Convert.ToBoolean(row["is_free_tuition"]);
            dtpBirthDate.DateTime = row == null || row["date_of_birth"] is DBNull ? DateTime.Today : Convert.ToDateTime(row["date_of_birth"]);
            txtStudentNo.Enabled = row != null;
            foreach (Control control in new Control[] { lueStudentProgram, lueStudentSchoolYear, cmbStudentYearLevel, cmbSemester, cmbEnrollmentType, txtPreviousCourse, chkStudentFreeTuition })
                control.Enabled = row == null;
            bool final = row != null && Convert.ToBoolean(row["is_finalized"]);
            btnSaveDraft.Visible = !final;
            btnFinalize.Text = final ? "Save" : "Finalize";
        }

        /// <summary>
        /// Shows the focused student in the fields, found again by its student number; with no
        /// student listed the fields are emptied.
        /// </summary>
        private void ShowFocused()
        {
            if (gvStudents.GetFocusedRow() is DataRowView data)
            {
                editing = data["student_id"].ToString();
                if (!bwGetInfo.IsBusy)
                {
                    this.ShowLoading("Loading student...");
                    this.bwGetInfo.RunWorkerAsync(editing);
                }
            }
            else
                ShowStudent(null);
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
            if (!Students.LoadDropDownsIsGood)
                Msgbox.Error(Students.LoadDropDownErr);
            else if (lueProgram.Properties.DataSource == null)
            {
                binding = true;
                lueProgram.Properties.DataSource = WithAll(Dropdowns.Tables[0], "course_code");
                lueSchoolYear.Properties.DataSource = WithAll(Dropdowns.Tables[1], "acad_year");
                lueStudentProgram.Properties.DataSource = Dropdowns.Tables[0];
                lueStudentSchoolYear.Properties.DataSource = Dropdowns.Tables[1];
                foreach (LookUpEdit address in new[] { luePresentAddress, luePermanentAddress, lueContactPersonAddress })
                    address.Properties.DataSource = Dropdowns.Tables[2];
                lueProgram.EditValue = DBNull.Value;
                lueSchoolYear.EditValue = DBNull.Value;
                cmbYearLevel.SelectedIndex = 0;
                binding = false;
            }

            if (drafts ? Students.GetDraftListIsSuccessfull : Students.GetIsSuccessfull)
            {
                gcStudents.DataSource = StudentTable;
                ShowFocused();
            }
            else
                Msgbox.Error(drafts ? Students.GetDraftListErrorMessage : Students.GetErrorMessage);
        }
        #endregion

        private void gvStudents_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowFocused();
        }

        #region Background Worker GetInfo
        private void bwGetInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            InfoTable = Students.GetInfo((string)e.Argument);
            e.Result = e.Argument;
            this.bwGetInfo.CancelAsync();
        }

        private void bwGetInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // Another student picked (or New) while this one was read.
            if ((string)e.Result != editing)
            {
                if (editing != null)
                    ShowFocused();
                return;
            }
            if (!Students.GetInfoIsSuccessfull || InfoTable.Rows.Count == 0)
            {
                Msgbox.Error(Students.GetInfoIsSuccessfull ? "Student " + editing + " not found." : Students.GetInfoErrorMessage);
                ShowStudent(null);
            }
            else
                ShowStudent(InfoTable.Rows[0]);
        }
        #endregion

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowStudent(null);
        }

        private void btnSaveDraft_Click(object sender, EventArgs e)
        {
            Save("0");
        }

        private void btnFinalize_Click(object sender, EventArgs e)
        {
            Save("1");
        }

        private void Save(string isFinalized)
        {
            var v = new Dictionary<string, string>();
            var ids = new Dictionary<string, int>();
            foreach (var field in fields)
                if (field.Editor is LookUpEdit lookup)
                    ids[field.Column] = Id(lookup);
                else if (field.Column != null)
                    v[field.Column] = field.Editor.Text.Trim();

            bool enroll = editing == null;
            if (v["family_name"] == "" || v["first_name"] == "" || (enroll ? ids["course_id"] == 0 || ids["academic_year_id"] == 0
                || cmbStudentYearLevel.SelectedIndex < 0 || cmbSemester.SelectedIndex < 0 : v["student_id"] == ""))
            {
                Msgbox.Exclamation("Please fill in the fields marked *.");
                return;
            }

            double.TryParse(v["height"], out double height);
            double.TryParse(v["weight"], out double weight);
            DateTime birthDate = dtpBirthDate.DateTime;
            string semester = (cmbSemester.SelectedIndex + 1).ToString();
            int free = chkStudentFreeTuition.Checked ? 1 : 0;
            finalized = isFinalized;
            if (enroll)
                save = () => Students.EnrollStudent(ids["academic_year_id"], Convert.ToInt32(v["year_level"]), semester, ids["course_id"],
                    v["enrollment_type"], v["previous_course"], v["family_name"], v["first_name"], v["middle_name"], birthDate,
                    v["place_of_birth"], v["sex"], height, weight, v["citizenship"], v["religion"], v["contact_no"],
                    v["email_address"], v["father_name"], v["mother_name"], v["civil_status"], v["name_of_spouse"],
                    ids["present_address_brgy_id"], ids["permanent_address_brgy_id"], v["scholarship_applied"], free,
                    v["contact_person_name"], v["contact_person_no"], ids["contact_person_address_brgy_id"],
                    v["primary_school_graduated"], v["primary_school_year"], v["secondary_school_graduated"],
                    v["secondary_school_year"], v["last_school_attended"], v["last_school_attended_year"], isFinalized);
            else
                save = () => Students.UpdateStudent(id, v["student_id"], v["family_name"], v["first_name"], v["middle_name"], birthDate,
                    v["place_of_birth"], v["sex"], height, weight, v["citizenship"], v["religion"], v["contact_no"],
                    v["email_address"], v["father_name"], v["mother_name"], v["civil_status"], v["name_of_spouse"],
                    ids["present_address_brgy_id"], ids["permanent_address_brgy_id"], v["scholarship_applied"],
                    v["contact_person_name"], v["contact_person_no"], ids["contact_person_address_brgy_id"],
                    v["primary_school_graduated"], v["primary_school_year"], v["secondary_school_graduated"],
                    v["secondary_school_year"], v["last_school_attended"], v["last_school_attended_year"], isFinalized);

            if (!bwSave.IsBusy)
            {
                this.ShowLoading("Saving...");
                this.bwSave.RunWorkerAsync(enroll);
            }
        }

        #region Background Worker Save
        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            save();
            e.Result = e.Argument;
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            bool enroll = (bool)e.Result;
            if (enroll ? Students.EnrollStudentIsGood : Students.UpdateStudentIsGood)
            {
                Msgbox.Information(finalized == "0" ? "Saved as draft." : enroll ? "Student enrolled." : "Student saved.");
                // The reloaded list shows its focused student in the fields.
                if (enroll)
                    ShowStudent(null);
                LoadData();
            }
            else
                Msgbox.Error(enroll ? Students.EnrollmentErrorMessage : Students.UpdateStudentErrorMessage);
        }
        #endregion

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
