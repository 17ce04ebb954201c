namespace JalbeZo.Accounting
{
    public class AccountingManagementForm : DevExpress.XtraEditors.XtraForm
    {

    }
}
