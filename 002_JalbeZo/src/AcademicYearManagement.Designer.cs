namespace JalbeZo
{
    partial class AcademicYearManagement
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
            this.gcYear = new DevExpress.XtraGrid.GridControl();
            this.gvYear = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acad_year = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtYear = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bwGetYear = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.gcYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvYear)).BeginInit();
            this.SuspendLayout();
            this.gcYear.Location = new System.Drawing.Point(12, 64);
            this.gcYear.MainView = this.gvYear;
            this.gcYear.Name = "gcYear";
            this.gcYear.Size = new System.Drawing.Size(376, 324);
            this.gcYear.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvYear});
            this.gvYear.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.acad_year});
            this.gvYear.GridControl = this.gcYear;
            this.gvYear.Name = "gvYear";
            this.gvYear.OptionsBehavior.Editable = false;
            this.gvYear.OptionsView.ShowGroupPanel = false;
            this.gvYear.OptionsView.ShowIndicator = false;
            this.gvYear.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvYear_FocusedRowChanged);
            this.acad_year.Caption = "School Year";
            this.acad_year.FieldName = "acad_year";
            this.acad_year.Name = "acad_year";
            this.acad_year.Visible = true;
            this.acad_year.VisibleIndex = 0;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "School Year:";
            this.txtYear.Location = new System.Drawing.Point(12, 32);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(200, 20);
            this.btnAdd.Location = new System.Drawing.Point(220, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new System.Drawing.Point(308, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
            this.btnEdit.Text = "Save Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.bwGetYear.WorkerSupportsCancellation = true;
            this.bwGetYear.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetYear_DoWork);
            this.bwGetYear.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetYear_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gcYear);
            this.Name = "AcademicYearManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Academic Year Management";
            this.Shown += new System.EventHandler(this.AcademicYearManagement_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcYear;
        private DevExpress.XtraGrid.Views.Grid.GridView gvYear;
        private DevExpress.XtraGrid.Columns.GridColumn acad_year;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtYear;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.ComponentModel.BackgroundWorker bwGetYear;
        private System.ComponentModel.BackgroundWorker bwSave;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
