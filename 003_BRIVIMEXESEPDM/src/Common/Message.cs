using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// Thin wrappers around MessageBox.Show. They take the title first, while MessageBox.Show takes
    /// the text first.
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// 終了メッセージ
        /// </summary>
        public static void ShowOKMessage(string title, string text)
        {
            MessageBox.Show(
               text,
               title,
               MessageBoxButtons.OK);
        }

        /// <summary>
        /// OK:Error メッセージ
        /// </summary>
        public static void ShowErrorMessage(string title, string text)
        {
            MessageBox.Show(
               text, title,
               MessageBoxButtons.OK,
               MessageBoxIcon.Error);
        }

        /// <summary>
        /// メッセージ:!
        /// </summary>
        public static void ShowWarningMessage(string title, string text)
        {
            MessageBox.Show(
               text, title,
               MessageBoxButtons.OK,
               MessageBoxIcon.Warning);
        }

        /// <summary>
        /// メッセージ:?
        /// </summary>
        public static DialogResult ShowYesNoMessage(string title, string text)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(
               text, title,
               MessageBoxButtons.YesNo,
               MessageBoxIcon.Question);
        }

        /// <summary>
        /// メッセージ:?
        /// </summary>
        public static DialogResult ShowOKCancelMessage(string title, string text)
        {
            // Returns DialogResult.OK, or DialogResult.Cancel when the box is dismissed.
            return MessageBox.Show(
               text, title,
               MessageBoxButtons.OKCancel,
               MessageBoxIcon.Question);
        }
    }
}
