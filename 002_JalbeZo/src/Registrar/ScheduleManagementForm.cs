/*
 * Every database call goes through Run, which gives each call its own BackgroundWorker, so jobs
 * can overlap while sharing one wait form. Choosing all four filters loads the schedule titles.
 * Focusing a title loads its classes, and focusing a class fills the instructor and schedule
 * editors. Completion handlers compare the selection they started with against the current one and
 * load again if it moved. Each successful create, deactivate, add or save reloads the affected
 * grid, and every failure shows the Scheduling or Faculty error message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JalbeZo.Core;
using JalbeZo.Dal;

namespace JalbeZo.Registrar
{
    /// <summary>
    /// Schedule titles for a program, semester, year level and type; creating and deactivating
    /// titles; adding a section (a class for each curriculum subject) under a title; and setting a
    /// class's instructor and schedule text.
    /// </summary>
    public partial class ScheduleManagementForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The number of jobs running. For two loads at once it goes 0→1 (wait form shown), then
        /// 1→2 (message only). The first to finish takes it 2→1 and returns early; the second takes
        /// it 1→0, re-enables the controls and closes the form.
        /// </summary>
        private int busy = 0;
        /// <summary>
        /// Supplies the instructor list for lueInstructor.
        /// </summary>
        Faculty f = new Faculty();

        public ScheduleManagementForm()
        {
            InitializeComponent();
        }

        #region Functions & Methods
        /// <summary>
        /// Counts the running jobs: the controls stay disabled and the wait form up until the last ends.
        /// </summary>
        private void ShowLoading(string message)
        {
            try
            {
                foreach (Control control in this.Controls)
                    control.Enabled = false;
                if (busy++ == 0)
                    this.splashScreenManager1.ShowWaitForm();
                this.splashScreenManager1.SetWaitFormDescription(message);
            }
            catch { }
        }

        private void HideLoading()
        {
            try
            {
                if (--busy > 0) return;
                foreach (Control control in this.Controls)
                    control.Enabled = true;
                this.splashScreenManager1.CloseWaitForm();
            }
            catch { }
        }

        /// <summary>
        /// Runs a DAL call on a BackgroundWorker between ShowLoading and HideLoading, then done on
        /// the UI thread.
        /// </summary>
        private void Run(string message, Action work, Action done)
        {
            // A fresh worker per call, so a new job never finds its worker busy.
            BackgroundWorker bw = new BackgroundWorker();
            // The work runs off the UI thread, so every value it needs is captured by the caller
            // beforehand.
            bw.DoWork += (s, e) => work();
            // HideLoading runs before done, so a reload started inside done begins its own count
            // from the lowered value.
            bw.RunWorkerCompleted += (s, e) => { HideLoading(); done(); };
            ShowLoading(message);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Program id, semester (Summer is 3), year level and type; null until all four are chosen.
        /// </summary>
        private string[] Filters()
        {
            // Convert.ToString gives "" for a null EditValue, so an unchosen program counts as
            // empty. Any semester other than "Summer" passes its text unchanged.
            string[] filters = { Convert.ToString(lueProgram.EditValue), cmbSemester.Text == "Summer" ? "3" : cmbSemester.Text, cmbYearLevel.Text, cmbType.Text };
            // A single empty entry makes the whole result null, and callers then skip the query.
            return filters.Contains("") ? null : filters;
        }

        private string Selected(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            DataRowView data = (DataRowView)view.GetFocusedRow();
            // Null when the view has no focused row.
            return data == null ? null : data["id"].ToString();
        }
        #endregion

        private void ScheduleManagementForm_Shown(object sender, EventArgs e)
        {
            // Assigned on the worker and read in done after the job ends. Both lists load in one
            // job behind a single wait form.
            DataTable programs = null, faculty = null;
            Run("Loading data...", () => { programs = Academe.GetProgram(); faculty = f.GetFaculty(); }, () =>
            {
                // Each list is checked on its own, so one failure does not keep the other from
                // binding.
                if (Academe.GetProgramIsGood) lueProgram.Properties.DataSource = programs; else Msgbox.Error(Academe.GetProgramErrorMessage);
                if (f.GetFacultyIsGood) lueInstructor.Properties.DataSource = faculty; else Msgbox.Error(f.GetFacultyErrorMessage);
            });
        }

        private void Filter_EditValueChanged(object sender, EventArgs e)
        {
            LoadTitles();
        }

        private void LoadTitles()
        {
            string[] filters = Filters();
            // With incomplete filters nothing is queried, and the titles grid keeps whatever it
            // showed before.
            if (filters == null) return;
            DataTable titles = null;
            Run("Loading titles...", () => titles = Scheduling.GetScheduleParent(filters[0], filters[1], filters[2], filters[3]), () =>
            {
                // A filter changed while this ran: load again for the new one.
                if (!filters.SequenceEqual(Filters() ?? new string[0])) { LoadTitles(); return; }
                if (Scheduling.GetScheduleParentIsGood)
                {
                    // The new rows move the focus (FocusedRowChanged loads the classes); none: no classes.
                    dtTitles.DataSource = titles;
                    if (gvTitles.RowCount == 0) dtSchedule.DataSource = null;
                }
                else
                    Msgbox.Error(Scheduling.GetScheduleParentErrorMessage);
            });
        }

        private void gvTitles_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            LoadSchedule();
        }

        private void LoadSchedule()
        {
            string id = Selected(gvTitles);
            // With no title focused, the classes grid is cleared without a query.
            if (id == null) { dtSchedule.DataSource = null; return; }
            DataTable schedule = null;
            Run("Loading schedule...", () => schedule = Scheduling.GetSchedule(id), () =>
            {
                // The focused title changed while this ran, so this result is dropped and the
                // current title is loaded instead.
                if (id != Selected(gvTitles)) { LoadSchedule(); return; }
                if (Scheduling.GetScheduleIsGood)
                    dtSchedule.DataSource = schedule;
                else
                    Msgbox.Error(Scheduling.GetScheduleErrorMessage);
            });
        }

        private void btnCreateTitle_Click(object sender, EventArgs e)
        {
            string[] filters = Filters();
            string title = txtTitle.Text.Trim();
            // The title is trimmed first, so whitespace alone counts as no title.
            if (filters == null || title == "")
            {
                Msgbox.Exclamation("Please choose the program, semester, year level and type, and enter a title.");
                return;
            }
            Run("Creating title...", () => Scheduling.CreateTitle(filters[0], title, filters[1], filters[2], filters[3]), () =>
            {
                if (Scheduling.CreateTitleIsGood)
                {
                    txtTitle.Text = "";
                    // The text box is cleared only on success, so after a failure the title can be
                    // sent again unchanged.
                    LoadTitles();
                }
                else
                    Msgbox.Error(Scheduling.CreateTitleErrorMessage);
            });
        }

        private void btnDeactivateTitle_Click(object sender, EventArgs e)
        {
            string id = Selected(gvTitles);
            if (id == null) { Msgbox.Information("No Row Selected."); return; }
            Run("Deactivating...", () => Scheduling.DeactivateTitle(0, id), () =>
            {
                if (Scheduling.DeactivateTitleIsGood)
                {
                    Msgbox.Information("Deactivated");
                    LoadTitles();
                }
                else
                    Msgbox.Error(Scheduling.DeactivateTitleErrorMessage);
            });
        }

        private void btnAddSection_Click(object sender, EventArgs e)
        {
            string id = Selected(gvTitles);
            if (id == null) { Msgbox.Information("No Row Selected."); return; }
            // Read on the UI thread; the worker only sees this captured string.
            string course = Convert.ToString(lueProgram.EditValue);
            Run("Adding section...", () => Scheduling.CreateSchedule(id, course), () =>
            {
                if (Scheduling.CreateScheduleIsGood)
                    LoadSchedule();
                else
                    Msgbox.Error(Scheduling.CreateScheduleErrorMessage);
            });
        }

        /// <summary>
        /// Shows the focused class's instructor, and its schedule one piece a line.
        /// </summary>
        private void gvSchedule_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRowView data = (DataRowView)gvSchedule.GetFocusedRow();
            if (data == null) return;
            // DBNull becomes null, so the lookup shows no instructor instead of looking for a
            // DBNull key.
            lueInstructor.EditValue = data["instructor_id"] == DBNull.Value ? null : data["instructor_id"];
            // For example, "MW 7:30 - 9:00,\nTTh 1:00 - 2:30" shows as two lines.
            memoSchedule.Text = data["schedule"].ToString().Replace(",\n", Environment.NewLine);
        }

        /// <summary>
        /// Stores the pieces typed one a line joined by ",\n", each like "MW 7:30 - 9:00" (day, start,
        /// " - ", end), the form Students Request Management reads.
        /// </summary>
        private void btnSaveSchedule_Click(object sender, EventArgs e)
        {
            string id = Selected(gvSchedule);
            if (id == null) { Msgbox.Information("No Row Selected."); return; }
            // For example, "  MW 7:30 - 9:00, " becomes "MW 7:30 - 9:00". Blank lines are dropped,
            // so an empty memo gives no pieces, passes the check, and saves an empty schedule.
            string[] pieces = memoSchedule.Lines.Select(l => l.Trim().TrimEnd(',').Trim()).Where(l => l != "").ToArray();
            // Each piece must be one word, a space, one word, " - " and one word. "MW 7:30-9:00"
            // fails because it has no spaced dash.
            if (pieces.Any(p => !Regex.IsMatch(p, @"^\S+ \S+ - \S+$")))
            {
                Msgbox.Exclamation("Write each schedule on its own line like: MW 7:30 - 9:00");
                return;
            }
            // No chosen instructor gives "". The pieces are joined back with ",\n", the separator
            // gvSchedule_FocusedRowChanged splits on.
            string instructor = Convert.ToString(lueInstructor.EditValue), schedule = string.Join(",\n", pieces);
            Run("Saving...", () => Scheduling.SaveSchedule(instructor, schedule, id), () =>
            {
                if (Scheduling.SaveScheduleIsGood)
                    LoadSchedule();
                else
                    Msgbox.Error(Scheduling.SaveScheduleErrorMessage);
            });
        }
    }
}
