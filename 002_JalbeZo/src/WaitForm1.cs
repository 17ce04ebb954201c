namespace JalbeZo
{
    /// <summary>
    /// The wait box that SplashScreenManager shows while a background worker runs; the screens set
    /// its description.
    /// </summary>
    public partial class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        public WaitForm1()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel1.Description = description;
        }
    }
}
