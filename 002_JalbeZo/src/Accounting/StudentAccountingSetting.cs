namespace JalbeZo.Accounting
{
    public class StudentAccountingSetting : DevExpress.XtraEditors.XtraForm
    {
        public string _student_id;
        public DevExpress.XtraEditors.LabelControl lblStudentName = new DevExpress.XtraEditors.LabelControl(), lblProgram = new DevExpress.XtraEditors.LabelControl(),
            lblSchoolYear = new DevExpress.XtraEditors.LabelControl(), lblStudentId = new DevExpress.XtraEditors.LabelControl();
    }
}
