namespace JalbeZo
{
    partial class AddAcademeForm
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
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.lblYear = new DevExpress.XtraEditors.LabelControl();
            this.lueSubject = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbYearLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSemester = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bwGetSubjects = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Program:";
            this.labelControl2.Location = new System.Drawing.Point(12, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "School Year:";
            this.labelControl3.Location = new System.Drawing.Point(12, 70);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Subject:";
            this.labelControl4.Location = new System.Drawing.Point(12, 100);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Year Level:";
            this.labelControl5.Location = new System.Drawing.Point(12, 130);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Semester:";
            this.lblProgram.Location = new System.Drawing.Point(100, 14);
            this.lblProgram.Name = "lblProgram";
            this.lblYear.Location = new System.Drawing.Point(100, 40);
            this.lblYear.Name = "lblYear";
            this.lueSubject.Location = new System.Drawing.Point(100, 66);
            this.lueSubject.Name = "lueSubject";
            this.lueSubject.Size = new System.Drawing.Size(248, 20);
            this.cmbYearLevel.Location = new System.Drawing.Point(100, 96);
            this.cmbYearLevel.Name = "cmbYearLevel";
            this.cmbYearLevel.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbYearLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbYearLevel.Size = new System.Drawing.Size(120, 20);
            this.cmbSemester.Location = new System.Drawing.Point(100, 126);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "Summer"});
            this.cmbSemester.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSemester.Size = new System.Drawing.Size(120, 20);
            this.btnAdd.Location = new System.Drawing.Point(248, 160);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 30);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.bwGetSubjects.WorkerSupportsCancellation = true;
            this.bwGetSubjects.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetSubjects_DoWork);
            this.bwGetSubjects.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetSubjects_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 202);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cmbSemester);
            this.Controls.Add(this.cmbYearLevel);
            this.Controls.Add(this.lueSubject);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "AddAcademeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Subject";
            this.Shown += new System.EventHandler(this.AddAcademeForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl lblProgram;
        public DevExpress.XtraEditors.LabelControl lblYear;
        private DevExpress.XtraEditors.LookUpEdit lueSubject;
        private DevExpress.XtraEditors.ComboBoxEdit cmbYearLevel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSemester;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private System.ComponentModel.BackgroundWorker bwGetSubjects;
        private System.ComponentModel.BackgroundWorker bwSave;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
