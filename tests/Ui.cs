using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The windows share one UI thread and its message boxes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalbeZo.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread with its own message loop, as the program does,
    /// and lets a test act on them from the test thread, wait for their background workers, and
    /// answer their message boxes and dialogs.
    /// </summary>
    public static class Ui
    {
        private static readonly Control marshal;

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                var handle = control.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = control;
            Db.UseTestDatabase();
        }

        public static T Run<T>(Func<T> func) => (T)marshal.Invoke(func);

        public static void Run(Action action) => marshal.Invoke(action);

        /// <summary>
        /// Starts an action that opens a modal window, and returns without waiting for it.
        /// </summary>
        public static void Start(Action action) => marshal.BeginInvoke(action);

        public static void WaitUntil(Func<bool> condition, string what = "the condition", int milliseconds = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end)
                {
                    var boxes = string.Join(" | ", Run(() => Application.OpenForms.Cast<Form>().Where(IsMessageBox).Select(Text).ToArray()));
                    // Modal windows left open would keep the test run from ending.
                    Run(() => { foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) form.DialogResult = DialogResult.Cancel; });
                    throw new TimeoutException("Timed out waiting for " + what + "; open message boxes: " + boxes);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Starts an action and waits until it shows a new window of the type; returns that window.
        /// </summary>
        public static T Opens<T>(Action action) where T : Form
        {
            var before = Run(() => Application.OpenForms.OfType<T>().ToArray());
            Start(action);
            T form = null;
            WaitUntil(() => (form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !before.Contains(f))) != null, typeof(T).Name);
            return form;
        }

        /// <summary>
        /// Waits for a message box, answers it and returns its text.
        /// </summary>
        public static string Answer(DialogResult answer = DialogResult.OK)
        {
            Form box = null;
            WaitUntil(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(IsMessageBox)) != null, "a message box");
            return Run(() =>
            {
                var text = Text(box);
                box.DialogResult = answer;
                return text;
            });
        }

        /// <summary>
        /// The handle of the grid's first row whose field shows the value; -1 when none does.
        /// </summary>
        public static int Row(DevExpress.XtraGrid.Views.Grid.GridView view, string field, object value) =>
            Run(() => Enumerable.Range(0, view.RowCount).Where(h => Convert.ToString(view.GetRowCellValue(h, field)) == Convert.ToString(value)).DefaultIfEmpty(-1).First());

        /// <summary>
        /// Reads a designer field of a window (they are private).
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            var type = owner.GetType();
            FieldInfo info = null;
            while (info == null && type != null)
            {
                info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                type = type.BaseType;
            }
            return (T)info.GetValue(owner);
        }

        private static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        private static string Text(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
    }
}
