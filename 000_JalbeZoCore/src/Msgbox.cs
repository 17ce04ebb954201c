/*
 * Shows message boxes that all carry the same title. The three plain boxes return nothing. The two
 * question boxes pass their result to Answer, which writes it to static fields that callers read
 * straight after the call.
 */
using System.Windows.Forms;

namespace JalbeZo.Core
{
    /// <summary>
    /// The program's message boxes. The question boxes leave the answer in isYes and isOk; an
    /// affirmative answer sets both.
    /// </summary>
    public static class Msgbox
    {
        private const string Title = "LANTALIA - School Information System";

        /// <summary>
        /// These static fields are shared by every caller, and each question box overwrites them,
        /// so read them right after the box closes.
        /// </summary>
        public static bool isYes = false;
        public static bool isOk = false;

        public static void Information(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Exclamation(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void QuestionWarning(string message)
        {
            Answer(MessageBox.Show(message, Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
        }

        public static void QuestionYesNo(string message)
        {
            Answer(MessageBox.Show(message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }

        private static void Answer(DialogResult result)
        {
            // OK from the OK/Cancel box counts the same as Yes. Cancel, No, or closing the box
            // leaves both flags false.
            isYes = result == DialogResult.Yes || result == DialogResult.OK;
            isOk = isYes;
        }
    }
}
