/*
 * Exercises the Registrar's Students window through its controls, and the Students, Evaluate and
 * Audit classes directly, checking results with SQL. NewCourse and NewYear add unique rows, and
 * Enroll adds a student through Students.EnrollStudent. NewTerm adds a curriculum with a
 * two-section schedule for the bulk-enrollment, report and evaluation tests. The window loads its
 * list and the focused student's fields in background workers. Change, Save and Focus therefore
 * wait for a new grid data source and idle workers before Shown reads the rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JalbeZo.Dal;
using JalbeZo.Registrar;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// The Registrar's Students window (list, filters, drafts, enroll, edit, deactivate) and the
    /// Students, Evaluate and Audit calls that have no screen.
    /// </summary>
    public class StudentsTests
    {
        /// <summary>
        /// The unique code goes out for tests that compare it with what the screens show;
        /// Db.Insert's result is the new program id.
        /// </summary>
        private static int NewCourse(out string code)
        {
            code = Db.Unique("C");
            return Db.Insert("INSERT INTO courses (course_code, course_description) VALUES (@p0, 'Test program')", code);
        }

        /// <summary>
        /// An academic year with unique text beginning "20".
        /// </summary>
        private static int NewYear() => Db.Insert("INSERT INTO academic_years (acad_year) VALUES (@p0)", Db.Unique("20"));

        /// <summary>
        /// Calls the static EnrollStudent with most fields blank. Course, year, level, family name,
        /// free tuition and finalized vary; sex is always Male, which the graph test reads back.
        /// </summary>
        private static int Enroll(int course, int year, int level, string family, int free = 0, string finalized = "1")
        {
            // Selects the test database before the static call.
            Db.UseTestDatabase();
            int id = Students.EnrollStudent(year, level, "1", course, "New", "", family, "Test", "", new DateTime(2005, 1, 2), "Town",
                "Male", 0, 0, "", "", "", "", "", "", "Single", "", 0, 0, "", free, "", "", 0, "", "", "", "", "", "", finalized);
            // Stops the test with the enrollment's own message if it fails.
            Assert.True(Students.EnrollStudentIsGood, Students.EnrollmentErrorMessage);
            return id;
        }

        /// <summary>
        /// The student number EnrollStudent gave the row.
        /// </summary>
        private static string Number(int id) => (string)Db.Scalar("SELECT student_id FROM students WHERE id = @p0", id);

        /// <summary>A program with a curriculum (a year 1 and a year 4 subject) and a schedule with sections 1 and 2.</summary>
        private class Term { public int Course, Year, Parent, Cs1, Cs2, Class1; public string Code, Subject1; }

        /// <summary>
        /// Each call makes its own program, year and subjects, so its rows never mix with another
        /// test's.
        /// </summary>
        private static Term NewTerm()
        {
            var t = new Term { Year = NewYear(), Subject1 = Db.Unique("S") };
            t.Course = NewCourse(out t.Code);
            int s1 = Db.Insert("INSERT INTO subjects (code, description) VALUES (@p0, 'First subject')", t.Subject1);
            int s2 = Db.Insert("INSERT INTO subjects (code, description) VALUES (@p0, 'Last subject')", Db.Unique("S"));
            // Both curriculum rows are semester 1 with 3 lecture and 3 total units; only the year
            // level differs (1 and 4).
            const string cs = "INSERT INTO course_subjects (course_id, subject_id, acad_year_id, year_level, semester, lec_units, total_units) VALUES (@p0, @p1, @p2, @p3, 1, 3, 3)";
            t.Cs1 = Db.Insert(cs, t.Course, s1, t.Year, 1);
            t.Cs2 = Db.Insert(cs, t.Course, s2, t.Year, 4);
            // A Regular title for semester 1, year 1.
            t.Parent = Db.Insert("INSERT INTO schedule_parents (course_id, semester, year_level, schedule_type, title) VALUES (@p0, 1, 1, 'Regular', 'Block A')", t.Course);
            const string cls = "INSERT INTO class_schedules (schedule_parent_id, section, course_subject_id, schedule) VALUES (@p0, @p1, @p2, 'MW 7:30 - 9:00')";
            // Class1 is section 1's class of the first subject, and section 2 gets a second class
            // of the same subject. The year-4 subject gets no class.
            t.Class1 = Db.Insert(cls, t.Parent, 1, t.Cs1);
            Db.Insert(cls, t.Parent, 2, t.Cs1);
            return t;
        }

        /// <summary>
        /// Puts the student numbers in a one-column table and bulk-enrolls them into the title's
        /// section at year level level. It returns the message naming students left out, which the
        /// tests expect to be null when none were skipped.
        /// </summary>
        private static string Bulk(Term t, int section, string level, params string[] numbers)
        {
            var table = new DataTable();
            table.Columns.Add("student_id");
            foreach (var n in numbers)
                table.Rows.Add(n);
            Students.BulkEnrollment(table, t.Course.ToString(), level, t.Parent, section, "Regular", out string unenrolled);
            return unenrolled;
        }

        // ---- the window

        private static StudentManagementFormRedesigned OpenStudents()
        {
            // Mainform opens a new Students window only when none is open.
            Ui.Run(() => { foreach (var f in Application.OpenForms.OfType<StudentManagementFormRedesigned>().ToList()) f.Close(); });
            // A new login each time; Session.Open also closes any Students window an earlier test
            // left.
            var form = Session.Open<StudentManagementFormRedesigned>(Session.Developer(), "btnStudent");
            // The first load is done once the grid has a data source and both workers have
            // stopped.
            Ui.WaitUntil(() => Ui.Get<GridControl>(form, "gcStudents").DataSource != null && Idle(form), "the student list");
            return form;
        }

        /// <summary>
        /// The list and the focused student's fields load in these two workers, so idle means both
        /// are finished.
        /// </summary>
        private static bool Idle(Form form) => !Ui.Get<BackgroundWorker>(form, "bwGetStudents").IsBusy && !Ui.Get<BackgroundWorker>(form, "bwGetInfo").IsBusy;

        /// <summary>
        /// Student numbers in the order the grid shows them, after its filters.
        /// </summary>
        private static string[] Shown(Form form) => Ui.Run(() =>
        {
            var gv = Ui.Get<GridView>(form, "gvStudents");
            return Enumerable.Range(0, gv.RowCount).Select(h => gv.GetRowCellValue(h, "student_id").ToString()).ToArray();
        });

        /// <summary>Makes one change that reloads the list and returns the student numbers then shown.</summary>
        private static string[] Change(Form form, Action change)
        {
            // The old data source is kept so the reload can be seen. The wait ends once the grid
            // has a different source object and both workers are idle, so a change that reloads
            // nothing times out.
            var before = Ui.Run(() => Ui.Get<GridControl>(form, "gcStudents").DataSource);
            Ui.Run(change);
            Ui.WaitUntil(() => Ui.Get<GridControl>(form, "gcStudents").DataSource != before && Idle(form), "the reloaded list");
            return Shown(form);
        }

        /// <summary>Picks the student's row and waits for the fields to show the student.</summary>
        private static void Focus(Form form, string number)
        {
            Ui.Run(() =>
            {
                var gv = Ui.Get<GridView>(form, "gvStudents");
                // First throws when the number is not among the shown rows.
                gv.FocusedRowHandle = Enumerable.Range(0, gv.RowCount).First(h => gv.GetRowCellValue(h, "student_id").ToString() == number);
            });
            // Focusing loads the student's values in bwGetInfo, so this waits for it.
            Ui.WaitUntil(() => Idle(form), "the student's values");
        }

        private static T Get<T>(Form form, string name) => Ui.Get<T>(form, name);

        /// <summary>Clicks a save button, returns the message it ends with, and waits for the list to reload.</summary>
        private static string Save(Form form, string button)
        {
            // Taken before the click so the wait below sees the reload that follows the save.
            var before = Ui.Run(() => Ui.Get<GridControl>(form, "gcStudents").DataSource);
            // The save raises a modal message, so the click is begun with Ui.Start.
            Ui.Start(() => Get<SimpleButton>(form, button).PerformClick());
            var message = Ui.Answer();
            Ui.WaitUntil(() => Ui.Get<GridControl>(form, "gcStudents").DataSource != before && Idle(form), "the reloaded list");
            return message;
        }

        /// <summary>Empties the fields for a new student and fills the required ones.</summary>
        private static void Fill(Form d, int course, int year, string family) => Ui.Run(() =>
        {
            // New empties the fields before the required ones are set.
            Get<SimpleButton>(d, "btnNew").PerformClick();
            Get<LookUpEdit>(d, "lueStudentProgram").EditValue = course;
            Get<LookUpEdit>(d, "lueStudentSchoolYear").EditValue = year;
            // Year level 3.
            Get<ComboBoxEdit>(d, "cmbStudentYearLevel").Text = "3";
            // Index 2 of the semester combo is stored as semester 3, as the enrollment test reads
            // back.
            Get<ComboBoxEdit>(d, "cmbSemester").SelectedIndex = 2;
            Get<TextEdit>(d, "txtFamilyName").Text = family;
            Get<TextEdit>(d, "txtFirstName").Text = "Maria";
        });

        [Fact]
        public void The_list_narrows_by_program_year_level_school_year_and_free_tuition()
        {
            // Two programs and two years, so each filter below separates different students.
            int courseA = NewCourse(out _), courseB = NewCourse(out _), y1 = NewYear(), y2 = NewYear();
            // a: A, y1, level 1. b: A, y2, level 2, free tuition.
            string a = Number(Enroll(courseA, y1, 1, "Alpha")), b = Number(Enroll(courseA, y2, 2, "Bravo", free: 1));
            // c: B, y1, level 2. d: A, y2, level 1.
            string c = Number(Enroll(courseB, y1, 2, "Charlie")), d = Number(Enroll(courseA, y2, 1, "Delta"));
            var form = OpenStudents();
            // Subset rather than Equal, because other tests' students are listed too.
            Assert.Subset(Shown(form).ToHashSet(), new[] { a, b, c, d }.ToHashSet());

            // The filters add up. Program A gives a, b and d.
            Assert.Equal(new[] { a, b, d }, Change(form, () => Get<LookUpEdit>(form, "lueProgram").EditValue = courseA));
            // Adding level 2 leaves b.
            Assert.Equal(new[] { b }, Change(form, () => Get<ComboBoxEdit>(form, "cmbYearLevel").Text = "2"));
            // Clearing the program keeps level 2, so c is back and a stays out.
            var level2 = Change(form, () => Get<LookUpEdit>(form, "lueProgram").EditValue = DBNull.Value);
            Assert.Contains(c, level2);
            Assert.DoesNotContain(a, level2);
            // Adding year y1 leaves c.
            Assert.Equal(new[] { c }, Change(form, () => Get<LookUpEdit>(form, "lueSchoolYear").EditValue = y1));
            // Index 0 clears the level filter: y1 holds a and c.
            Assert.Equal(new[] { a, c }, Change(form, () => Get<ComboBoxEdit>(form, "cmbYearLevel").SelectedIndex = 0));
            // Year y2 holds b and d.
            Assert.Equal(new[] { b, d }, Change(form, () => Get<LookUpEdit>(form, "lueSchoolYear").EditValue = y2));
            // Free tuition leaves b.
            Assert.Equal(new[] { b }, Change(form, () => Get<CheckEdit>(form, "chkFreeTuition").Checked = true));
        }

        [Fact]
        public void Enrolling_through_the_window_saves_the_fields_and_a_number_and_lists_the_student()
        {
            int course = NewCourse(out _), year = NewYear();
            var form = OpenStudents();
            Ui.Run(() => Get<SimpleButton>(form, "btnNew").PerformClick());

            // Finalizing with the required fields empty is refused.
            Ui.Start(() => Get<SimpleButton>(form, "btnFinalize").PerformClick());
            Assert.Equal("Please fill in the fields marked *.", Ui.Answer());

            var family = Db.Unique("Fam");
            Fill(form, course, year, family);
            // Height 150.5 is stored with two decimals as 150.50; free tuition is ticked.
            Ui.Run(() => { Get<TextEdit>(form, "txtHeight").Text = "150.5"; Get<CheckEdit>(form, "chkStudentFreeTuition").Checked = true; });
            Assert.Equal("Student enrolled.", Save(form, "btnFinalize"));

            // Reads course|year|year level 3|semester 3|height|free tuition|finalized.
            Assert.Equal(course + "|" + year + "|3|3|150.50|1|1", Db.Scalar("SELECT CONCAT_WS('|', course_id, academic_year_id, year_level, " +
                "semester, height, is_free_tuition, is_finalized) FROM students WHERE family_name = @p0", family));
            var number = (string)Db.Scalar("SELECT student_id FROM students WHERE family_name = @p0", family);
            // The number is "20", two more characters, a hyphen and at least five digits.
            Assert.Matches("^20..-\\d{5,}$", number);
            Assert.Contains(number, Shown(form));
        }

        [Fact]
        public void A_draft_stays_out_of_the_list_until_it_is_finalized()
        {
            int course = NewCourse(out _), year = NewYear();
            var form = OpenStudents();
            // A new program lists nobody.
            Assert.Empty(Change(form, () => Get<LookUpEdit>(form, "lueProgram").EditValue = course));
            var family = Db.Unique("Draft");
            Fill(form, course, year, family);
            // The draft is saved but not finalized, so the plain list still hides it.
            Assert.Equal("Saved as draft.", Save(form, "btnSaveDraft"));
            var number = (string)Db.Scalar("SELECT student_id FROM students WHERE family_name = @p0", family);
            Assert.Empty(Shown(form));

            // With Drafts ticked the list shows the draft.
            Assert.Contains(number, Change(form, () => Get<CheckEdit>(form, "chkDrafts").Checked = true));
            Focus(form, number);
            // Save Draft stays visible while a draft is focused.
            Assert.True(Ui.Run(() => Get<SimpleButton>(form, "btnSaveDraft").Visible));
            // Finalizing a draft reports "Student saved." and the Drafts list drops it.
            Assert.Equal("Student saved.", Save(form, "btnFinalize"));
            Assert.DoesNotContain(number, Shown(form));
            // Unticking Drafts shows the now finalized student.
            Assert.Equal(new[] { number }, Change(form, () => Get<CheckEdit>(form, "chkDrafts").Checked = false));
        }

        [Fact]
        public void Editing_shows_the_students_values_and_saves_the_changes()
        {
            // The code is kept to compare with the program lookup's text.
            int course = NewCourse(out string code), year = NewYear();
            var family = Db.Unique("Edit");
            var number = Number(Enroll(course, year, 2, family));
            var form = OpenStudents();
            Change(form, () => Get<LookUpEdit>(form, "lueProgram").EditValue = course);
            Focus(form, number);

            Assert.Equal(family, Ui.Run(() => Get<TextEdit>(form, "txtFamilyName").Text));
            Assert.Equal(code, Ui.Run(() => Get<LookUpEdit>(form, "lueStudentProgram").Text));
            Assert.Equal("2", Ui.Run(() => Get<ComboBoxEdit>(form, "cmbStudentYearLevel").Text));
            // For a finalized student Save Draft is hidden and the program cannot be changed.
            Assert.False(Ui.Run(() => Get<SimpleButton>(form, "btnSaveDraft").Visible || Get<LookUpEdit>(form, "lueStudentProgram").Enabled));

            var newNumber = Db.Unique("N");
            Ui.Run(() =>
            {
                // The student number itself can be changed.
                Get<TextEdit>(form, "txtStudentNo").Text = newNumber;
                Get<TextEdit>(form, "txtFamilyName").Text = family + "X";
                Get<TextEdit>(form, "txtContactNo").Text = "0999";
            });
            Assert.Equal("Student saved.", Save(form, "btnFinalize"));
            // Found by the new number; year level 2 and finalized 1 are unchanged.
            Assert.Equal(family + "X|0999|2|1", Db.Scalar("SELECT CONCAT_WS('|', family_name, contact_no, year_level, is_finalized) " +
                "FROM students WHERE student_id = @p0", newNumber));
            // The program filter now lists only the new number.
            Assert.Equal(new[] { newNumber }, Shown(form));
        }

        [Fact]
        public void Deactivating_asks_first_and_the_student_leaves_the_list()
        {
            int course = NewCourse(out _), year = NewYear();
            string kept = Number(Enroll(course, year, 1, "Kept")), gone = Number(Enroll(course, year, 1, "Gone"));
            var form = OpenStudents();
            Change(form, () => Get<LookUpEdit>(form, "lueProgram").EditValue = course);
            Focus(form, gone);

            Ui.Start(() => Get<SimpleButton>(form, "btnDeactivate").PerformClick());
            // The question names the student; answering No keeps both rows.
            Assert.Contains(gone, Ui.Answer(DialogResult.No));
            Assert.Equal(2, Shown(form).Length);

            Ui.Start(() => Get<SimpleButton>(form, "btnDeactivate").PerformClick());
            // Yes deactivates the student, and a "Deactivated" notice follows.
            Ui.Answer(DialogResult.Yes);
            Assert.Equal("Deactivated", Ui.Answer());
            Ui.WaitUntil(() => Shown(form).Length == 1 && Idle(form), "the list without the student");
            Assert.Equal(new[] { kept }, Shown(form));
            // The row stays, with is_active set to 0.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT is_active FROM students WHERE student_id = @p0", gone)));
        }

        // ---- the calls with no screen

        [Fact]
        public void Pre_registration_saves_scores_evaluates_and_links_examinees_and_the_checklist_is_kept()
        {
            int course = NewCourse(out string code);
            var first = Db.Unique("Ex");
            // An empty id adds a new examinee.
            Students.SaveExaminer("", first, "M", "Examinee", new DateTime(2006, 3, 4), "Female", 0, "0917", "e@x", course, "Freshman", "Pending", "Taken", "");
            Assert.True(Students.SaveExaminerIsGood, Students.SaveExaminerErrorMessage);
            // The examinee types and genders lists come back through out parameters.
            var set = Students.PreRegStudentsGet(out DataTable types, out DataTable genders);
            Assert.True(Students.PreRegStudentsGetIsSuccessfull, Students.PreRegStudentsGetErrorMessage);
            var row = set.Tables[0].Select("first_name = '" + first + "'").Single();
            int id = Convert.ToInt32(row["id"]);
            Assert.Equal(code, row["course_code"]);
            Assert.Contains(types.Rows.Cast<DataRow>(), r => r["examinee_type"].ToString() == "Freshman");
            Assert.Contains(genders.Rows.Cast<DataRow>(), r => r["sex"].ToString() == "Female");
            // An examinee is not in the draft list.
            Assert.Null(Students.GetDraftList().Select("id = " + id).FirstOrDefault());

            var scores = new DataTable();
            scores.Columns.Add("id");
            scores.Columns.Add("exam_score");
            // Score text "87.5" is stored as 87.50.
            scores.Rows.Add(id, "87.5");
            Students.UpdateScores(scores);
            Assert.True(Students.UpdateScoresSuccessful, Students.UpdateScoresErrorMessage);
            Students.EvaluateEnrollee(id);
            // The row ends with score 87.50, evaluated set to 1 and enrollee id 42.
            Students.UpdateEnrolleeID(id, 42);
            Assert.Equal("87.50|1|42", Db.Scalar("SELECT CONCAT_WS('|', exam_score, is_evaluated, enrollee_id) FROM students WHERE id = @p0", id));

            // The same call with the row's id updates it: the type, status and score change, and
            // the count stays 1.
            Students.SaveExaminer(id.ToString(), first, "M", "Examinee", new DateTime(2006, 3, 4), "Female", 0, "0917", "e@x", course, "Transferee", "Passed", "Taken", "90");
            var results = Students.GetOtherReports().Tables[0].Select("id = " + id).Single();
            Assert.Equal("Transferee|Passed|90.00", results["examinee_type"] + "|" + results["examinee_status"] + "|" + results["exam_score"]);
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM students WHERE first_name = @p0", first));

            var item = Db.Unique("Form 138 ");
            // Id 0 adds a checklist item; 1 makes it required.
            Students.SaveChecklist(0, item, 1);
            Assert.True(Students.SaveChecklistSuccessful, Students.SaveChecklistErrorMessage);
            var saved = Students.GetCheckList().Select("name = '" + item + "'").Single();
            Assert.True((bool)saved["is_required"]);
            int itemId = Convert.ToInt32(saved["id"]);
            // With its id the call renames the item and sets required to 0.
            Students.SaveChecklist(itemId, item + " copy", 0);
            Assert.False((bool)Students.GetCheckList().Select("id = " + itemId).Single()["is_required"]);
            // A deactivated item leaves GetCheckList.
            Students.DeactivateCheckList(itemId);
            Assert.Empty(Students.GetCheckList().Select("id = " + itemId));
        }

        [Fact]
        public void The_reports_give_the_students_classes_grades_fees_and_counts()
        {
            var t = NewTerm();
            int id = Enroll(t.Course, t.Year, 1, Db.Unique("Rep"));
            string number = Number(id);
            // Enrolls into section 1 at year level 4. The fee settings and graph below depend on
            // that level.
            Assert.Null(Bulk(t, 1, "4", number));
            // Grade the single class so the TOR shows it.
            Db.Scalar("UPDATE subjects_attended SET final_grade = '1.25', remarks = 'Passed' WHERE student_id = @p0", id);
            int bill = Db.Insert("INSERT INTO bills (code, name, amount) VALUES ('TF', 'Tuition', 1500)");
            // A 1500 tuition bill for level 4, semester 1 of this program, which the COR lists.
            Db.Scalar("INSERT INTO accounting_settings (course_id, year_level, semester, bill_id) VALUES (@p0, 4, 1, @p1)", t.Course, bill);

            var classes = Students.GetClassLists();
            Assert.True(Students.GetClassListsIsGood, Students.GetClassListsErrorMessage);
            // The class list pairs the student with the first subject's code.
            Assert.Equal(t.Subject1, classes.Select("student_id = '" + number + "'").Single()["code"]);

            var tor = Students.GetForTor(id);
            Assert.Equal(t.Code, tor.Tables[0].Rows[0]["course_code"]);
            // TOR table 1 lists the graded subject: code and 1.25.
            Assert.Equal(t.Subject1 + " 1.25", tor.Tables[1].Rows[0]["code"] + " " + tor.Tables[1].Rows[0]["final_grade"]);

            var cor = Students.GetCOR(number);
            Assert.True(Students.GetCORIsSuccessfull, Students.GetCORErrorMessage);
            Assert.Equal(t.Subject1, cor.Tables[1].Rows.Cast<DataRow>().Single()["code"]);
            // The COR's only fee is the 1500 set for level 4, semester 1.
            Assert.Equal(1500m, cor.Tables[2].Rows.Cast<DataRow>().Single()["amount"]);

            // At level 4 the student is in the graduating report.
            Assert.Single(Students.GetOtherReportsforGraduating().Tables[0].Select("student_id = '" + number + "'"));
            var graph = Students.GetForGraph(t.Course.ToString(), t.Year.ToString());
            // Graph table 1 has one level-4 student for this program and year: "4:1".
            Assert.Equal("4:1", graph.Tables[1].Rows[0]["year_level"] + ":" + graph.Tables[1].Rows[0]["total"]);
            // The only sex counted is Male, the sex Enroll gives.
            Assert.Equal("Male", graph.Tables[2].Rows.Cast<DataRow>().Single()["sex"]);
        }

        [Fact]
        public void A_saved_picture_is_the_current_one_and_mode_1_replaces_the_others()
        {
            int id = Enroll(NewCourse(out _), NewYear(), 1, "Pic");
            // Mode 0 keeps the earlier picture, and the latest one is current.
            Students.StudentsImageSave(id, new byte[] { 1, 2 }, "", 0);
            Students.StudentsImageSave(id, new byte[] { 3, 4 }, "", 0);
            Assert.True(Students.StudentsImageSaveIsGood, Students.StudentsImageSaveErrorMessage);
            Assert.Equal(new byte[] { 3, 4 }, (byte[])Students.GetStudentImage(id).Rows[0]["image"]);

            // Mode 1 leaves only the new picture active.
            Students.StudentsImageSave(id, new byte[] { 5 }, "", 1);
            Assert.Equal(new byte[] { 5 }, (byte[])Students.GetStudentImage(id).Rows[0]["image"]);
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM student_pictures WHERE student_id = @p0 AND is_active = 1", id));
        }

        [Fact]
        public void Bulk_enrollment_enrolls_the_section_and_names_the_students_already_enrolled()
        {
            var t = NewTerm();
            int first = Enroll(t.Course, t.Year, 1, Db.Unique("B")), second = Enroll(t.Course, t.Year, 1, Db.Unique("B"));
            // Enrolls at year level 2; null means nobody was skipped.
            Assert.Null(Bulk(t, 1, "2", Number(first)));
            Assert.True(Students.BulkEnrollmentSuccessful, Students.BulkEnrollmentErrorMessage);
            // One subjects_attended row: Class1, Enrolled, semester 1.
            Assert.Equal(t.Class1 + "|Enrolled|1", Db.Scalar("SELECT CONCAT_WS('|', class_schedule_id, status, semester) FROM subjects_attended WHERE student_id = @p0", first));
            // The student's year level is raised to 2.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT year_level FROM students WHERE id = @p0", first)));

            // first is already enrolled and is named in the message; second is enrolled.
            var unenrolled = Bulk(t, 1, "2", Number(first), Number(second));
            Assert.StartsWith("Student(s): \n" + Number(first), unenrolled);
            Assert.DoesNotContain(Number(second), unenrolled);
            // first does not get a second row.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM subjects_attended WHERE student_id = @p0", first));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM subjects_attended WHERE student_id = @p0", second));

            // An unknown number fails with "Student not found.", yet the returned message is still
            // null.
            Assert.Null(Bulk(t, 1, "2", Db.Unique("nobody")));
            Assert.False(Students.BulkEnrollmentSuccessful);
            Assert.StartsWith("Student not found.", Students.BulkEnrollmentErrorMessage);
        }

        [Fact]
        public void Evaluation_reads_the_student_the_history_and_the_curriculum_and_credits_a_subject_once()
        {
            var t = NewTerm();
            int id = Enroll(t.Course, t.Year, 1, Db.Unique("Ev"));
            // Bulk-enrolls into section 1 at level 1, giving the history one graded subject.
            Bulk(t, 1, "1", Number(id));
            Db.Scalar("UPDATE subjects_attended SET final_grade = '2.00' WHERE student_id = @p0", id);

            Assert.Equal(t.Code, Evaluate.GetStudent(Number(id)).Rows.Cast<DataRow>().Single()["course_code"]);
            // The history is filtered by program code, so "other" gives none.
            var history = Evaluate.GetStudentHistory(id.ToString(), t.Code).Rows.Cast<DataRow>().Single();
            Assert.Equal(t.Subject1 + " 2.00", history["code"] + " " + history["final_grade"]);
            Assert.Empty(Evaluate.GetStudentHistory(id.ToString(), "other").Rows);
            // The curriculum rows in order: Cs1, then Cs2.
            Assert.Equal(new[] { t.Cs1, t.Cs2 }, Evaluate.GetCourseSubject(t.Code).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])));

            // Credits the year-4 subject twice; the TOR's table 2 still has one row.
            Evaluate.AddStudentEvaluatedSubj(id.ToString(), t.Cs2.ToString());
            Evaluate.AddStudentEvaluatedSubj(id.ToString(), t.Cs2.ToString());
            Assert.True(Evaluate.AddStudentEvaluatedSubjIsGood, Evaluate.AddStudentEvaluatedSubjErrorMessage);
            Assert.Single(Students.GetForTor(id).Tables[2].Rows);
        }

        [Fact]
        public void The_audit_log_holds_the_enrollment_update_and_deactivation_of_a_student_by_date()
        {
            int course = NewCourse(out _), year = NewYear();
            var family = Db.Unique("Aud");
            int id = Enroll(course, year, 1, family);
            string number = Number(id), other = Number(Enroll(course, year, 1, "Other"));
            // Changes the first name to "Changed", which the Update entry's description shows.
            Students.UpdateStudent(id, number, family, "Changed", "", new DateTime(2005, 1, 2), "", "Male", 0, 0, "", "", "", "", "", "", "", "",
                0, 0, "", "", "", 0, "", "", "", "", "", "", "1");
            Assert.True(Students.UpdateStudentIsGood, Students.UpdateStudentErrorMessage);
            Students.DeactivateStudent(number);

            // The server's date as yyyy-MM-dd, so the range matches the server clock.
            var today = (string)Db.Scalar("SELECT DATE_FORMAT(NOW(), '%Y-%m-%d')");
            var rows = Audit.GetAuditLogs(today, today, number).Rows.Cast<DataRow>().ToArray();
            Assert.True(Audit.GetAuditLogsIsGood, Audit.GetAuditLogsErrorMessage);
            // Newest first: Deactivate, Update, Enroll.
            Assert.Equal(new[] { "Deactivate", "Update", "Enroll" }, rows.Select(r => r["action"].ToString()));
            Assert.Contains("Changed", rows[1]["description"].ToString());
            // Empty filters return every student's entries.
            Assert.Contains(Audit.GetAuditLogs("", "", "").Rows.Cast<DataRow>(), r => r["student_id"].ToString() == other);
            // A range with no activity returns nothing.
            Assert.Empty(Audit.GetAuditLogs("2000-01-01", "2000-01-02", number).Rows);
        }

        [Fact]
        public void AddNewStudent_adds_a_student_under_a_number_and_mode_1_updates_it()
        {
            Db.UseTestDatabase();
            var number = Db.Unique("A");
            // Mode 0 adds a student under the given number.
            Students.AddNewStudent(number, "Santos", "Lea", "", new DateTime(2004, 5, 6), 20, "Female", "0918", "Main St.", "l@x",
                "12", "Rizal", "", "Parent", "0919", "High School", "2022", 0);
            Assert.True(Students.AddStudentIsGood, Students.AddStudentErrorMessage);
            // Mode 1 with the same number updates the first name and contact number.
            Students.AddNewStudent(number, "Santos", "Leah", "", new DateTime(2004, 5, 6), 20, "Female", "0920", "Main St.", "l@x",
                "12", "Rizal", "", "Parent", "0919", "High School", "2022", 1);

            var info = Students.GetInfo(number).Rows.Cast<DataRow>().Single();
            // The row reads back the updated values and is finalized.
            Assert.Equal("Leah|0920|Parent|2022|True", info["first_name"] + "|" + info["contact_no"] + "|" + info["contact_person_name"] +
                "|" + info["last_school_attended_year"] + "|" + info["is_finalized"]);
        }
    }
}
