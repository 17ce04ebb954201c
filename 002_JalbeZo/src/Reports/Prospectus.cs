namespace JalbeZo.Reports
{
    /// <summary>
    /// The program's curriculum as AcademeForm shows it: lblCourse holds the program's name and
    /// the detail band one curriculum row per line.
    /// </summary>
    public partial class Prospectus : DevExpress.XtraReports.UI.XtraReport
    {
        public Prospectus()
        {
            InitializeComponent();
        }
    }
}
