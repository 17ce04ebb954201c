namespace JalbeZo.Accounting
{
    partial class StudentAccountingSetting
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
            this.lblStudentId = new DevExpress.XtraEditors.LabelControl();
            this.lblStudentName = new DevExpress.XtraEditors.LabelControl();
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.lblSchoolYear = new DevExpress.XtraEditors.LabelControl();
            this.lueBill = new DevExpress.XtraEditors.LookUpEdit();
            this.btnAddSpecial = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveSpecial = new DevExpress.XtraEditors.SimpleButton();
            this.dtBill = new DevExpress.XtraGrid.GridControl();
            this.gvBill = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bill_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parent_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charged_as = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.Accounting.WaitForm1), true, true);
            this.bwGetData = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).BeginInit();
            this.SuspendLayout();
            // labelControl1..4
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Student ID:";
            this.labelControl2.Location = new System.Drawing.Point(12, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Name:";
            this.labelControl3.Location = new System.Drawing.Point(12, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Program:";
            this.labelControl4.Location = new System.Drawing.Point(12, 72);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "School Year:";
            // lblStudentId, lblStudentName, lblProgram, lblSchoolYear
            this.lblStudentId.Location = new System.Drawing.Point(100, 12);
            this.lblStudentId.Name = "lblStudentId";
            this.lblStudentName.Location = new System.Drawing.Point(100, 32);
            this.lblStudentName.Name = "lblStudentName";
            this.lblProgram.Location = new System.Drawing.Point(100, 52);
            this.lblProgram.Name = "lblProgram";
            this.lblSchoolYear.Location = new System.Drawing.Point(100, 72);
            this.lblSchoolYear.Name = "lblSchoolYear";
            // lueBill
            this.lueBill.Location = new System.Drawing.Point(12, 102);
            this.lueBill.Name = "lueBill";
            this.lueBill.Size = new System.Drawing.Size(300, 22);
            this.lueBill.TabIndex = 0;
            // btnAddSpecial
            this.btnAddSpecial.Location = new System.Drawing.Point(320, 98);
            this.btnAddSpecial.Name = "btnAddSpecial";
            this.btnAddSpecial.Size = new System.Drawing.Size(150, 30);
            this.btnAddSpecial.TabIndex = 1;
            this.btnAddSpecial.Text = "Add Special Item";
            this.btnAddSpecial.Click += new System.EventHandler(this.btnAddSpecial_Click);
            // btnRemoveSpecial
            this.btnRemoveSpecial.Location = new System.Drawing.Point(476, 98);
            this.btnRemoveSpecial.Name = "btnRemoveSpecial";
            this.btnRemoveSpecial.Size = new System.Drawing.Size(150, 30);
            this.btnRemoveSpecial.TabIndex = 2;
            this.btnRemoveSpecial.Text = "Remove Special Item";
            this.btnRemoveSpecial.Click += new System.EventHandler(this.btnRemoveSpecial_Click);
            // dtBill
            this.dtBill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtBill.Location = new System.Drawing.Point(12, 136);
            this.dtBill.MainView = this.gvBill;
            this.dtBill.Name = "dtBill";
            this.dtBill.Size = new System.Drawing.Size(616, 290);
            this.dtBill.TabIndex = 3;
            this.dtBill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBill});
            // gvBill
            this.gvBill.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.code,
            this.bill_name,
            this.parent_name,
            this.amount,
            this.charged_as});
            this.gvBill.GridControl = this.dtBill;
            this.gvBill.Name = "gvBill";
            this.gvBill.OptionsBehavior.Editable = false;
            this.gvBill.OptionsView.ShowGroupPanel = false;
            this.gvBill.OptionsView.ShowIndicator = false;
            // code, bill_name, parent_name, amount, charged_as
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
            this.charged_as.Caption = "Charged As";
            this.charged_as.FieldName = "charged_as";
            this.charged_as.Name = "charged_as";
            this.charged_as.Visible = true;
            this.charged_as.VisibleIndex = 4;
            // lblTotal
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.Location = new System.Drawing.Point(12, 436);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total: 0.00";
            // bwGetData
            this.bwGetData.WorkerSupportsCancellation = true;
            this.bwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetData_DoWork);
            this.bwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetData_RunWorkerCompleted);
            // bwSave
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            // StudentAccountingSetting
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dtBill);
            this.Controls.Add(this.btnRemoveSpecial);
            this.Controls.Add(this.btnAddSpecial);
            this.Controls.Add(this.lueBill);
            this.Controls.Add(this.lblSchoolYear);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblStudentName);
            this.Controls.Add(this.lblStudentId);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "StudentAccountingSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Student Accounting Setting";
            this.Shown += new System.EventHandler(this.StudentAccountingSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.LabelControl lblStudentId;
        public DevExpress.XtraEditors.LabelControl lblStudentName;
        public DevExpress.XtraEditors.LabelControl lblProgram;
        public DevExpress.XtraEditors.LabelControl lblSchoolYear;
        private DevExpress.XtraEditors.LookUpEdit lueBill;
        private DevExpress.XtraEditors.SimpleButton btnAddSpecial;
        private DevExpress.XtraEditors.SimpleButton btnRemoveSpecial;
        private DevExpress.XtraGrid.GridControl dtBill;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBill;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn bill_name;
        private DevExpress.XtraGrid.Columns.GridColumn parent_name;
        private DevExpress.XtraGrid.Columns.GridColumn amount;
        private DevExpress.XtraGrid.Columns.GridColumn charged_as;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetData;
        private System.ComponentModel.BackgroundWorker bwSave;
    }
}
