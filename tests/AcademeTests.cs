/*
 * Exercises the school's academic setup: subjects, school years, programs and a program's
 * curriculum, both through the screens and through the Academe procedures called directly. Each
 * test creates its own rows with names from Db.Unique and then looks only at those rows, so data
 * left by other tests does not change the result. Screens are opened from a main form through
 * Session. Their controls are set inside Ui.Run, buttons are pressed through Ui.Start, and the
 * outcome is checked against the message text from Ui.Answer and by querying the database again.
 * Before a grid is read, the helpers wait until the screen's BackgroundWorker is idle, because a
 * load started by an earlier step may still be running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JalbeZo.Backend;
using JalbeZo.Dal;
using Xunit;

namespace JalbeZo.Tests
{
    // The Academe page and its dialogs, and the Backend's Subjects, Acad Year and Program screens.
    public class AcademeTests
    {
        /// <summary>
        /// A static constructor runs before any test in the class, so every Db call and every
        /// screen below works against the test database.
        /// </summary>
        static AcademeTests() => Db.UseTestDatabase();

        /// <summary>
        /// Convert.ToString turns null or DBNull into an empty string, so a lookup that finds no
        /// row gives "" instead of throwing.
        /// </summary>
        private static string Id(string sql, string value) => Convert.ToString(Db.Scalar(sql, value));

        /// <summary>
        /// Returns the new year's id, not its name, because Put and the Academe lookup take the
        /// year as an id, while programs are passed by code.
        /// </summary>
        private static string NewYear()
        {
            var year = Db.Unique("SY");
            new Academe().AddSchoolYear(year);
            return Id("SELECT id FROM academic_years WHERE acad_year = @p0", year);
        }

        private static string NewProgram()
        {
            var code = Db.Unique("P");
            new Academe().AddProgram(code, "Program " + code);
            return code;
        }

        /// <summary>
        /// The units go into both the lecture and the total fields, with 0 lab units, so
        /// NewSubject("2") stores 2 lecture, 0 lab and 2 total; the Add Subject test reads the 2.0
        /// back from the curriculum row.
        /// </summary>
        private static string NewSubject(string units = "3")
        {
            var code = Db.Unique("S");
            Academe.AddSubject(code, "Subject " + code, units, "0", units, "");
            return code;
        }

        private static string SubjectId(string code) => Id("SELECT id FROM subjects WHERE code = @p0", code);

        /// <summary>
        /// Adds a subject to one program's curriculum for one year: the program by code, the year
        /// by id and the subject by id, always with 3/0/3 units. The print test depends on these
        /// fixed units.
        /// </summary>
        private static void Put(string program, string year, string subject, string level, string sem)
            => Academe.AddCourseSubject(SubjectId(subject), program, year, level, sem, "3", "0", "3", "");


        // Started, not run: a click may open a message box at once.
        private static void Click(object form, string button) => Ui.Start(() => Ui.Get<SimpleButton>(form, button).PerformClick());

        /// <summary>
        /// The arguments alternate between a control name and its text, and all of them are set in
        /// one Ui.Run call. An odd count throws IndexOutOfRangeException on the last name.
        /// </summary>
        private static void Type(object form, params string[] f)
            => Ui.Run(() => { for (int i = 0; i < f.Length; i += 2) Ui.Get<TextEdit>(form, f[i]).Text = f[i + 1]; });

        // The grid's rows as "year_level/semester/code", in the shown order.
        private static string[] Curriculum(AcademeForm form)
        {
            // Each cell goes through Convert.ToString, so an empty cell gives an empty part. For
            // example, year level 1, semester 2 and code S7 become "1/2/S7".
            var gv = Ui.Get<GridView>(form, "gvAcademe");
            return Ui.Run(() => Enumerable.Range(0, gv.RowCount).Select(h => string.Join("/",
                new[] { "year_level", "semester", "code" }.Select(f => Convert.ToString(gv.GetRowCellValue(h, f))))).ToArray());
        }

        private static bool Busy(object form, string worker) => Ui.Run(() => Ui.Get<BackgroundWorker>(form, worker).IsBusy);

        /// <summary>
        /// Both conditions are needed: a grid that already has a DataSource can still be reloading,
        /// and an idle worker can mean the load has not started yet.
        /// </summary>
        private static T Loaded<T>(T form, string grid, string worker) where T : Form
        {
            Ui.WaitUntil(() => Ui.Get<GridControl>(form, grid).DataSource != null && !Busy(form, worker), "the list");
            return form;
        }

        // Opens the Academe screen as a user does; chooses a school year and program when given.
        private static AcademeForm OpenAcademe(Mainform main, string year = null, string program = null)
        {
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms while it is being enumerated.
            Ui.Run(() => Application.OpenForms.OfType<AcademeForm>().ToList().ForEach(f => f.Close())); // one a failed test left
            var form = Session.Open<AcademeForm>(main, "btnStrand");
            var lueYear = Ui.Get<LookUpEdit>(form, "lueSchoolYear");
            var lueProgram = Ui.Get<LookUpEdit>(form, "lueProgram");
            // Returns only once both lookups have a value and neither lookup worker is busy.
            // Without this, the default-load test could read the grid before the defaults were
            // chosen.
            Ui.WaitUntil(() => lueYear.EditValue != null && lueProgram.EditValue != null && !Busy(form, "bwGetProgram") && !Busy(form, "bwGetSchoolYear"), "the lookups");
            if (year != null)
            {
                // Year is the id from NewYear and program is the course code; the privilege test
                // confirms that the program lookup holds the code.
                Ui.Run(() => { lueYear.EditValue = year; lueProgram.EditValue = program; });
                Refresh(form);
            }
            return form;
        }

        /// <summary>
        /// The first wait lets any load started by changing the lookups finish before Refresh is
        /// pressed, so the second wait is on the reload the click starts.
        /// </summary>
        private static void Refresh(AcademeForm form)
        {
            Ui.WaitUntil(() => !Busy(form, "bwLoadData"), "the load");
            Click(form, "btnRefresh");
            Ui.WaitUntil(() => !Busy(form, "bwLoadData"), "the refresh");
        }

        [Fact]
        public void Subjects_screen_adds_a_subject_and_edits_only_the_chosen_one()
        {
            // A second subject serves two purposes: it is the prerequisite, and the final query
            // checks that it stays unchanged after the edit.
            var other = NewSubject();
            var code = Db.Unique("S");
            var form = Session.Open<Subjects>(Session.Developer(), "btnAddSubjects");
            var gv = Ui.Get<GridView>(form, "gvSubjects");
            Ui.WaitUntil(() => Ui.Row(gv, "code", other) >= 0, "the subjects");

            Type(form, "txtCode", code, "txtDescription", "Algebra", "txtLec", "2", "txtLab", "1", "txtTotal", "3", "txtPreq", other);
            Click(form, "btnAdd");
            Assert.Equal("Added", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "code", code) >= 0, "the new subject");
            // The units come back as 2.0, 1.0 and 3.0, so the whole numbers typed into the boxes
            // are stored with one decimal place.
            Assert.Equal("Algebra|2.0|1.0|3.0|" + other, Db.Scalar("SELECT CONCAT_WS('|', description, lec_units, lab_units, total_units, preq) FROM subjects WHERE code = @p0", code));

            // Focusing the row is what fills the text boxes, as the next assertion checks; without
            // it, Edit would not know which subject to change.
            Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "code", code));
            Assert.Equal("Algebra", Ui.Run(() => Ui.Get<TextEdit>(form, "txtDescription").Text));
            Type(form, "txtCode", code + "X", "txtDescription", "Algebra II", "txtLec", "3", "txtLab", "2", "txtTotal", "5", "txtPreq", "");
            Click(form, "btnEdit");
            Assert.Equal("Updated", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "code", code + "X") >= 0, "the edited subject");

            // CONCAT_WS in MySQL skips NULL values, so IFNULL turns a missing prerequisite into
            // "-". A result ending in "-" shows that the cleared box was stored as NULL and not as
            // an empty string.
            Assert.Equal("Algebra II|3.0|2.0|5.0|-", Db.Scalar("SELECT CONCAT_WS('|', description, lec_units, lab_units, total_units, IFNULL(preq, '-')) FROM subjects WHERE code = @p0", code + "X"));
            // No row keeps the old code, so the edit renamed the chosen subject instead of adding
            // another one.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM subjects WHERE code = @p0", code)));
            Assert.Equal("Subject " + other + "|3.0", Db.Scalar("SELECT CONCAT_WS('|', description, lec_units) FROM subjects WHERE code = @p0", other));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Academic_year_screen_adds_a_year_and_renames_only_the_chosen_one()
        {
            var other = NewYear();
            var year = Db.Unique("Y");
            var form = Session.Open<AcademicYearManagement>(Session.Developer(), "btnAcadYear");
            var gv = Ui.Get<GridView>(form, "gvYear");
            // Any row is enough to start, since the new year is checked by name after it is added.
            Ui.WaitUntil(() => Ui.Run(() => gv.RowCount) > 0, "the years");

            Type(form, "txtYear", year);
            Click(form, "btnAdd");
            Assert.Equal("Added", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "acad_year", year) >= 0, "the new year");

            Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "acad_year", year));
            Type(form, "txtYear", year + "R");
            Click(form, "btnEdit");
            Assert.Equal("Updated", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "acad_year", year + "R") >= 0, "the renamed year");

            // The old name no longer appears in the grid, and the year from NewYear still has its
            // own name, so only the focused year was renamed.
            Assert.Equal(-1, Ui.Row(gv, "acad_year", year));
            Assert.StartsWith("SY", Id("SELECT acad_year FROM academic_years WHERE id = @p0", other));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Program_screen_adds_a_program_and_edits_only_the_chosen_ones_code_and_description()
        {
            var other = NewProgram();
            var code = Db.Unique("P");
            var form = Session.Open<ProgramManagement>(Session.Developer(), "btnProgram");
            var gv = Ui.Get<GridView>(form, "gvProgram");
            Ui.WaitUntil(() => Ui.Row(gv, "course_code", other) >= 0, "the programs");

            Type(form, "txtCode", code, "txtDescription", "Nursing");
            Click(form, "btnAdd");
            Assert.Equal("Added", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "course_code", code) >= 0, "the new program");

            Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "course_code", code));
            Type(form, "txtCode", code + "N", "txtDescription", "BS Nursing");
            Click(form, "btnEdit");
            Assert.Equal("Updated", Ui.Answer());
            Ui.WaitUntil(() => Ui.Row(gv, "course_code", code + "N") >= 0, "the edited program");

            Assert.Equal("BS Nursing", Db.Scalar("SELECT course_description FROM courses WHERE course_code = @p0", code + "N"));
            // The old code leaving the grid and the other program's description staying the same
            // show that exactly one program was edited.
            Assert.Equal(-1, Ui.Row(gv, "course_code", code));
            Assert.Equal("Program " + other, Db.Scalar("SELECT course_description FROM courses WHERE course_code = @p0", other));
            Ui.Run(form.Close);
        }

        [Fact]
        public void The_management_screens_refuse_empty_or_non_numeric_input()
        {
            var main = Session.Developer();
            var subjects = Loaded(Session.Open<Subjects>(main, "btnAddSubjects"), "gcSubjects", "bwGetSubjects");
            // Every required field is filled except that the lecture units are "three", so the
            // refusal comes from the number check alone.
            Type(subjects, "txtCode", Db.Unique("S"), "txtDescription", "Physics", "txtLec", "three", "txtLab", "0", "txtTotal", "3");
            Click(subjects, "btnAdd");
            Assert.Equal("Please enter the code, the description and the units (numbers).", Ui.Answer());
            Ui.Run(subjects.Close);

            var programs = Loaded(Session.Open<ProgramManagement>(main, "btnProgram"), "gcProgram", "bwGetProgram");
            // A description of a single space is refused like an empty one.
            Type(programs, "txtCode", Db.Unique("P"), "txtDescription", " ");
            Click(programs, "btnAdd");
            Assert.Equal("Please enter the program code and description.", Ui.Answer());
            Ui.Run(programs.Close);

            var years = Loaded(Session.Open<AcademicYearManagement>(main, "btnAcadYear"), "gcYear", "bwGetYear");
            // With the year box empty, Edit is refused before any row needs to be chosen.
            Type(years, "txtYear", "");
            Click(years, "btnEdit");
            Assert.Equal("Please enter the school year.", Ui.Answer());
            Ui.Run(years.Close);
        }

        [Fact]
        public void The_procedures_refuse_duplicate_codes_years_and_curriculum_subjects()
        {
            string p1 = NewProgram(), p2 = NewProgram(), y = NewYear(), s1 = NewSubject(), s2 = NewSubject();
            var a = new Academe();

            a.AddProgram(p1, "Again");
            Assert.False(a.AddProgramIsGood);
            Assert.StartsWith("The program code already exists.", a.AddProgramErrorMessage);
            // Tries to give p2 the code that p1 already has; the refusal must leave p2's
            // description unchanged.
            a.EditProgram(p1, "Taken", Convert.ToInt32(Id("SELECT id FROM courses WHERE course_code = @p0", p2)));
            Assert.False(a.EditProgramIsGood);
            Assert.Equal("Program " + p2, Db.Scalar("SELECT course_description FROM courses WHERE course_code = @p0", p2));

            var yearName = Convert.ToString(Db.Scalar("SELECT acad_year FROM academic_years WHERE id = @p0", y));
            a.AddSchoolYear(yearName);
            Assert.False(a.AddSchoolYearIsGood);
            // A fresh year is renamed to a name that is already taken, which exercises the
            // duplicate check on the edit path and not just on add.
            a.EditSchoolYear(yearName, Convert.ToInt32(NewYear()));
            Assert.False(a.EditSchoolYearIsGood);
            Assert.StartsWith("The school year already exists.", a.EditSchoolYearErrorMessage);

            Academe.AddSubject(s1, "Again", "1", "1", "2");
            Assert.False(Academe.AddSubjectIsGood);
            // Renaming s2 to s1's code must fail in the same way that adding s1 a second time
            // does.
            Academe.EditSubject(SubjectId(s2), s1, "Taken", "1", "1", "2");
            Assert.False(Academe.EditSubjectIsGood);
            Assert.StartsWith("The subject code already exists.", Academe.EditSubjectErrorMessage);

            Put(p1, y, s1, "1", "1");
            Assert.True(Academe.AddCourseSubjectIsGood);
            // The same subject in the same program and year is refused even with a different level
            // and semester, so the duplicate check ignores those two fields.
            Put(p1, y, s1, "2", "2");
            Assert.False(Academe.AddCourseSubjectIsGood);
            Assert.StartsWith("The subject is already in this curriculum.", Academe.AddCourseSubjectErrorMessage);
            // The same subject in another program for the same year is accepted.
            Put(p2, y, s1, "1", "1");
            Assert.True(Academe.AddCourseSubjectIsGood);
        }

        [Fact]
        public void GetAcademe_returns_one_programs_curriculum_for_one_year_and_GetProgramSubjects_every_program()
        {
            string p1 = NewProgram(), p2 = NewProgram(), y1 = NewYear(), y2 = NewYear(), s1 = NewSubject(), s2 = NewSubject(), s3 = NewSubject();
            // p1 has subjects in two years and p2 has one in y1, so a filter that misses either
            // the program or the year would return more than one row.
            Put(p1, y1, s1, "1", "3");
            Put(p1, y2, s2, "1", "1");
            Put(p2, y1, s3, "2", "2");

            var rows = Academe.GetAcademe(p1, y1);
            Assert.True(Academe.GetAcademeIsGood);
            var row = Assert.Single(rows.Rows.Cast<DataRow>());
            Assert.Equal(s1 + "|1|3|Subject " + s1, string.Join("|", row["code"], row["year_level"], row["semester"], row["description"]));
            // Year level comes back as a string, not a number, which lets the grid show text such
            // as Summer in the same column.
            Assert.IsType<string>(row["year_level"]);

            var all = Academe.GetProgramSubjects();
            Assert.True(Academe.GetProgramSubjectsIsGood);
            // The shared database holds programs from other tests, so only this test's two
            // programs are compared, and sorting makes the comparison independent of row order.
            var mine = all.Rows.Cast<DataRow>().Where(r => new[] { p1, p2 }.Contains(r["course_code"].ToString()))
                .Select(r => r["course_code"] + "/" + r["code"] + "/" + r["year_level"] + "/" + r["semester"]).OrderBy(x => x);
            Assert.Equal(new[] { p1 + "/" + s1 + "/1/3", p1 + "/" + s2 + "/1/1", p2 + "/" + s3 + "/2/2" }.OrderBy(x => x), mine);
        }

        [Fact]
        public void Add_Subject_puts_subjects_in_the_first_year_and_the_grid_shows_summer_under_Summer()
        {
            string program = NewProgram(), year = NewYear(), s1 = NewSubject("2"), s2 = NewSubject();
            var form = OpenAcademe(Session.Developer(), year, program);
            Assert.Empty(Curriculum(form));

            foreach (var pick in new[] { new { Code = s1, Sem = 0 }, new { Code = s2, Sem = 2 } })
            {
                // The dialog is opened directly instead of through Click, because opening it shows
                // no message box and Ui.Opens needs the new form.
                var dialog = Ui.Opens<AddAcademeForm>(() => Ui.Get<SimpleButton>(form, "btnAddSubject").PerformClick());
                // The dialog is handed the chosen program's code through Subject_Code.
                Assert.Equal(program, dialog.Subject_Code);
                var lue = Ui.Get<LookUpEdit>(dialog, "lueSubject");
                Ui.WaitUntil(() => lue.Properties.DataSource != null, "the subjects");
                Ui.Run(() =>
                {
                    lue.EditValue = SubjectId(pick.Code);
                    // Year-level index 0 is the first year. The semester index comes from the
                    // pick: 0 for the first semester and 2 for the one the grid labels Summer.
                    Ui.Get<ComboBoxEdit>(dialog, "cmbYearLevel").SelectedIndex = 0;
                    Ui.Get<ComboBoxEdit>(dialog, "cmbSemester").SelectedIndex = pick.Sem;
                });
                Click(dialog, "btnAdd");
                Assert.Equal("Added", Ui.Answer());
                // Waits for the dialog to close, the new row to appear and the reload to finish;
                // otherwise the next loop pass or the final check could read a half-loaded grid.
                Ui.WaitUntil(() => !dialog.Visible && Curriculum(form).Any(r => r.EndsWith(pick.Code)) && !Busy(form, "bwLoadData"), "the new row");
            }

            // Semester index 2 is stored as 3 and shown as "Summer" in the year-level column with
            // 1 as the semester, while index 0 becomes year 1, semester 1.
            Assert.Equal(new[] { "1/1/" + s1, "Summer/1/" + s2 }, Curriculum(form));
            Assert.Equal("3", Convert.ToString(Db.Scalar("SELECT cs.semester FROM course_subjects cs JOIN subjects s ON s.id = cs.subject_id WHERE s.code = @p0", s2)));
            // Lecture units 2.0 come from s1's own units (NewSubject("2")), not from Put's fixed
            // 3, so the dialog copies the units from the chosen subject.
            Assert.Equal("2.0", Convert.ToString(Db.Scalar("SELECT cs.lec_units FROM course_subjects cs JOIN subjects s ON s.id = cs.subject_id WHERE s.code = @p0", s1)));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Add_Subject_refuses_an_empty_choice_and_shows_the_duplicate_error_without_closing()
        {
            string program = NewProgram(), year = NewYear(), subject = NewSubject();
            Put(program, year, subject, "1", "1");
            var form = OpenAcademe(Session.Developer(), year, program);
            var dialog = Ui.Opens<AddAcademeForm>(() => Ui.Get<SimpleButton>(form, "btnAddSubject").PerformClick());
            var lue = Ui.Get<LookUpEdit>(dialog, "lueSubject");
            Ui.WaitUntil(() => lue.Properties.DataSource != null, "the subjects");

            // Only the year level is set, so the refusal covers a missing subject and a missing
            // semester.
            Ui.Run(() => Ui.Get<ComboBoxEdit>(dialog, "cmbYearLevel").SelectedIndex = 0);
            Click(dialog, "btnAdd");
            Assert.Equal("Please choose a subject, a year level and a semester.", Ui.Answer());

            Ui.Run(() => { lue.EditValue = SubjectId(subject); Ui.Get<ComboBoxEdit>(dialog, "cmbSemester").SelectedIndex = 1; });
            Click(dialog, "btnAdd");
            Assert.StartsWith("The subject is already in this curriculum.", Ui.Answer());
            // After the duplicate error, the dialog stays open so the user can choose again.
            Assert.True(Ui.Run(() => dialog.Visible));
            Ui.Run(dialog.Close);
            Ui.WaitUntil(() => !Busy(form, "bwLoadData"), "the reload");
            // The dialog's failed add leaves the curriculum at its single row.
            Assert.Equal(new[] { "1/1/" + subject }, Curriculum(form));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Refresh_reloads_the_curriculum_and_another_year_shows_its_own()
        {
            string program = NewProgram(), year = NewYear(), other = NewYear(), s1 = NewSubject(), s2 = NewSubject();
            // The other year holds s2 at 1/1; it must not show up while this year is chosen.
            Put(program, year, s1, "2", "1");
            Put(program, other, s2, "1", "1");
            var form = OpenAcademe(Session.Developer(), year, program);
            Assert.Equal(new[] { "2/1/" + s1 }, Curriculum(form));

            Put(program, year, s2, "1", "2");
            Refresh(form);
            // s2 was added after s1 but is listed first, because its level-1 row comes before s1's
            // level-2 row.
            Assert.Equal(new[] { "1/2/" + s2, "2/1/" + s1 }, Curriculum(form));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Opening_the_screen_loads_the_curriculum_of_the_first_year_and_program_once_both_are_set()
        {
            // The defaults: the latest school year and the first program code.
            var year = Db.Unique("ZZ");
            new Academe().AddSchoolYear(year);
            // The "ZZ" year and the "0" program are made so that the form's defaults pick them, as
            // the note above says.
            var program = Db.Unique("0");
            new Academe().AddProgram(program, "Program " + program);
            var subject = NewSubject();
            Put(program, Id("SELECT id FROM academic_years WHERE acad_year = @p0", year), subject, "1", "1");

            var form = OpenAcademe(Session.Developer());
            // OpenAcademe returns once the lookups are filled, but the curriculum load may still
            // be running, so the test waits for its single row.
            Ui.WaitUntil(() => Curriculum(form).Length == 1 && !Busy(form, "bwLoadData"), "the first load");
            Assert.Equal(new[] { "1/1/" + subject }, Curriculum(form));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Print_previews_the_program_name_and_its_curriculum_rows()
        {
            string program = NewProgram(), year = NewYear(), s1 = NewSubject(), s2 = NewSubject();
            Put(program, year, s1, "1", "1");
            Put(program, year, s2, "1", "3");
            var form = OpenAcademe(Session.Developer(), year, program);

            var preview = Ui.Opens<Form>(() => Ui.Get<SimpleButton>(form, "btnPrint").PerformClick());
            // The preview text is joined with Environment.NewLine, so splitting on '\n' and
            // trimming '\r' gives the same lines on every platform.
            var lines = Ui.Run(() => preview.Controls["txtPreview"].Text).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            Assert.Equal("ReportPreview", preview.Name);
            Assert.Contains("Program " + program, lines);
            // Fields are joined with " | ". The expected 3.0, 0.0 and 3.0 are the fixed units from
            // Put, and the first two fields are year level 1 and semester 1.
            Assert.Contains(lines, l => l.StartsWith("1 | 1 | " + s1 + " | Subject " + s1 + " | 3.0 | 0.0 | 3.0"));
            // s2 was put in semester 3, so its line starts with Summer and 1, just as the grid
            // shows it.
            Assert.Contains(lines, l => l.StartsWith("Summer | 1 | " + s2 + " |"));
            Ui.Run(preview.Close);
            Ui.Run(form.Close);
        }

        [Fact]
        public void Global_gets_the_program_and_year_buttons_while_Admin_and_Staff_stay_on_their_own_program()
        {
            // Creating a year and another program first makes sure the lookups have something to
            // show for every privilege.
            NewYear();
            NewProgram();
            var own = NewProgram();
            foreach (var privilege in new[] { "Global", "Admin", "Staff" })
            {
                var login = Session.OpenLogin();
                // Each user is tied to the id of the program in own, so Admin and Staff can be
                // checked against that code below.
                var main = Session.Login(login, Session.NewUser(privilege, 0, 1, 0, 0, Convert.ToString(Db.Scalar("SELECT id FROM courses WHERE course_code = @p0", own))), "secret");
                var form = OpenAcademe(main);
                var lue = Ui.Get<LookUpEdit>(form, "lueProgram");
                var shown = Ui.Run(() => new[] { "btnAddSubject", "btnAddProgram", "btnAcademicYearMan" }.Where(b => Ui.Get<SimpleButton>(form, b).Visible).ToArray());
                if (privilege == "Global")
                {
                    Assert.Equal(new[] { "btnAddSubject", "btnAddProgram", "btnAcademicYearMan" }, shown);
                    Assert.False(lue.ReadOnly);
                }
                else
                {
                    // Admin keeps Add Subject and the year button but loses Add Program, and Staff
                    // loses all three; both are locked to their own program.
                    Assert.Equal(privilege == "Admin" ? new[] { "btnAddSubject", "btnAcademicYearMan" } : new string[0], shown);
                    Assert.Equal(own, Ui.Run(() => lue.EditValue));
                    Assert.True(lue.ReadOnly);
                }
                Ui.Run(form.Close);
                // Logging out before the next privilege keeps the next login from reusing this
                // user's main form.
                Session.Logout(login, main);
            }
        }
    }
}
