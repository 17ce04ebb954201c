namespace JalbeZo.Accounting
{
    public class AccountingSettingsForm : DevExpress.XtraEditors.XtraForm
    {

    }
}
