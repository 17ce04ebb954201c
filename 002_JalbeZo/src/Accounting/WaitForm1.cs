namespace JalbeZo.Accounting
{
    /// <summary>
    /// The Accounting screens' wait box: the same as the program's.
    /// </summary>
    public class WaitForm1 : JalbeZo.WaitForm1
    {
    }
}
