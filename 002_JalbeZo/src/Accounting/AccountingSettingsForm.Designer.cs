namespace JalbeZo.Accounting
{
    partial class AccountingSettingsForm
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSemester = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbYearLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.dtSettings = new DevExpress.XtraGrid.GridControl();
            this.gvSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bill_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parent_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.Accounting.WaitForm1), true, true);
            this.bwGetYearCourse = new System.ComponentModel.BackgroundWorker();
            this.bwGetData = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettings)).BeginInit();
            this.SuspendLayout();
            // labelControl1..3
            this.labelControl1.Location = new System.Drawing.Point(12, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Program:";
            this.labelControl2.Location = new System.Drawing.Point(290, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Semester:";
            this.labelControl3.Location = new System.Drawing.Point(438, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Year Level:";
            // lueProgram
            this.lueProgram.Location = new System.Drawing.Point(12, 30);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Size = new System.Drawing.Size(270, 20);
            this.lueProgram.TabIndex = 0;
            this.lueProgram.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // cmbSemester
            this.cmbSemester.Location = new System.Drawing.Point(290, 30);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSemester.Properties.Items.AddRange(new object[] {
            "First Semester",
            "Second Semester",
            "Summer"});
            this.cmbSemester.SelectedIndex = 0;
            this.cmbSemester.Size = new System.Drawing.Size(140, 20);
            this.cmbSemester.TabIndex = 1;
            this.cmbSemester.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // cmbYearLevel
            this.cmbYearLevel.Location = new System.Drawing.Point(438, 30);
            this.cmbYearLevel.Name = "cmbYearLevel";
            this.cmbYearLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbYearLevel.Properties.Items.AddRange(new object[] {
            "First Year",
            "Second Year",
            "Third Year",
            "Fourth Year"});
            this.cmbYearLevel.SelectedIndex = 0;
            this.cmbYearLevel.Size = new System.Drawing.Size(120, 20);
            this.cmbYearLevel.TabIndex = 2;
            this.cmbYearLevel.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(566, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // dtSettings
            this.dtSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtSettings.Location = new System.Drawing.Point(12, 64);
            this.dtSettings.MainView = this.gvSettings;
            this.dtSettings.Name = "dtSettings";
            this.dtSettings.Size = new System.Drawing.Size(636, 380);
            this.dtSettings.TabIndex = 4;
            this.dtSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSettings});
            // gvSettings
            this.gvSettings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.code,
            this.bill_name,
            this.parent_name,
            this.amount});
            this.gvSettings.GridControl = this.dtSettings;
            this.gvSettings.Name = "gvSettings";
            this.gvSettings.OptionsBehavior.Editable = false;
            this.gvSettings.OptionsSelection.MultiSelect = true;
            this.gvSettings.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvSettings.OptionsView.ShowGroupPanel = false;
            this.gvSettings.OptionsView.ShowIndicator = false;
            // code, bill_name, parent_name, amount
            this.code.Caption = "Code";
            this.code.FieldName = "code";
            this.code.Name = "code";
            this.code.Visible = true;
            this.code.VisibleIndex = 0;
            this.bill_name.Caption = "Bill Item";
            this.bill_name.FieldName = "name";
            this.bill_name.Name = "bill_name";
            this.bill_name.Visible = true;
            this.bill_name.VisibleIndex = 1;
            this.parent_name.Caption = "Sub-item Of";
            this.parent_name.FieldName = "parent_name";
            this.parent_name.Name = "parent_name";
            this.parent_name.Visible = true;
            this.parent_name.VisibleIndex = 2;
            this.amount.Caption = "Amount";
            this.amount.FieldName = "amount";
            this.amount.Name = "amount";
            this.amount.Visible = true;
            this.amount.VisibleIndex = 3;
            // bwGetYearCourse
            this.bwGetYearCourse.WorkerSupportsCancellation = true;
            this.bwGetYearCourse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetYearCourse_DoWork);
            this.bwGetYearCourse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetYearCourse_RunWorkerCompleted);
            // bwGetData
            this.bwGetData.WorkerSupportsCancellation = true;
            this.bwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetData_DoWork);
            this.bwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetData_RunWorkerCompleted);
            // bwSave
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            // AccountingSettingsForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 456);
            this.Controls.Add(this.dtSettings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbYearLevel);
            this.Controls.Add(this.cmbSemester);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "AccountingSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accounting Settings";
            this.Shown += new System.EventHandler(this.AccountingSettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSemester;
        private DevExpress.XtraEditors.ComboBoxEdit cmbYearLevel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.GridControl dtSettings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSettings;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn bill_name;
        private DevExpress.XtraGrid.Columns.GridColumn parent_name;
        private DevExpress.XtraGrid.Columns.GridColumn amount;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetYearCourse;
        private System.ComponentModel.BackgroundWorker bwGetData;
        private System.ComponentModel.BackgroundWorker bwSave;
    }
}
