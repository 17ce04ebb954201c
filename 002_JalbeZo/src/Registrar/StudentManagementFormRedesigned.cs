namespace JalbeZo.Registrar
{
    public class StudentManagementFormRedesigned : DevExpress.XtraEditors.XtraForm
    {

    }
}
