namespace JalbeZo.Backend
{
    public class Subjects : DevExpress.XtraEditors.XtraForm
    {

    }
}
