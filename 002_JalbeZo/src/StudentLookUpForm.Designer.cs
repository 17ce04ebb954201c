namespace JalbeZo
{
    partial class StudentLookUpForm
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
            this.dtStudents = new DevExpress.XtraGrid.GridControl();
            this.gvStudents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.student_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.course_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.year_level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.bwGetStudents = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudents)).BeginInit();
            this.SuspendLayout();
            this.dtStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtStudents.Location = new System.Drawing.Point(12, 12);
            this.dtStudents.MainView = this.gvStudents;
            this.dtStudents.Name = "dtStudents";
            this.dtStudents.Size = new System.Drawing.Size(660, 380);
            this.dtStudents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudents});
            this.gvStudents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.student_id,
            this.name,
            this.course_code,
            this.year_level,
            this.sex});
            this.gvStudents.GridControl = this.dtStudents;
            this.gvStudents.Name = "gvStudents";
            this.gvStudents.OptionsBehavior.Editable = false;
            this.gvStudents.OptionsView.ShowGroupPanel = false;
            this.gvStudents.OptionsView.ShowIndicator = false;
            this.gvStudents.DoubleClick += new System.EventHandler(this.gvStudents_DoubleClick);
            this.student_id.Caption = "Student ID";
            this.student_id.FieldName = "student_id";
            this.student_id.Name = "student_id";
            this.student_id.Visible = true;
            this.student_id.VisibleIndex = 0;
            this.name.Caption = "Name";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.Visible = true;
            this.name.VisibleIndex = 1;
            this.name.Width = 200;
            this.course_code.Caption = "Program";
            this.course_code.FieldName = "course_code";
            this.course_code.Name = "course_code";
            this.course_code.Visible = true;
            this.course_code.VisibleIndex = 2;
            this.year_level.Caption = "Year Level";
            this.year_level.FieldName = "year_level";
            this.year_level.Name = "year_level";
            this.year_level.Visible = true;
            this.year_level.VisibleIndex = 3;
            this.sex.Caption = "Sex";
            this.sex.FieldName = "sex";
            this.sex.Name = "sex";
            this.sex.Visible = true;
            this.sex.VisibleIndex = 4;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(436, 402);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(115, 30);
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(557, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.bwGetStudents.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetStudents_DoWork);
            this.bwGetStudents.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetStudents_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 444);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dtStudents);
            this.MinimizeBox = false;
            this.Name = "StudentLookUpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a Student";
            this.Shown += new System.EventHandler(this.StudentLookUpForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtStudents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudents)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl dtStudents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStudents;
        private DevExpress.XtraGrid.Columns.GridColumn student_id;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn course_code;
        private DevExpress.XtraGrid.Columns.GridColumn year_level;
        private DevExpress.XtraGrid.Columns.GridColumn sex;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetStudents;
    }
}
