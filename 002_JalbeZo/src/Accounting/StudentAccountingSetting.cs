/*
 * Shows one student's bill for _student_id, which must be set before the form is shown because
 * Shown starts the load. LoadData runs a worker; its completion binds the first table to the grid,
 * sums its amounts into the total label and binds the second table to the lookup of items to add.
 * Adding sends the picked item's id with mode 0, removing sends the focused special row's id with
 * mode 1. Both go through Save, which stores the id and mode in fields for the save worker. After
 * a successful save the bill loads again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Accounting
{
    /// <summary>
    /// One student's bill: the items set for the student's program, year level and semester, and
    /// the special items added to this student alone, which can be added and removed here.
    /// </summary>
    public partial class StudentAccountingSetting : DevExpress.XtraEditors.XtraForm
    {
        public string _student_id;
        /// <summary>
        /// Stops a second wait form from opening; HideLoading resets it.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        private DataSet Accounting = new DataSet();
        private string BillsId;
        private int Mode;

        public StudentAccountingSetting()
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

        private void StudentAccountingSetting_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            if (!bwGetData.IsBusy)
            {
                ShowLoading("Loading bill...");
                bwGetData.RunWorkerAsync();
            }
        }

        private void bwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Empty filters: the procedure takes the student's own program, year level and semester.
            Accounting = AccountingDal.GetStudentsAccounting(_student_id, "", "", "");
            bwGetData.CancelAsync();
        }

        private void bwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (AccountingDal.GetStudentsAccountingIsGood)
            {
                // Table 0 is the bill shown in the grid; table 1 feeds the list of items that can
                // be added.
                dtBill.DataSource = Accounting.Tables[0];
                // Amounts of 1500 and 250.5 give "Total: 1,750.50", with N2's grouping and decimal
                // marks following the current culture.
                decimal total = 0;
                foreach (DataRow row in Accounting.Tables[0].Rows)
                    total += Convert.ToDecimal(row["amount"]);
                lblTotal.Text = "Total: " + total.ToString("N2");

                lueBill.Properties.DataSource = Accounting.Tables[1];
                lueBill.Properties.DisplayMember = "bill_name";
                lueBill.Properties.ValueMember = "id";
                // Clearing the choice means each add needs a fresh pick, since btnAddSpecial_Click
                // refuses an empty one.
                lueBill.EditValue = null;
            }
            else
                Msgbox.Error(AccountingDal.GetStudentsAccountingErrorMessage);
        }

        private void btnAddSpecial_Click(object sender, EventArgs e)
        {
            if (lueBill.Text == "")
                Msgbox.Information("Choose a bill item to add.");
            else
                Save(lueBill.EditValue.ToString(), 0, "Adding...");
        }

        private void btnRemoveSpecial_Click(object sender, EventArgs e)
        {
            // Acts on the focused row only, which is null when no row is focused, such as in an
            // empty grid.
            DataRowView row = (DataRowView)gvBill.GetFocusedRow();
            if (row == null)
                Msgbox.Information("No Row Selected.");
            else if (row["charged_as"].ToString() != "Special")
                Msgbox.Information("Only a special item can be removed here.");
            else
                Save(row["id"].ToString(), 1, "Removing...");
        }

        /// <summary>
        /// Mode 0 adds the items to this student's bill, 1 removes them.
        /// </summary>
        private void Save(string bills, int mode, string message)
        {
            // A click while a save runs is ignored, which also keeps BillsId and Mode unchanged
            // for the running save.
            if (!bwSave.IsBusy)
            {
                BillsId = bills;
                Mode = mode;
                ShowLoading(message);
                bwSave.RunWorkerAsync();
            }
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread with the values Save stored; the same DAL call adds or
            // removes depending on Mode.
            AccountingDal.AddStudentAccounting(_student_id, BillsId, Mode);
            bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (AccountingDal.AddStudentAccountingIsGood)
            {
                // Mode still holds the running save's value, so the message matches it; the reload
                // then refreshes the grid, total and lookup.
                Msgbox.Information(Mode == 0 ? "Special item added." : "Special item removed.");
                LoadData();
            }
            else
                Msgbox.Error(AccountingDal.AddStudentAccountingErrorMessage);
        }
    }
}
