namespace JalbeZo.Registrar
{
    public class ScheduleManagementForm : DevExpress.XtraEditors.XtraForm
    {

    }
}
