using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using JalbeZo.Accounting;
using JalbeZo.Backend;
using JalbeZo.Cashiering;
using JalbeZo.Dal;
using JalbeZo.Registrar;
using JalbeZo.Core;

namespace JalbeZo
{
    public partial class Mainform : RibbonForm
    {
        public static bool AcademeFormIsOpen = false;
        public static bool FacultyFormIsopen = false;
        public static bool StudentFormIsOpen = false;
        public static bool GradingFormIsOpen = false;
        public static bool AccountingFormIsOpen = false;
        public static bool StudentRequestManagementIsOpen = false;
        public static bool ScheduleManagementIsOpen = false;
        public static bool IsPaymentsFormOpen = false;

        DateTime serverDateTime = new DateTime();
        int counterTimer = 0;

        public Mainform()
        {
            InitializeComponent();
        }

        private void Mainform_Load(object sender, EventArgs e)
        {
            //get datetime from Database (Server)
            serverDateTime = SQL.GetServerDatetime();

            // All ribbon pages start hidden in the designer, so a page appears only if a branch
            // below sets it visible. Any privilege value not matched here leaves every page hidden
            // while the timer still runs.
            if (PublicVariables.User_Privilege == "Developer")
            {
                rbRegistrar.Visible = true;
                rbAcademe.Visible = true;
                rbAccounting.Visible = true;
                rbBackend.Visible = true;
                rbCashiering.Visible = true;
            }
            else if (PublicVariables.User_Privilege == "Staff")
            {
                // Staff and Admin follow the same rules here; only the title suffix differs.
                // Backend is never shown for them.
                Text = Text + " - " + PublicVariables.User_Privilege + " Account";

                // Privilege flags are compared as the exact string "True"; any other spelling or
                // case leaves the page hidden.
                if (PublicVariables.Registrar_Privilege == "True") rbRegistrar.Visible = true;
                if (PublicVariables.Academe_Privilege == "True") rbAcademe.Visible = true;
                if (PublicVariables.Accounting_Privilege == "True") rbAccounting.Visible = true;
                if (PublicVariables.Cashiering_Privilege == "True") rbCashiering.Visible = true;
            }
            else if (PublicVariables.User_Privilege == "Admin")
            {
                Text = Text + " - " + PublicVariables.User_Privilege + " Account";
                if (PublicVariables.Registrar_Privilege == "True") rbRegistrar.Visible = true;
                if (PublicVariables.Academe_Privilege == "True") rbAcademe.Visible = true;
                if (PublicVariables.Accounting_Privilege == "True") rbAccounting.Visible = true;
                if (PublicVariables.Cashiering_Privilege == "True") rbCashiering.Visible = true;
            }else if (PublicVariables.User_Privilege == "Global")
            {
                Text = Text + " - " + PublicVariables.User_Privilege + " Account";

                // For a Global account the Backend page comes with either right, and the buttons
                // hidden in each branch stay hidden even when both rights are set.
                if (PublicVariables.Registrar_Privilege == "True")
                {
                    rbRegistrar.Visible = true;
                    rbBackend.Visible = true;
                    btnAddSubjects.Visibility = BarItemVisibility.Never;
                    btnAcadYear.Visibility = BarItemVisibility.Never;
                    btnProgram.Visibility = BarItemVisibility.Never;
                }

                if (PublicVariables.Academe_Privilege == "True")
                {
                    rbAcademe.Visible = true;
                    rbBackend.Visible = true;
                    btnUsers.Visibility = BarItemVisibility.Never;
                }

            }
            MainTimer.Start();
        }

        private void barbtnLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form is hidden rather than closed, because closing it raises FormClosed, which
            // exits the whole application.
            LoginForm.Userlogout = true;
            Hide();
        }

