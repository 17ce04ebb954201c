namespace JalbeZo.Reports
{
    partial class Prospectus
    {
        #region Designer generated code

        private void InitializeComponent()
        {
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCourse = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_year_level = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_year_level = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_semester = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_semester = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_code = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_code = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_description = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_description = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_lec_units = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_lec_units = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_lab_units = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_lab_units = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_total_units = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_total_units = new DevExpress.XtraReports.UI.XRLabel();
            this.hdr_preq = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_preq = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTitle,
            this.lblCourse});
            this.ReportHeader.HeightF = 50F;
            this.ReportHeader.Name = "ReportHeader";
            this.lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.SizeF = new System.Drawing.SizeF(680F, 23F);
            this.lblTitle.Text = "PROSPECTUS";
            this.lblCourse.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.SizeF = new System.Drawing.SizeF(680F, 23F);
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.hdr_year_level,
            this.hdr_semester,
            this.hdr_code,
            this.hdr_description,
            this.hdr_lec_units,
            this.hdr_lab_units,
            this.hdr_total_units,
            this.hdr_preq});
            this.PageHeader.HeightF = 23F;
            this.PageHeader.Name = "PageHeader";
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbl_year_level,
            this.lbl_semester,
            this.lbl_code,
            this.lbl_description,
            this.lbl_lec_units,
            this.lbl_lab_units,
            this.lbl_total_units,
            this.lbl_preq});
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.hdr_year_level.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.hdr_year_level.Name = "hdr_year_level";
            this.hdr_year_level.SizeF = new System.Drawing.SizeF(60F, 23F);
            this.hdr_year_level.Text = "Year Level";
            this.lbl_year_level.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbl_year_level.Name = "lbl_year_level";
            this.lbl_year_level.SizeF = new System.Drawing.SizeF(60F, 23F);
            this.lbl_year_level.DataBindings.Add("Text", null, "CustomSqlQuery.year_level");
            this.hdr_semester.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.hdr_semester.Name = "hdr_semester";
            this.hdr_semester.SizeF = new System.Drawing.SizeF(60F, 23F);
            this.hdr_semester.Text = "Semester";
            this.lbl_semester.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.lbl_semester.Name = "lbl_semester";
            this.lbl_semester.SizeF = new System.Drawing.SizeF(60F, 23F);
            this.lbl_semester.DataBindings.Add("Text", null, "CustomSqlQuery.semester");
            this.hdr_code.LocationFloat = new DevExpress.Utils.PointFloat(120F, 0F);
            this.hdr_code.Name = "hdr_code";
            this.hdr_code.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.hdr_code.Text = "Code";
            this.lbl_code.LocationFloat = new DevExpress.Utils.PointFloat(120F, 0F);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.lbl_code.DataBindings.Add("Text", null, "CustomSqlQuery.code");
            this.hdr_description.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0F);
            this.hdr_description.Name = "hdr_description";
            this.hdr_description.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.hdr_description.Text = "Description";
            this.lbl_description.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0F);
            this.lbl_description.Name = "lbl_description";
            this.lbl_description.SizeF = new System.Drawing.SizeF(250F, 23F);
            this.lbl_description.DataBindings.Add("Text", null, "CustomSqlQuery.description");
            this.hdr_lec_units.LocationFloat = new DevExpress.Utils.PointFloat(450F, 0F);
            this.hdr_lec_units.Name = "hdr_lec_units";
            this.hdr_lec_units.SizeF = new System.Drawing.SizeF(40F, 23F);
            this.hdr_lec_units.Text = "LEC";
            this.lbl_lec_units.LocationFloat = new DevExpress.Utils.PointFloat(450F, 0F);
            this.lbl_lec_units.Name = "lbl_lec_units";
            this.lbl_lec_units.SizeF = new System.Drawing.SizeF(40F, 23F);
            this.lbl_lec_units.DataBindings.Add("Text", null, "CustomSqlQuery.lec_units");
            this.hdr_lab_units.LocationFloat = new DevExpress.Utils.PointFloat(490F, 0F);
            this.hdr_lab_units.Name = "hdr_lab_units";
            this.hdr_lab_units.SizeF = new System.Drawing.SizeF(40F, 23F);
            this.hdr_lab_units.Text = "LAB";
            this.lbl_lab_units.LocationFloat = new DevExpress.Utils.PointFloat(490F, 0F);
            this.lbl_lab_units.Name = "lbl_lab_units";
            this.lbl_lab_units.SizeF = new System.Drawing.SizeF(40F, 23F);
            this.lbl_lab_units.DataBindings.Add("Text", null, "CustomSqlQuery.lab_units");
            this.hdr_total_units.LocationFloat = new DevExpress.Utils.PointFloat(530F, 0F);
            this.hdr_total_units.Name = "hdr_total_units";
            this.hdr_total_units.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.hdr_total_units.Text = "Total";
            this.lbl_total_units.LocationFloat = new DevExpress.Utils.PointFloat(530F, 0F);
            this.lbl_total_units.Name = "lbl_total_units";
            this.lbl_total_units.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.lbl_total_units.DataBindings.Add("Text", null, "CustomSqlQuery.total_units");
            this.hdr_preq.LocationFloat = new DevExpress.Utils.PointFloat(580F, 0F);
            this.hdr_preq.Name = "hdr_preq";
            this.hdr_preq.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.hdr_preq.Text = "Pre-Requisite";
            this.lbl_preq.LocationFloat = new DevExpress.Utils.PointFloat(580F, 0F);
            this.lbl_preq.Name = "lbl_preq";
            this.lbl_preq.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.lbl_preq.DataBindings.Add("Text", null, "CustomSqlQuery.preq");
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ReportHeader,
            this.PageHeader,
            this.Detail});
            this.DataMember = "CustomSqlQuery";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        public DevExpress.XtraReports.UI.XRLabel lblCourse;
        private DevExpress.XtraReports.UI.XRLabel hdr_year_level;
        private DevExpress.XtraReports.UI.XRLabel hdr_semester;
        private DevExpress.XtraReports.UI.XRLabel hdr_code;
        private DevExpress.XtraReports.UI.XRLabel hdr_description;
        private DevExpress.XtraReports.UI.XRLabel hdr_lec_units;
        private DevExpress.XtraReports.UI.XRLabel hdr_lab_units;
        private DevExpress.XtraReports.UI.XRLabel hdr_total_units;
        private DevExpress.XtraReports.UI.XRLabel hdr_preq;
        private DevExpress.XtraReports.UI.XRLabel lbl_year_level;
        private DevExpress.XtraReports.UI.XRLabel lbl_semester;
        private DevExpress.XtraReports.UI.XRLabel lbl_code;
        private DevExpress.XtraReports.UI.XRLabel lbl_description;
        private DevExpress.XtraReports.UI.XRLabel lbl_lec_units;
        private DevExpress.XtraReports.UI.XRLabel lbl_lab_units;
        private DevExpress.XtraReports.UI.XRLabel lbl_total_units;
        private DevExpress.XtraReports.UI.XRLabel lbl_preq;
    }
}
