namespace JalbeZo.Cashiering
{
    partial class PaymentsForm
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
            this.lueProgram = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSemester = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbYearLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dtStudents = new DevExpress.XtraGrid.GridControl();
            this.gvStudents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.student_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.student_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_fees = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_paid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.balance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.dtPayments = new DevExpress.XtraGrid.GridControl();
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.payment_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remaining_balance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.school_year = new DevExpress.XtraGrid.Columns.GridColumn();
            this.semester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.received_by = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.bwGetYearCourse = new System.ComponentModel.BackgroundWorker();
            this.bwGetStudents = new System.ComponentModel.BackgroundWorker();
            this.bwGetPayments = new System.ComponentModel.BackgroundWorker();
            this.bwPay = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            this.SuspendLayout();
            // labelControl1..4
            this.labelControl1.Location = new System.Drawing.Point(12, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Program:";
            this.labelControl2.Location = new System.Drawing.Point(290, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Semester:";
            this.labelControl3.Location = new System.Drawing.Point(438, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Year Level:";
            this.labelControl4.Location = new System.Drawing.Point(12, 70);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Amount:";
            // lueProgram
            this.lueProgram.Location = new System.Drawing.Point(12, 30);
            this.lueProgram.Name = "lueProgram";
            this.lueProgram.Size = new System.Drawing.Size(270, 20);
            this.lueProgram.TabIndex = 0;
            this.lueProgram.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // cmbSemester
            this.cmbSemester.Location = new System.Drawing.Point(290, 30);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSemester.Properties.Items.AddRange(new object[] {
            "First Semester",
            "Second Semester",
            "Summer"});
            this.cmbSemester.SelectedIndex = 0;
            this.cmbSemester.Size = new System.Drawing.Size(140, 20);
            this.cmbSemester.TabIndex = 1;
            this.cmbSemester.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // cmbYearLevel
            this.cmbYearLevel.Location = new System.Drawing.Point(438, 30);
            this.cmbYearLevel.Name = "cmbYearLevel";
            this.cmbYearLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbYearLevel.Properties.Items.AddRange(new object[] {
            "First Year",
            "Second Year",
            "Third Year",
            "Fourth Year"});
            this.cmbYearLevel.SelectedIndex = 0;
            this.cmbYearLevel.Size = new System.Drawing.Size(120, 20);
            this.cmbYearLevel.TabIndex = 2;
            this.cmbYearLevel.EditValueChanged += new System.EventHandler(this.Filter_EditValueChanged);
            // btnRefresh
            this.btnRefresh.Location = new System.Drawing.Point(566, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(82, 30);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // dtStudents
            this.dtStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtStudents.Location = new System.Drawing.Point(12, 100);
            this.dtStudents.MainView = this.gvStudents;
            this.dtStudents.Name = "dtStudents";
            this.dtStudents.Size = new System.Drawing.Size(560, 488);
            this.dtStudents.TabIndex = 4;
            this.dtStudents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudents});
            // gvStudents
            this.gvStudents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.student_id,
            this.student_name,
            this.total_fees,
            this.total_paid,
            this.balance});
            this.gvStudents.GridControl = this.dtStudents;
            this.gvStudents.Name = "gvStudents";
            this.gvStudents.OptionsBehavior.Editable = false;
            this.gvStudents.OptionsView.ShowGroupPanel = false;
            this.gvStudents.OptionsView.ShowIndicator = false;
            this.gvStudents.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvStudents_FocusedRowChanged);
            this.student_id.Caption = "Student ID";
            this.student_id.FieldName = "student_id";
            this.student_id.Name = "student_id";
            this.student_id.Visible = true;
            this.student_id.VisibleIndex = 0;
            this.student_name.Caption = "Student Name";
            this.student_name.FieldName = "student_name";
            this.student_name.Name = "student_name";
            this.student_name.Visible = true;
            this.student_name.VisibleIndex = 1;
            this.total_fees.Caption = "Total Fees";
            this.total_fees.FieldName = "total_fees";
            this.total_fees.Name = "total_fees";
            this.total_fees.Visible = true;
            this.total_fees.VisibleIndex = 2;
            this.total_paid.Caption = "Total Paid";
            this.total_paid.FieldName = "total_paid";
            this.total_paid.Name = "total_paid";
            this.total_paid.Visible = true;
            this.total_paid.VisibleIndex = 3;
            this.balance.Caption = "Balance";
            this.balance.FieldName = "balance";
            this.balance.Name = "balance";
            this.balance.Visible = true;
            this.balance.VisibleIndex = 4;
            // txtAmount
            this.txtAmount.Location = new System.Drawing.Point(70, 66);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            this.txtAmount.TabIndex = 5;
            // btnPay
            this.btnPay.Location = new System.Drawing.Point(198, 60);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(120, 30);
            this.btnPay.TabIndex = 6;
            this.btnPay.Text = "Add Payment";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // lblBalance
            this.lblBalance.Location = new System.Drawing.Point(330, 70);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance: 0.00";
            // dtPayments
            this.dtPayments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtPayments.Location = new System.Drawing.Point(580, 100);
            this.dtPayments.MainView = this.gvPayments;
            this.dtPayments.Name = "dtPayments";
            this.dtPayments.Size = new System.Drawing.Size(408, 488);
            this.dtPayments.TabIndex = 7;
            this.dtPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // gvPayments
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.payment_date,
            this.payment_amount,
            this.remaining_balance,
            this.school_year,
            this.semester,
            this.received_by});
            this.gvPayments.GridControl = this.dtPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsBehavior.Editable = false;
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            this.gvPayments.OptionsView.ShowIndicator = false;
            this.payment_date.Caption = "Date";
            this.payment_date.FieldName = "payment_date";
            this.payment_date.Name = "payment_date";
            this.payment_date.Visible = true;
            this.payment_date.VisibleIndex = 0;
            this.payment_amount.Caption = "Amount";
            this.payment_amount.FieldName = "payment_amount";
            this.payment_amount.Name = "payment_amount";
            this.payment_amount.Visible = true;
            this.payment_amount.VisibleIndex = 1;
            this.remaining_balance.Caption = "Remaining Balance";
            this.remaining_balance.FieldName = "remaining_balance";
            this.remaining_balance.Name = "remaining_balance";
            this.remaining_balance.Visible = true;
            this.remaining_balance.VisibleIndex = 2;
            this.school_year.Caption = "School Year";
            this.school_year.FieldName = "school_year";
            this.school_year.Name = "school_year";
            this.school_year.Visible = true;
            this.school_year.VisibleIndex = 3;
            this.semester.Caption = "Semester";
            this.semester.FieldName = "semester";
            this.semester.Name = "semester";
            this.semester.Visible = true;
            this.semester.VisibleIndex = 4;
            this.received_by.Caption = "Received By";
            this.received_by.FieldName = "received_by";
            this.received_by.Name = "received_by";
            this.received_by.Visible = true;
            this.received_by.VisibleIndex = 5;
            // bwGetYearCourse, bwGetStudents, bwGetPayments, bwPay
            this.bwGetYearCourse.WorkerSupportsCancellation = true;
            this.bwGetYearCourse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetYearCourse_DoWork);
            this.bwGetYearCourse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetYearCourse_RunWorkerCompleted);
            this.bwGetStudents.WorkerSupportsCancellation = true;
            this.bwGetStudents.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetStudents_DoWork);
            this.bwGetStudents.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetStudents_RunWorkerCompleted);
            this.bwGetPayments.WorkerSupportsCancellation = true;
            this.bwGetPayments.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetPayments_DoWork);
            this.bwGetPayments.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetPayments_RunWorkerCompleted);
            this.bwPay.WorkerSupportsCancellation = true;
            this.bwPay.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPay_DoWork);
            this.bwPay.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPay_RunWorkerCompleted);
            // PaymentsForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dtPayments);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dtStudents);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.cmbYearLevel);
            this.Controls.Add(this.cmbSemester);
            this.Controls.Add(this.lueProgram);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "PaymentsForm";
            this.Text = "Payments";
            this.Shown += new System.EventHandler(this.PaymentsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtStudents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lueProgram;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSemester;
        private DevExpress.XtraEditors.ComboBoxEdit cmbYearLevel;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.GridControl dtStudents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStudents;
        private DevExpress.XtraGrid.Columns.GridColumn student_id;
        private DevExpress.XtraGrid.Columns.GridColumn student_name;
        private DevExpress.XtraGrid.Columns.GridColumn total_fees;
        private DevExpress.XtraGrid.Columns.GridColumn total_paid;
        private DevExpress.XtraGrid.Columns.GridColumn balance;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.SimpleButton btnPay;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraGrid.GridControl dtPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn payment_date;
        private DevExpress.XtraGrid.Columns.GridColumn payment_amount;
        private DevExpress.XtraGrid.Columns.GridColumn remaining_balance;
        private DevExpress.XtraGrid.Columns.GridColumn school_year;
        private DevExpress.XtraGrid.Columns.GridColumn semester;
        private DevExpress.XtraGrid.Columns.GridColumn received_by;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetYearCourse;
        private System.ComponentModel.BackgroundWorker bwGetStudents;
        private System.ComponentModel.BackgroundWorker bwGetPayments;
        private System.ComponentModel.BackgroundWorker bwPay;
    }
}
