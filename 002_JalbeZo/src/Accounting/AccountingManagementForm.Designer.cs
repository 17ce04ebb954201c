namespace JalbeZo.Accounting
{
    partial class AccountingManagementForm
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
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.lueParent = new DevExpress.XtraEditors.LookUpEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dtBills = new DevExpress.XtraGrid.GridControl();
            this.gvBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bill_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parent_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_active = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.Accounting.WaitForm1), true, true);
            this.bwGetData = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.bwDeactivate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBills)).BeginInit();
            this.SuspendLayout();
            // labelControl1..4
            this.labelControl1.Location = new System.Drawing.Point(12, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Code:";
            this.labelControl2.Location = new System.Drawing.Point(120, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Name:";
            this.labelControl3.Location = new System.Drawing.Point(348, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Amount:";
            this.labelControl4.Location = new System.Drawing.Point(446, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Sub-item Of:";
            // txtCode
            this.txtCode.Location = new System.Drawing.Point(12, 30);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 0;
            // txtName
            this.txtName.Location = new System.Drawing.Point(120, 30);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 1;
            // txtAmount
            this.txtAmount.Location = new System.Drawing.Point(348, 30);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(90, 20);
            this.txtAmount.TabIndex = 2;
            // lueParent
            this.lueParent.Location = new System.Drawing.Point(446, 30);
            this.lueParent.Name = "lueParent";
            this.lueParent.Size = new System.Drawing.Size(200, 20);
            this.lueParent.TabIndex = 3;
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(12, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 30);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(118, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 30);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Save Changes";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // btnDeactivate
            this.btnDeactivate.Location = new System.Drawing.Point(224, 60);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(100, 30);
            this.btnDeactivate.TabIndex = 6;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // btnRefresh
            this.btnRefresh.Location = new System.Drawing.Point(330, 60);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 30);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // dtBills
            this.dtBills.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtBills.Location = new System.Drawing.Point(12, 100);
            this.dtBills.MainView = this.gvBills;
            this.dtBills.Name = "dtBills";
            this.dtBills.Size = new System.Drawing.Size(736, 400);
            this.dtBills.TabIndex = 8;
            this.dtBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBills});
            // gvBills
            this.gvBills.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.code,
            this.bill_name,
            this.amount,
            this.parent_name,
            this.is_active});
            this.gvBills.GridControl = this.dtBills;
            this.gvBills.Name = "gvBills";
            this.gvBills.OptionsBehavior.Editable = false;
            this.gvBills.OptionsView.ShowGroupPanel = false;
            this.gvBills.OptionsView.ShowIndicator = false;
            this.gvBills.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvBills_FocusedRowChanged);
            // code, bill_name, amount, parent_name, is_active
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
            this.amount.Caption = "Amount";
            this.amount.FieldName = "amount";
            this.amount.Name = "amount";
            this.amount.Visible = true;
            this.amount.VisibleIndex = 2;
            this.parent_name.Caption = "Sub-item Of";
            this.parent_name.FieldName = "parent_name";
            this.parent_name.Name = "parent_name";
            this.parent_name.Visible = true;
            this.parent_name.VisibleIndex = 3;
            this.is_active.Caption = "Is Active";
            this.is_active.FieldName = "is_active";
            this.is_active.Name = "is_active";
            this.is_active.Visible = true;
            this.is_active.VisibleIndex = 4;
            // bwGetData
            this.bwGetData.WorkerSupportsCancellation = true;
            this.bwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetData_DoWork);
            this.bwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetData_RunWorkerCompleted);
            // bwSave
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            // bwDeactivate
            this.bwDeactivate.WorkerSupportsCancellation = true;
            this.bwDeactivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDeactivate_DoWork);
            this.bwDeactivate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDeactivate_RunWorkerCompleted);
            // AccountingManagementForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 512);
            this.Controls.Add(this.dtBills);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lueParent);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "AccountingManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accounting Management";
            this.Shown += new System.EventHandler(this.AccountingManagementForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBills)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LookUpEdit lueParent;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.GridControl dtBills;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBills;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn bill_name;
        private DevExpress.XtraGrid.Columns.GridColumn amount;
        private DevExpress.XtraGrid.Columns.GridColumn parent_name;
        private DevExpress.XtraGrid.Columns.GridColumn is_active;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetData;
        private System.ComponentModel.BackgroundWorker bwSave;
        private System.ComponentModel.BackgroundWorker bwDeactivate;
    }
}
