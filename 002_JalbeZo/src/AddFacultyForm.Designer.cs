namespace JalbeZo
{
    partial class AddFacultyForm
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
            this.lblFacultyID = new DevExpress.XtraEditors.LabelControl();
            this.txtFacultyID = new DevExpress.XtraEditors.TextEdit();
            this.lblLastName = new DevExpress.XtraEditors.LabelControl();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.lblMiddleName = new DevExpress.XtraEditors.LabelControl();
            this.txtMiddleName = new DevExpress.XtraEditors.TextEdit();
            this.lblBirthDate = new DevExpress.XtraEditors.LabelControl();
            this.dtpBirthDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFacultyType = new DevExpress.XtraEditors.LabelControl();
            this.cmbFacultyType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMobileNo = new DevExpress.XtraEditors.LabelControl();
            this.txtMobileNo = new DevExpress.XtraEditors.TextEdit();
            this.lblEmergencyContact = new DevExpress.XtraEditors.LabelControl();
            this.txtEmergencryContact = new DevExpress.XtraEditors.TextEdit();
            this.lblEmergencyConNo = new DevExpress.XtraEditors.LabelControl();
            this.txtEmergencyConNo = new DevExpress.XtraEditors.TextEdit();
            this.lblHouseNo = new DevExpress.XtraEditors.LabelControl();
            this.txtHouseNo = new DevExpress.XtraEditors.TextEdit();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet = new DevExpress.XtraEditors.TextEdit();
            this.lblBarangay = new DevExpress.XtraEditors.LabelControl();
            this.lueBarangay = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::JalbeZo.WaitForm1), true, true);
            this.bwGetAddress = new System.ComponentModel.BackgroundWorker();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            this.lblFacultyID.Location = new System.Drawing.Point(12, 18);
            this.lblFacultyID.Name = "lblFacultyID";
            this.lblFacultyID.Text = "Faculty ID";
            this.txtFacultyID.Location = new System.Drawing.Point(150, 15);
            this.txtFacultyID.Name = "txtFacultyID";
            this.txtFacultyID.Size = new System.Drawing.Size(320, 22);
            this.lblLastName.Location = new System.Drawing.Point(12, 48);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Text = "Last Name";
            this.txtLastName.Location = new System.Drawing.Point(150, 45);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(320, 22);
            this.lblFirstName.Location = new System.Drawing.Point(12, 78);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Text = "First Name";
            this.txtFirstName.Location = new System.Drawing.Point(150, 75);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(320, 22);
            this.lblMiddleName.Location = new System.Drawing.Point(12, 108);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Text = "Middle Name";
            this.txtMiddleName.Location = new System.Drawing.Point(150, 105);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(320, 22);
            this.lblBirthDate.Location = new System.Drawing.Point(12, 138);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Text = "Birth Date";
            this.dtpBirthDate.Location = new System.Drawing.Point(150, 135);
            this.dtpBirthDate.Name = "dtpBirthDate";
            this.dtpBirthDate.Size = new System.Drawing.Size(320, 22);
            this.lblFacultyType.Location = new System.Drawing.Point(12, 168);
            this.lblFacultyType.Name = "lblFacultyType";
            this.lblFacultyType.Text = "Faculty Type";
            this.cmbFacultyType.Location = new System.Drawing.Point(150, 165);
            this.cmbFacultyType.Name = "cmbFacultyType";
            this.cmbFacultyType.Size = new System.Drawing.Size(320, 22);
            this.cmbFacultyType.Properties.Items.AddRange(new object[] {
            "Full Time",
            "Part Time"});
            this.lblMobileNo.Location = new System.Drawing.Point(12, 198);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Text = "Mobile No.";
            this.txtMobileNo.Location = new System.Drawing.Point(150, 195);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(320, 22);
            this.lblEmergencyContact.Location = new System.Drawing.Point(12, 228);
            this.lblEmergencyContact.Name = "lblEmergencyContact";
            this.lblEmergencyContact.Text = "Emergency Contact";
            this.txtEmergencryContact.Location = new System.Drawing.Point(150, 225);
            this.txtEmergencryContact.Name = "txtEmergencryContact";
            this.txtEmergencryContact.Size = new System.Drawing.Size(320, 22);
            this.lblEmergencyConNo.Location = new System.Drawing.Point(12, 258);
            this.lblEmergencyConNo.Name = "lblEmergencyConNo";
            this.lblEmergencyConNo.Text = "Emergency Contact No.";
            this.txtEmergencyConNo.Location = new System.Drawing.Point(150, 255);
            this.txtEmergencyConNo.Name = "txtEmergencyConNo";
            this.txtEmergencyConNo.Size = new System.Drawing.Size(320, 22);
            this.lblHouseNo.Location = new System.Drawing.Point(12, 288);
            this.lblHouseNo.Name = "lblHouseNo";
            this.lblHouseNo.Text = "House No.";
            this.txtHouseNo.Location = new System.Drawing.Point(150, 285);
            this.txtHouseNo.Name = "txtHouseNo";
            this.txtHouseNo.Size = new System.Drawing.Size(320, 22);
            this.lblStreet.Location = new System.Drawing.Point(12, 318);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Text = "Street";
            this.txtStreet.Location = new System.Drawing.Point(150, 315);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(320, 22);
            this.lblBarangay.Location = new System.Drawing.Point(12, 348);
            this.lblBarangay.Name = "lblBarangay";
            this.lblBarangay.Text = "Barangay";
            this.lueBarangay.Location = new System.Drawing.Point(150, 345);
            this.lueBarangay.Name = "lueBarangay";
            this.lueBarangay.Size = new System.Drawing.Size(320, 22);
            this.lueBarangay.Properties.DisplayMember = "address";
            this.lueBarangay.Properties.ValueMember = "id";
            this.btnSave.Location = new System.Drawing.Point(150, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(155, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(315, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(155, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.bwGetAddress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetAddress_DoWork);
            this.bwGetAddress.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetAddress_RunWorkerCompleted);
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 425);
            this.Controls.Add(this.lblFacultyID);
            this.Controls.Add(this.txtFacultyID);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblMiddleName);
            this.Controls.Add(this.txtMiddleName);
            this.Controls.Add(this.lblBirthDate);
            this.Controls.Add(this.dtpBirthDate);
            this.Controls.Add(this.lblFacultyType);
            this.Controls.Add(this.cmbFacultyType);
            this.Controls.Add(this.lblMobileNo);
            this.Controls.Add(this.txtMobileNo);
            this.Controls.Add(this.lblEmergencyContact);
            this.Controls.Add(this.txtEmergencryContact);
            this.Controls.Add(this.lblEmergencyConNo);
            this.Controls.Add(this.txtEmergencyConNo);
            this.Controls.Add(this.lblHouseNo);
            this.Controls.Add(this.txtHouseNo);
            this.Controls.Add(this.lblStreet);
            this.Controls.Add(this.txtStreet);
            this.Controls.Add(this.lblBarangay);
            this.Controls.Add(this.lueBarangay);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFacultyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Faculty";
            this.Shown += new System.EventHandler(this.AddFacultyForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFacultyID;
        public DevExpress.XtraEditors.TextEdit txtFacultyID;
        private DevExpress.XtraEditors.LabelControl lblLastName;
        public DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.LabelControl lblFirstName;
        public DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.LabelControl lblMiddleName;
        public DevExpress.XtraEditors.TextEdit txtMiddleName;
        private DevExpress.XtraEditors.LabelControl lblBirthDate;
        public DevExpress.XtraEditors.DateEdit dtpBirthDate;
        private DevExpress.XtraEditors.LabelControl lblFacultyType;
        public DevExpress.XtraEditors.ComboBoxEdit cmbFacultyType;
        private DevExpress.XtraEditors.LabelControl lblMobileNo;
        public DevExpress.XtraEditors.TextEdit txtMobileNo;
        private DevExpress.XtraEditors.LabelControl lblEmergencyContact;
        public DevExpress.XtraEditors.TextEdit txtEmergencryContact;
        private DevExpress.XtraEditors.LabelControl lblEmergencyConNo;
        public DevExpress.XtraEditors.TextEdit txtEmergencyConNo;
        private DevExpress.XtraEditors.LabelControl lblHouseNo;
        public DevExpress.XtraEditors.TextEdit txtHouseNo;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        public DevExpress.XtraEditors.TextEdit txtStreet;
        private DevExpress.XtraEditors.LabelControl lblBarangay;
        private DevExpress.XtraEditors.LookUpEdit lueBarangay;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetAddress;
        private System.ComponentModel.BackgroundWorker bwSave;
    }
}
