namespace JalbeZo
{
    public class AddAcademeForm : DevExpress.XtraEditors.XtraForm
    {
        public string acad_year_id;
        public string Subject_Code;
        public DevExpress.XtraEditors.LabelControl lblProgram = new DevExpress.XtraEditors.LabelControl();
        public DevExpress.XtraEditors.LabelControl lblYear = new DevExpress.XtraEditors.LabelControl();
    }
}
