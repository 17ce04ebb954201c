namespace JalbeZo
{
    public class AddFacultyForm : DevExpress.XtraEditors.XtraForm
    {
        public bool is_edit;
        public int faculty_id, barangay_id;
        public DevExpress.XtraEditors.TextEdit txtFirstName = new DevExpress.XtraEditors.TextEdit(), txtMiddleName = new DevExpress.XtraEditors.TextEdit(), txtLastName = new DevExpress.XtraEditors.TextEdit(),
            txtHouseNo = new DevExpress.XtraEditors.TextEdit(), txtStreet = new DevExpress.XtraEditors.TextEdit(), txtMobileNo = new DevExpress.XtraEditors.TextEdit(), txtEmergencryContact = new DevExpress.XtraEditors.TextEdit(),
            txtEmergencyConNo = new DevExpress.XtraEditors.TextEdit(), txtFacultyID = new DevExpress.XtraEditors.TextEdit();
        public DevExpress.XtraEditors.DateEdit dtpBirthDate = new DevExpress.XtraEditors.DateEdit();
        public DevExpress.XtraEditors.ComboBoxEdit cmbFacultyType = new DevExpress.XtraEditors.ComboBoxEdit();
    }
}
