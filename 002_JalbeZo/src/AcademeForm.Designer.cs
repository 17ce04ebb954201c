namespace JalbeZo
{
    partial class AcademeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcademeForm));
            this.gcAcademe = new DevExpress.XtraGrid.GridControl();
            this.gvAcademe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.year_level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.semester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lec_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lab_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.preq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lueSchoolYear = new DevExpress.XtraEditors.LookUpEdit();
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bwGetSchoolYear = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.bwLoadData = new System.ComponentModel.BackgroundWorker();
            this.bwGetProgram = new System.ComponentModel.BackgroundWorker();
            this.btnAddSubject = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddProgram = new DevExpress.XtraEditors.SimpleButton();
            this.btnAcademicYearMan = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcAcademe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAcademe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSchoolYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProgram.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcAcademe
            // 
            this.gcAcademe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAcademe.Location = new System.Drawing.Point(13, 62);
            this.gcAcademe.MainView = this.gvAcademe;
            this.gcAcademe.Name = "gcAcademe";
            this.gcAcademe.Size = new System.Drawing.Size(1061, 502);
            this.gcAcademe.TabIndex = 1;
            this.gcAcademe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAcademe});
            // 
            // gvAcademe
            // 
            this.gvAcademe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.year_level,
            this.semester,
            this.code,
            this.description,
            this.lec_units,
            this.lab_units,
            this.total_units,
            this.preq});
            this.gvAcademe.GridControl = this.gcAcademe;
            this.gvAcademe.GroupCount = 2;
            this.gvAcademe.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "description", this.description, "Total"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "lec_units", this.lec_units, "{0}.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "lab_units", this.lab_units, "{0}.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_units", this.total_units, "{0}.00")});
            this.gvAcademe.Name = "gvAcademe";
            this.gvAcademe.OptionsBehavior.Editable = false;
            this.gvAcademe.OptionsFind.AlwaysVisible = true;
            this.gvAcademe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAcademe.OptionsView.RowAutoHeight = true;
            this.gvAcademe.OptionsView.ShowGroupPanel = false;
            this.gvAcademe.OptionsView.ShowIndicator = false;
            this.gvAcademe.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.year_level, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.semester, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // year_level
            // 
            this.year_level.Caption = "Year Level";
            this.year_level.FieldName = "year_level";
            this.year_level.Name = "year_level";
            this.year_level.Visible = true;
            this.year_level.VisibleIndex = 1;
            // 
            // semester
            // 
            this.semester.Caption = "Semester";
            this.semester.FieldName = "semester";
            this.semester.Name = "semester";
            this.semester.Visible = true;
            this.semester.VisibleIndex = 6;
            // 
            // code
            // 
            this.code.Caption = "Code";
            this.code.FieldName = "code";
            this.code.Name = "code";
            this.code.Visible = true;
            this.code.VisibleIndex = 0;
            // 
            // description
            // 
            this.description.Caption = "Course Description";
            this.description.FieldName = "description";
            this.description.Name = "description";
            this.description.Visible = true;
            this.description.VisibleIndex = 1;
            // 
            // lec_units
            // 
            this.lec_units.Caption = "LEC";
            this.lec_units.FieldName = "lec_units";
            this.lec_units.Name = "lec_units";
            this.lec_units.Visible = true;
            this.lec_units.VisibleIndex = 2;
            // 
            // lab_units
            // 
            this.lab_units.Caption = "LAB";
            this.lab_units.FieldName = "lab_units";
            this.lab_units.Name = "lab_units";
            this.lab_units.Visible = true;
            this.lab_units.VisibleIndex = 3;
            // 
            // total_units
            // 
            this.total_units.Caption = "Total";
            this.total_units.DisplayFormat.FormatString = "n2";
            this.total_units.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.total_units.FieldName = "total_units";
            this.total_units.Name = "total_units";
            this.total_units.Visible = true;
            this.total_units.VisibleIndex = 4;
            // 
            // preq
            // 
            this.preq.Caption = "Pre-Requisite";
            this.preq.FieldName = "preq";
            this.preq.Name = "preq";
            this.preq.Visible = true;
            this.preq.VisibleIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 9F, System.Drawing.FontStyle.Italic);
            this.labelControl3.Location = new System.Drawing.Point(13, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 15);
            this.labelControl3.TabIndex = 325;
            this.labelControl3.Text = "School Year:";
            // 
            // lueSchoolYear
            // 
            this.lueSchoolYear.Location = new System.Drawing.Point(12, 32);
            this.lueSchoolYear.Name = "lueSchoolYear";
            this.lueSchoolYear.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueSchoolYear.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lueSchoolYear.Properties.Appearance.Options.UseFont = true;
            this.lueSchoolYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSchoolYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("acad_year", "Year")});
            this.lueSchoolYear.Properties.PopupSizeable = false;
            this.lueSchoolYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueSchoolYear.Size = new System.Drawing.Size(155, 22);
            this.lueSchoolYear.TabIndex = 326;
            this.lueSchoolYear.EditValueChanged += new System.EventHandler(this.lueSchoolYear_EditValueChanged);
            // 
            // lueProgram
            // 
            this.lueProgram.Location = new System.Drawing.Point(186, 32);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueProgram.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lueProgram.TabIndex = 328;
            this.lueProgram.EditValueChanged += new System.EventHandler(this.lueProgram_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 9F, System.Drawing.FontStyle.Italic);
            this.labelControl1.Location = new System.Drawing.Point(187, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 15);
            this.labelControl1.TabIndex = 327;
            this.labelControl1.Text = "Program:";
            // 
            // bwGetSchoolYear
            // 
            this.bwGetSchoolYear.WorkerSupportsCancellation = true;
            this.bwGetSchoolYear.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetSchoolYear_DoWork);
            this.bwGetSchoolYear.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetSchoolYear_RunWorkerCompleted);
            // 
            // bwLoadData
            // 
            this.bwLoadData.WorkerSupportsCancellation = true;
            this.bwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadData_DoWork);
            this.bwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadData_RunWorkerCompleted);
            // 
            // bwGetProgram
            // 
            this.bwGetProgram.WorkerSupportsCancellation = true;
            this.bwGetProgram.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetProgram_DoWork);
            this.bwGetProgram.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetProgram_RunWorkerCompleted);
            // 
            // btnAddSubject
            // 
            this.btnAddSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSubject.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSubject.Image")));
            this.btnAddSubject.Location = new System.Drawing.Point(757, 17);
            this.btnAddSubject.Name = "btnAddSubject";
            this.btnAddSubject.Size = new System.Drawing.Size(118, 35);
            this.btnAddSubject.TabIndex = 329;
            this.btnAddSubject.Text = "Add Subject";
            this.btnAddSubject.Visible = false;
            this.btnAddSubject.Click += new System.EventHandler(this.btnAddSubject_Click);
            // 
            // btnAddProgram
            // 
            this.btnAddProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProgram.Appearance.Options.UseTextOptions = true;
            this.btnAddProgram.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnAddProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnAddProgram.Image")));
            this.btnAddProgram.Location = new System.Drawing.Point(501, 17);
            this.btnAddProgram.Name = "btnAddProgram";
            this.btnAddProgram.Size = new System.Drawing.Size(119, 35);
            this.btnAddProgram.TabIndex = 330;
            this.btnAddProgram.Text = "Program Management";
            this.btnAddProgram.Visible = false;
            this.btnAddProgram.Click += new System.EventHandler(this.btnAddProgram_Click);
            // 
            // btnAcademicYearMan
            // 
            this.btnAcademicYearMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcademicYearMan.Appearance.Options.UseTextOptions = true;
            this.btnAcademicYearMan.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnAcademicYearMan.Image = ((System.Drawing.Image)(resources.GetObject("btnAcademicYearMan.Image")));
            this.btnAcademicYearMan.Location = new System.Drawing.Point(626, 17);
            this.btnAcademicYearMan.Name = "btnAcademicYearMan";
            this.btnAcademicYearMan.Size = new System.Drawing.Size(125, 35);
            this.btnAcademicYearMan.TabIndex = 331;
            this.btnAcademicYearMan.Text = "Academic Year Management";
            this.btnAcademicYearMan.Visible = false;
            this.btnAcademicYearMan.Click += new System.EventHandler(this.btnAcademicYearMan_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(985, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(89, 35);
            this.btnRefresh.TabIndex = 332;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(881, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(98, 35);
            this.btnPrint.TabIndex = 333;
            this.btnPrint.Text = "Prospectus";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // AcademeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 576);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnAcademicYearMan);
            this.Controls.Add(this.btnAddProgram);
            this.Controls.Add(this.btnAddSubject);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lueSchoolYear);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.gcAcademe);
            this.Name = "AcademeForm";
            this.Text = "AcademeForm";
            this.Load += new System.EventHandler(this.AcademeForm_Load);
            this.Shown += new System.EventHandler(this.AcademeForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcAcademe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAcademe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSchoolYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProgram.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcAcademe;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAcademe;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn year_level;
        private DevExpress.XtraGrid.Columns.GridColumn semester;
        private DevExpress.XtraGrid.Columns.GridColumn description;
        private DevExpress.XtraGrid.Columns.GridColumn lec_units;
        private DevExpress.XtraGrid.Columns.GridColumn lab_units;
        private DevExpress.XtraGrid.Columns.GridColumn total_units;
        private DevExpress.XtraGrid.Columns.GridColumn preq;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lueSchoolYear;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.BackgroundWorker bwGetSchoolYear;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwLoadData;
        private System.ComponentModel.BackgroundWorker bwGetProgram;
        private DevExpress.XtraEditors.SimpleButton btnAddSubject;
        private DevExpress.XtraEditors.SimpleButton btnAddProgram;
        private DevExpress.XtraEditors.SimpleButton btnAcademicYearMan;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
