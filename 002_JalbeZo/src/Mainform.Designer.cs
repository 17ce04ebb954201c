namespace JalbeZo
{
    partial class Mainform
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
            this.MainFormRibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnStrand = new DevExpress.XtraBars.BarButtonItem();
            this.btnStudent1 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnLogout = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddSubjects = new DevExpress.XtraBars.BarButtonItem();
            this.btnAcadYear = new DevExpress.XtraBars.BarButtonItem();
            this.btnProgram = new DevExpress.XtraBars.BarButtonItem();
            this.btnUsers = new DevExpress.XtraBars.BarButtonItem();
            this.btnFaculty = new DevExpress.XtraBars.BarButtonItem();
            this.btnStudent = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrading = new DevExpress.XtraBars.BarButtonItem();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.BarSIAccountPrivilege = new DevExpress.XtraBars.BarStaticItem();
            this.BarSIDatetime = new DevExpress.XtraBars.BarStaticItem();
            this.btnAccountingManagement = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccounting = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccountingSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnStudentsRequestManagement = new DevExpress.XtraBars.BarButtonItem();
            this.btnScheduleManagement = new DevExpress.XtraBars.BarButtonItem();
            this.btnPayments = new DevExpress.XtraBars.BarButtonItem();
            this.rbRegistrar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgFaculty = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgStudent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSchedule = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbAcademe = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAcademe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbAccounting = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAccounting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbBackend = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgBackend = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbCashiering = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgCashiering = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.MainFormStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainFormRibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainFormRibbonControl
            // 
            this.MainFormRibbonControl.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("MainFormRibbonControl.ApplicationIcon")));
            this.MainFormRibbonControl.ExpandCollapseItem.Id = 0;
            this.MainFormRibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.MainFormRibbonControl.ExpandCollapseItem,
            this.btnStrand,
            this.btnStudent1,
            this.barbtnLogout,
            this.btnAddSubjects,
            this.btnAcadYear,
            this.btnProgram,
            this.btnUsers,
            this.btnFaculty,
            this.btnStudent,
            this.btnGrading,
            this.barListItem1,
            this.BarSIAccountPrivilege,
            this.BarSIDatetime,
            this.btnAccountingManagement,
            this.btnAccounting,
            this.btnAccountingSettings,
            this.btnStudentsRequestManagement,
            this.btnScheduleManagement,
            this.btnPayments});
            this.MainFormRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.MainFormRibbonControl.MaxItemId = 11;
            this.MainFormRibbonControl.Name = "MainFormRibbonControl";
            this.MainFormRibbonControl.PageHeaderItemLinks.Add(this.barbtnLogout);
            this.MainFormRibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbRegistrar,
            this.rbAcademe,
            this.rbAccounting,
            this.rbCashiering,
            this.rbBackend});
            this.MainFormRibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.MainFormRibbonControl.ShowQatLocationSelector = false;
            this.MainFormRibbonControl.Size = new System.Drawing.Size(980, 144);
            this.MainFormRibbonControl.StatusBar = this.MainFormStatusBar;
            // 
            // btnStrand
            // 
            this.btnStrand.Caption = "Strand";
            this.btnStrand.Glyph = ((System.Drawing.Image)(resources.GetObject("btnStrand.Glyph")));
            this.btnStrand.Id = 1;
            this.btnStrand.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnStrand.LargeGlyph")));
            this.btnStrand.Name = "btnStrand";
            this.btnStrand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStrand_ItemClick);
            // 
            // btnStudent1
            // 
            this.btnStudent1.Caption = "Student";
            this.btnStudent1.Glyph = ((System.Drawing.Image)(resources.GetObject("btnStudent1.Glyph")));
            this.btnStudent1.Id = 3;
            this.btnStudent1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnStudent1.LargeGlyph")));
            this.btnStudent1.Name = "btnStudent1";
            this.btnStudent1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStudent_ItemClick);
            // 
            // barbtnLogout
            // 
            this.barbtnLogout.Caption = "Logout";
            this.barbtnLogout.Glyph = ((System.Drawing.Image)(resources.GetObject("barbtnLogout.Glyph")));
            this.barbtnLogout.Id = 4;
            this.barbtnLogout.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barbtnLogout.LargeGlyph")));
            this.barbtnLogout.Name = "barbtnLogout";
            this.barbtnLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnLogout_ItemClick);
            // 
            // btnAddSubjects
            // 
            this.btnAddSubjects.Caption = "Subjects Management";
            this.btnAddSubjects.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAddSubjects.Glyph")));
            this.btnAddSubjects.Id = 5;
            this.btnAddSubjects.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAddSubjects.LargeGlyph")));
            this.btnAddSubjects.Name = "btnAddSubjects";
            this.btnAddSubjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddSubjects_ItemClick);
            // 
            // btnAcadYear
            // 
            this.btnAcadYear.Caption = "Acad Year Management";
            this.btnAcadYear.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAcadYear.Glyph")));
            this.btnAcadYear.Id = 1;
            this.btnAcadYear.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAcadYear.LargeGlyph")));
            this.btnAcadYear.Name = "btnAcadYear";
            this.btnAcadYear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAcadYear_ItemClick);
            // 
            // btnProgram
            // 
            this.btnProgram.Caption = "Program Management";
            this.btnProgram.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProgram.Glyph")));
            this.btnProgram.Id = 2;
            this.btnProgram.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnProgram.LargeGlyph")));
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProgram_ItemClick);
            // 
            // btnUsers
            // 
            this.btnUsers.Caption = "User Management";
            this.btnUsers.Glyph = ((System.Drawing.Image)(resources.GetObject("btnUsers.Glyph")));
            this.btnUsers.Id = 3;
            this.btnUsers.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnUsers.LargeGlyph")));
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUsers_ItemClick);
            // 
            // btnFaculty
            // 
            this.btnFaculty.Caption = "Faculty";
            this.btnFaculty.Glyph = ((System.Drawing.Image)(resources.GetObject("btnFaculty.Glyph")));
            this.btnFaculty.Id = 4;
            this.btnFaculty.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFaculty.LargeGlyph")));
            this.btnFaculty.Name = "btnFaculty";
            this.btnFaculty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFaculty_ItemClick_1);
            // 
            // btnStudent
            // 
            this.btnStudent.Caption = "Students";
            this.btnStudent.Glyph = ((System.Drawing.Image)(resources.GetObject("btnStudent.Glyph")));
            this.btnStudent.Id = 5;
            this.btnStudent.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnStudent.LargeGlyph")));
            this.btnStudent.Name = "btnStudent";
            this.btnStudent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStudent_ItemClick_1);
            // 
            // btnGrading
            // 
            this.btnGrading.Caption = "Grading";
            this.btnGrading.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGrading.Glyph")));
            this.btnGrading.Id = 6;
            this.btnGrading.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGrading.LargeGlyph")));
            this.btnGrading.Name = "btnGrading";
            this.btnGrading.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrading_ItemClick);
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 1;
            this.barListItem1.Name = "barListItem1";
            // 
            // BarSIAccountPrivilege
            // 
            this.BarSIAccountPrivilege.Caption = "Account Privilege: ";
            this.BarSIAccountPrivilege.Glyph = ((System.Drawing.Image)(resources.GetObject("BarSIAccountPrivilege.Glyph")));
            this.BarSIAccountPrivilege.Id = 2;
            this.BarSIAccountPrivilege.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("BarSIAccountPrivilege.LargeGlyph")));
            this.BarSIAccountPrivilege.Name = "BarSIAccountPrivilege";
            this.BarSIAccountPrivilege.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // BarSIDatetime
            // 
            this.BarSIDatetime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.BarSIDatetime.Caption = "Server Data and Time: ";
            this.BarSIDatetime.Glyph = ((System.Drawing.Image)(resources.GetObject("BarSIDatetime.Glyph")));
            this.BarSIDatetime.Id = 3;
            this.BarSIDatetime.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("BarSIDatetime.LargeGlyph")));
            this.BarSIDatetime.Name = "BarSIDatetime";
            this.BarSIDatetime.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnAccountingManagement
            // 
            this.btnAccountingManagement.Caption = "Accounting Management";
            this.btnAccountingManagement.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAccountingManagement.Glyph")));
            this.btnAccountingManagement.Id = 4;
            this.btnAccountingManagement.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAccountingManagement.LargeGlyph")));
            this.btnAccountingManagement.Name = "btnAccountingManagement";
            this.btnAccountingManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccountingManagement_ItemClick);
            // 
            // btnAccounting
            // 
            this.btnAccounting.Caption = "Accounting";
            this.btnAccounting.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAccounting.Glyph")));
            this.btnAccounting.Id = 5;
            this.btnAccounting.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAccounting.LargeGlyph")));
            this.btnAccounting.Name = "btnAccounting";
            this.btnAccounting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccounting_ItemClick);
            // 
            // btnAccountingSettings
            // 
            this.btnAccountingSettings.Caption = "Accounting Settings";
            this.btnAccountingSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAccountingSettings.Glyph")));
            this.btnAccountingSettings.Id = 6;
            this.btnAccountingSettings.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAccountingSettings.LargeGlyph")));
            this.btnAccountingSettings.Name = "btnAccountingSettings";
            this.btnAccountingSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccountingSettings_ItemClick);
            // 
            // btnStudentsRequestManagement
            // 
            this.btnStudentsRequestManagement.Caption = "Students Request Management";
            this.btnStudentsRequestManagement.Glyph = ((System.Drawing.Image)(resources.GetObject("btnStudentsRequestManagement.Glyph")));
            this.btnStudentsRequestManagement.Id = 7;
            this.btnStudentsRequestManagement.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnStudentsRequestManagement.LargeGlyph")));
            this.btnStudentsRequestManagement.Name = "btnStudentsRequestManagement";
            this.btnStudentsRequestManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStudentsRequestManagement_ItemClick);
            // 
            // btnScheduleManagement
            // 
            this.btnScheduleManagement.Caption = "Schedule Management";
            this.btnScheduleManagement.Glyph = ((System.Drawing.Image)(resources.GetObject("btnScheduleManagement.Glyph")));
            this.btnScheduleManagement.Id = 8;
            this.btnScheduleManagement.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnScheduleManagement.LargeGlyph")));
            this.btnScheduleManagement.Name = "btnScheduleManagement";
            this.btnScheduleManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScheduleManagement_ItemClick);
            // 
            // btnPayments
            // 
            this.btnPayments.Caption = "Payments";
            this.btnPayments.Glyph = ((System.Drawing.Image)(resources.GetObject("btnPayments.Glyph")));
            this.btnPayments.Id = 10;
            this.btnPayments.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPayments.LargeGlyph")));
            this.btnPayments.Name = "btnPayments";
            this.btnPayments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPayments_ItemClick);
            // 
            // rbRegistrar
            // 
            this.rbRegistrar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgFaculty,
            this.rpgStudent,
            this.rpgSchedule});
            this.rbRegistrar.Name = "rbRegistrar";
            this.rbRegistrar.Text = "Registrar";
            this.rbRegistrar.Visible = false;
            // 
            // rpgFaculty
            // 
            this.rpgFaculty.AllowTextClipping = false;
            this.rpgFaculty.ItemLinks.Add(this.btnFaculty);
            this.rpgFaculty.Name = "rpgFaculty";
            this.rpgFaculty.ShowCaptionButton = false;
            this.rpgFaculty.Text = "Faculty";
            // 
            // rpgStudent
            // 
            this.rpgStudent.AllowTextClipping = false;
            this.rpgStudent.ItemLinks.Add(this.btnStudent);
            this.rpgStudent.ItemLinks.Add(this.btnGrading);
            this.rpgStudent.ItemLinks.Add(this.btnStudentsRequestManagement);
            this.rpgStudent.Name = "rpgStudent";
            this.rpgStudent.ShowCaptionButton = false;
            this.rpgStudent.Text = "Students";
            // 
            // rpgSchedule
            // 
            this.rpgSchedule.AllowTextClipping = false;
            this.rpgSchedule.ItemLinks.Add(this.btnScheduleManagement);
            this.rpgSchedule.Name = "rpgSchedule";
            this.rpgSchedule.ShowCaptionButton = false;
            this.rpgSchedule.Text = "Schedule";
            // 
            // rbAcademe
            // 
            this.rbAcademe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAcademe});
            this.rbAcademe.Name = "rbAcademe";
            this.rbAcademe.Text = "Academe";
            this.rbAcademe.Visible = false;
            // 
            // rpgAcademe
            // 
            this.rpgAcademe.AllowTextClipping = false;
            this.rpgAcademe.ItemLinks.Add(this.btnStrand);
            this.rpgAcademe.Name = "rpgAcademe";
            this.rpgAcademe.ShowCaptionButton = false;
            this.rpgAcademe.Text = "Academe";
            // 
            // rbAccounting
            // 
            this.rbAccounting.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAccounting});
            this.rbAccounting.Name = "rbAccounting";
            this.rbAccounting.Text = "Accounting";
            this.rbAccounting.Visible = false;
            // 
            // rpgAccounting
            // 
            this.rpgAccounting.AllowTextClipping = false;
            this.rpgAccounting.ItemLinks.Add(this.btnAccounting);
            this.rpgAccounting.ItemLinks.Add(this.btnAccountingManagement);
            this.rpgAccounting.ItemLinks.Add(this.btnAccountingSettings);
            this.rpgAccounting.Name = "rpgAccounting";
            this.rpgAccounting.ShowCaptionButton = false;
            this.rpgAccounting.Text = "Accounting";
            // 
            // rbBackend
            // 
            this.rbBackend.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgBackend});
            this.rbBackend.Name = "rbBackend";
            this.rbBackend.Text = "Backend";
            this.rbBackend.Visible = false;
            // 
            // rpgBackend
            // 
            this.rpgBackend.AllowTextClipping = false;
            this.rpgBackend.ItemLinks.Add(this.btnAddSubjects);
            this.rpgBackend.ItemLinks.Add(this.btnAcadYear);
            this.rpgBackend.ItemLinks.Add(this.btnProgram);
            this.rpgBackend.ItemLinks.Add(this.btnUsers);
            this.rpgBackend.Name = "rpgBackend";
            this.rpgBackend.ShowCaptionButton = false;
            this.rpgBackend.Text = "Backend";
            // 
            // rbCashiering
            // 
            this.rbCashiering.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgCashiering});
            this.rbCashiering.Name = "rbCashiering";
            this.rbCashiering.Text = "Cashiering";
            this.rbCashiering.Visible = false;
            // 
            // rpgCashiering
            // 
            this.rpgCashiering.AllowTextClipping = false;
            this.rpgCashiering.ItemLinks.Add(this.btnPayments);
            this.rpgCashiering.Name = "rpgCashiering";
            this.rpgCashiering.ShowCaptionButton = false;
            this.rpgCashiering.Text = "Cashiering";
            // 
            // MainFormStatusBar
            // 
            this.MainFormStatusBar.ItemLinks.Add(this.BarSIAccountPrivilege);
            this.MainFormStatusBar.ItemLinks.Add(this.BarSIDatetime);
            this.MainFormStatusBar.Location = new System.Drawing.Point(0, 497);
            this.MainFormStatusBar.Name = "MainFormStatusBar";
            this.MainFormStatusBar.Ribbon = this.MainFormRibbonControl;
            this.MainFormStatusBar.Size = new System.Drawing.Size(980, 31);
            // 
            // documentManager
            // 
            this.documentManager.MdiParent = this;
            this.documentManager.MenuManager = this.MainFormRibbonControl;
            this.documentManager.View = this.tabbedView1;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 1000;
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // Mainform
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 528);
            this.Controls.Add(this.MainFormStatusBar);
            this.Controls.Add(this.MainFormRibbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Mainform";
            this.Ribbon = this.MainFormRibbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.MainFormStatusBar;
            this.Text = "LANTALIA - School Information System";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mainform_FormClosed);
            this.Load += new System.EventHandler(this.Mainform_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainFormRibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl MainFormRibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbAcademe;
        private DevExpress.XtraBars.BarButtonItem btnStrand;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAcademe;
        private DevExpress.XtraBars.BarButtonItem btnStudent1;
        private DevExpress.XtraBars.BarButtonItem barbtnLogout;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbBackend;
        private DevExpress.XtraBars.BarButtonItem btnAddSubjects;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgBackend;
        private DevExpress.XtraBars.BarButtonItem btnAcadYear;
        private DevExpress.XtraBars.BarButtonItem btnProgram;
        private DevExpress.XtraBars.BarButtonItem btnUsers;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbRegistrar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFaculty;
        private DevExpress.XtraBars.BarButtonItem btnFaculty;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgStudent;
        private DevExpress.XtraBars.BarButtonItem btnStudent;
        private DevExpress.XtraBars.BarButtonItem btnGrading;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarStaticItem BarSIAccountPrivilege;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar MainFormStatusBar;
        private DevExpress.XtraBars.BarStaticItem BarSIDatetime;
        private System.Windows.Forms.Timer MainTimer;
        private DevExpress.XtraBars.BarButtonItem btnAccountingManagement;
        private DevExpress.XtraBars.BarButtonItem btnAccounting;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbAccounting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAccounting;
        private DevExpress.XtraBars.BarButtonItem btnAccountingSettings;
        private DevExpress.XtraBars.BarButtonItem btnStudentsRequestManagement;
        private DevExpress.XtraBars.BarButtonItem btnScheduleManagement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSchedule;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbCashiering;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCashiering;
        private DevExpress.XtraBars.BarButtonItem btnPayments;
    }
}
