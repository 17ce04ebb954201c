namespace JalbeZo
{
    partial class ProgramManagement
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
            this.gcProgram = new DevExpress.XtraGrid.GridControl();
            this.gvProgram = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.course_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.course_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bwGetProgram = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.gcProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProgram)).BeginInit();
            this.SuspendLayout();
            this.gcProgram.Location = new System.Drawing.Point(12, 64);
            this.gcProgram.MainView = this.gvProgram;
            this.gcProgram.Name = "gcProgram";
            this.gcProgram.Size = new System.Drawing.Size(576, 374);
            this.gcProgram.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProgram});
            this.gvProgram.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.course_code,
            this.course_description});
            this.gvProgram.GridControl = this.gcProgram;
            this.gvProgram.Name = "gvProgram";
            this.gvProgram.OptionsBehavior.Editable = false;
            this.gvProgram.OptionsView.ShowGroupPanel = false;
            this.gvProgram.OptionsView.ShowIndicator = false;
            this.gvProgram.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvProgram_FocusedRowChanged);
            this.course_code.Caption = "Code";
            this.course_code.FieldName = "course_code";
            this.course_code.Name = "course_code";
            this.course_code.Visible = true;
            this.course_code.VisibleIndex = 0;
            this.course_code.Width = 100;
            this.course_description.Caption = "Description";
            this.course_description.FieldName = "course_description";
            this.course_description.Name = "course_description";
            this.course_description.Visible = true;
            this.course_description.VisibleIndex = 1;
            this.course_description.Width = 300;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Code:";
            this.labelControl2.Location = new System.Drawing.Point(140, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Description:";
            this.txtCode.Location = new System.Drawing.Point(12, 32);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(120, 20);
            this.txtDescription.Location = new System.Drawing.Point(140, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(272, 20);
            this.btnAdd.Location = new System.Drawing.Point(420, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new System.Drawing.Point(508, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
            this.btnEdit.Text = "Save Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.bwGetProgram.WorkerSupportsCancellation = true;
            this.bwGetProgram.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetProgram_DoWork);
            this.bwGetProgram.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetProgram_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gcProgram);
            this.Name = "ProgramManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program Management";
            this.Shown += new System.EventHandler(this.ProgramManagement_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProgram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcProgram;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProgram;
        private DevExpress.XtraGrid.Columns.GridColumn course_code;
        private DevExpress.XtraGrid.Columns.GridColumn course_description;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.ComponentModel.BackgroundWorker bwGetProgram;
        private System.ComponentModel.BackgroundWorker bwSave;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
