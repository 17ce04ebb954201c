/*
 * Drives the Registrar screens through their controls and calls Scheduling, Academe, Faculty and
 * PublicData directly, then checks the results with plain SQL. The helpers build fixtures from the
 * bottom up: a program, its curriculum subjects, a schedule title with sections, and students.
 * Each fixture is keyed by a Db.Unique code so tests do not pick up each other's rows. Control
 * access is wrapped in Ui.Run. A click that raises a modal message is begun with Ui.Start and
 * finished by Ui.Answer. Grids that load behind a splash are read only after Idle. Requests
 * flattens a student's subjects_attended rows into one string that the request tests compare
 * exactly.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using JalbeZo.Dal;
using JalbeZo.Registrar;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// The Registrar page: Faculty, Schedule Management, Students Request Management, and the
    /// address, scheduling and subject-request calls that have no screen.
    /// </summary>
    public class RegistrarTests
    {
        #region helpers
        /// <summary>
        /// Waits until the form's splash is no longer visible and the extra condition also holds;
        /// what names the wait for Ui.WaitUntil. Passing () =&gt; true waits on the splash alone.
        /// </summary>
        static void Idle(Form form, Func<bool> also, string what) =>
            Ui.WaitUntil(() => !Ui.Get<SplashScreenManager>(form, "splashScreenManager1").IsSplashFormVisible && also(), what);


        /// <summary>
        /// Reads one column of every row as strings through Convert.ToString, so a DBNull cell
        /// becomes an empty string rather than throwing.
        /// </summary>
        static string[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();

        /// <summary>
        /// Shorthand for Ui.Get, which finds a control of the form by its designer name.
        /// </summary>
        static T Get<T>(Form form, string name) => Ui.Get<T>(form, name);

        /// <summary>Clicks once the button is enabled again (a dialog just closed may still hold the window disabled).</summary>
        static void Click(Form form, string button) =>
            Ui.WaitUntil(() => { var b = Get<SimpleButton>(form, button); if (!b.Enabled) return false; b.PerformClick(); return true; }, button);

        /// <summary>
        /// The click is begun with Ui.Start instead of Ui.Run because the message it raises stays
        /// open until answered. Ui.Answer then answers it and returns its text, which the tests
        /// compare. OK suits plain notices; callers pass No or Cancel where the screen asks a
        /// question.
        /// </summary>
        static string ClickAndAnswer(Form form, string button, DialogResult answer = DialogResult.OK)
        {
            Ui.Start(() => Get<SimpleButton>(form, button).PerformClick());
            return Ui.Answer(answer);
        }

        /// <summary>
        /// Reads the id back by code, so code must be unique; callers pass Db.Unique, otherwise the
        /// SELECT could return another program's id.
        /// </summary>
        static int NewProgram(string code)
        {
            Db.Scalar("INSERT INTO courses (course_code, course_description) VALUES (@p0, 'Registrar test')", code);
            return Convert.ToInt32(Db.Scalar("SELECT id FROM courses WHERE course_code = @p0", code));
        }

        /// <summary>A subject in the program's first year, semester sem (curriculum rows belong to Academe: plain SQL).</summary>
        static string NewSubject(int course, int sem, double units)
        {
            // The code is also stored as the description, and tests find the subject's class by
            // this code in grids and DataTable filters.
            var code = Db.Unique("RS");
            // The units go both to subjects.total_units and, below, to the curriculum row; the
            // request tests add them up against the 24-unit question.
            Db.Scalar("INSERT INTO subjects (code, description, total_units) VALUES (@p0, @p0, @p1)", code, units);
            // Every subject made here hangs off one fixed academic year. IGNORE keeps a repeat of
            // this insert from raising an error, and the SELECT below finds the year by its text
            // either way.
            Db.Scalar("INSERT IGNORE INTO academic_years (acad_year) VALUES ('2099-2100')");
            // Picks one subject row and one year row by filtering the cross join, always at year
            // level 1. sem is 1 or 2 for the regular semesters; 3 is the semester the request
            // screen lists under Summer and stores as 3.
            Db.Scalar("INSERT INTO course_subjects (course_id, subject_id, acad_year_id, year_level, semester, total_units) " +
                "SELECT @p0, s.id, y.id, 1, @p1, @p2 FROM subjects s, academic_years y WHERE s.code = @p3 AND y.acad_year = '2099-2100'", course, sem, units, code);
            return code;
        }

        /// <summary>A finalized first-year student of the program (students belong to another area: plain SQL); returns the number.</summary>
        static string NewStudent(int course)
        {
            // The unique student number is also written as the family name.
            var number = Db.Unique("RN");
            // The student is finalized and active, year level 1, semester 1. The request screen
            // therefore first lists the program's first-semester class for this student.
            Db.Scalar("INSERT INTO students (student_id, family_name, first_name, middle_name, sex, course_id, year_level, semester, is_finalized, is_active) " +
                "VALUES (@p0, @p0, 'Ana', 'Cruz', 'Female', @p1, 1, 1, 1, 1)", number, course);
            return number;
        }

        /// <summary>A title of the program's first year and semester with one section; returns the title id.</summary>
        static string NewSection(int course, int sem)
        {
            // Only the title name is made unique; year level "1" and type "Regular" are fixed for
            // every section made here.
            Scheduling.CreateTitle(course.ToString(), Db.Unique("Block "), sem.ToString(), "1", "Regular");
            // Rows[0] is the title just created only because each test uses a new program with no
            // other title of this semester, year and type.
            var id = Scheduling.GetScheduleParent(course.ToString(), sem.ToString(), "1", "Regular").Rows[0]["id"].ToString();
            // Adds section 1, one class per curriculum subject of that semester, just as
            // btnAddSection does on screen.
            Scheduling.CreateSchedule(id, course.ToString());
            // A semester with no curriculum subjects makes CreateSchedule fail, so a fixture built
            // without subjects stops here with the scheduler's own message.
            Assert.True(Scheduling.CreateScheduleIsGood, Scheduling.CreateScheduleErrorMessage);
            return id;
        }

        /// <summary>The class of subject code in section 1 under the title; its schedule set when given.</summary>
        static string Class(string title, string code, string schedule = null)
        {
            // Filters the title's classes to section 1 and the subject code. Indexing [0] throws
            // when there is no such class, for example when the subject's semester differs from
            // the title's.
            var id = Scheduling.GetSchedule(title).Select("section = 1 AND code = '" + code + "'")[0]["id"].ToString();
            // Sets schedule text only when one is given, with the first argument left empty.
            // Pieces are joined by ",\n", the same form the grid shows after a save.
            if (schedule != null) Scheduling.SaveSchedule("", schedule, id);
            return id;
        }

        /// <summary>
        /// Joins all of the student's subjects_attended rows into "classId@code status semester",
        /// sorted by subject code and separated by ", ". A class 15 of subject RS7 requested for
        /// summer reads "15@RS7 Requesting 3". With no rows GROUP_CONCAT gives NULL, which
        /// Convert.ToString turns into "".
        /// </summary>
        static string Requests(string student) => Convert.ToString(Db.Scalar(
            "SELECT GROUP_CONCAT(CONCAT(sa.class_schedule_id, '@', s.code, ' ', sa.status, ' ', sa.semester) ORDER BY s.code SEPARATOR ', ') " +
            "FROM subjects_attended sa JOIN students st ON st.id = sa.student_id JOIN course_subjects c ON c.id = sa.course_subject_id " +
            "JOIN subjects s ON s.id = c.subject_id WHERE st.student_id = @p0", student));

        /// <summary>Picks the student in the lookup the request screen opened.</summary>
        static void Pick(StudentLookUpForm lookup, string student)
        {
            // The lookup's student grid is searched by the student_id column.
            var view = Get<GridView>(lookup, "gvStudents");
            // The student's row must be loaded before it can be focused, so this waits for it as
            // well as for the splash.
            Idle(lookup, () => Ui.Row(view, "student_id", student) >= 0, "the student in the lookup");
            // Focusing the row and pressing Select happen in one Ui.Run, so the focused row is
            // still the student's when the button acts.
            Ui.Run(() => { view.FocusedRowHandle = Ui.Row(view, "student_id", student); Get<SimpleButton>(lookup, "btnSelect").PerformClick(); });
        }

        /// <summary>
        /// Leaves exactly the given class ids selected. Every selected row is cleared first, so
        /// rows ticked by an earlier step of the same test are not sent with the next request.
        /// </summary>
        static void Tick(GridView view, params string[] ids) => Ui.Run(() =>
        {
            foreach (var h in view.GetSelectedRows()) view.UnselectRow(h);
            foreach (var id in ids) view.SelectRow(Ui.Row(view, "id", id));
        });
        #endregion

        /// <summary>
        /// Covers the Faculty screen end to end: the empty-form refusal, an add with a barangay,
        /// the address text the list builds, an edit from the grid's context menu, and
        /// deactivation.
        /// </summary>
        [Fact]
        public void Faculty_are_added_with_a_barangay_edited_from_their_row_by_the_menu_and_deactivated_out_of_the_lists()
        {
            var main = Session.Developer();
            var form = Session.Open<FacultyManagementForm>(main, "btnFaculty");
            var view = Get<GridView>(form, "gvFaculty");
            var last = Db.Unique("Fac");
            // The first load of the list must finish before the add dialog is opened from it.
            Idle(form, () => true, "the faculty list");

            // Ui.Opens performs the click and returns the AddFacultyForm it brings up.
            var add = Ui.Opens<AddFacultyForm>(() => Get<SimpleButton>(form, "btnAddFaculty").PerformClick());
            var barangay = Get<LookUpEdit>(add, "lueBarangay");
            // Setting barangay.Text can only match an item once the lookup has its list, so this
            // waits for its data source.
            Idle(add, () => barangay.Properties.DataSource != null, "the barangays");
            // An empty form is refused with this message and nothing is saved.
            Assert.Equal("Please enter the first and last name.", ClickAndAnswer(add, "btnSave"));
            // The barangay is chosen by its full display text, the same text the list's address
            // column ends with.
            Ui.Run(() =>
            {
                add.txtFacultyID.Text = last; add.txtLastName.Text = last; add.txtFirstName.Text = "Ana";
                add.dtpBirthDate.DateTime = new DateTime(1980, 5, 17); add.cmbFacultyType.Text = "Part Time";
                add.txtHouseNo.Text = "12"; add.txtStreet.Text = "Rizal St."; barangay.Text = "Lahug, Cebu City, Cebu";
            });
            Assert.Equal("Faculty added.", ClickAndAnswer(add, "btnSave"));
            // The list is refreshed by hand before the new row is looked for.
            Click(form, "btnRefresh");
            Idle(form, () => Ui.Row(view, "last_name", last) >= 0, "the new faculty");
            // The address column joins house number, street and barangay text: "12" + " Rizal St."
            // + ", Lahug, Cebu City, Cebu".
            Assert.Equal("12 Rizal St., Lahug, Cebu City, Cebu", Ui.Run(() => view.GetRowCellValue(Ui.Row(view, "last_name", last), "address")));

            // Right-click, Edit Faculty: the dialog opens filled from the row, barangay included.
            var grid = Get<GridControl>(form, "dtFaculty");
            // The grid's context menu holds the Edit Faculty and Deactivate items clicked below.
            var menu = Get<PopupMenu>(form, "popupMenuGrid");
            // Control.OnMouseDown is protected, so it is invoked by reflection as a right click at
            // (5, 5), standing in for a user's right click before a menu item is pressed.
            Action rightClick = () => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            // The menu acts on the focused row, so the new faculty's row is focused first.
            Ui.Run(() => view.FocusedRowHandle = Ui.Row(view, "last_name", last));
            var edit = Ui.Opens<AddFacultyForm>(() => { rightClick(); menu.Menu.Items["tsEditFaculty"].PerformClick(); });
            var editBarangay = Get<LookUpEdit>(edit, "lueBarangay");
            // The barangay of the row fills in on its own; reading before it shows text would
            // compare an empty string.
            Idle(edit, () => editBarangay.Text != "", "the barangay of the row");
            // The birth date is compared as yyyy-MM-dd so that the time part of the DateTime plays
            // no part.
            Assert.Equal(new[] { last, last, "Ana", "Part Time", "12", "Rizal St.", "1980-05-17", "Lahug, Cebu City, Cebu" }, Ui.Run(() => new[] {
                edit.txtFacultyID.Text, edit.txtLastName.Text, edit.txtFirstName.Text, edit.cmbFacultyType.Text, edit.txtHouseNo.Text,
                edit.txtStreet.Text, edit.dtpBirthDate.DateTime.ToString("yyyy-MM-dd"), editBarangay.Text }));
            Ui.Run(() => edit.txtFirstName.Text = "Bea");
            Assert.Equal("Faculty updated.", ClickAndAnswer(edit, "btnSave"));
            // The wait ends once the list row's first name reads Bea.
            Idle(form, () => Convert.ToString(view.GetRowCellValue(Ui.Row(view, "last_name", last), "first_name")) == "Bea", "the edited row");
            // Exactly one faculty row has this last name, so the save updated the row rather than
            // adding a second one.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM faculty WHERE last_name = @p0", last));

            // Right-click, Deactivate: the faculty leaves this list and the instructor list (the same call).
            Ui.Run(() => view.FocusedRowHandle = Ui.Row(view, "last_name", last));
            // Deactivate raises a modal "Deactivated" notice, so the click is begun with Ui.Start
            // and answered next.
            Ui.Start(() => { rightClick(); menu.Menu.Items["tsDeactivate"].PerformClick(); });
            Assert.Equal("Deactivated", Ui.Answer());
            Idle(form, () => Ui.Row(view, "last_name", last) < 0, "the deactivated faculty to leave");
            // The Faculty class's list drops the name too, not only this grid.
            Assert.DoesNotContain(last, Column(new Faculty().GetFaculty(), "last_name"));
            // Closes the popup menu opened by the simulated right click along with the form.
            Ui.Run(() => { menu.Menu.Close(); form.Close(); });
        }

        [Fact]
        public void A_schedule_title_gets_a_section_per_subject_an_instructor_and_a_two_day_schedule_and_leaves_when_deactivated()
        {
            // The program has two first-semester subjects and one second-semester subject. Only
            // the first two become classes of a first-semester section, which gives the 2 and 4
            // row counts below.
            var course = NewProgram(Db.Unique("RP"));
            var first = NewSubject(course, 1, 3);
            NewSubject(course, 1, 3);
            NewSubject(course, 2, 3);
            var teacher = Db.Unique("Inst");
            // The instructor is added through the Faculty class with a last name, first name and
            // type only. The instructor column later shows it as "last, Lea".
            new Faculty().AddFaculty("", teacher, "Lea", "", "", DateTime.Today, "", "", "", "Full Time", "", "", "");
            // The id is kept so the instructor lookup can be set by value.
            var teacherId = Db.Scalar("SELECT id FROM faculty WHERE last_name = @p0", teacher);

            var main = Session.Developer();
            var form = Session.Open<ScheduleManagementForm>(main, "btnScheduleManagement");
            var titles = Get<GridView>(form, "gvTitles");
            var classes = Get<GridView>(form, "gvSchedule");
            // The program lookup must have its list before EditValue can select the new program.
            Idle(form, () => Get<LookUpEdit>(form, "lueProgram").Properties.DataSource != null, "the programs");
            // Index 0 of the semester, year level and type combos gives the first semester, so
            // only the two first-semester subjects make classes.
            Ui.Run(() =>
            {
                Get<LookUpEdit>(form, "lueProgram").EditValue = course;
                Get<ComboBoxEdit>(form, "cmbSemester").SelectedIndex = 0;
                Get<ComboBoxEdit>(form, "cmbYearLevel").SelectedIndex = 0;
                Get<ComboBoxEdit>(form, "cmbType").SelectedIndex = 0;
            });
            // A new program starts with no titles.
            Idle(form, () => titles.RowCount == 0, "no titles yet");
            // Creating a title with the title text still empty is refused with a "Please
            // choose..." message.
            Assert.StartsWith("Please choose", ClickAndAnswer(form, "btnCreateTitle"));
            Ui.Run(() => Get<TextEdit>(form, "txtTitle").Text = "Block A");
            Click(form, "btnCreateTitle");
            Idle(form, () => titles.RowCount == 1, "the new title");

            // A section: one class for each first-semester subject; a second section numbers 2.
            Click(form, "btnAddSection");
            // One section adds one class per first-semester subject: two rows. The second-semester
            // subject gets none.
            Idle(form, () => classes.RowCount == 2, "section 1");
            Click(form, "btnAddSection");
            // A second section adds two more rows, numbered section 2.
            Idle(form, () => classes.RowCount == 4, "section 2");
            Assert.Equal(new[] { "1", "1", "2", "2" }, Ui.Run(() => Enumerable.Range(0, 4).Select(h => classes.GetRowCellValue(h, "section").ToString()).ToArray()));

            Ui.Run(() =>
            {
                classes.FocusedRowHandle = Ui.Row(classes, "code", first);
                Get<LookUpEdit>(form, "lueInstructor").EditValue = teacherId;
                Get<MemoEdit>(form, "memoSchedule").Text = "TBA";
            });
            // "TBA" is not in day-and-time form, so the save is refused with the "Write each
            // schedule..." message.
            Assert.StartsWith("Write each schedule", ClickAndAnswer(form, "btnSaveSchedule"));
            // Two pieces on separate lines, MW 7:30 - 9:00 and F 1:00 - 2:00, split by
            // Environment.NewLine ("\r\n" on Windows).
            Ui.Run(() => Get<MemoEdit>(form, "memoSchedule").Text = "MW 7:30 - 9:00," + Environment.NewLine + "F 1:00 - 2:00");
            Click(form, "btnSaveSchedule");
            // The saved schedule reads back with "\n" between the pieces, so the "\r\n" typed
            // above is not kept as typed.
            Idle(form, () => Convert.ToString(classes.GetRowCellValue(Ui.Row(classes, "code", first), "schedule")) == "MW 7:30 - 9:00,\nF 1:00 - 2:00", "the schedule");
            // The class's instructor column shows the faculty as "last name, first name".
            Assert.Equal(teacher + ", Lea", Ui.Run(() => classes.GetRowCellValue(Ui.Row(classes, "code", first), "instructor")));

            // Deactivating the title empties both the title grid and the class grid.
            Assert.Equal("Deactivated", ClickAndAnswer(form, "btnDeactivateTitle"));
            Idle(form, () => titles.RowCount == 0 && classes.RowCount == 0, "the title to leave");
            Ui.Run(form.Close);
        }

        [Fact]
        public void Sections_need_an_active_title_and_a_curriculum_and_enrollment_offers_active_titles_only()
        {
            var course = NewProgram(Db.Unique("RP"));
            var code = NewSubject(course, 2, 3);
            // A semester-2 title with section 1, whose one class is the only class this program
            // offers.
            var title = NewSection(course, 2);
            // A first-semester title in a program whose only subject is in semester 2, so it has
            // nothing to schedule.
            Scheduling.CreateTitle(course.ToString(), "Empty", "1", "1", "Regular");
            // Rows[0] is the "Empty" title, the program's only first-semester title.
            var empty = Scheduling.GetScheduleParent(course.ToString(), "1", "1", "Regular").Rows[0]["id"].ToString();
            Scheduling.CreateSchedule(empty, course.ToString());
            // With no first-semester subjects the section is refused, and the error message gives
            // the reason.
            Assert.False(Scheduling.CreateScheduleIsGood);
            Assert.StartsWith("The program has no subjects", Scheduling.CreateScheduleErrorMessage);

            // Before deactivation the offered classes are exactly the sectioned title's one class;
            // the "Empty" title has no class to offer.
            var offered = Scheduling.GetScheduleForEnrollment(course.ToString(), "1");
            Assert.Equal(new[] { code }, Column(offered, "code"));
            // After deactivation the title offers nothing for enrollment.
            Scheduling.DeactivateTitle(0, title);
            Assert.True(Scheduling.DeactivateTitleIsGood);
            Assert.Equal(0, Scheduling.GetScheduleForEnrollment(course.ToString(), "1").Rows.Count);
            // A deactivated title also takes no new section.
            Scheduling.CreateSchedule(title, course.ToString());
            Assert.False(Scheduling.CreateScheduleIsGood);
        }

        [Fact]
        public void A_picked_student_requests_the_chosen_semesters_classes_stored_as_requesting_rows()
        {
            // The program code is kept to compare with the screen's txtProgram field.
            var code = Db.Unique("RP");
            var course = NewProgram(code);
            var first = NewSubject(course, 1, 3);
            var summerA = NewSubject(course, 3, 3);
            var summerB = NewSubject(course, 3, 2);
            // A first-semester title whose one class the screen lists first, and a summer title
            // with two classes.
            NewSection(course, 1);
            var summer = NewSection(course, 3);
            var student = NewStudent(course);

            var main = Session.Developer();
            // OpenRequests returns the lookup; the request screen behind it is the last
            // StudentRequestForm open.
            var lookup = Session.OpenRequests(main);
            var form = Ui.Run(() => Application.OpenForms.OfType<StudentRequestForm>().Last());
            var view = Get<GridView>(form, "gvSubjects");
            Pick(lookup, student);
            // At first only the first-semester class shows, matching the student's semester 1.
            Ui.WaitUntil(() => Ui.Row(view, "code", first) == 0 && view.RowCount == 1, "the first semester's class");
            // The header fields come from the student row made by NewStudent, with the program
            // shown by its code.
            Assert.Equal(new[] { student, code, "1", "Ana", "Female" }, Ui.Run(() =>
                new[] { "txtStudentId", "txtProgram", "txtYearLevel", "txtFirstName", "txtSex" }.Select(t => Get<TextEdit>(form, t).Text).ToArray()));

            // Choosing Summer opens the lookup again, then lists that semester's classes.
            Pick(Ui.Opens<StudentLookUpForm>(() => Get<ComboBoxEdit>(form, "cmbSemester").Text = "Summer"), student);
            Ui.WaitUntil(() => view.RowCount == 2 && Ui.Row(view, "code", summerA) >= 0, "the summer classes");
            // Section 1 class ids of the two summer subjects, the rows to tick.
            string a = Class(summer, summerA), b = Class(summer, summerB);
            Tick(view, a, b);
            // The message is answered No; the request is stored anyway and the screen closes by
            // itself.
            Assert.StartsWith("Subjects Requested!", ClickAndAnswer(form, "btnRequest", DialogResult.No));
            Ui.WaitUntil(() => form.IsDisposed, "the screen to close");
            // Builds the expected string the same way Requests does: sorted by code with ordinal
            // comparison, each entry "id@code Requesting 3", where 3 is the summer semester.
            Assert.Equal(string.Join(", ", new[] { a + "@" + summerA, b + "@" + summerB }.OrderBy(r => r.Split('@')[1], StringComparer.Ordinal)
                .Select(r => r + " Requesting 3")), Requests(student));
        }

        [Fact]
        public void A_request_refuses_a_duplicate_code_and_a_piece_shared_by_two_subjects_and_asks_past_24_units()
        {
            var code = Db.Unique("RP");
            var course = NewProgram(code);
            // 12 and 13 units add up to 25, one over the 24 units past which the screen asks
            // first.
            var big = NewSubject(course, 1, 12);
            var other = NewSubject(course, 1, 13);
            var title = NewSection(course, 1);
            // Calling CreateSchedule again on the same title adds section 2, one more class per
            // subject.
            Scheduling.CreateSchedule(title, course.ToString());
            // The section 1 classes share the piece MW 7:30 - 9:00 and differ on the second line
            // (F against Th).
            var big1 = Class(title, big, "MW 7:30 - 9:00,\nF 1:00 - 2:00");
            var other1 = Class(title, other, "MW 7:30 - 9:00,\nTh 1:00 - 2:00");
            var big2 = Scheduling.GetSchedule(title).Select("section = 2 AND code = '" + big + "'")[0]["id"].ToString();
            var other2 = Scheduling.GetSchedule(title).Select("section = 2 AND code = '" + other + "'")[0]["id"].ToString();
            // Section 2 of the second subject gets only F 1:00 - 2:00, which equals one piece of
            // big1. big2 keeps the schedule it was created with.
            Scheduling.SaveSchedule("", "F 1:00 - 2:00", other2);
            var student = NewStudent(course);

            var main = Session.Developer();
            var lookup = Session.OpenRequests(main);
            var form = Ui.Run(() => Application.OpenForms.OfType<StudentRequestForm>().Last());
            var view = Get<GridView>(form, "gvSubjects");
            Pick(lookup, student);
            // Four rows: two subjects times two sections.
            Ui.WaitUntil(() => view.RowCount == 4, "the classes");

            // The same subject in two sections is refused before the schedules are looked at.
            Tick(view, big1, big2);
            Assert.Equal("Duplicate subject is not allowed!", ClickAndAnswer(form, "btnRequest"));

            // A piece shared with a two-day or a one-day schedule is told once, and nothing is asked or sent.
            Tick(view, big1, other1);
            // big1 and other1 share MW 7:30 - 9:00.
            Assert.Equal("Overlapping Schedule", ClickAndAnswer(form, "btnRequest"));
            Tick(view, big1, other2);
            // big1 and other2 share F 1:00 - 2:00, a one-day schedule against a two-day one.
            Assert.Equal("Overlapping Schedule", ClickAndAnswer(form, "btnRequest"));
            // Neither refusal stored a row.
            Assert.Equal("", Requests(student));

            // 25 units with no shared piece: the screen asks first.
            Tick(view, big2, other1);
            // big2 and other1 total 12 + 13 = 25 units. Answering Cancel to the question sends
            // nothing.
            Assert.StartsWith("Total Units Exceed", ClickAndAnswer(form, "btnRequest", DialogResult.Cancel));
            Assert.Equal("", Requests(student));

            // One two-day subject alone overlaps nothing.
            Tick(view, big1);
            // 12 units alone pass the duplicate, overlap and unit checks. Answering No still
            // stores the request.
            Assert.StartsWith("Subjects Requested!", ClickAndAnswer(form, "btnRequest", DialogResult.No));
            Assert.Equal(big1 + "@" + big + " Requesting 1", Requests(student));
        }

        [Fact]
        public void Requests_are_stored_all_or_nothing_and_read_back_by_status_and_no_longer_offered()
        {
            var code = Db.Unique("RP");
            var course = NewProgram(code);
            string s1 = NewSubject(course, 1, 3), s2 = NewSubject(course, 1, 3);
            var title = NewSection(course, 1);
            string c1 = Class(title, s1), c2 = Class(title, s2);
            var student = NewStudent(course);

            // The list is "class@code" pairs joined by '@'. The second pair names class c2 with
            // subject s1, but c2 is s2's class, so it matches no offered class. The whole call
            // fails, and the valid first pair is not stored either.
            Academe.RequestSubject(student, code, "Requesting", c1 + "@" + s1 + "@" + c2 + "@" + s1, "1");
            Assert.False(Academe.RequestSubjectIsGood);
            Assert.Contains("is not offered to " + code, Academe.RequestSubjectErrorMessage);
            // A program code other than the student's is refused as well.
            Academe.RequestSubject(student, "OTHER", "Requesting", c1 + "@" + s1, "1");
            Assert.False(Academe.RequestSubjectIsGood);
            // Neither failed call left a row, so the store is all or nothing.
            Assert.Equal("", Requests(student));

            Academe.RequestSubject(student, code, "Requesting", c1 + "@" + s1, "1");
            Assert.True(Academe.RequestSubjectIsGood, Academe.RequestSubjectErrorMessage);
            // GetStudentSubjectRequest filters by status: s1 is Requesting and nothing is
            // Enrolled.
            Assert.Equal(new[] { s1 }, Column(Academe.GetStudentSubjectRequest(student, "Requesting"), "code"));
            Assert.Equal(0, Academe.GetStudentSubjectRequest(student, "Enrolled").Rows.Count);
            // The subjects still offered for the term leave out the requested s1, leaving only s2.
            Assert.Equal(new[] { s2 }, Column(Academe.GetSubjectRequest(student, course, "1", "1"), "code"));
        }

        [Fact]
        public void An_additional_subject_is_added_once_as_enrolled_and_removed_by_its_row_of_that_student_only()
        {
            var course = NewProgram(Db.Unique("RP"));
            var s1 = NewSubject(course, 1, 3);
            var c1 = Class(NewSection(course, 1), s1);
            string student = NewStudent(course), stranger = NewStudent(course);

            // The class id is passed as an int, and the class is stored directly as Enrolled.
            Academe.AdditionalSubject(student, Convert.ToInt32(c1));
            Assert.True(Academe.AdditionalSubjectIsGood, Academe.AdditionalSubjectErrorMessage);
            // Adding the same class again for the same student is refused.
            Academe.AdditionalSubject(student, Convert.ToInt32(c1));
            Assert.False(Academe.AdditionalSubjectIsGood);
            // An empty status returns the student's rows of every status.
            var rows = Academe.GetStudentSubjectRequest(student, "");
            Assert.Equal(new[] { "Enrolled" }, Column(rows, "status"));

            var row = Convert.ToInt32(rows.Rows[0]["id"]);
            // The row id paired with another student's number: the call reports success, yet the
            // check below shows the row stays.
            Academe.RemoveSubject(stranger, row);
            Assert.True(Academe.RemoveSubjectIsGood);
            Assert.Equal(c1 + "@" + s1 + " Enrolled 1", Requests(student));
            // Only the owning student's number removes the row.
            Academe.RemoveSubject(student, row);
            Assert.Equal("", Requests(student));
        }

        [Fact]
        public void Addresses_are_seeded_added_renamed_and_deleted_with_what_they_hold()
        {
            // Selects the test database before the first call below.
            Db.UseTestDatabase();
            // Table 3 of GetAddress holds barangays with their "barangay, town, province" text; a
            // seeded one is present.
            Assert.Contains("Cogon, Tagbilaran City, Bohol", Column(PublicData.GetAddress().Tables[3], "address"));

            var data = new PublicData();
            string province = Db.Unique("Prov"), town = Db.Unique("Town");
            // Parent ids go by position (province, municipality, then the third); a province has
            // no parent, so all are 0.
            data.AddAddress(0, 0, 0, province, "Province");
            var p = Convert.ToInt32(Db.Scalar("SELECT id FROM provinces WHERE name = @p0", province));
            // A municipality takes its province id in the first position.
            data.AddAddress(p, 0, 0, town, "Municipality");
            var m = Convert.ToInt32(Db.Scalar("SELECT id FROM municipalities WHERE name = @p0", town));
            // A barangay takes its municipality id in the second position.
            data.AddAddress(0, m, 0, "Old", "Barangay");
            var b = Convert.ToInt32(Db.Scalar("SELECT id FROM barangays WHERE municipality_id = @p0", m));
            // Renames the barangay found by id in the third position to "New".
            data.EditAddress(0, 0, b, 0, "New", "Barangay");
            Assert.True(data.EditAddressSuccessfull, data.EditAddressError);
            // The full address text follows the rename, built from the barangay, town and province
            // names.
            Assert.Contains("New, " + town + ", " + province, Column(PublicData.GetAddress().Tables[3], "address"));

            // "Country" is not one of the address levels, so the add fails.
            data.AddAddress(p, 0, 0, "X", "Country");
            Assert.False(data.AddAddressSuccessfull);
            // Deleting the province also deletes the town and barangay under it: the three counts
            // add up to 0.
            data.DeleteAddress(p, 0, 0, "Province");
            Assert.True(data.DeleteAddressSuccessfull, data.DeleteAddressError);
            Assert.Equal(0L, Db.Scalar("SELECT (SELECT COUNT(*) FROM provinces WHERE id = @p0) + (SELECT COUNT(*) FROM municipalities WHERE id = @p1) + " +
                "(SELECT COUNT(*) FROM barangays WHERE id = @p2)", p, m, b));
        }
    }
}
