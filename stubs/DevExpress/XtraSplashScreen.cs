// Stand-in for DevExpress built on Windows Forms: SplashScreenManager shows a wait form (non-modal, owned
// by the parent's top form, centred over the parent) on the UI thread; WaitForm and ProgressPanel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        readonly Form parent;
        readonly Type waitFormType;

        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            this.waitFormType = waitFormType;
        }

        /// <summary>The wait form now shown, or null.</summary>
        public WaitForm WaitForm { get; private set; }
        public bool IsSplashFormVisible => WaitForm != null;

        public void ShowWaitForm()
        {
            if (WaitForm != null) return;
            var f = (WaitForm)Activator.CreateInstance(waitFormType);
            f.StartPosition = FormStartPosition.Manual;
            f.ShowInTaskbar = false;
            var top = parent?.MdiParent ?? parent;
            Rectangle over = parent != null && parent.IsHandleCreated && parent.Visible
                ? parent.RectangleToScreen(parent.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(over.X + (over.Width - f.Width) / 2, over.Y + (over.Height - f.Height) / 2);
            if (top != null && top.IsHandleCreated && top.Visible) f.Owner = top;
            WaitForm = f;
            f.Show();
        }

        public void CloseWaitForm()
        {
            var f = WaitForm;
            WaitForm = null;
            // Dispose, not Close: Mono ignores Close on a form while a modal dialog it does not belong to is active.
            if (f != null && !f.IsDisposed) f.Dispose();
        }

        public void SetWaitFormDescription(string description) => WaitForm?.SetDescription(description);
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }

    /// <summary>Shows Caption (bold) above Description.</summary>
    public class ProgressPanel : Control
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 22, Text = "Please Wait", Name = "caption", TextAlign = ContentAlignment.BottomLeft };
        readonly Label description = new Label { Dock = DockStyle.Fill, Text = "Loading ...", Name = "description" };

        public ProgressPanel()
        {
            caption.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(description);
            Controls.Add(caption);
            Size = new Size(246, 66);
        }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
    }
}
