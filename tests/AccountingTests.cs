/*
 * Integration tests for accounting and cashiering that drive the real windows and the data layer,
 * then check the results both on screen and in the database. The helpers create a program,
 * students and bill items under unique codes, save per-term settings, and read settings back as
 * sorted id lists so that comparisons do not depend on row order. UI tests open a window from the
 * developer's main window, wait for its background loads, click buttons, read the message-box
 * answer and close the window in a finally block. Data-layer tests call the DAL directly and
 * assert its status flag after each call.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using JalbeZo.Accounting;
using JalbeZo.Cashiering;
using JalbeZo.Dal;
using Xunit;

namespace JalbeZo.Tests
{
    /// <summary>
    /// Accounting (bill items, settings, a student's bill) and Cashiering (payments, balances).
    /// </summary>
    public class AccountingTests
    {
        /// <summary>
        /// Returns the id of the new program row and gives back its unique code, because the
        /// accounting window's program lookup is set by code rather than by id.
        /// </summary>
        private static int Course(out string code)
        {
            code = Db.Unique("C");
            return Db.Insert("INSERT INTO courses (course_code, course_description) VALUES (@p0, @p1)", code, "Program " + code);
        }

        /// <summary>An enrolled student of the program in that year level and semester.</summary>
        private static int Student(int course, int year = 1, int sem = 1)
        {
            // The unique value fills both student_id and family_name, and is_finalized and
            // is_active are both 1, which is the same filter the student count in the accounting
            // test uses.
            return Db.Insert("INSERT INTO students (student_id, family_name, first_name, course_id, year_level, semester, " +
                "is_finalized, is_active) VALUES (@p0, @p0, 'Test', @p1, @p2, @p3, 1, 1)", Db.Unique("S"), course, year, sem);
        }

        /// <summary>
        /// Saves through Payments.SavePayment and asserts success, then reads the id back by code
        /// because the save does not return it. The default parent of 0 is the value the management
        /// test also types for an item with no parent.
        /// </summary>
        private static int Bill(decimal amount, int parent = 0)
        {
            var code = Db.Unique("B");
            Payments.SavePayment(0, code, "Item " + code, amount, parent, 0);
            Assert.True(Payments.SavePaymentIsGood, Payments.SavePaymentErrorMessage);
            return Convert.ToInt32(Db.Scalar("SELECT id FROM bills WHERE code = @p0", code));
        }

        /// <summary>
        /// Builds the one-column "id" table that SaveAccountingSettings takes as its list of ticked
        /// bills.
        /// </summary>
        private static DataTable Table(params int[] bills)
        {
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));
            foreach (var b in bills) table.Rows.Add(b);
            return table;
        }

        private static void Set(int course, int year, int sem, int mode, params int[] bills)
        {
            // The DAL takes semester before year level, the reverse of this helper's order. The
            // mode decides whether rows are added or replaced: the split test shows 0 keeping the
            // existing rows and 1 replacing them.
            AccountingDal.SaveAccountingSettings(course.ToString(), sem.ToString(), year.ToString(), mode, Table(bills));
            Assert.True(AccountingDal.SaveAccountingSettingsIsGood, AccountingDal.SaveAccountingSettingsErrorMessage);
        }

        private static string Settings(int course, int year, int sem)
        {
            // GROUP_CONCAT ordered by bill_id yields a list such as "4,7", the same shape that Ids
            // produces, so the two can be compared as plain strings.
            return Convert.ToString(Db.Scalar("SELECT GROUP_CONCAT(bill_id ORDER BY bill_id) FROM accounting_settings " +
                "WHERE course_id = @p0 AND year_level = @p1 AND semester = @p2", course, year, sem));
        }

        /// <summary>
        /// Sorts numerically before joining, so Ids(7, 4) gives "4,7", and an empty call gives "".
        /// </summary>
        private static string Ids(params int[] ids) => string.Join(",", ids.OrderBy(i => i));


        private static object Cell(GridView view, int handle, string field) => Ui.Run(() => view.GetRowCellValue(handle, field));

        /// <summary>No background job of the window is running (its wait box is closed).</summary>
        private static bool Idle(Form form) => Ui.Get<SplashScreenManager>(form, "splashScreenManager1").WaitForm == null;

        /// <summary>Clicks a button whose job ends with a message box and a reload of the grid; returns the
        /// message once the grid shows the reloaded rows and the window is idle.</summary>
        private static string Click(Form form, string button, GridView reloaded)
        {
            // The reload is detected by a change of the DataSource reference, which also works
            // after an edit that leaves the row count the same. Idle is required as well, because
            // a new source can arrive before the job's wait box closes.
            var before = Ui.Run(() => reloaded.GridControl.DataSource);
            // The click is started rather than run so that the test can go on to Ui.Answer and
            // collect the text of the message box the job shows.
            Ui.Start(() => Ui.Get<SimpleButton>(form, button).PerformClick());
            var text = Ui.Answer();
            Ui.WaitUntil(() => reloaded.GridControl.DataSource != before && Idle(form), "the reload");
            return text;
        }

        /// <summary>
        /// Used for validation paths, which show a message but do not reload the grid, so there is
        /// nothing to wait for afterwards.
        /// </summary>
        private static string Message(Form form, string button)
        {
            Ui.Start(() => Ui.Get<SimpleButton>(form, button).PerformClick());
            return Ui.Answer();
        }

        [Fact]
        public void Management_adds_an_item_and_a_sub_item_edits_one_and_deactivates_a_parent_with_its_sub_items()
        {
            var main = Session.Developer();
            var form = Session.Open<AccountingManagementForm>(main, "btnAccountingManagement");
            try
            {
                var gv = Ui.Get<GridView>(form, "gvBills");
                var parentBox = Ui.Get<LookUpEdit>(form, "lueParent");
                // Nothing is typed until the first load has filled the parent lookup and the wait
                // box has closed.
                Ui.WaitUntil(() => parentBox.Properties.DataSource != null && Idle(form), "the bill items");
                string parent = Db.Unique("P"), sub = Db.Unique("S");
                // Fills all four inputs in one UI call. The last argument is 0 for a top-level
                // item or a bill id for a sub-item.
                Action<string, string, string, object> type = (code, name, amount, mother) => Ui.Run(() =>
                {
                    Ui.Get<TextEdit>(form, "txtCode").Text = code;
                    Ui.Get<TextEdit>(form, "txtName").Text = name;
                    Ui.Get<TextEdit>(form, "txtAmount").Text = amount;
                    parentBox.EditValue = mother;
                });

                type(parent, "Miscellaneous", "0", 0);
                Assert.Equal("Bill item added.", Click(form, "btnAdd", gv));
                // The new parent's id is read from the database so it can be chosen as the
                // sub-item's parent.
                var parentId = Convert.ToInt32(Db.Scalar("SELECT id FROM bills WHERE code = @p0", parent));
                type(sub, "Library", "150.50", parentId);
                Assert.Equal("Bill item added.", Click(form, "btnAdd", gv));
                Assert.Equal(parentId, Convert.ToInt32(Db.Scalar("SELECT parent_id FROM bills WHERE code = @p0", sub)));

                // Ui.Row finds the row handle by column value. Focusing that row makes Edit apply
                // to the sub-item.
                Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "code", sub));
                Assert.Equal("Miscellaneous", Cell(gv, Ui.Row(gv, "code", sub), "parent_name"));
                type(sub, "Library Fee", "175", parentId);
                Assert.Equal("Bill item saved.", Click(form, "btnEdit", gv));
                // The amount is stored with two decimals, so the typed "175" reads back as 175.00.
                Assert.Equal("Library Fee|175.00|" + parentId, Db.Scalar("SELECT CONCAT_WS('|', name, amount, parent_id) FROM bills WHERE code = @p0", sub));

                // "1O0" contains a letter O rather than a zero, so the amount is not numeric and
                // only the validation message appears.
                type(sub, "Library Fee", "1O0", parentId);
                Assert.Equal("Enter the code, the name and a numeric amount.", Message(form, "btnAdd"));

                Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "code", parent));
                Assert.Equal("Deactivated", Click(form, "btnDeactivate", gv));
                // A sum of 0 over both codes shows that deactivating the parent also deactivated
                // its sub-item.
                Assert.Equal(0m, Convert.ToDecimal(Db.Scalar("SELECT SUM(is_active) FROM bills WHERE code IN (@p0, @p1)", parent, sub)));
                // Both rows still exist, so deactivation keeps the rows instead of deleting them.
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM bills WHERE code IN (@p0, @p1)", parent, sub));
            }
            finally
            {
                // Closed in finally so that a failed assertion does not leave the window open.
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void Settings_tick_the_items_of_a_program_semester_and_year_level_and_a_second_save_replaces_them()
        {
            int course = Course(out _), a = Bill(100), b = Bill(200), c = Bill(300);
            var main = Session.Developer();
            var form = Session.Open<AccountingSettingsForm>(main, "btnAccountingSettings");
            try
            {
                var gv = Ui.Get<GridView>(form, "gvSettings");
                var program = Ui.Get<LookUpEdit>(form, "lueProgram");
                // Waits for the program lookup to show a value before choosing the term.
                Ui.WaitUntil(() => program.Text != "" && Idle(form), "the programs");
                // Index 1 is semester 2, as the saved settings checked below show. The year-level
                // combo is left as it is, which is year level 1.
                Ui.Run(() => Ui.Get<ComboBoxEdit>(form, "cmbSemester").SelectedIndex = 1);
                Ui.WaitUntil(() => Idle(form));
                Ui.Run(() => program.EditValue = course);
                // At least three rows are expected because bills from other tests may also be
                // listed.
                Ui.WaitUntil(() => Idle(form) && gv.RowCount >= 3, "the settings");

                // Saving with no row selected only shows this message.
                Assert.Equal("Tick the bill items that apply.", Message(form, "btnSave"));

                // Selected grid rows are the ticked bill items.
                Ui.Run(() => { gv.SelectRow(Ui.Row(gv, "id", a)); gv.SelectRow(Ui.Row(gv, "id", b)); });
                Assert.Equal("Settings saved.", Click(form, "btnSave", gv));
                Assert.Equal(Ids(a, b), Settings(course, 1, 2));
                foreach (var year in new[] { 1, 0 })
                {
                    Ui.Run(() => Ui.Get<ComboBoxEdit>(form, "cmbYearLevel").SelectedIndex = year);
                    Ui.WaitUntil(() => Idle(form));
                    // Compares row handles. With index 1 (year level 2) nothing was saved, so no
                    // row is selected and the result is "". Back at index 0 (year level 1), the
                    // rows of a and b are selected again.
                    Assert.Equal(year == 1 ? "" : Ids(Ui.Row(gv, "id", a), Ui.Row(gv, "id", b)), Ids(Ui.Run(() => gv.GetSelectedRows())));
                }

                // Unticking a and ticking c, then saving again, must leave exactly b and c, so the
                // second save replaces the first.
                Ui.Run(() => { gv.UnselectRow(Ui.Row(gv, "id", a)); gv.SelectRow(Ui.Row(gv, "id", c)); });
                Assert.Equal("Settings saved.", Click(form, "btnSave", gv));
                Assert.Equal(Ids(b, c), Settings(course, 1, 2));
            }
            finally
            {
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void Saving_settings_splits_the_text_value_into_one_row_per_bill_in_its_year_level_and_semester()
        {
            // Switches to the test database before any rows are created.
            Db.UseTestDatabase();
            int course = Course(out _), a = Bill(10), b = Bill(20), c = Bill(30), d = Bill(40);

            Set(course, 2, 3, 1, a, b, c);
            Assert.Equal(Ids(a, b, c), Settings(course, 2, 3));
            // Three ticked bills produce three rows for the program, one row per bill.
            Assert.Equal(3L, Db.Scalar("SELECT COUNT(*) FROM accounting_settings WHERE course_id = @p0", course));
            // Arguments are program, semester "3", then year level "2". Rows with is_set = 1 are
            // the saved bills.
            var got = AccountingDal.GetAccountingSettings(course.ToString(), "3", "2").Tables[0].Rows.Cast<DataRow>();
            Assert.Equal(Ids(a, b, c), Ids(got.Where(r => Convert.ToInt32(r["is_set"]) == 1).Select(r => Convert.ToInt32(r["id"])).ToArray()));

            // Worked through: mode 0 with d keeps a, b and c and adds d; mode 1 with d then leaves
            // only d.
            Set(course, 2, 3, 0, d);
            Assert.Equal(Ids(a, b, c, d), Settings(course, 2, 3));
            Set(course, 2, 3, 1, d);
            Assert.Equal(Ids(d), Settings(course, 2, 3));
        }

        [Fact]
        public void Accounting_lists_students_by_program_and_year_level_and_a_special_item_changes_one_students_bill_only()
        {
            // Two first-year students are expected in the filtered list. The second-year student
            // added next must be excluded.
            int course = Course(out var code), first = Student(course), other = Student(course);
            Student(course, 2);
            // lab is a sub-item of misc. special is not in any setting and only reaches a bill by
            // being added to one student.
            int misc = Bill(100), lab = Bill(250, misc), special = Bill(40);
            Set(course, 1, 1, 1, misc, lab);
            // The unfiltered list is expected to show every finalized, active student in the
            // database.
            var all = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM students WHERE is_finalized = 1 AND is_active = 1"));

            var main = Session.Developer();
            var form = Session.Open<AccountingForm>(main, "btnAccounting");
            try
            {
                var gv = Ui.Get<GridView>(form, "gvAccounting");
                Ui.WaitUntil(() => gv.RowCount == all && Idle(form), "every student under All");
                Ui.Run(() => { Ui.Get<LookUpEdit>(form, "lueSchoolYear").EditValue = 1; Ui.Get<LookUpEdit>(form, "lueProgram").EditValue = code; });
                // Only the program's two first-year students remain, so the second-year student is
                // filtered out.
                Ui.WaitUntil(() => gv.RowCount == 2, "the program's first years");
                Assert.Equal(Ids(first, other), Ids(Ui.Run(() => Enumerable.Range(0, 2).Select(h => Convert.ToInt32(gv.GetRowCellValue(h, "id"))).ToArray())));

                Ui.Run(() => gv.FocusedRowHandle = Ui.Row(gv, "id", first));
                var dlg = Ui.Opens<StudentAccountingSetting>(() => Ui.Get<SimpleButton>(form, "btnStudentAccountingSetting").PerformClick());
                var bill = Ui.Get<GridView>(dlg, "gvBill");
                // The student's bill starts with the two items from the settings, misc and lab.
                Ui.WaitUntil(() => bill.RowCount == 2 && Idle(dlg), "the student's bill");
                Assert.Equal(code, Ui.Run(() => dlg.lblProgram.Text));
                Ui.Run(() => Ui.Get<LookUpEdit>(dlg, "lueBill").EditValue = special);
                Assert.Equal("Special item added.", Click(dlg, "btnAddSpecial", bill));
                Assert.Equal(3, Ui.Run(() => bill.RowCount));
                Assert.Equal("Special", Cell(bill, Ui.Row(bill, "id", special), "charged_as"));
                // 100 + 250 + 40 = 390, formatted with N2 in the current culture, matching the
                // label.
                Assert.Equal("Total: " + 390m.ToString("N2"), Ui.Run(() => Ui.Get<LabelControl>(dlg, "lblTotal").Text));

                // Read through the DAL: the other student's bill is still only misc and lab, so
                // the special item changed one bill only.
                var others = AccountingDal.GetStudentsAccounting(other.ToString(), "", "", "").Tables[0].Rows.Cast<DataRow>();
                Assert.Equal(Ids(misc, lab), Ids(others.Select(r => Convert.ToInt32(r["id"])).ToArray()));

                Ui.Run(() => bill.FocusedRowHandle = Ui.Row(bill, "id", misc));
                // misc comes from the settings, so removing it is refused.
                Assert.Equal("Only a special item can be removed here.", Message(dlg, "btnRemoveSpecial"));
                Ui.Run(() => bill.FocusedRowHandle = Ui.Row(bill, "id", special));
                Assert.Equal("Special item removed.", Click(dlg, "btnRemoveSpecial", bill));
                Assert.Equal(2, Ui.Run(() => bill.RowCount));
            }
            finally
            {
                // Closes any student dialog still open before the main window. ToArray copies the
                // list first because closing a form changes Application.OpenForms.
                Ui.Run(() => { foreach (var f in Application.OpenForms.OfType<StudentAccountingSetting>().ToArray()) f.Close(); form.Close(); });
            }
        }

        [Fact]
        public void Payments_list_what_students_owe_and_each_payment_lowers_the_balance()
        {
            int course = Course(out _), tuition = Bill(1000), lab = Bill(500);
            // Settings and student are both in year level 2, semester 2, so 1000 + 500 = 1500 is
            // owed.
            Set(course, 2, 2, 1, tuition, lab);
            int student = Student(course, 2, 2);

            var main = Session.Developer();
            var form = Session.Open<PaymentsForm>(main, "btnPayments");
            try
            {
                var gv = Ui.Get<GridView>(form, "gvStudents");
                var paid = Ui.Get<GridView>(form, "gvPayments");
                var program = Ui.Get<LookUpEdit>(form, "lueProgram");
                Ui.WaitUntil(() => program.Text != "" && Idle(form), "the programs");
                // Index 1 in both combos selects semester 2 and year level 2. The window is waited
                // on after each change.
                foreach (var box in new[] { "cmbSemester", "cmbYearLevel" })
                {
                    Ui.Run(() => Ui.Get<ComboBoxEdit>(form, box).SelectedIndex = 1);
                    Ui.WaitUntil(() => Idle(form));
                }
                Ui.Run(() => program.EditValue = course);
                Ui.WaitUntil(() => gv.RowCount == 1 && Idle(form), "the student");
                Assert.Equal(student, Convert.ToInt32(Cell(gv, 0, "id")));
                Assert.Equal(1500m, Convert.ToDecimal(Cell(gv, 0, "balance")));

                var amount = Ui.Get<TextEdit>(form, "txtAmount");
                // An empty amount and a non-numeric amount each stop the payment with their own
                // message.
                Assert.Equal("Enter the payment amount.", Message(form, "btnPay"));
                Ui.Run(() => amount.Text = "12x");
                Assert.Equal("The payment amount must be a number.", Message(form, "btnPay"));

                Ui.Run(() => amount.Text = "600");
                // 1500 − 600 = 900. The next payment gives 900 − 250.50 = 649.50.
                Assert.Equal("Payment saved. Remaining balance: " + 900m.ToString("N2"), Click(form, "btnPay", gv));
                Assert.Equal(1, Ui.Run(() => paid.RowCount));
                Assert.Equal(900m, Convert.ToDecimal(Cell(gv, 0, "balance")));
                Ui.Run(() => amount.Text = "250.50");
                Assert.Equal("Payment saved. Remaining balance: " + 649.50m.ToString("N2"), Click(form, "btnPay", gv));
                Assert.Equal(2, Ui.Run(() => paid.RowCount));
                Assert.Equal(649.50m, Convert.ToDecimal(Cell(gv, 0, "balance")));
                // Each payment row stores its amount and the balance left after it, listed in
                // insertion order.
                Assert.Equal("600.00/900.00,250.50/649.50", Db.Scalar("SELECT GROUP_CONCAT(payment_amount, '/', remaining_balance ORDER BY id) " +
                    "FROM payments WHERE student_id = @p0 AND semester = 2", student));
            }
            finally
            {
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void The_balance_counts_special_and_active_items_and_only_the_payments_of_the_current_term()
        {
            Db.UseTestDatabase();
            int course = Course(out _), tuition = Bill(800), special = Bill(70);
            Set(course, 1, 1, 1, tuition);
            Set(course, 1, 2, 1, tuition);
            int student = Student(course);
            // Adds the special bill item to this student only, so the bill is 800 + 70 = 870.
            AccountingDal.AddStudentAccounting(student.ToString(), special.ToString(), 0);
            Assert.True(AccountingDal.AddStudentAccountingIsGood, AccountingDal.AddStudentAccountingErrorMessage);
            // Pays 300 and records 570 as the remaining balance, which is 870 − 300.
            new CashieringPayments().AddStudentPayment(student.ToString(), "300", "570");
            Assert.True(CashieringPayments.AddStudentPaymentIsGood, CashieringPayments.AddStudentPaymentErrorMessage);
            // Reads columns 6 onward of the first student row in the given semester, formatted as
            // total/paid/balance.
            Func<string, string> owed = sem => string.Join("/", CashieringPayments.GetStudentLists(course.ToString(), sem, "1").Rows[0]
                .ItemArray.Skip(6).Select(v => Convert.ToDecimal(v).ToString("0.00")));
            Assert.Equal("870.00/300.00/570.00", owed("1"));

            // In semester 2 the total is still 870, but the semester-1 payment no longer counts,
            // so nothing is paid and 870 is owed.
            Db.Scalar("UPDATE students SET semester = 2 WHERE id = @p0", student);
            Assert.Equal("870.00/0.00/870.00", owed("2"));
            // Deactivating the special bill item drops it from the total, giving 800.
            Payments.DeactivatePayment(special);
            Assert.True(Payments.DeactivatePaymentIsGood, Payments.DeactivatePaymentErrorMessage);
            Assert.Equal("800.00/0.00/800.00", owed("2"));
            // The payment history still holds the one payment, even though it is not counted
            // toward the current term's balance.
            Assert.Equal(1, CashieringPayments.GetStudentPayments(student.ToString()).Rows.Count);
        }
    }
}
