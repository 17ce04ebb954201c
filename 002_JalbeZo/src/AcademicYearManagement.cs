namespace JalbeZo
{
    public class AcademicYearManagement : DevExpress.XtraEditors.XtraForm
    {

    }
}
