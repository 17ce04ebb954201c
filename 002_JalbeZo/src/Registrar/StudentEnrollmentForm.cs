using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Registrar
{
    /// <summary>
    /// Enrolls a student, saved as a draft or finalized (EnrollStudent), or, given a student number,
    /// edits that student (GetInfo, UpdateStudent). The term fields are set at enrollment only, since
    /// UpdateStudent does not take them; a finalized student can no longer go back to draft.
    /// </summary>
    public partial class StudentEnrollmentForm : XtraForm
    {
        private bool loadingIsAlreadyShowing = false;
        private readonly string studentNo;
        // The editors by the student column they show and save.
        private readonly Dictionary<string, Control> texts;
        private readonly Dictionary<string, LookUpEdit> lookups;
        DataTable InfoTable;
        int id;
        string finalized;
        // The save call with its values, made on the UI thread for the worker to run.
        Action save;

        public StudentEnrollmentForm(DataSet dropdowns, string studentNo)
        {
            InitializeComponent();
            this.studentNo = studentNo;
            texts = new Dictionary<string, Control>
            {
                { "student_id", txtStudentNo }, { "year_level", cmbYearLevel }, { "enrollment_type", cmbEnrollmentType },
                { "previous_course", txtPreviousCourse }, { "scholarship_applied", txtScholarshipApplied },
                { "family_name", txtFamilyName }, { "first_name", txtFirstName }, { "middle_name", txtMiddleName },
                { "place_of_birth", txtPlaceOfBirth }, { "sex", cmbSex }, { "height", txtHeight }, { "weight", txtWeight },
                { "citizenship", txtCitizenship }, { "religion", txtReligion }, { "civil_status", cmbCivilStatus },
                { "name_of_spouse", txtNameOfSpouse }, { "contact_no", txtContactNo }, { "email_address", txtEmailAddress },
                { "father_name", txtFatherName }, { "mother_name", txtMotherName }, { "contact_person_name", txtContactPersonName },
                { "contact_person_no", txtContactPersonNo }, { "primary_school_graduated", txtPrimarySchool },
                { "primary_school_year", txtPrimarySchoolYear }, { "secondary_school_graduated", txtSecondarySchool },
                { "secondary_school_year", txtSecondarySchoolYear }, { "last_school_attended", txtLastSchoolAttended },
                { "last_school_attended_year", txtLastSchoolYear }
            };
            lookups = new Dictionary<string, LookUpEdit>
            {
                { "course_id", lueProgram }, { "academic_year_id", lueSchoolYear }, { "present_address_brgy_id", luePresentAddress },
                { "permanent_address_brgy_id", luePermanentAddress }, { "contact_person_address_brgy_id", lueContactPersonAddress }
            };
            if (dropdowns != null)
            {
                lueProgram.Properties.DataSource = dropdowns.Tables[0];
                lueSchoolYear.Properties.DataSource = dropdowns.Tables[1];
                foreach (LookUpEdit address in new[] { luePresentAddress, luePermanentAddress, lueContactPersonAddress })
                    address.Properties.DataSource = dropdowns.Tables[2];
            }
            if (studentNo != null)
                Text = "Edit Student";
            LockFields();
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
            LockFields();
        }

        /// <summary>
        /// The student number is given at enrollment and edited afterwards; the term is the reverse.
        /// </summary>
        private void LockFields()
        {
            bool edit = studentNo != null;
            txtStudentNo.Enabled = edit;
            foreach (Control control in new Control[] { lueProgram, lueSchoolYear, cmbYearLevel, cmbSemester, cmbEnrollmentType, txtPreviousCourse, chkFreeTuition })
                control.Enabled = !edit;
        }

        private static int Id(LookUpEdit lookup)
        {
            return lookup.EditValue == null || lookup.EditValue is DBNull ? 0 : Convert.ToInt32(lookup.EditValue);
        }
        #endregion

        private void StudentEnrollmentForm_Shown(object sender, EventArgs e)
        {
            if (studentNo != null && !bwGetInfo.IsBusy)
            {
                this.ShowLoading("Loading student...");
                this.bwGetInfo.RunWorkerAsync();
            }
        }

        #region Background Worker GetInfo
        private void bwGetInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            InfoTable = Students.GetInfo(studentNo);
            this.bwGetInfo.CancelAsync();
        }

        private void bwGetInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (!Students.GetInfoIsSuccessfull || InfoTable.Rows.Count == 0)
            {
                Msgbox.Error(Students.GetInfoIsSuccessfull ? "Student " + studentNo + " not found." : Students.GetInfoErrorMessage);
                Close();
                return;
            }

            DataRow row = InfoTable.Rows[0];
            id = Convert.ToInt32(row["id"]);
            foreach (var field in texts)
                field.Value.Text = row[field.Key].ToString();
            foreach (var field in lookups)
                field.Value.EditValue = row[field.Key];
            cmbSemester.SelectedIndex = row["semester"] is DBNull ? -1 : Convert.ToInt32(row["semester"]) - 1;
            chkFreeTuition.Checked = Convert.ToBoolean(row["is_free_tuition"]);
            if (!(row["date_of_birth"] is DBNull))
                dtpBirthDate.DateTime = Convert.ToDateTime(row["date_of_birth"]);
            if (Convert.ToBoolean(row["is_finalized"]))
            {
                btnSaveDraft.Visible = false;
                btnFinalize.Text = "Save";
            }
        }
        #endregion

        private void btnSaveDraft_Click(object sender, EventArgs e)
        {
            Save("0");
        }

        private void btnFinalize_Click(object sender, EventArgs e)
        {
            Save("1");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Save(string isFinalized)
        {
            var v = new Dictionary<string, string>();
            foreach (var field in texts)
                v[field.Key] = field.Value.Text.Trim();
            var ids = new Dictionary<string, int>();
            foreach (var field in lookups)
                ids[field.Key] = Id(field.Value);

            bool enroll = studentNo == null;
            if (v["family_name"] == "" || v["first_name"] == "" || (enroll ? ids["course_id"] == 0 || ids["academic_year_id"] == 0
                || cmbYearLevel.SelectedIndex < 0 || cmbSemester.SelectedIndex < 0 : v["student_id"] == ""))
            {
                Msgbox.Exclamation("Please fill in the fields marked *.");
                return;
            }

            double.TryParse(v["height"], out double height);
            double.TryParse(v["weight"], out double weight);
            DateTime birthDate = dtpBirthDate.DateTime;
            string semester = (cmbSemester.SelectedIndex + 1).ToString();
            int free = chkFreeTuition.Checked ? 1 : 0;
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
                this.bwSave.RunWorkerAsync();
            }
        }

        #region Background Worker Save
        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            save();
            this.bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            bool enroll = studentNo == null;
            if (enroll ? Students.EnrollStudentIsGood : Students.UpdateStudentIsGood)
            {
                Msgbox.Information(finalized == "0" ? "Saved as draft." : enroll ? "Student enrolled." : "Student saved.");
                DialogResult = DialogResult.OK;
            }
            else
                Msgbox.Error(enroll ? Students.EnrollmentErrorMessage : Students.UpdateStudentErrorMessage);
        }
        #endregion
    }
}