        private void Mainform_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the process, including any login form that is still
            // hidden.
            Application.Exit();
        }

        private void btnStrand_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The static flag is set on first open and is not reset in this file, so later clicks
            // rely on the Application.OpenForms lookup by form name to tell whether the window
            // still exists.
            if (!AcademeFormIsOpen)
            {
                AcademeFormIsOpen = true;
                var form = new AcademeForm
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                // The lookup uses the form's Name, so renaming the child form class or its Name
                // property makes this always null and opens a new copy each time.
                Form frm = Application.OpenForms["AcademeForm"];
                if (frm == null)
                {
                    // A window reopened this way is not maximized, unlike the first one opened.
                    var form = new AcademeForm {MdiParent = this};
                    form.Show();
                }
                else
                    frm.Activate();
            }
        }

        private void btnAddSubjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Dialog screens such as this one are modal and not MDI children, so the
            // single-instance flags do not apply to them.
            var form = new Subjects();
            form.ShowDialog();
            form.Dispose();
        }
        
        private void btnStudent_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }

        private void btnAcadYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            AcademicYearManagement form = new AcademicYearManagement();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnProgram_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProgramManagement form = new ProgramManagement();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnUsers_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new UserManagementForm();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnFaculty_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Same single-instance rule as the Academe screen: the flag marks the first open, and
            // the name lookup in Application.OpenForms decides between activating and reopening.
            if (!FacultyFormIsopen)
            {
                FacultyFormIsopen = true;
                var form = new FacultyManagementForm()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["FacultyManagementForm"];
                if (frm == null)
                {
                    var form = new FacultyManagementForm { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }

        }

        /// <summary>
        /// Wired to btnStudent; the empty handler above belongs to btnStudent1, which is not placed
        /// in any ribbon group.
        /// </summary>
        private void btnStudent_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            if (!StudentFormIsOpen)
            {
                StudentFormIsOpen = true;
                var form = new StudentManagementFormRedesigned()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["StudentManagementFormRedesigned"];
                if (frm == null)
                {
                    var form = new StudentManagementFormRedesigned { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }
        }

        private void btnGrading_ItemClick(object sender, ItemClickEventArgs e)
        {
            Msgbox.Information("To be implemented.");
        }

        private void MainTimer_Tick(object sender, EventArgs e)
        {
            // The privilege caption is rewritten every second, so a change to
            // PublicVariables.User_Privilege shows within one tick.
            BarSIAccountPrivilege.Caption = "Account Privilege: " + PublicVariables.User_Privilege;
            counterTimer += 1;
            // The clock is the server time read once at load plus one second per tick, so it
            // follows the server without querying it again; it drifts if ticks are delayed, since
            // the 1000 ms timer does not guarantee exact spacing. Example: loaded at 08:00:00, the
            // 90th tick shows 08:01:30.
            var serverdatetime= serverDateTime.AddSeconds(counterTimer);
            BarSIDatetime.Caption = "Server Data and Time: " + serverdatetime.ToLongDateString() + " | " + serverdatetime.ToLongTimeString();
        }

        private void btnAccounting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The lookup name "AccountingForm" must match the form's Name for an existing window
            // to be found.
            if (!AccountingFormIsOpen)
            {
                AccountingFormIsOpen = true;
                var form = new AccountingForm()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["AccountingForm"];
                if (frm == null)
                {
                    var form = new AccountingForm { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }

        }

        private void btnAccountingManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new AccountingManagementForm();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnStudentsRequestManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!StudentRequestManagementIsOpen)
            {
                StudentRequestManagementIsOpen = true;
                var form = new StudentRequestForm()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["StudentRequestForm"];
                if (frm == null)
                {
                    var form = new StudentRequestForm { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }

        }

        private void btnScheduleManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ScheduleManagementIsOpen)
            {
                ScheduleManagementIsOpen = true;
                var form = new ScheduleManagementForm()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["ScheduleManagementForm"];
                if (frm == null)
                {
                    var form = new ScheduleManagementForm { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }
        }

        private void btnAccountingSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new AccountingSettingsForm();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnPayments_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The lookup name "PaymentsForm" must match the form's Name for an existing window to
            // be found.
            if (!IsPaymentsFormOpen)
            {
                IsPaymentsFormOpen = true;
                var form = new PaymentsForm()
                {
                    MdiParent = this,
                    WindowState = FormWindowState.Maximized
                };
                form.Show();
            }
            else
            {
                Form frm = Application.OpenForms["PaymentsForm"];
                if (frm == null)
                {
                    var form = new PaymentsForm { MdiParent = this };
                    form.Show();
                }
                else
                    frm.Activate();
            }
        }

        


    }
}
