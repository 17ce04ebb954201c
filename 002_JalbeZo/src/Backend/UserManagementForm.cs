namespace JalbeZo.Backend
{
    public class UserManagementForm : DevExpress.XtraEditors.XtraForm
    {

    }
}
