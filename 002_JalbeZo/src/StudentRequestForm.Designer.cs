namespace JalbeZo
{
    partial class StudentRequestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentRequestForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cmbSemester = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRequest = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dtSubjects = new DevExpress.XtraGrid.GridControl();
            this.gvSubjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Section = new DevExpress.XtraGrid.Columns.GridColumn();
            this.semester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lec_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lab_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.preq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Instructor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Schedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.txtSex = new DevExpress.XtraEditors.TextEdit();
            this.txtYearLevel = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtProgram = new DevExpress.XtraEditors.TextEdit();
            this.txtStudentId = new DevExpress.XtraEditors.TextEdit();
            this.txtMiddleName = new DevExpress.XtraEditors.TextEdit();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.btnLoadStudent = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgStudentInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSubjectRequest = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.bwGetSubjectList = new System.ComponentModel.BackgroundWorker();
            this.bwSubmitRequest = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSemester.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiddleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgStudentInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSubjectRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cmbSemester);
            this.layoutControl1.Controls.Add(this.btnRequest);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.dtSubjects);
            this.layoutControl1.Controls.Add(this.txtSex);
            this.layoutControl1.Controls.Add(this.txtYearLevel);
            this.layoutControl1.Controls.Add(this.txtFirstName);
            this.layoutControl1.Controls.Add(this.txtProgram);
            this.layoutControl1.Controls.Add(this.txtStudentId);
            this.layoutControl1.Controls.Add(this.txtMiddleName);
            this.layoutControl1.Controls.Add(this.txtLastName);
            this.layoutControl1.Controls.Add(this.btnLoadStudent);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1616, 883, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1235, 839);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cmbSemester
            // 
            this.cmbSemester.Location = new System.Drawing.Point(1117, 95);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSemester.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "Summer"});
            this.cmbSemester.Properties.NullText = "1";
            this.cmbSemester.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSemester.Size = new System.Drawing.Size(94, 22);
            this.cmbSemester.StyleController = this.layoutControl1;
            this.cmbSemester.TabIndex = 15;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // btnRequest
            // 
            this.btnRequest.Image = ((System.Drawing.Image)(resources.GetObject("btnRequest.Image")));
            this.btnRequest.Location = new System.Drawing.Point(12, 804);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(604, 23);
            this.btnRequest.StyleController = this.layoutControl1;
            this.btnRequest.TabIndex = 14;
            this.btnRequest.Text = "Submit Request";
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(620, 804);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(603, 23);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtSubjects
            // 
            this.dtSubjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtSubjects.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtSubjects.Location = new System.Drawing.Point(24, 202);
            this.dtSubjects.MainView = this.gvSubjects;
            this.dtSubjects.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtSubjects.Name = "dtSubjects";
            this.dtSubjects.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.dtSubjects.Size = new System.Drawing.Size(1187, 586);
            this.dtSubjects.TabIndex = 3;
            this.dtSubjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubjects});
            // 
            // gvSubjects
            // 
            this.gvSubjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.Section,
            this.semester,
            this.code,
            this.description,
            this.lec_units,
            this.lab_units,
            this.total_units,
            this.preq,
            this.Instructor,
            this.Schedule});
            this.gvSubjects.GridControl = this.dtSubjects;
            this.gvSubjects.GroupCount = 2;
            this.gvSubjects.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "description", this.description, "Total"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "lec_units", this.lec_units, "{0}.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "lab_units", this.lab_units, "{0}.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_units", this.total_units, "{0}.00")});
            this.gvSubjects.Name = "gvSubjects";
            this.gvSubjects.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvSubjects.OptionsBehavior.Editable = false;
            this.gvSubjects.OptionsFind.AlwaysVisible = true;
            this.gvSubjects.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSubjects.OptionsSelection.MultiSelect = true;
            this.gvSubjects.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvSubjects.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvSubjects.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvSubjects.OptionsView.RowAutoHeight = true;
            this.gvSubjects.OptionsView.ShowGroupPanel = false;
            this.gvSubjects.OptionsView.ShowIndicator = false;
            this.gvSubjects.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.Section, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.semester, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "id";
            this.Id.Name = "Id";
            this.Id.OptionsColumn.ReadOnly = true;
            // 
            // Section
            // 
            this.Section.AppearanceCell.Options.UseTextOptions = true;
            this.Section.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Section.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Section.AppearanceHeader.Options.UseTextOptions = true;
            this.Section.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Section.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Section.Caption = "Section";
            this.Section.FieldName = "section";
            this.Section.Name = "Section";
            this.Section.OptionsColumn.ReadOnly = true;
            this.Section.Visible = true;
            this.Section.VisibleIndex = 1;
            // 
            // semester
            // 
            this.semester.AppearanceCell.Options.UseTextOptions = true;
            this.semester.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.semester.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.semester.AppearanceHeader.Options.UseTextOptions = true;
            this.semester.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.semester.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.semester.Caption = "Semester";
            this.semester.FieldName = "semester";
            this.semester.Name = "semester";
            this.semester.OptionsColumn.ReadOnly = true;
            // 
            // code
            // 
            this.code.AppearanceCell.Options.UseTextOptions = true;
            this.code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.code.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.code.AppearanceHeader.Options.UseTextOptions = true;
            this.code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.code.Caption = "Code";
            this.code.FieldName = "code";
            this.code.MaxWidth = 100;
            this.code.MinWidth = 100;
            this.code.Name = "code";
            this.code.OptionsColumn.ReadOnly = true;
            this.code.Visible = true;
            this.code.VisibleIndex = 1;
            this.code.Width = 100;
            // 
            // description
            // 
            this.description.AppearanceCell.Options.UseTextOptions = true;
            this.description.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.description.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.description.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.description.AppearanceHeader.Options.UseTextOptions = true;
            this.description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.description.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.description.Caption = "Subject";
            this.description.FieldName = "subject_name";
            this.description.MinWidth = 250;
            this.description.Name = "description";
            this.description.OptionsColumn.ReadOnly = true;
            this.description.Visible = true;
            this.description.VisibleIndex = 2;
            this.description.Width = 252;
            // 
            // lec_units
            // 
            this.lec_units.AppearanceCell.Options.UseTextOptions = true;
            this.lec_units.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lec_units.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lec_units.AppearanceHeader.Options.UseTextOptions = true;
            this.lec_units.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lec_units.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lec_units.Caption = "LEC";
            this.lec_units.FieldName = "lec_units";
            this.lec_units.MaxWidth = 75;
            this.lec_units.MinWidth = 75;
            this.lec_units.Name = "lec_units";
            this.lec_units.OptionsColumn.ReadOnly = true;
            this.lec_units.Visible = true;
            this.lec_units.VisibleIndex = 3;
            // 
            // lab_units
            // 
            this.lab_units.AppearanceCell.Options.UseTextOptions = true;
            this.lab_units.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lab_units.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lab_units.AppearanceHeader.Options.UseTextOptions = true;
            this.lab_units.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lab_units.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lab_units.Caption = "LAB";
            this.lab_units.FieldName = "lab_units";
            this.lab_units.MaxWidth = 75;
            this.lab_units.MinWidth = 75;
            this.lab_units.Name = "lab_units";
            this.lab_units.OptionsColumn.ReadOnly = true;
            this.lab_units.Visible = true;
            this.lab_units.VisibleIndex = 4;
            // 
            // total_units
            // 
            this.total_units.AppearanceCell.Options.UseTextOptions = true;
            this.total_units.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_units.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.total_units.AppearanceHeader.Options.UseTextOptions = true;
            this.total_units.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_units.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.total_units.Caption = "Total";
            this.total_units.DisplayFormat.FormatString = "n2";
            this.total_units.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.total_units.FieldName = "total_units";
            this.total_units.MaxWidth = 75;
            this.total_units.MinWidth = 75;
            this.total_units.Name = "total_units";
            this.total_units.OptionsColumn.ReadOnly = true;
            this.total_units.Visible = true;
            this.total_units.VisibleIndex = 5;
            // 
            // preq
            // 
            this.preq.AppearanceCell.Options.UseTextOptions = true;
            this.preq.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.preq.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.preq.AppearanceHeader.Options.UseTextOptions = true;
            this.preq.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.preq.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.preq.Caption = "Pre-Requisite";
            this.preq.FieldName = "preq";
            this.preq.MaxWidth = 150;
            this.preq.MinWidth = 150;
            this.preq.Name = "preq";
            this.preq.OptionsColumn.ReadOnly = true;
            this.preq.Visible = true;
            this.preq.VisibleIndex = 6;
            this.preq.Width = 150;
            // 
            // Instructor
            // 
            this.Instructor.AppearanceCell.Options.UseTextOptions = true;
            this.Instructor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Instructor.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Instructor.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.Instructor.AppearanceHeader.Options.UseTextOptions = true;
            this.Instructor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Instructor.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Instructor.Caption = "Instructor";
            this.Instructor.FieldName = "instructor";
            this.Instructor.MaxWidth = 300;
            this.Instructor.MinWidth = 300;
            this.Instructor.Name = "Instructor";
            this.Instructor.OptionsColumn.ReadOnly = true;
            this.Instructor.Visible = true;
            this.Instructor.VisibleIndex = 8;
            this.Instructor.Width = 300;
            // 
            // Schedule
            // 
            this.Schedule.AppearanceCell.Options.UseTextOptions = true;
            this.Schedule.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Schedule.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Schedule.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.Schedule.AppearanceHeader.Options.UseTextOptions = true;
            this.Schedule.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Schedule.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Schedule.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.Schedule.Caption = "Schedule";
            this.Schedule.ColumnEdit = this.repositoryItemMemoEdit1;
            this.Schedule.FieldName = "schedule";
            this.Schedule.MaxWidth = 250;
            this.Schedule.MinWidth = 250;
            this.Schedule.Name = "Schedule";
            this.Schedule.OptionsColumn.ReadOnly = true;
            this.Schedule.Visible = true;
            this.Schedule.VisibleIndex = 7;
            this.Schedule.Width = 250;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ReadOnly = true;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(991, 69);
            this.txtSex.Name = "txtSex";
            this.txtSex.Properties.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(220, 22);
            this.txtSex.StyleController = this.layoutControl1;
            this.txtSex.TabIndex = 12;
            // 
            // txtYearLevel
            // 
            this.txtYearLevel.Location = new System.Drawing.Point(828, 95);
            this.txtYearLevel.Name = "txtYearLevel";
            this.txtYearLevel.Properties.ReadOnly = true;
            this.txtYearLevel.Size = new System.Drawing.Size(208, 22);
            this.txtYearLevel.StyleController = this.layoutControl1;
            this.txtYearLevel.TabIndex = 11;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(357, 69);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.ReadOnly = true;
            this.txtFirstName.Size = new System.Drawing.Size(291, 22);
            this.txtFirstName.StyleController = this.layoutControl1;
            this.txtFirstName.TabIndex = 10;
            // 
            // txtProgram
            // 
            this.txtProgram.Location = new System.Drawing.Point(434, 95);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Properties.ReadOnly = true;
            this.txtProgram.Size = new System.Drawing.Size(313, 22);
            this.txtProgram.StyleController = this.layoutControl1;
            this.txtProgram.TabIndex = 9;
            // 
            // txtStudentId
            // 
            this.txtStudentId.Location = new System.Drawing.Point(101, 95);
            this.txtStudentId.Name = "txtStudentId";
            this.txtStudentId.Properties.ReadOnly = true;
            this.txtStudentId.Size = new System.Drawing.Size(252, 22);
            this.txtStudentId.StyleController = this.layoutControl1;
            this.txtStudentId.TabIndex = 8;
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Location = new System.Drawing.Point(652, 69);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Properties.ReadOnly = true;
            this.txtMiddleName.Size = new System.Drawing.Size(335, 22);
            this.txtMiddleName.StyleController = this.layoutControl1;
            this.txtMiddleName.TabIndex = 7;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(24, 69);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.ReadOnly = true;
            this.txtLastName.Size = new System.Drawing.Size(329, 22);
            this.txtLastName.StyleController = this.layoutControl1;
            this.txtLastName.TabIndex = 6;
            // 
            // btnLoadStudent
            // 
            this.btnLoadStudent.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadStudent.Appearance.Options.UseFont = true;
            this.btnLoadStudent.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadStudent.Image")));
            this.btnLoadStudent.Location = new System.Drawing.Point(12, 133);
            this.btnLoadStudent.Name = "btnLoadStudent";
            this.btnLoadStudent.Size = new System.Drawing.Size(1211, 27);
            this.btnLoadStudent.StyleController = this.layoutControl1;
            this.btnLoadStudent.TabIndex = 5;
            this.btnLoadStudent.Text = "Load From Student List";
            this.btnLoadStudent.Click += new System.EventHandler(this.btnLoadStudent_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgStudentInfo,
            this.lcgSubjectRequest,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1235, 839);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgStudentInfo
            // 
            this.lcgStudentInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem13});
            this.lcgStudentInfo.Location = new System.Drawing.Point(0, 0);
            this.lcgStudentInfo.Name = "lcgStudentInfo";
            this.lcgStudentInfo.Size = new System.Drawing.Size(1215, 121);
            this.lcgStudentInfo.Text = "[FULL NAME]";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtLastName;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(333, 45);
            this.layoutControlItem3.Text = "Last Name";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtMiddleName;
            this.layoutControlItem4.Location = new System.Drawing.Point(628, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(339, 45);
            this.layoutControlItem4.Text = "Middle Name";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtStudentId;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(333, 26);
            this.layoutControlItem5.Text = "Student ID:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtProgram;
            this.layoutControlItem6.Location = new System.Drawing.Point(333, 45);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(394, 26);
            this.layoutControlItem6.Text = "Program";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtFirstName;
            this.layoutControlItem7.Location = new System.Drawing.Point(333, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(295, 45);
            this.layoutControlItem7.Text = "First Name";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.txtYearLevel;
            this.layoutControlItem8.Location = new System.Drawing.Point(727, 45);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem8.Text = "Year Level";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtSex;
            this.layoutControlItem9.Location = new System.Drawing.Point(967, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(224, 45);
            this.layoutControlItem9.Text = "Sex";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(74, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cmbSemester;
            this.layoutControlItem13.Location = new System.Drawing.Point(1016, 45);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(175, 26);
            this.layoutControlItem13.Text = "Semester";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(74, 16);
            // 
            // lcgSubjectRequest
            // 
            this.lcgSubjectRequest.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.lcgSubjectRequest.Location = new System.Drawing.Point(0, 152);
            this.lcgSubjectRequest.Name = "lcgSubjectRequest";
            this.lcgSubjectRequest.Size = new System.Drawing.Size(1215, 640);
            this.lcgSubjectRequest.Text = "Subject List";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.dtSubjects;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1191, 590);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnCancel;
            this.layoutControlItem11.Location = new System.Drawing.Point(608, 792);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(607, 27);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnRequest;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 792);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(608, 27);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnLoadStudent;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1215, 31);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // bwGetSubjectList
            // 
            this.bwGetSubjectList.WorkerSupportsCancellation = true;
            this.bwGetSubjectList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetSubjectList_DoWork);
            this.bwGetSubjectList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetSubjectList_RunWorkerCompleted);
            // 
            // bwSubmitRequest
            // 
            this.bwSubmitRequest.WorkerSupportsCancellation = true;
            this.bwSubmitRequest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSubmitRequest_DoWork);
            this.bwSubmitRequest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSubmitRequest_RunWorkerCompleted);
            // 
            // StudentRequestForm
            // 
            this.AcceptButton = this.btnLoadStudent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 839);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StudentRequestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StudentRequestForm";
            this.Shown += new System.EventHandler(this.StudentRequestForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSemester.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiddleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgStudentInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSubjectRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtSex;
        private DevExpress.XtraEditors.TextEdit txtYearLevel;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtProgram;
        private DevExpress.XtraEditors.TextEdit txtStudentId;
        private DevExpress.XtraEditors.TextEdit txtMiddleName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.SimpleButton btnLoadStudent;
        private DevExpress.XtraLayout.LayoutControlGroup lcgStudentInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSubjectRequest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnRequest;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl dtSubjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSubjects;
        private DevExpress.XtraGrid.Columns.GridColumn semester;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn description;
        private DevExpress.XtraGrid.Columns.GridColumn lec_units;
        private DevExpress.XtraGrid.Columns.GridColumn lab_units;
        private DevExpress.XtraGrid.Columns.GridColumn total_units;
        private DevExpress.XtraGrid.Columns.GridColumn preq;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetSubjectList;
        private DevExpress.XtraGrid.Columns.GridColumn Section;
        private DevExpress.XtraGrid.Columns.GridColumn Instructor;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private System.ComponentModel.BackgroundWorker bwSubmitRequest;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSemester;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn Schedule;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
