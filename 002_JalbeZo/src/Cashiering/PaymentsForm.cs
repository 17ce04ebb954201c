/*
 * Runs a cashier's payment screen through four background workers that follow one another. Showing
 * the form loads the programs, and setting the first one raises Filter_EditValueChanged, which
 * loads the students of the chosen program, semester and year level; the student load then loads
 * the focused student's payments. A payment takes its remaining balance from the grid's balance
 * minus the amount, saves both, and reloads the students so the totals and payments shown are
 * current. Workers read inputs set in form fields on the UI thread, and each completed handler
 * reads the outcome from class-level IsGood flags and error messages.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Cashiering
{
    /// <summary>
    /// The enrolled students of a program, semester and year level with their bill, payments and
    /// balance; the chosen student's payments, and a new payment, saved with the balance it leaves.
    /// </summary>
    public partial class PaymentsForm : DevExpress.XtraEditors.XtraForm
    {
        private bool loadingIsAlreadyShowing = false;
        /// <summary>
        /// True while the student grid is rebound, so FocusedRowChanged events raised by binding
        /// and refocusing do not each start a payments load; LoadPayments then runs once.
        /// </summary>
        private bool binding = false;
        private DataSet YearCourse = new DataSet();
        private DataTable Students = new DataTable();
        private DataTable StudentPayments = new DataTable();
        private CashieringPayments cp = new CashieringPayments();
        /// <summary>
        /// Inputs the workers read; each is set on the UI thread just before its worker starts.
        /// </summary>
        private string CourseId, Semester, YearLevel, StudentId;
        /// <summary>
        /// Balance comes from the focused student's row, Amount from the text box, and Remaining is
        /// Balance minus Amount.
        /// </summary>
        private decimal Balance, Amount, Remaining;

        public PaymentsForm()
        {
            InitializeComponent();
        }

        #region Functions
        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control control in this.Controls)
                    control.Enabled = false;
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
                    control.Enabled = true;
                loadingIsAlreadyShowing = false;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch
            {
            }
        }
        #endregion

        private void PaymentsForm_Shown(object sender, EventArgs e)
        {
            if (!bwGetYearCourse.IsBusy)
            {
                ShowLoading("Loading programs...");
                bwGetYearCourse.RunWorkerAsync();
            }
        }

        private void bwGetYearCourse_DoWork(object sender, DoWorkEventArgs e)
        {
            YearCourse = AccountingDal.GetYearCourse();
            bwGetYearCourse.CancelAsync();
        }

        private void bwGetYearCourse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (AccountingDal.GetYearCourseIsGood)
            {
                // The second table holds the programs.
                lueProgram.Properties.DataSource = YearCourse.Tables[1];
                lueProgram.Properties.DisplayMember = "course_description";
                lueProgram.Properties.ValueMember = "id";
                // With no programs the lookup stays empty, and LoadStudents returns at its first
                // check.
                if (YearCourse.Tables[1].Rows.Count > 0)
                    lueProgram.EditValue = YearCourse.Tables[1].Rows[0]["id"];
            }
            else
                Msgbox.Error(AccountingDal.GetYearCourseErrorMessage);
        }

        private void Filter_EditValueChanged(object sender, EventArgs e)
        {
            LoadStudents();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadStudents();
        }

        private void LoadStudents()
        {
            // A filter change made while a student load is running is not loaded until the next
            // change or a Refresh click.
            if (lueProgram.Text == "" || cmbSemester.SelectedIndex < 0 || cmbYearLevel.SelectedIndex < 0 || bwGetStudents.IsBusy)
                return;
            CourseId = lueProgram.EditValue.ToString();
            // Indexes are sent one-based: Second Semester at index 1 becomes "2", and Fourth Year
            // at index 3 becomes "4".
            Semester = (cmbSemester.SelectedIndex + 1).ToString();
            YearLevel = (cmbYearLevel.SelectedIndex + 1).ToString();
            ShowLoading("Loading students...");
            bwGetStudents.RunWorkerAsync();
        }

        private void bwGetStudents_DoWork(object sender, DoWorkEventArgs e)
        {
            Students = CashieringPayments.GetStudentLists(CourseId, Semester, YearLevel);
            bwGetStudents.CancelAsync();
        }

        private void bwGetStudents_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (CashieringPayments.GetStudentListsIsGood)
            {
                // The student chosen before the reload stays chosen.
                binding = true;
                dtStudents.DataSource = Students;
                // Scans every row for the stored StudentId; when none matches, the focus set by
                // binding stays.
                for (int h = 0; h < gvStudents.RowCount; h++)
                    if (gvStudents.GetRowCellValue(h, "id").ToString() == StudentId)
                        gvStudents.FocusedRowHandle = h;
                binding = false;
                // Called directly because the focus events raised during binding were not acted
                // on.
                LoadPayments();
            }
            else
                Msgbox.Error(CashieringPayments.GetStudentListsErrorMessage);
        }

        private void gvStudents_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (!binding)
                LoadPayments();
        }

        private void LoadPayments()
        {
            // With no focused row, as after a filter that returns no students, the selection and
            // payment list are cleared and btnPay_Click refuses to pay.
            DataRowView row = (DataRowView)gvStudents.GetFocusedRow();
            if (row == null)
            {
                StudentId = null;
                lblBalance.Text = "Balance: 0.00";
                dtPayments.DataSource = null;
            }
            else if (!bwGetPayments.IsBusy)
            {
                StudentId = row["id"].ToString();
                // btnPay_Click subtracts the entered amount from this value as loaded with the
                // grid.
                Balance = Convert.ToDecimal(row["balance"]);
                lblBalance.Text = "Balance: " + Balance.ToString("N2");
                ShowLoading("Loading payments...");
                bwGetPayments.RunWorkerAsync();
            }
        }

        private void bwGetPayments_DoWork(object sender, DoWorkEventArgs e)
        {
            StudentPayments = CashieringPayments.GetStudentPayments(StudentId);
            bwGetPayments.CancelAsync();
        }

        private void bwGetPayments_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (CashieringPayments.GetStudentPaymentsIsGood)
                dtPayments.DataSource = StudentPayments;
            else
                Msgbox.Error(CashieringPayments.GetStudentPaymentsErrorMessage);
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (StudentId == null)
                Msgbox.Information("No Row Selected.");
            else if (txtAmount.Text.Trim() == "")
                Msgbox.Error("Enter the payment amount.");
            else if (!decimal.TryParse(txtAmount.Text.Trim(), out Amount))
                Msgbox.Error("The payment amount must be a number.");
            else if (!bwPay.IsBusy)
            {
                // For example, a balance of 5000.00 and an amount of 1500 give a Remaining of
                // 3500.00.
                Remaining = Balance - Amount;
                ShowLoading("Saving payment...");
                bwPay.RunWorkerAsync();
            }
        }

        private void bwPay_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invariant culture writes the decimal point as a period whatever the machine's
            // culture, for example 1500.5 rather than 1500,5; the amount itself was parsed in the
            // current culture.
            cp.AddStudentPayment(StudentId, Amount.ToString(CultureInfo.InvariantCulture), Remaining.ToString(CultureInfo.InvariantCulture));
            bwPay.CancelAsync();
        }

        private void bwPay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (CashieringPayments.AddStudentPaymentIsGood)
            {
                txtAmount.Text = "";
                Msgbox.Information("Payment saved. Remaining balance: " + Remaining.ToString("N2"));
                // Reloading the students refreshes the totals and, through the kept StudentId,
                // focuses the same student again and reloads its payments.
                LoadStudents();
            }
            else
                Msgbox.Error(CashieringPayments.AddStudentPaymentErrorMessage);
        }
    }
}
