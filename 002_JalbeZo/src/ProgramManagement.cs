namespace JalbeZo
{
    public class ProgramManagement : DevExpress.XtraEditors.XtraForm
    {

    }
}
