namespace JalbeZo.Accounting
{
    partial class AccountingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingForm));
            this.gvAccounting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.student_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.student_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.course_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.year_level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dtAccounting = new DevExpress.XtraGrid.GridControl();
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lueSchoolYear = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.Accounting.WaitForm1), true, true);
            this.bwGetData = new System.ComponentModel.BackgroundWorker();
            this.bwLoadData = new System.ComponentModel.BackgroundWorker();
            this.btnStudentAccountingSetting = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAccounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSchoolYear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAccounting
            // 
            this.gvAccounting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.student_id,
            this.student_name,
            this.course_code,
            this.year_level});
            this.gvAccounting.GridControl = this.dtAccounting;
            this.gvAccounting.Name = "gvAccounting";
            this.gvAccounting.OptionsBehavior.Editable = false;
            this.gvAccounting.OptionsFind.AlwaysVisible = true;
            this.gvAccounting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAccounting.OptionsView.RowAutoHeight = true;
            this.gvAccounting.OptionsView.ShowGroupPanel = false;
            this.gvAccounting.OptionsView.ShowIndicator = false;
            // 
            // id
            // 
            this.id.Caption = "id";
            this.id.FieldName = "id";
            this.id.Name = "id";
            // 
            // student_id
            // 
            this.student_id.AppearanceCell.Options.UseTextOptions = true;
            this.student_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.student_id.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.student_id.AppearanceHeader.Options.UseTextOptions = true;
            this.student_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.student_id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.student_id.Caption = "Student ID";
            this.student_id.FieldName = "student_id";
            this.student_id.Name = "student_id";
            this.student_id.Visible = true;
            this.student_id.VisibleIndex = 0;
            // 
            // student_name
            // 
            this.student_name.AppearanceCell.Options.UseTextOptions = true;
            this.student_name.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.student_name.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.student_name.AppearanceHeader.Options.UseTextOptions = true;
            this.student_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.student_name.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.student_name.Caption = "Student Name";
            this.student_name.FieldName = "student_name";
            this.student_name.Name = "student_name";
            this.student_name.Visible = true;
            this.student_name.VisibleIndex = 1;
            // 
            // course_code
            // 
            this.course_code.AppearanceCell.Options.UseTextOptions = true;
            this.course_code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.course_code.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.course_code.AppearanceHeader.Options.UseTextOptions = true;
            this.course_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.course_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.course_code.Caption = "Course Code";
            this.course_code.FieldName = "course_code";
            this.course_code.Name = "course_code";
            this.course_code.Visible = true;
            this.course_code.VisibleIndex = 2;
            // 
            // year_level
            // 
            this.year_level.AppearanceCell.Options.UseTextOptions = true;
            this.year_level.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.year_level.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.year_level.AppearanceHeader.Options.UseTextOptions = true;
            this.year_level.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.year_level.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.year_level.Caption = "Year Level";
            this.year_level.FieldName = "year_level";
            this.year_level.Name = "year_level";
            this.year_level.Visible = true;
            this.year_level.VisibleIndex = 3;
            // 
            // dtAccounting
            // 
            this.dtAccounting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtAccounting.Location = new System.Drawing.Point(12, 60);
            this.dtAccounting.MainView = this.gvAccounting;
            this.dtAccounting.Name = "dtAccounting";
            this.dtAccounting.Size = new System.Drawing.Size(1064, 543);
            this.dtAccounting.TabIndex = 3;
            this.dtAccounting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccounting});
            // 
            // lueProgram
            // 
            this.lueProgram.Location = new System.Drawing.Point(186, 32);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueProgram.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lueProgram.Properties.Appearance.Options.UseFont = true;
            this.lueProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProgram.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("course_description", "Program"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("course_code", "Course Code", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default)});
            this.lueProgram.Properties.PopupSizeable = false;
            this.lueProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueProgram.Properties.UseReadOnlyAppearance = false;
            this.lueProgram.Size = new System.Drawing.Size(297, 20);
            this.lueProgram.TabIndex = 332;
            this.lueProgram.EditValueChanged += new System.EventHandler(this.lueProgram_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 9F, System.Drawing.FontStyle.Italic);
            this.labelControl1.Location = new System.Drawing.Point(187, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 15);
            this.labelControl1.TabIndex = 331;
            this.labelControl1.Text = "Program:";
            // 
            // lueSchoolYear
            // 
            this.lueSchoolYear.Location = new System.Drawing.Point(12, 32);
            this.lueSchoolYear.Name = "lueSchoolYear";
            this.lueSchoolYear.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueSchoolYear.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lueSchoolYear.Properties.Appearance.Options.UseFont = true;
            this.lueSchoolYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSchoolYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("year_level_description", "Year")});
            this.lueSchoolYear.Properties.PopupSizeable = false;
            this.lueSchoolYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueSchoolYear.Size = new System.Drawing.Size(155, 22);
            this.lueSchoolYear.TabIndex = 330;
            this.lueSchoolYear.EditValueChanged += new System.EventHandler(this.lueSchoolYear_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 9F, System.Drawing.FontStyle.Italic);
            this.labelControl3.Location = new System.Drawing.Point(13, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(53, 15);
            this.labelControl3.TabIndex = 329;
            this.labelControl3.Text = "Year Level:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(987, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(89, 35);
            this.btnRefresh.TabIndex = 333;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bwGetData
            // 
            this.bwGetData.WorkerSupportsCancellation = true;
            this.bwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetData_DoWork);
            this.bwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetData_RunWorkerCompleted);
            // 
            // bwLoadData
            // 
            this.bwLoadData.WorkerSupportsCancellation = true;
            this.bwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadData_DoWork);
            this.bwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadData_RunWorkerCompleted);
            // 
            // btnStudentAccountingSetting
            // 
            this.btnStudentAccountingSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStudentAccountingSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnStudentAccountingSetting.Image")));
            this.btnStudentAccountingSetting.Location = new System.Drawing.Point(800, 12);
            this.btnStudentAccountingSetting.Name = "btnStudentAccountingSetting";
            this.btnStudentAccountingSetting.Size = new System.Drawing.Size(181, 35);
            this.btnStudentAccountingSetting.TabIndex = 334;
            this.btnStudentAccountingSetting.Text = "Student Accounting Setting";
            this.btnStudentAccountingSetting.Click += new System.EventHandler(this.btnStudentAccountingSetting_Click);
            // 
            // AccountingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 615);
            this.Controls.Add(this.btnStudentAccountingSetting);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lueSchoolYear);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dtAccounting);
            this.Name = "AccountingForm";
            this.Text = "Accounting";
            this.Shown += new System.EventHandler(this.AccountingForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gvAccounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAccounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSchoolYear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraGrid.Views.Grid.GridView gvAccounting;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraGrid.GridControl dtAccounting;
        private DevExpress.XtraGrid.Columns.GridColumn student_name;
        private DevExpress.XtraGrid.Columns.GridColumn course_code;
        private DevExpress.XtraGrid.Columns.GridColumn year_level;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lueSchoolYear;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetData;
        private System.ComponentModel.BackgroundWorker bwLoadData;
        private DevExpress.XtraEditors.SimpleButton btnStudentAccountingSetting;
        private DevExpress.XtraGrid.Columns.GridColumn student_id;
    }
}
