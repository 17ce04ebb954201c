namespace JalbeZo.Backend
{
    partial class UserManagementForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dtUsers = new DevExpress.XtraGrid.GridControl();
            this.gvUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fullname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.username = new DevExpress.XtraGrid.Columns.GridColumn();
            this.privilege_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_registrar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_academe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_accounting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_cashiering = new DevExpress.XtraGrid.Columns.GridColumn();
            this.course_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_active = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblFullname = new DevExpress.XtraEditors.LabelControl();
            this.txtFullname = new DevExpress.XtraEditors.TextEdit();
            this.lblUsername = new DevExpress.XtraEditors.LabelControl();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPrivilege = new DevExpress.XtraEditors.LabelControl();
            this.luePrivilege = new DevExpress.XtraEditors.LookUpEdit();
            this.chkRegistrar = new DevExpress.XtraEditors.CheckEdit();
            this.chkAcademe = new DevExpress.XtraEditors.CheckEdit();
            this.chkAccounting = new DevExpress.XtraEditors.CheckEdit();
            this.chkCashiering = new DevExpress.XtraEditors.CheckEdit();
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.bwGetUsers = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.bwDeactivate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // dtUsers
            // 
            this.dtUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtUsers.Location = new System.Drawing.Point(12, 12);
            this.dtUsers.MainView = this.gvUsers;
            this.dtUsers.Name = "dtUsers";
            this.dtUsers.Size = new System.Drawing.Size(700, 456);
            this.dtUsers.TabIndex = 0;
            this.dtUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsers});
            // 
            // gvUsers
            // 
            this.gvUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.fullname,
            this.username,
            this.privilege_type,
            this.is_registrar,
            this.is_academe,
            this.is_accounting,
            this.is_cashiering,
            this.course_code,
            this.is_active});
            this.gvUsers.GridControl = this.dtUsers;
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.OptionsBehavior.Editable = false;
            this.gvUsers.OptionsView.ShowGroupPanel = false;
            this.gvUsers.OptionsView.ShowIndicator = false;
            this.gvUsers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUsers_FocusedRowChanged);
            // 
            // grid columns
            // 
            this.fullname.Caption = "Full Name";
            this.fullname.FieldName = "fullname";
            this.fullname.Name = "fullname";
            this.fullname.Visible = true;
            this.fullname.VisibleIndex = 0;
            this.fullname.Width = 150;
            this.username.Caption = "Username";
            this.username.FieldName = "username";
            this.username.Name = "username";
            this.username.Visible = true;
            this.username.VisibleIndex = 1;
            this.username.Width = 100;
            this.privilege_type.Caption = "Privilege";
            this.privilege_type.FieldName = "privilege_type";
            this.privilege_type.Name = "privilege_type";
            this.privilege_type.Visible = true;
            this.privilege_type.VisibleIndex = 2;
            this.is_registrar.Caption = "Registrar";
            this.is_registrar.FieldName = "is_registrar";
            this.is_registrar.Name = "is_registrar";
            this.is_registrar.Visible = true;
            this.is_registrar.VisibleIndex = 3;
            this.is_academe.Caption = "Academe";
            this.is_academe.FieldName = "is_academe";
            this.is_academe.Name = "is_academe";
            this.is_academe.Visible = true;
            this.is_academe.VisibleIndex = 4;
            this.is_accounting.Caption = "Accounting";
            this.is_accounting.FieldName = "is_accounting";
            this.is_accounting.Name = "is_accounting";
            this.is_accounting.Visible = true;
            this.is_accounting.VisibleIndex = 5;
            this.is_cashiering.Caption = "Cashiering";
            this.is_cashiering.FieldName = "is_cashiering";
            this.is_cashiering.Name = "is_cashiering";
            this.is_cashiering.Visible = true;
            this.is_cashiering.VisibleIndex = 6;
            this.course_code.Caption = "Program";
            this.course_code.FieldName = "course_code";
            this.course_code.Name = "course_code";
            this.course_code.Visible = true;
            this.course_code.VisibleIndex = 7;
            this.is_active.Caption = "Active";
            this.is_active.FieldName = "is_active";
            this.is_active.Name = "is_active";
            this.is_active.Visible = true;
            this.is_active.VisibleIndex = 8;
            // 
            // edit fields
            // 
            this.lblFullname.Location = new System.Drawing.Point(730, 12);
            this.lblFullname.Name = "lblFullname";
            this.lblFullname.Text = "Full Name";
            this.txtFullname.Location = new System.Drawing.Point(730, 30);
            this.txtFullname.Name = "txtFullname";
            this.txtFullname.Size = new System.Drawing.Size(240, 20);
            this.txtFullname.TabIndex = 1;
            this.lblUsername.Location = new System.Drawing.Point(730, 58);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "Username";
            this.txtUsername.Location = new System.Drawing.Point(730, 76);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(240, 20);
            this.txtUsername.TabIndex = 2;
            this.lblPassword.Location = new System.Drawing.Point(730, 104);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password (left empty, an edit keeps it)";
            this.txtPassword.Location = new System.Drawing.Point(730, 122);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(240, 20);
            this.txtPassword.TabIndex = 3;
            this.lblPrivilege.Location = new System.Drawing.Point(730, 150);
            this.lblPrivilege.Name = "lblPrivilege";
            this.lblPrivilege.Text = "Privilege Type";
            this.luePrivilege.Location = new System.Drawing.Point(730, 168);
            this.luePrivilege.Name = "luePrivilege";
            this.luePrivilege.Properties.DisplayMember = "privilege_name";
            this.luePrivilege.Properties.ValueMember = "privilege_name";
            this.luePrivilege.Size = new System.Drawing.Size(240, 20);
            this.luePrivilege.TabIndex = 4;
            this.chkRegistrar.Location = new System.Drawing.Point(730, 200);
            this.chkRegistrar.Name = "chkRegistrar";
            this.chkRegistrar.Properties.Caption = "Registrar";
            this.chkRegistrar.TabIndex = 5;
            this.chkAcademe.Location = new System.Drawing.Point(850, 200);
            this.chkAcademe.Name = "chkAcademe";
            this.chkAcademe.Properties.Caption = "Academe";
            this.chkAcademe.TabIndex = 6;
            this.chkAccounting.Location = new System.Drawing.Point(730, 226);
            this.chkAccounting.Name = "chkAccounting";
            this.chkAccounting.Properties.Caption = "Accounting";
            this.chkAccounting.TabIndex = 7;
            this.chkCashiering.Location = new System.Drawing.Point(850, 226);
            this.chkCashiering.Name = "chkCashiering";
            this.chkCashiering.Properties.Caption = "Cashiering";
            this.chkCashiering.TabIndex = 8;
            this.lblProgram.Location = new System.Drawing.Point(730, 258);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Text = "Program Administered";
            this.lueProgram.Location = new System.Drawing.Point(730, 276);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Properties.DisplayMember = "course_code";
            this.lueProgram.Properties.ValueMember = "id";
            this.lueProgram.Size = new System.Drawing.Size(240, 20);
            this.lueProgram.TabIndex = 9;
            // 
            // buttons
            // 
            this.btnNew.Location = new System.Drawing.Point(730, 316);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 30);
            this.btnNew.TabIndex = 10;
            this.btnNew.Text = "New User";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Location = new System.Drawing.Point(855, 316);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(115, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Add User";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDeactivate.Location = new System.Drawing.Point(730, 356);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(240, 30);
            this.btnDeactivate.TabIndex = 12;
            this.btnDeactivate.Text = "Deactivate User";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // background workers
            // 
            this.bwGetUsers.WorkerSupportsCancellation = true;
            this.bwGetUsers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetUsers_DoWork);
            this.bwGetUsers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetUsers_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.bwDeactivate.WorkerSupportsCancellation = true;
            this.bwDeactivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDeactivate_DoWork);
            this.bwDeactivate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDeactivate_RunWorkerCompleted);
            // 
            // UserManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 480);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.chkCashiering);
            this.Controls.Add(this.chkAccounting);
            this.Controls.Add(this.chkAcademe);
            this.Controls.Add(this.chkRegistrar);
            this.Controls.Add(this.luePrivilege);
            this.Controls.Add(this.lblPrivilege);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtFullname);
            this.Controls.Add(this.lblFullname);
            this.Controls.Add(this.dtUsers);
            this.Name = "UserManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Management";
            this.Shown += new System.EventHandler(this.UserManagementForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl dtUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers;
        private DevExpress.XtraGrid.Columns.GridColumn fullname;
        private DevExpress.XtraGrid.Columns.GridColumn username;
        private DevExpress.XtraGrid.Columns.GridColumn privilege_type;
        private DevExpress.XtraGrid.Columns.GridColumn is_registrar;
        private DevExpress.XtraGrid.Columns.GridColumn is_academe;
        private DevExpress.XtraGrid.Columns.GridColumn is_accounting;
        private DevExpress.XtraGrid.Columns.GridColumn is_cashiering;
        private DevExpress.XtraGrid.Columns.GridColumn course_code;
        private DevExpress.XtraGrid.Columns.GridColumn is_active;
        private DevExpress.XtraEditors.LabelControl lblFullname;
        private DevExpress.XtraEditors.TextEdit txtFullname;
        private DevExpress.XtraEditors.LabelControl lblUsername;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPrivilege;
        private DevExpress.XtraEditors.LookUpEdit luePrivilege;
        private DevExpress.XtraEditors.CheckEdit chkRegistrar;
        private DevExpress.XtraEditors.CheckEdit chkAcademe;
        private DevExpress.XtraEditors.CheckEdit chkAccounting;
        private DevExpress.XtraEditors.CheckEdit chkCashiering;
        private DevExpress.XtraEditors.LabelControl lblProgram;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetUsers;
        private System.ComponentModel.BackgroundWorker bwSave;
        private System.ComponentModel.BackgroundWorker bwDeactivate;
    }
}
