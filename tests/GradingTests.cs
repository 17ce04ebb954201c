/*
 * Exercises the Grading data calls end to end against the database. NewClass builds a course, a
 * subject, a schedule and two enrolled students by plain SQL, and Submit fills the instructor's
 * sheet and files it as a batch. The tests then approve, disapprove, receive or rectify grades and
 * read them back from subjects_attended or the grade sheet. NewClass also sets
 * PublicVariables.Users_id and FacultyID, static values shared across the program, so each test
 * sets them afresh. Grading calls report success through IsGood and ErrorMessage properties, which
 * the tests assert before going on.
 */
using System;
using System.Data;
using System.Linq;
using JalbeZo.Core;
using JalbeZo.Dal;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// Grading has no screen: its DAL calls against the database, with a class of two enrolled
    /// students made by plain SQL (year level 1, semester 1, section 1).
    /// </summary>
    public class GradingTests
    {
        /// <summary>
        /// Ids of one test class: the instructor, schedule, course subject and academic year. For
        /// each student it also holds the student id and the subjects_attended row, with index 0
        /// and 1 matching.
        /// </summary>
        private class Class { public int Faculty, Schedule, CourseSubject, Year; public int[] Students = new int[2], Attended = new int[2]; }

        /// <summary>
        /// The inserts run in dependency order because each later row takes ids returned by earlier
        /// ones: course and subject before course_subjects, schedule parent and faculty before
        /// class_schedules, and students before their subjects_attended rows. One Db.Unique value
        /// names everything, and the student numbers append the index 0 or 1 to it.
        /// </summary>
        private static Class NewClass()
        {
            var u = Db.Unique("G");
            var c = new Class();
            var course = Db.Insert("INSERT INTO courses (course_code) VALUES (@p0)", u);
            c.Year = Db.Insert("INSERT INTO academic_years (acad_year) VALUES (@p0)", u);
            var subject = Db.Insert("INSERT INTO subjects (code, description) VALUES (@p0, 'Grading test')", u);
            c.CourseSubject = Db.Insert("INSERT INTO course_subjects (course_id, subject_id, acad_year_id, year_level, semester) VALUES (@p0, @p1, @p2, 1, 1)", course, subject, c.Year);
            var parent = Db.Insert("INSERT INTO schedule_parents (course_id, semester, year_level) VALUES (@p0, 1, 1)", course);
            c.Faculty = Db.Insert("INSERT INTO faculty (faculty_id, last_name, first_name) VALUES (@p0, 'Cruz', 'Ana')", u);
            c.Schedule = Db.Insert("INSERT INTO class_schedules (schedule_parent_id, section, course_subject_id, instructor_id) VALUES (@p0, 1, @p1, @p2)", parent, c.CourseSubject, c.Faculty);
            for (int i = 0; i < 2; i++)
            {
                c.Students[i] = Db.Insert("INSERT INTO students (student_id, family_name, first_name, course_id, academic_year_id, year_level, semester) VALUES (@p0, @p1, 'Test', @p2, @p3, 1, 1)", u + i, u + i, course, c.Year);
                // Each student's enrollment row in the schedule is the row the approved grades
                // later land in and the one Submit finds by id.
                c.Attended[i] = Db.Insert("INSERT INTO subjects_attended (student_id, class_schedule_id, course_subject_id, academic_year_id, year_level, semester, status) VALUES (@p0, @p1, @p2, @p3, 1, 1, 'Enrolled')", c.Students[i], c.Schedule, c.CourseSubject, c.Year);
            }
            // Leaves the program pointed at the test database, acting as user 1 and as this
            // class's instructor, before the Grading calls run.
            Db.UseTestDatabase();
            PublicVariables.Users_id = "1";
            PublicVariables.FacultyID = c.Faculty.ToString();
            return c;
        }

        /// <summary>
        /// The instructor's class sheet with the given grades typed into columns 6..10 of each
        /// student's row (null leaves a cell as it came), filed as a new submitted batch.
        /// </summary>
        private static int Submit(Class c, params string[][] grades)
        {
            // The sheet is fetched for the class's course subject with the 1, 1 the class was made
            // with. Its column 0 holds the subjects_attended id, which is how each student's row
            // is found.
            var sheet = Grading.GetForGrading(1, 1, c.CourseSubject);
            Assert.True(Grading.GetForGradingIsGood, Grading.GetForGradingErrorMessage);
            for (int i = 0; i < grades.Length; i++)
            {
                var row = sheet.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r[0]) == c.Attended[i]);
                // Grade i goes to column 6 + i. For example, { "1.50", null, null, "1.75", "2.00"
                // } sets columns 6, 9 and 10 and leaves 7 and 8 as loaded.
                for (int col = 0; col < grades[i].Length; col++)
                    if (grades[i][col] != null) row[6 + col] = grades[i][col];
            }
            // A new batch is made under a unique code for this instructor and schedule, and a
            // non-positive id counts as failure; RequestGrading then files the edited sheet under
            // that id.
            var batch = Grading.BatchGradeInsert(Db.Unique("CN"), c.Faculty, c.Schedule, 1);
            Assert.True(batch > 0, Grading.BatchGradeInsertErrorMessage);
            Grading.RequestGrading(sheet, batch);
            Assert.True(Grading.RequestGradingIsGood, Grading.RequestGradingErrorMessage);
            return batch;
        }

        /// <summary>
        /// Reads one grade column straight from subjects_attended; a DB null becomes null through
        /// the as cast, which is how grades that are not yet approved show.
        /// </summary>
        private static string Grade(Class c, int student, string column) =>
            Db.Scalar("SELECT " + column + " FROM subjects_attended WHERE id = @p0", c.Attended[student]) as string;

        private static bool Lists(DataTable table, int id) => table.Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r["id"]) == id);

        [Fact]
        public void Two_students_are_graded_in_one_batch_then_approved_and_received()
        {
            var c = NewClass();
            // The instructor's class list holds just this schedule, with its student count
            // returned as a long.
            var classes = Grading.GetForGradingParent(c.Faculty.ToString());
            Assert.Equal(c.Schedule, Convert.ToInt32(classes.Rows.Cast<DataRow>().Single()["id"]));
            Assert.Equal(2L, classes.Rows[0]["students"]);

            // Student 0 gives a prelim, a final and a final rating, and student 1 a prelim and a
            // final, so five grades are batched.
            var batch = Submit(c, new[] { "1.50", null, null, "1.75", "2.00" }, new[] { "2.00", null, null, "2.25" });
            // The new batch is listed by GetGradingBatch for the class's 1, 1 and as pending by
            // GetGradingBatched(0), while subjects_attended stays empty until approval.
            Assert.True(Lists(Grading.GetGradingBatch(1, 1), batch));
            var submitted = Grading.GetSubmittedGrades(batch);
            Assert.Equal(new[] { "1.50", "1.75", "2.00" }, new[] { "prelim_grade", "final_grade", "final_rating" }
                .Select(col => submitted.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["id"]) == c.Attended[0])[col].ToString()));
            // Column 9 goes once, as the final grade; column 10 as the final rating.
            Assert.Equal(5, Grading.GetBatchedBreakdown(batch).Rows.Count);
            Assert.True(Lists(Grading.GetGradingBatched(0), batch));
            Assert.Null(Grade(c, 0, "prelim_grade"));

            // Approval moves the batch from list 0 to list 1 and copies its grades into
            // subjects_attended; student 1's final rating stays null because only four grades were
            // typed for that student.
            Grading.ApproveBatchedGrade(batch);
            Assert.True(Grading.ApproveBatchedGradeIsGood, Grading.ApproveBatchedGradeErrorMessage);
            Assert.False(Lists(Grading.GetGradingBatched(0), batch));
            Assert.True(Lists(Grading.GetGradingBatched(1), batch));
            Assert.Equal(new[] { "2.25", "2.00", null }, new[] { Grade(c, 1, "final_grade"), Grade(c, 0, "final_rating"), Grade(c, 1, "final_rating") });
            Assert.All(Grading.GetBatchedBreakdown(batch).Rows.Cast<DataRow>(), r => Assert.Equal("Approved", r["status"]));

            // Receiving an approved batch marks it received, and it appears among today's received
            // grades.
            Grading.ReceiveBatchedGrade(batch);
            Assert.True(Grading.ReceiveBatchedGradeIsGood, Grading.ReceiveBatchedGradeErrorMessage);
            var received = Grading.GetReceivedGrades(DateTime.Today, DateTime.Today).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["id"]) == batch);
            Assert.Equal(true, received["is_received"]);
        }

        [Fact]
        public void Blank_or_unchanged_cells_send_nothing_receipt_waits_for_approval_and_a_rejected_grade_is_not_kept()
        {
            var c = NewClass();
            // The first batch approves a prelim of 1.50, so the next sheet loads with that cell
            // already filled.
            Grading.ApproveBatchedGrade(Submit(c, new[] { "1.50", null, null, null }));

            // The approved prelim comes back in the sheet; only the one typed midterm is requested.
            var batch = Submit(c, new[] { null, "1.25", null, null });
            var grades = Grading.GetBatchedBreakdown(batch);
            Assert.Equal("1.25", grades.Rows.Cast<DataRow>().Single()["grade"]);

            // Receiving the unapproved batch fails with a message.
            Grading.ReceiveBatchedGrade(batch);
            Assert.False(Grading.ReceiveBatchedGradeIsGood);
            Assert.Contains("Only an approved batch", Grading.ReceiveBatchedGradeErrorMessage);

            // Deciding the breakdown rows with 2 marks them Disapproved, drops the batch from the
            // pending list and leaves midterm_grade null.
            Grading.UpdateGradingRequest(grades, 2);
            Assert.True(Grading.UpdateGradingRequestIsGood, Grading.UpdateGradingRequestErrorMessage);
            Assert.Equal("Disapproved", Grading.GetBatchedBreakdown(batch).Rows[0]["status"]);
            Assert.False(Lists(Grading.GetGradingBatched(0), batch));
            Assert.Null(Grade(c, 0, "midterm_grade"));

            // Approved one grade at a time from the instructor's pending list.
            Submit(c, new[] { null, "1.00", null, null });
            // The instructor's approval list holds only grades still pending, so the disapproved
            // 1.25 is absent; deciding the 1.00 with 1 writes it to subjects_attended and empties
            // the list.
            var pending = Grading.GetForGradingApproval(c.Faculty);
            Assert.Equal("1.00", pending.Rows.Cast<DataRow>().Single()["grade"]);
            Grading.UpdateGradingRequest(pending, 1);
            Assert.Equal("1.00", Grade(c, 0, "midterm_grade"));
            Assert.Empty(Grading.GetForGradingApproval(c.Faculty).Rows.Cast<DataRow>());
        }

        [Fact]
        public void A_batch_whose_grades_are_decided_one_by_one_is_approved_once_none_is_pending_and_received()
        {
            var c = NewClass();
            var batch = Submit(c, new[] { "1.50", "1.75", null, null });
            // The breakdown has a prelim row and a midterm row; the copy lets each row be decided
            // on its own.
            var prelim = Grading.GetBatchedBreakdown(batch);
            var midterm = prelim.Copy();
            prelim.Rows.RemoveAt(1);
            midterm.Rows.RemoveAt(0);

            // With only the prelim approved, the midterm is still pending and the batch stays in
            // list 0.
            Grading.UpdateGradingRequest(prelim, 1);
            Assert.True(Lists(Grading.GetGradingBatched(0), batch));
            Assert.False(Lists(Grading.GetGradingBatched(1), batch));
            // Disapproving the midterm leaves nothing pending, which moves the batch to the
            // approved list although one grade was refused. Receipt then succeeds, the approved
            // prelim is kept and the refused midterm is not written.
            Grading.UpdateGradingRequest(midterm, 2);
            Assert.True(Grading.UpdateGradingRequestIsGood, Grading.UpdateGradingRequestErrorMessage);
            Assert.True(Lists(Grading.GetGradingBatched(1), batch));

            Grading.ReceiveBatchedGrade(batch);
            Assert.True(Grading.ReceiveBatchedGradeIsGood, Grading.ReceiveBatchedGradeErrorMessage);
            var received = Grading.GetReceivedGrades(DateTime.Today, DateTime.Today).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["id"]) == batch);
            Assert.Equal(true, received["is_received"]);
            Assert.Equal("1.50", Grade(c, 0, "prelim_grade"));
            Assert.Null(Grade(c, 0, "midterm_grade"));
        }

        [Fact]
        public void A_rectification_is_requested_approved_then_changes_the_grade_on_the_grade_sheets()
        {
            var c = NewClass();
            // Final grades of 2.00 and 1.50 are approved and received before any rectification.
            var batch = Submit(c, new[] { null, null, null, "2.00" }, new[] { null, null, null, "1.50" });
            Grading.ApproveBatchedGrade(batch);
            Grading.ReceiveBatchedGrade(batch);
            // A rectification targets a breakdown row id, here the row for student 0's Final term.
            var sag = Convert.ToInt32(Grading.GetBatchedBreakdown(batch).Rows.Cast<DataRow>()
                .First(r => Convert.ToInt32(r["subject_attended_id"]) == c.Attended[0] && r["term"].ToString() == "Final")["id"]);

            Grading.RectificationRequest(sag, "Miscomputed", 1, "2.00", "1.75", 0);
            Assert.True(Grading.RectificationRequestIsGood, Grading.RectificationRequestErrorMessage);
            // The request is listed under the instructor with 0 and carries that row id as sag_id.
            var request = Grading.GetRectificationRequests(c.Faculty, 0).Rows.Cast<DataRow>().Single();
            var id = Convert.ToInt32(request["id"]);
            Assert.Equal(sag, Convert.ToInt32(request["sag_id"]));

            // A change before approval fails with a not-approved message and leaves final_grade at
            // 2.00.
            Grading.RectificatiionChange(id, "1.75", sag);
            Assert.False(Grading.RectificatiionChangeIsGood);
            Assert.Contains("not approved", Grading.RectificatiionChangeErrorMessage);
            Assert.Equal("2.00", Grade(c, 0, "final_grade"));

            // After approval the request moves to list 1 and the change is accepted. Both grade
            // sheets then show 1.75 for student 0 and an untouched 1.50 for student 1.
            Grading.ApproveRectification("Approved", id);
            Assert.True(Grading.ApproveRectificationIsGood, Grading.ApproveRectificationErrorMessage);
            Assert.True(Lists(Grading.GetRectificationRequests(c.Faculty, 1), id));
            Grading.RectificatiionChange(id, "1.75", sag);
            Assert.True(Grading.RectificatiionChangeIsGood, Grading.RectificatiionChangeErrorMessage);

            var finals = c.Students.Select(s => Grading.GetGradingSheet(s.ToString(), 1, c.Year, "1").Rows.Cast<DataRow>().Single()["final_grade"]);
            Assert.Equal(new object[] { "1.75", "1.50" }, finals.ToArray());
        }

        [Fact]
        public void The_grade_sheet_shows_approved_grades_only()
        {
            var c = NewClass();
            // An approved prelim of 1.25 and a midterm of 3.00 that is only submitted: the sheet
            // shows the first and DBNull for the second.
            Grading.ApproveBatchedGrade(Submit(c, new[] { "1.25", null, null, null }));
            Submit(c, new[] { null, "3.00", null, null });

            var row = Grading.GetGradingSheet(c.Students[0].ToString(), 1, c.Year, "1").Rows.Cast<DataRow>().Single();
            Assert.True(Grading.GetGradingSheetIsGood, Grading.GetGradingSheetErrorMessage);
            Assert.Equal("1.25", row["prelim_grade"]);
            Assert.Equal(DBNull.Value, row["midterm_grade"]);
            // With 2 in place of the 1 the class was made with as the second argument, no row
            // matches.
            Assert.Empty(Grading.GetGradingSheet(c.Students[0].ToString(), 2, c.Year, "1").Rows.Cast<DataRow>());
        }

        [Fact]
        public void A_term_is_opened_and_closed_and_the_seeded_terms_are_listed()
        {
            Db.UseTestDatabase();
            var term = Db.Unique("Term");
            // Reads the is_open flag of the row for this test's unique term name.
            Func<object> isOpen = () => Grading.GetGradingSettings().Rows.Cast<DataRow>().Single(r => r["term"].ToString() == term)["is_open"];

            // Saving with 1 marks the named term open, and saving with 0 closes it.
            Grading.GradingSettingsSave(1, term);
            Assert.True(Grading.GradingSettingsSaveIsGood, Grading.GradingSettingsSaveErrorMessage);
            Assert.Equal(true, isOpen());
            Grading.GradingSettingsSave(0, term);
            Assert.Equal(false, isOpen());
            // The first four terms listed are the seeded ones in this order, ahead of any term the
            // tests added.
            var terms = Grading.GetGradingSettings().Rows.Cast<DataRow>().Select(r => r["term"].ToString()).ToArray();
            Assert.Equal(new[] { "Prelim", "Midterm", "Semi-Final", "Final" }, terms.Take(4));
        }
    }
}
