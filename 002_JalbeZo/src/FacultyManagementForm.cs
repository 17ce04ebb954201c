/*
 * Lists faculty records in a read-only grid and lets the user add, edit, deactivate and refresh
 * them, with context-menu items that forward to the matching buttons. Loading and deactivation run
 * on background workers. ShowLoading disables the form's controls and shows a wait form before
 * each worker starts, and each completed handler calls HideLoading before checking the shared
 * Faculty object's success flag and error message. The Faculty instance f and the FacultyTable
 * field are shared between the worker thread and the UI thread, and the table is bound to the grid
 * only after the load completes. Add and edit open AddFacultyForm modally and reload the grid once
 * it closes.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo
{
    public partial class FacultyManagementForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps ShowLoading from opening a second wait form when it is called twice before
        /// HideLoading, which resets it.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        Faculty f = new Faculty();
        DataTable FacultyTable = new DataTable();

        public FacultyManagementForm()
        {
            InitializeComponent();
        }
        #region Functions & Methods
        /// <summary>
        /// Disables only the form's direct child controls, and swallows any exception raised here,
        /// including one from the wait form.
        /// </summary>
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

                // The description is updated even when the wait form is already open, so a second
                // call only changes the message.
                this.splashScreenManager1.SetWaitFormDescription(message);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets every direct child control to enabled, whatever its state was before ShowLoading
        /// ran.
        /// </summary>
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
        }

        /// <summary>
        /// Holds the id of the row to deactivate; it is written on the UI thread in
        /// btnDeactivate_Click and read by bwDeactivate_DoWork.
        /// </summary>
        public int SelectedRow;
        /// <summary>
        /// Returns true when at least one grid row is selected. The id conversion sits inside the
        /// try, so a focused row whose id is not numeric also yields false.
        /// </summary>
        private bool SelectionPass()
        {
            try
            {


                if (gvFaculty.SelectedRowsCount > 0)
                {
                    int ID = Convert.ToInt32(this.gvFaculty.GetRowCellValue(gvFaculty.FocusedRowHandle, "id"));

                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch
            {
                return false;
            }
        }
        #endregion

        private void FacultyManagementForm_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // If a load is already running, the call does nothing, so repeated refreshes never
            // start a second load.
            if (!bwGetFaculty.IsBusy)
            {
                this.ShowLoading("Loading data...");
                this.bwGetFaculty.RunWorkerAsync();
            }
        }

        #region Background Worker GetFaculty
        private void bwGetFaculty_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the table is stored in the field and bound in the
            // completed handler on the UI thread.
            FacultyTable = f.GetFaculty();
            this.bwGetFaculty.CancelAsync();
        }

        private void bwGetFaculty_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // Success is read from flags on f, not from the worker's completion arguments.
            if (f.GetFacultyIsGood)
                dtFaculty.DataSource = FacultyTable;
            else
                Msgbox.Error(f.GetFacultyErrorMessage);

        }
        #endregion

        private void btnAddFaculty_Click(object sender, EventArgs e)
        {
            AddFacultyForm addFaculty = new AddFacultyForm();
            addFaculty.ShowDialog();
            addFaculty.Dispose();
            // Reloads so the grid shows the new faculty.
            LoadData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (SelectionPass())
            {
                DataRowView data = (DataRowView)this.gvFaculty.GetFocusedRow();

                // Column 0 of the underlying DataRow is taken as the faculty id, so the table from
                // GetFaculty must put id first.
                SelectedRow = Convert.ToInt32(data.Row[0].ToString());

                if (!bwDeactivate.IsBusy)
                {
                    this.ShowLoading("Deactivating...");
                    this.bwDeactivate.RunWorkerAsync();
                }
            }
            else
            {
                Msgbox.Information("No Row Selected.");
            }
        }

        #region Background Worker Deactivate
        private void bwDeactivate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Uses SelectedRow as set just before RunWorkerAsync, so that row is the one
            // deactivated.
            f.DeactivateFaculty(SelectedRow);
            this.bwDeactivate.CancelAsync();
        }

        private void bwDeactivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HideLoading();
            if (f.DeactivateFacultyIsGood)
            {
                Msgbox.Information("Deactivated");
                // The grid reloads only on success, so the is_active column then shows the change.
                LoadData();
            }
            else
                Msgbox.Error(f.DeactivateFacultyErrorMessage);
        }
        #endregion

        private void btnEditFaculty_Click(object sender, EventArgs e)
        {


            // Fields are copied by column position from the bound DataRow; for example, indexes 12
            // and 13 fill house number and street. Reordering the columns returned by GetFaculty
            // would therefore fill the wrong boxes.
            if (SelectionPass())
            {
                DataRowView data = (DataRowView)this.gvFaculty.GetFocusedRow();

                AddFacultyForm af = new AddFacultyForm();

                af.is_edit = true;

                af.faculty_id = Convert.ToInt32(data.Row[0].ToString());

                af.txtFirstName.Text = data.Row[1].ToString();
                af.txtMiddleName.Text = data.Row[2].ToString();
                af.txtLastName.Text = data.Row[3].ToString();
                af.txtHouseNo.Text = data.Row[12].ToString();
                af.txtStreet.Text = data.Row[13].ToString();

                // An empty birth date cell leaves the date picker at its default instead of
                // failing conversion.
                if (!string.IsNullOrEmpty(data.Row[6].ToString()))
                    af.dtpBirthDate.DateTime = Convert.ToDateTime(data.Row[6].ToString());

                af.txtMobileNo.Text = data.Row[7].ToString();
                af.txtEmergencryContact.Text = data.Row[8].ToString();
                af.txtEmergencyConNo.Text = data.Row[9].ToString();
                af.cmbFacultyType.Text = data.Row[10].ToString();
                af.txtFacultyID.Text = data.Row[14].ToString();

                // barangay_id is set only when column 15 holds a value.
                if (!string.IsNullOrEmpty(data.Row[15].ToString()))
                    af.barangay_id = Convert.ToInt32(data.Row[15].ToString());

                af.ShowDialog();
                af.Dispose();

                LoadData();

            }
            else
            {
                Msgbox.Information("No Rows Detected");
            }
        }

        private void dtFaculty_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right-click opens the context menu at the cursor's screen position; its items
                // then act on whichever row has focus.
                if (e.Button == MouseButtons.Right)
                {
                    int rowNumber = this.gvFaculty.FocusedRowHandle;
                    DataRowView data = (DataRowView)this.gvFaculty.GetFocusedRow();

                    popupMenuGrid.ShowPopup(barManagerGrid, new System.Drawing.Point(MousePosition.X, MousePosition.Y));

                }
            }
            catch
            { }

        }

        /// <summary>
        /// Context-menu items go through PerformClick, so they share the buttons' selection checks
        /// and loading behaviour.
        /// </summary>
        private void tsRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnRefresh.PerformClick();
        }

        private void tsDeactivate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnDeactivate.PerformClick();
        }

        private void tsEditFaculty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnEditFaculty.PerformClick();
        }

        private void tsAddFaculty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.btnAddFaculty.PerformClick();
        }
        }
    }
