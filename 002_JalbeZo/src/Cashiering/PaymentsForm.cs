namespace JalbeZo.Cashiering
{
    public class PaymentsForm : DevExpress.XtraEditors.XtraForm
    {

    }
}
