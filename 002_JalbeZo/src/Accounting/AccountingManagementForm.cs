/*
 * Manages bill items in a grid filled by Payments.GetPayments, with add, edit and deactivate run
 * on background workers. Each load fills both the grid and the parent picker from the first table
 * of one result. The click handlers read the fields and the chosen row's id into instance fields
 * on the UI thread. The worker then passes those fields to Payments, and each completion shows the
 * result and reloads. ShowLoading and HideLoading disable every control while a worker runs.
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
    /// The bill items: a chosen row fills the fields; Add saves the fields as a new item, Save
    /// Changes onto the chosen one. "Sub-item Of" names the parent item of a sub-item.
    /// </summary>
    public partial class AccountingManagementForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stops ShowLoading from opening a second wait form before HideLoading has closed the
        /// first.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        private DataSet Bills = new DataSet();
        /// <summary>
        /// These are written on the UI thread before a worker starts and read by DoWork. BillId is
        /// shared by save and deactivate, and each one overwrites it.
        /// </summary>
        private int Mode, BillId, ParentId;
        private string Code, BillName;
        private decimal Amount;

        public AccountingManagementForm()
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

        private bool SelectionPass()
        {
            // GetFocusedRow is null when the grid is empty or no row has focus.
            return gvBills.GetFocusedRow() != null;
        }

        /// <summary>
        /// Reads the fields for a save; false, told with a message, when one is missing or the
        /// amount is not a number.
        /// </summary>
        private bool ReadFields()
        {
            Code = txtCode.Text.Trim();
            BillName = txtName.Text.Trim();
            // The amount parses with the current culture. For example, "1500" gives 1500, while
            // "12a" fails and sets Amount to 0.
            if (Code == "" || BillName == "" || !decimal.TryParse(txtAmount.Text.Trim(), out Amount))
            {
                Msgbox.Error("Enter the code, the name and a numeric amount.");
                return false;
            }
            // Empty picker text means no parent, giving 0. Otherwise EditValue is an id from the
            // parents table, and the "(none)" row also gives 0.
            ParentId = lueParent.Text == "" ? 0 : Convert.ToInt32(lueParent.EditValue);
            return true;
        }
        #endregion

        private void AccountingManagementForm_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            if (!bwGetData.IsBusy)
            {
                ShowLoading("Loading data...");
                bwGetData.RunWorkerAsync();
            }
        }

        private void bwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            Bills = Payments.GetPayments();
            bwGetData.CancelAsync();
        }

        private void bwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Payments.GetPaymentIsGood)
            {
                // A sub-item's parent is an active top-level item; id 0 is none.
                DataTable parents = new DataTable();
                parents.Columns.Add("id", typeof(int));
                parents.Columns.Add("name", typeof(string));
                // The "(none)" row uses id 0, which matches what ReadFields sends when no parent
                // is chosen.
                parents.Rows.Add(0, "(none)");
                // For example, the rows (1, Tuition, no parent, active), (2, Lab, parent 1) and
                // (3, Misc, no parent, inactive) give the picker "(none)" and Tuition.
                foreach (DataRow row in Bills.Tables[0].Rows)
                    if (row["parent_id"] == DBNull.Value && Convert.ToBoolean(row["is_active"]))
                        parents.Rows.Add(row["id"], row["name"]);
                lueParent.Properties.DataSource = parents;
                lueParent.Properties.DisplayMember = "name";
                lueParent.Properties.ValueMember = "id";
                // The parent choice is reset to "(none)" on every load. The text fields keep
                // whatever they last held.
                lueParent.EditValue = 0;
                dtBills.DataSource = Bills.Tables[0];
            }
            else
                Msgbox.Error(Payments.GetPaymentErrorMessage);
        }

        private void gvBills_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRowView row = (DataRowView)gvBills.GetFocusedRow();
            if (row != null)
            {
                txtCode.Text = row["code"].ToString();
                txtName.Text = row["name"].ToString();
                txtAmount.Text = row["amount"].ToString();
                // A DBNull parent maps to 0, which selects the "(none)" row.
                lueParent.EditValue = row["parent_id"] == DBNull.Value ? 0 : row["parent_id"];
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (ReadFields())
                Save(0, 0);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!SelectionPass())
                Msgbox.Information("No Row Selected.");
            else if (ReadFields())
                Save(1, Convert.ToInt32(gvBills.GetRowCellValue(gvBills.FocusedRowHandle, "id")));
        }

        /// <summary>
        /// Mode 0 adds a bill item, 1 edits the item BillId.
        /// </summary>
        private void Save(int mode, int billId)
        {
            // If a save is already running, this click is ignored without a message, even though
            // ReadFields has already overwritten Code, BillName, Amount and ParentId.
            if (!bwSave.IsBusy)
            {
                Mode = mode;
                BillId = billId;
                ShowLoading("Saving...");
                bwSave.RunWorkerAsync();
            }
        }

        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every argument comes from fields set on the UI thread before the worker started.
            Payments.SavePayment(Mode, Code, BillName, Amount, ParentId, BillId);
            bwSave.CancelAsync();
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Payments.SavePaymentIsGood)
            {
                // Mode still holds the value set in Save, so the message matches the call that was
                // made.
                Msgbox.Information(Mode == 0 ? "Bill item added." : "Bill item saved.");
                LoadData();
            }
            else
                Msgbox.Error(Payments.SavePaymentErrorMessage);
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (!SelectionPass())
                Msgbox.Information("No Row Selected.");
            else if (!bwDeactivate.IsBusy)
            {
                // This overwrites the BillId left by any earlier save.
                BillId = Convert.ToInt32(gvBills.GetRowCellValue(gvBills.FocusedRowHandle, "id"));
                ShowLoading("Deactivating...");
                bwDeactivate.RunWorkerAsync();
            }
        }

        private void bwDeactivate_DoWork(object sender, DoWorkEventArgs e)
        {
            Payments.DeactivatePayment(BillId);
            bwDeactivate.CancelAsync();
        }

        private void bwDeactivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            if (Payments.DeactivatePaymentIsGood)
            {
                Msgbox.Information("Deactivated");
                // Reloading refreshes the item's is_active value, and a deactivated top-level item
                // drops out of the parent picker.
                LoadData();
            }
            else
                Msgbox.Error(Payments.DeactivatePaymentErrorMessage);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A refresh while a load is running is dropped by the IsBusy check in LoadData.
            LoadData();
        }
    }
}
