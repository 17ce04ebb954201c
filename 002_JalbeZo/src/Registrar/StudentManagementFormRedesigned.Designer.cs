namespace JalbeZo.Registrar
{
    partial class StudentManagementFormRedesigned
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
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSchoolYear = new DevExpress.XtraEditors.LabelControl();
            this.lueSchoolYear = new DevExpress.XtraEditors.LookUpEdit();
            this.lblYearLevel = new DevExpress.XtraEditors.LabelControl();
            this.cmbYearLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkFreeTuition = new DevExpress.XtraEditors.CheckEdit();
            this.chkDrafts = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.gcStudents = new DevExpress.XtraGrid.GridControl();
            this.gvStudents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStudentNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgram = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSchoolYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYearLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSemester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnrollmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreeTuition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlStudent = new System.Windows.Forms.Panel();
            this.txtStudentNo = new DevExpress.XtraEditors.TextEdit();
            this.txtFamilyName = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtMiddleName = new DevExpress.XtraEditors.TextEdit();
            this.dtpBirthDate = new DevExpress.XtraEditors.DateEdit();
            this.txtPlaceOfBirth = new DevExpress.XtraEditors.TextEdit();
            this.cmbSex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCivilStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtNameOfSpouse = new DevExpress.XtraEditors.TextEdit();
            this.txtCitizenship = new DevExpress.XtraEditors.TextEdit();
            this.txtReligion = new DevExpress.XtraEditors.TextEdit();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtContactNo = new DevExpress.XtraEditors.TextEdit();
            this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtFatherName = new DevExpress.XtraEditors.TextEdit();
            this.txtMotherName = new DevExpress.XtraEditors.TextEdit();
            this.luePresentAddress = new DevExpress.XtraEditors.LookUpEdit();
            this.luePermanentAddress = new DevExpress.XtraEditors.LookUpEdit();
            this.txtContactPersonName = new DevExpress.XtraEditors.TextEdit();
            this.txtContactPersonNo = new DevExpress.XtraEditors.TextEdit();
            this.lueContactPersonAddress = new DevExpress.XtraEditors.LookUpEdit();
            this.txtPrimarySchool = new DevExpress.XtraEditors.TextEdit();
            this.txtPrimarySchoolYear = new DevExpress.XtraEditors.TextEdit();
            this.txtSecondarySchool = new DevExpress.XtraEditors.TextEdit();
            this.txtSecondarySchoolYear = new DevExpress.XtraEditors.TextEdit();
            this.txtLastSchoolAttended = new DevExpress.XtraEditors.TextEdit();
            this.txtLastSchoolYear = new DevExpress.XtraEditors.TextEdit();
            this.txtScholarshipApplied = new DevExpress.XtraEditors.TextEdit();
            this.txtPreviousCourse = new DevExpress.XtraEditors.TextEdit();
            this.lueStudentProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.lueStudentSchoolYear = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbStudentYearLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSemester = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbEnrollmentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkStudentFreeTuition = new DevExpress.XtraEditors.CheckEdit();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveDraft = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinalize = new DevExpress.XtraEditors.SimpleButton();
            this.bwGetInfo = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.bwGetStudents = new System.ComponentModel.BackgroundWorker();
            this.bwDeactivate = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.SuspendLayout();
            this.lblProgram.Text = "Program";
            this.lblProgram.Location = new System.Drawing.Point(12, 23);
            this.lblProgram.Name = "lblProgram";
            this.lueProgram.Properties.DisplayMember = "course_code";
            this.lueProgram.Properties.ValueMember = "id";
            this.lueProgram.EditValueChanged += new System.EventHandler(this.Filter_Changed);
            this.lueProgram.Location = new System.Drawing.Point(60, 20);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Size = new System.Drawing.Size(120, 20);
            this.lueProgram.TabIndex = 0;
            this.lblSchoolYear.Text = "School Year";
            this.lblSchoolYear.Location = new System.Drawing.Point(192, 23);
            this.lblSchoolYear.Name = "lblSchoolYear";
            this.lueSchoolYear.Properties.DisplayMember = "acad_year";
            this.lueSchoolYear.Properties.ValueMember = "id";
            this.lueSchoolYear.EditValueChanged += new System.EventHandler(this.Filter_Changed);
            this.lueSchoolYear.Location = new System.Drawing.Point(258, 20);
            this.lueSchoolYear.Name = "lueSchoolYear";
            this.lueSchoolYear.Size = new System.Drawing.Size(100, 20);
            this.lueSchoolYear.TabIndex = 1;
            this.lblYearLevel.Text = "Year Level";
            this.lblYearLevel.Location = new System.Drawing.Point(368, 23);
            this.lblYearLevel.Name = "lblYearLevel";
            this.cmbYearLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbYearLevel.Properties.Items.AddRange(new object[] {"All", "1", "2", "3", "4", "5"});
            this.cmbYearLevel.EditValueChanged += new System.EventHandler(this.Filter_Changed);
            this.cmbYearLevel.Location = new System.Drawing.Point(428, 20);
            this.cmbYearLevel.Name = "cmbYearLevel";
            this.cmbYearLevel.Size = new System.Drawing.Size(50, 20);
            this.cmbYearLevel.TabIndex = 2;
            this.chkFreeTuition.Properties.Caption = "Free tuition only";
            this.chkFreeTuition.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            this.chkFreeTuition.Location = new System.Drawing.Point(490, 20);
            this.chkFreeTuition.Name = "chkFreeTuition";
            this.chkFreeTuition.Size = new System.Drawing.Size(105, 20);
            this.chkFreeTuition.TabIndex = 3;
            this.chkDrafts.Properties.Caption = "Show drafts";
            this.chkDrafts.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            this.chkDrafts.Location = new System.Drawing.Point(600, 20);
            this.chkDrafts.Name = "chkDrafts";
            this.chkDrafts.Size = new System.Drawing.Size(90, 20);
            this.chkDrafts.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Location = new System.Drawing.Point(902, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(65, 35);
            this.btnRefresh.TabIndex = 5;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            this.btnDeactivate.Location = new System.Drawing.Point(973, 11);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(75, 35);
            this.btnDeactivate.TabIndex = 6;
            // 
            // gcStudents
            // 
            this.gcStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcStudents.Location = new System.Drawing.Point(12, 52);
            this.gcStudents.MainView = this.gvStudents;
            this.gcStudents.Name = "gcStudents";
            this.gcStudents.Size = new System.Drawing.Size(1036, 260);
            this.gcStudents.TabIndex = 7;
            this.gcStudents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudents});
            // 
            // gvStudents
            // 
            this.gvStudents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStudentNo,
            this.colName,
            this.colProgram,
            this.colSchoolYear,
            this.colYearLevel,
            this.colSemester,
            this.colEnrollmentType,
            this.colSex,
            this.colContactNo,
            this.colFreeTuition});
            this.gvStudents.GridControl = this.gcStudents;
            this.gvStudents.Name = "gvStudents";
            this.gvStudents.OptionsBehavior.Editable = false;
            this.gvStudents.OptionsView.ShowGroupPanel = false;
            this.gvStudents.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvStudents_FocusedRowChanged);
            this.colStudentNo.Caption = "Student No.";
            this.colStudentNo.FieldName = "student_id";
            this.colStudentNo.Name = "colStudentNo";
            this.colStudentNo.Visible = true;
            this.colStudentNo.VisibleIndex = 0;
            this.colName.Caption = "Name";
            this.colName.FieldName = "name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colProgram.Caption = "Program";
            this.colProgram.FieldName = "course_code";
            this.colProgram.Name = "colProgram";
            this.colProgram.Visible = true;
            this.colProgram.VisibleIndex = 2;
            this.colSchoolYear.Caption = "School Year";
            this.colSchoolYear.FieldName = "acad_year";
            this.colSchoolYear.Name = "colSchoolYear";
            this.colSchoolYear.Visible = true;
            this.colSchoolYear.VisibleIndex = 3;
            this.colYearLevel.Caption = "Year Level";
            this.colYearLevel.FieldName = "year_level";
            this.colYearLevel.Name = "colYearLevel";
            this.colYearLevel.Visible = true;
            this.colYearLevel.VisibleIndex = 4;
            this.colSemester.Caption = "Semester";
            this.colSemester.FieldName = "semester";
            this.colSemester.Name = "colSemester";
            this.colSemester.Visible = true;
            this.colSemester.VisibleIndex = 5;
            this.colEnrollmentType.Caption = "Enrollment Type";
            this.colEnrollmentType.FieldName = "enrollment_type";
            this.colEnrollmentType.Name = "colEnrollmentType";
            this.colEnrollmentType.Visible = true;
            this.colEnrollmentType.VisibleIndex = 6;
            this.colSex.Caption = "Sex";
            this.colSex.FieldName = "sex";
            this.colSex.Name = "colSex";
            this.colSex.Visible = true;
            this.colSex.VisibleIndex = 7;
            this.colContactNo.Caption = "Contact No.";
            this.colContactNo.FieldName = "contact_no";
            this.colContactNo.Name = "colContactNo";
            this.colContactNo.Visible = true;
            this.colContactNo.VisibleIndex = 8;
            this.colFreeTuition.Caption = "Free Tuition";
            this.colFreeTuition.FieldName = "is_free_tuition";
            this.colFreeTuition.Name = "colFreeTuition";
            this.colFreeTuition.Visible = true;
            this.colFreeTuition.VisibleIndex = 9;
            // 
            // pnlStudent: the student's fields and their buttons, placed by the constructor
            // 
            this.pnlStudent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStudent.AutoScroll = true;
            this.pnlStudent.Controls.Add(this.btnNew);
            this.pnlStudent.Controls.Add(this.btnSaveDraft);
            this.pnlStudent.Controls.Add(this.btnFinalize);
            this.pnlStudent.Location = new System.Drawing.Point(12, 318);
            this.pnlStudent.Name = "pnlStudent";
            this.pnlStudent.Size = new System.Drawing.Size(1036, 270);
            this.pnlStudent.TabIndex = 8;
            this.lueStudentProgram.Properties.DisplayMember = "course_code";
            this.lueStudentProgram.Properties.ValueMember = "id";
            this.lueStudentSchoolYear.Properties.DisplayMember = "acad_year";
            this.lueStudentSchoolYear.Properties.ValueMember = "id";
            this.luePresentAddress.Properties.DisplayMember = "address";
            this.luePresentAddress.Properties.ValueMember = "id";
            this.luePermanentAddress.Properties.DisplayMember = "address";
            this.luePermanentAddress.Properties.ValueMember = "id";
            this.lueContactPersonAddress.Properties.DisplayMember = "address";
            this.lueContactPersonAddress.Properties.ValueMember = "id";
            this.cmbStudentYearLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStudentYearLevel.Properties.Items.AddRange(new object[] {"1", "2", "3", "4", "5"});
            this.cmbSemester.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSemester.Properties.Items.AddRange(new object[] {"First", "Second", "Summer"});
            this.cmbEnrollmentType.Properties.Items.AddRange(new object[] {"New", "Old", "Transferee", "Returnee", "Shiftee"});
            this.cmbSex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSex.Properties.Items.AddRange(new object[] {"Male", "Female"});
            this.cmbCivilStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCivilStatus.Properties.Items.AddRange(new object[] {"Single", "Married", "Widowed", "Separated"});
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 30);
            this.btnNew.TabIndex = 36;
            this.btnSaveDraft.Text = "Save as Draft";
            this.btnSaveDraft.Click += new System.EventHandler(this.btnSaveDraft_Click);
            this.btnSaveDraft.Name = "btnSaveDraft";
            this.btnSaveDraft.Size = new System.Drawing.Size(95, 30);
            this.btnSaveDraft.TabIndex = 37;
            this.btnFinalize.Text = "Finalize";
            this.btnFinalize.Click += new System.EventHandler(this.btnFinalize_Click);
            this.btnFinalize.Name = "btnFinalize";
            this.btnFinalize.Size = new System.Drawing.Size(95, 30);
            this.btnFinalize.TabIndex = 38;
            this.bwGetInfo.WorkerSupportsCancellation = true;
            this.bwGetInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetInfo_DoWork);
            this.bwGetInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetInfo_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.bwGetStudents.WorkerSupportsCancellation = true;
            this.bwGetStudents.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetStudents_DoWork);
            this.bwGetStudents.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetStudents_RunWorkerCompleted);
            this.bwDeactivate.WorkerSupportsCancellation = true;
            this.bwDeactivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDeactivate_DoWork);
            this.bwDeactivate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDeactivate_RunWorkerCompleted);
            // 
            // StudentManagementFormRedesigned
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 600);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.lblSchoolYear);
            this.Controls.Add(this.lueSchoolYear);
            this.Controls.Add(this.lblYearLevel);
            this.Controls.Add(this.cmbYearLevel);
            this.Controls.Add(this.chkFreeTuition);
            this.Controls.Add(this.chkDrafts);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.gcStudents);
            this.Controls.Add(this.pnlStudent);
            this.Name = "StudentManagementFormRedesigned";
            this.Text = "Students";
            this.Shown += new System.EventHandler(this.StudentManagementFormRedesigned_Shown);
            this.Resize += new System.EventHandler(this.StudentManagementFormRedesigned_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblProgram;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.LabelControl lblSchoolYear;
        private DevExpress.XtraEditors.LookUpEdit lueSchoolYear;
        private DevExpress.XtraEditors.LabelControl lblYearLevel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbYearLevel;
        private DevExpress.XtraEditors.CheckEdit chkFreeTuition;
        private DevExpress.XtraEditors.CheckEdit chkDrafts;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraGrid.GridControl gcStudents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStudents;
        private DevExpress.XtraGrid.Columns.GridColumn colStudentNo;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colProgram;
        private DevExpress.XtraGrid.Columns.GridColumn colSchoolYear;
        private DevExpress.XtraGrid.Columns.GridColumn colYearLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colSemester;
        private DevExpress.XtraGrid.Columns.GridColumn colEnrollmentType;
        private DevExpress.XtraGrid.Columns.GridColumn colSex;
        private DevExpress.XtraGrid.Columns.GridColumn colContactNo;
        private DevExpress.XtraGrid.Columns.GridColumn colFreeTuition;
        private System.ComponentModel.BackgroundWorker bwGetStudents;
        private System.ComponentModel.BackgroundWorker bwDeactivate;
        private System.Windows.Forms.Panel pnlStudent;
        private DevExpress.XtraEditors.TextEdit txtStudentNo;
        private DevExpress.XtraEditors.TextEdit txtFamilyName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtMiddleName;
        private DevExpress.XtraEditors.DateEdit dtpBirthDate;
        private DevExpress.XtraEditors.TextEdit txtPlaceOfBirth;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSex;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCivilStatus;
        private DevExpress.XtraEditors.TextEdit txtNameOfSpouse;
        private DevExpress.XtraEditors.TextEdit txtCitizenship;
        private DevExpress.XtraEditors.TextEdit txtReligion;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.TextEdit txtContactNo;
        private DevExpress.XtraEditors.TextEdit txtEmailAddress;
        private DevExpress.XtraEditors.TextEdit txtFatherName;
        private DevExpress.XtraEditors.TextEdit txtMotherName;
        private DevExpress.XtraEditors.LookUpEdit luePresentAddress;
        private DevExpress.XtraEditors.LookUpEdit luePermanentAddress;
        private DevExpress.XtraEditors.TextEdit txtContactPersonName;
        private DevExpress.XtraEditors.TextEdit txtContactPersonNo;
        private DevExpress.XtraEditors.LookUpEdit lueContactPersonAddress;
        private DevExpress.XtraEditors.TextEdit txtPrimarySchool;
        private DevExpress.XtraEditors.TextEdit txtPrimarySchoolYear;
        private DevExpress.XtraEditors.TextEdit txtSecondarySchool;
        private DevExpress.XtraEditors.TextEdit txtSecondarySchoolYear;
        private DevExpress.XtraEditors.TextEdit txtLastSchoolAttended;
        private DevExpress.XtraEditors.TextEdit txtLastSchoolYear;
        private DevExpress.XtraEditors.TextEdit txtScholarshipApplied;
        private DevExpress.XtraEditors.TextEdit txtPreviousCourse;
        private DevExpress.XtraEditors.LookUpEdit lueStudentProgram;
        private DevExpress.XtraEditors.LookUpEdit lueStudentSchoolYear;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStudentYearLevel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSemester;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEnrollmentType;
        private DevExpress.XtraEditors.CheckEdit chkStudentFreeTuition;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnSaveDraft;
        private DevExpress.XtraEditors.SimpleButton btnFinalize;
        private System.ComponentModel.BackgroundWorker bwGetInfo;
        private System.ComponentModel.BackgroundWorker bwSave;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
