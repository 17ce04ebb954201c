namespace JalbeZo.Reports
{
    public class Prospectus : DevExpress.XtraReports.UI.XtraReport
    {
        public DevExpress.XtraReports.UI.XRLabel lblCourse = new DevExpress.XtraReports.UI.XRLabel();
    }
}
