namespace JalbeZo
{
    partial class FacultyManagementForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FacultyManagementForm));
            this.dtFaculty = new DevExpress.XtraGrid.GridControl();
            this.gvFaculty = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.address = new DevExpress.XtraGrid.Columns.GridColumn();
            this.birth_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mobile_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emergency_contact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emergency_contact_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.faculty_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_active = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bwGetFaculty = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.btnAddFaculty = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.bwDeactivate = new System.ComponentModel.BackgroundWorker();
            this.btnEditFaculty = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerGrid = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tsRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tsDeactivate = new DevExpress.XtraBars.BarButtonItem();
            this.tsEditFaculty = new DevExpress.XtraBars.BarButtonItem();
            this.tsAddFaculty = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtFaculty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFaculty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dtFaculty
            // 
            this.dtFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtFaculty.Location = new System.Drawing.Point(12, 52);
            this.dtFaculty.MainView = this.gvFaculty;
            this.dtFaculty.Name = "dtFaculty";
            this.dtFaculty.Size = new System.Drawing.Size(1172, 529);
            this.dtFaculty.TabIndex = 2;
            this.dtFaculty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFaculty});
            this.dtFaculty.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtFaculty_MouseDown);
            // 
            // gvFaculty
            // 
            this.gvFaculty.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.name,
            this.address,
            this.birth_date,
            this.mobile_no,
            this.emergency_contact,
            this.emergency_contact_no,
            this.faculty_type,
            this.is_active});
            this.gvFaculty.GridControl = this.dtFaculty;
            this.gvFaculty.Name = "gvFaculty";
            this.gvFaculty.OptionsBehavior.Editable = false;
            this.gvFaculty.OptionsFind.AlwaysVisible = true;
            this.gvFaculty.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFaculty.OptionsView.RowAutoHeight = true;
            this.gvFaculty.OptionsView.ShowGroupPanel = false;
            this.gvFaculty.OptionsView.ShowIndicator = false;
            // 
            // id
            // 
            this.id.Caption = "id";
            this.id.FieldName = "id";
            this.id.Name = "id";
            // 
            // name
            // 
            this.name.Caption = "Name";
            this.name.FieldName = "name";
            this.name.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.name.MinWidth = 150;
            this.name.Name = "name";
            this.name.Visible = true;
            this.name.VisibleIndex = 0;
            this.name.Width = 197;
            // 
            // address
            // 
            this.address.Caption = "Address";
            this.address.FieldName = "address";
            this.address.MinWidth = 250;
            this.address.Name = "address";
            this.address.Visible = true;
            this.address.VisibleIndex = 1;
            this.address.Width = 250;
            // 
            // birth_date
            // 
            this.birth_date.Caption = "Birthdate";
            this.birth_date.FieldName = "birth_date";
            this.birth_date.MinWidth = 100;
            this.birth_date.Name = "birth_date";
            this.birth_date.Visible = true;
            this.birth_date.VisibleIndex = 2;
            this.birth_date.Width = 124;
            // 
            // mobile_no
            // 
            this.mobile_no.Caption = "Mobile No.";
            this.mobile_no.FieldName = "mobile_no";
            this.mobile_no.MinWidth = 100;
            this.mobile_no.Name = "mobile_no";
            this.mobile_no.Visible = true;
            this.mobile_no.VisibleIndex = 3;
            this.mobile_no.Width = 124;
            // 
            // emergency_contact
            // 
            this.emergency_contact.Caption = "Emergency Contact";
            this.emergency_contact.FieldName = "emergency_contact";
            this.emergency_contact.MinWidth = 150;
            this.emergency_contact.Name = "emergency_contact";
            this.emergency_contact.Visible = true;
            this.emergency_contact.VisibleIndex = 4;
            this.emergency_contact.Width = 150;
            // 
            // emergency_contact_no
            // 
            this.emergency_contact_no.Caption = "Emergency Contact No.";
            this.emergency_contact_no.FieldName = "emergency_contact_no";
            this.emergency_contact_no.MinWidth = 100;
            this.emergency_contact_no.Name = "emergency_contact_no";
            this.emergency_contact_no.Visible = true;
            this.emergency_contact_no.VisibleIndex = 5;
            this.emergency_contact_no.Width = 124;
            // 
            // faculty_type
            // 
            this.faculty_type.Caption = "Faculty Type";
            this.faculty_type.FieldName = "faculty_type";
            this.faculty_type.MinWidth = 100;
            this.faculty_type.Name = "faculty_type";
            this.faculty_type.Visible = true;
            this.faculty_type.VisibleIndex = 6;
            this.faculty_type.Width = 124;
            // 
            // is_active
            // 
            this.is_active.Caption = "Is Active";
            this.is_active.FieldName = "is_active";
            this.is_active.MinWidth = 50;
            this.is_active.Name = "is_active";
            this.is_active.Visible = true;
            this.is_active.VisibleIndex = 7;
            this.is_active.Width = 148;
            // 
            // bwGetFaculty
            // 
            this.bwGetFaculty.WorkerSupportsCancellation = true;
            this.bwGetFaculty.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetFaculty_DoWork);
            this.bwGetFaculty.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetFaculty_RunWorkerCompleted);
            // 
            // btnAddFaculty
            // 
            this.btnAddFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFaculty.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFaculty.Image")));
            this.btnAddFaculty.Location = new System.Drawing.Point(1066, 11);
            this.btnAddFaculty.Name = "btnAddFaculty";
            this.btnAddFaculty.Size = new System.Drawing.Size(118, 35);
            this.btnAddFaculty.TabIndex = 330;
            this.btnAddFaculty.Text = "Add Faculty";
            this.btnAddFaculty.Click += new System.EventHandler(this.btnAddFaculty_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeactivate.Image = ((System.Drawing.Image)(resources.GetObject("btnDeactivate.Image")));
            this.btnDeactivate.Location = new System.Drawing.Point(820, 11);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(118, 35);
            this.btnDeactivate.TabIndex = 331;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(696, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(118, 35);
            this.btnRefresh.TabIndex = 332;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bwDeactivate
            // 
            this.bwDeactivate.WorkerSupportsCancellation = true;
            this.bwDeactivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDeactivate_DoWork);
            this.bwDeactivate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDeactivate_RunWorkerCompleted);
            // 
            // btnEditFaculty
            // 
            this.btnEditFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditFaculty.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFaculty.Image")));
            this.btnEditFaculty.Location = new System.Drawing.Point(944, 11);
            this.btnEditFaculty.Name = "btnEditFaculty";
            this.btnEditFaculty.Size = new System.Drawing.Size(118, 35);
            this.btnEditFaculty.TabIndex = 333;
            this.btnEditFaculty.Text = "Edit Faculty";
            this.btnEditFaculty.Click += new System.EventHandler(this.btnEditFaculty_Click);
            // 
            // barManagerGrid
            // 
            this.barManagerGrid.DockControls.Add(this.barDockControlTop);
            this.barManagerGrid.DockControls.Add(this.barDockControlBottom);
            this.barManagerGrid.DockControls.Add(this.barDockControlLeft);
            this.barManagerGrid.DockControls.Add(this.barDockControlRight);
            this.barManagerGrid.Form = this;
            this.barManagerGrid.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsRefresh,
            this.tsDeactivate,
            this.tsEditFaculty,
            this.tsAddFaculty});
            this.barManagerGrid.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1196, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 593);
            this.barDockControlBottom.Size = new System.Drawing.Size(1196, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 593);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1196, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 593);
            // 
            // tsRefresh
            // 
            this.tsRefresh.Caption = "Refresh";
            this.tsRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Glyph")));
            this.tsRefresh.Id = 0;
            this.tsRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsRefresh.LargeGlyph")));
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsRefresh_ItemClick);
            // 
            // popupMenuGrid
            // 
            this.popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsDeactivate),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsEditFaculty),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsAddFaculty)});
            this.popupMenuGrid.Manager = this.barManagerGrid;
            this.popupMenuGrid.Name = "popupMenuGrid";
            // 
            // tsDeactivate
            // 
            this.tsDeactivate.Caption = "Deactivate";
            this.tsDeactivate.Glyph = ((System.Drawing.Image)(resources.GetObject("tsDeactivate.Glyph")));
            this.tsDeactivate.Id = 1;
            this.tsDeactivate.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsDeactivate.LargeGlyph")));
            this.tsDeactivate.Name = "tsDeactivate";
            this.tsDeactivate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsDeactivate_ItemClick);
            // 
            // tsEditFaculty
            // 
            this.tsEditFaculty.Caption = "Edit Faculty";
            this.tsEditFaculty.Glyph = ((System.Drawing.Image)(resources.GetObject("tsEditFaculty.Glyph")));
            this.tsEditFaculty.Id = 2;
            this.tsEditFaculty.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsEditFaculty.LargeGlyph")));
            this.tsEditFaculty.Name = "tsEditFaculty";
            this.tsEditFaculty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsEditFaculty_ItemClick);
            // 
            // tsAddFaculty
            // 
            this.tsAddFaculty.Caption = "Add Faculty";
            this.tsAddFaculty.Glyph = ((System.Drawing.Image)(resources.GetObject("tsAddFaculty.Glyph")));
            this.tsAddFaculty.Id = 3;
            this.tsAddFaculty.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsAddFaculty.LargeGlyph")));
            this.tsAddFaculty.Name = "tsAddFaculty";
            this.tsAddFaculty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsAddFaculty_ItemClick);
            // 
            // FacultyManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1196, 593);
            this.Controls.Add(this.btnEditFaculty);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnAddFaculty);
            this.Controls.Add(this.dtFaculty);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FacultyManagementForm";
            this.Text = "FacultyManagementForm";
            this.Shown += new System.EventHandler(this.FacultyManagementForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtFaculty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFaculty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl dtFaculty;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFaculty;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn address;
        private DevExpress.XtraGrid.Columns.GridColumn birth_date;
        private DevExpress.XtraGrid.Columns.GridColumn mobile_no;
        private DevExpress.XtraGrid.Columns.GridColumn emergency_contact;
        private DevExpress.XtraGrid.Columns.GridColumn emergency_contact_no;
        private DevExpress.XtraGrid.Columns.GridColumn faculty_type;
        private DevExpress.XtraGrid.Columns.GridColumn is_active;
        private System.ComponentModel.BackgroundWorker bwGetFaculty;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.SimpleButton btnAddFaculty;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.ComponentModel.BackgroundWorker bwDeactivate;
        private DevExpress.XtraEditors.SimpleButton btnEditFaculty;
        private DevExpress.XtraBars.BarManager barManagerGrid;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private DevExpress.XtraBars.BarButtonItem tsRefresh;
        private DevExpress.XtraBars.BarButtonItem tsDeactivate;
        private DevExpress.XtraBars.BarButtonItem tsEditFaculty;
        private DevExpress.XtraBars.BarButtonItem tsAddFaculty;
    }
}
