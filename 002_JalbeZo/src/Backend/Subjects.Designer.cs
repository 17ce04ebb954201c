namespace JalbeZo.Backend
{
    partial class Subjects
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
            this.gcSubjects = new DevExpress.XtraGrid.GridControl();
            this.gvSubjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lec_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lab_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_units = new DevExpress.XtraGrid.Columns.GridColumn();
            this.preq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.txtLec = new DevExpress.XtraEditors.TextEdit();
            this.txtLab = new DevExpress.XtraEditors.TextEdit();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtPreq = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bwGetSubjects = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.gcSubjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubjects)).BeginInit();
            this.SuspendLayout();
            this.gcSubjects.Location = new System.Drawing.Point(12, 64);
            this.gcSubjects.MainView = this.gvSubjects;
            this.gcSubjects.Name = "gcSubjects";
            this.gcSubjects.Size = new System.Drawing.Size(776, 424);
            this.gcSubjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubjects});
            this.gvSubjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.code,
            this.description,
            this.lec_units,
            this.lab_units,
            this.total_units,
            this.preq});
            this.gvSubjects.GridControl = this.gcSubjects;
            this.gvSubjects.Name = "gvSubjects";
            this.gvSubjects.OptionsBehavior.Editable = false;
            this.gvSubjects.OptionsView.ShowGroupPanel = false;
            this.gvSubjects.OptionsView.ShowIndicator = false;
            this.gvSubjects.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSubjects_FocusedRowChanged);
            this.code.Caption = "Code";
            this.code.FieldName = "code";
            this.code.Name = "code";
            this.code.Visible = true;
            this.code.VisibleIndex = 0;
            this.code.Width = 90;
            this.description.Caption = "Description";
            this.description.FieldName = "description";
            this.description.Name = "description";
            this.description.Visible = true;
            this.description.VisibleIndex = 1;
            this.description.Width = 260;
            this.lec_units.Caption = "LEC";
            this.lec_units.FieldName = "lec_units";
            this.lec_units.Name = "lec_units";
            this.lec_units.Visible = true;
            this.lec_units.VisibleIndex = 2;
            this.lec_units.Width = 60;
            this.lab_units.Caption = "LAB";
            this.lab_units.FieldName = "lab_units";
            this.lab_units.Name = "lab_units";
            this.lab_units.Visible = true;
            this.lab_units.VisibleIndex = 3;
            this.lab_units.Width = 60;
            this.total_units.Caption = "Total";
            this.total_units.FieldName = "total_units";
            this.total_units.Name = "total_units";
            this.total_units.Visible = true;
            this.total_units.VisibleIndex = 4;
            this.total_units.Width = 60;
            this.preq.Caption = "Pre-Requisite";
            this.preq.FieldName = "preq";
            this.preq.Name = "preq";
            this.preq.Visible = true;
            this.preq.VisibleIndex = 5;
            this.preq.Width = 120;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Code:";
            this.labelControl2.Location = new System.Drawing.Point(110, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Description:";
            this.labelControl3.Location = new System.Drawing.Point(348, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "LEC:";
            this.labelControl4.Location = new System.Drawing.Point(406, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "LAB:";
            this.labelControl5.Location = new System.Drawing.Point(464, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Total:";
            this.labelControl6.Location = new System.Drawing.Point(522, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Pre-Requisite:";
            this.txtCode.Location = new System.Drawing.Point(12, 32);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 20);
            this.txtDescription.Location = new System.Drawing.Point(110, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(230, 20);
            this.txtLec.Location = new System.Drawing.Point(348, 32);
            this.txtLec.Name = "txtLec";
            this.txtLec.Size = new System.Drawing.Size(50, 20);
            this.txtLab.Location = new System.Drawing.Point(406, 32);
            this.txtLab.Name = "txtLab";
            this.txtLab.Size = new System.Drawing.Size(50, 20);
            this.txtTotal.Location = new System.Drawing.Point(464, 32);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(50, 20);
            this.txtPreq.Location = new System.Drawing.Point(522, 32);
            this.txtPreq.Name = "txtPreq";
            this.txtPreq.Size = new System.Drawing.Size(100, 20);
            this.btnAdd.Location = new System.Drawing.Point(630, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new System.Drawing.Point(712, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(76, 28);
            this.btnEdit.Text = "Save Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.bwGetSubjects.WorkerSupportsCancellation = true;
            this.bwGetSubjects.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetSubjects_DoWork);
            this.bwGetSubjects.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetSubjects_RunWorkerCompleted);
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtPreq);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.txtLab);
            this.Controls.Add(this.txtLec);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gcSubjects);
            this.Name = "Subjects";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Subjects Management";
            this.Shown += new System.EventHandler(this.Subjects_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcSubjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSubjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSubjects;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn description;
        private DevExpress.XtraGrid.Columns.GridColumn lec_units;
        private DevExpress.XtraGrid.Columns.GridColumn lab_units;
        private DevExpress.XtraGrid.Columns.GridColumn total_units;
        private DevExpress.XtraGrid.Columns.GridColumn preq;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.TextEdit txtLec;
        private DevExpress.XtraEditors.TextEdit txtLab;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private DevExpress.XtraEditors.TextEdit txtPreq;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.ComponentModel.BackgroundWorker bwGetSubjects;
        private System.ComponentModel.BackgroundWorker bwSave;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
