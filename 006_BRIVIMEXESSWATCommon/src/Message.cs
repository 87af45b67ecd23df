using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// Thin wrappers around MessageBox.Show, title first, and the texts the commands share.
    /// </summary>
    public static class Message
    {
        public static string NOT_PART_DOCUMENT { get { return Properties.Resources.NOT_PART_DOCUMENT; } }
        public static string NOT_ASSY_DOCUMENT { get { return Properties.Resources.NOT_ASSY_DOCUMENT; } }
        public static string NOT_DRAW_DOCUMENT { get { return Properties.Resources.NOT_DRAW_DOCUMENT; } }
        public static string END_PROCESS { get { return Properties.Resources.END_PROCESS; } }
        public static string ERROR_PROCESS { get { return Properties.Resources.ERROR_PROCESS; } }

        /// <summary>
        /// 終了メッセージ
        /// </summary>
        public static void ShowOKMessage(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK);
        }

        /// <summary>
        /// OK:Error メッセージ
        /// </summary>
        public static void ShowErrorMessage(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// メッセージ:!
        /// </summary>
        public static void ShowWarningMessage(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// メッセージ:? (Yes or No)
        /// </summary>
        public static DialogResult ShowYesNoMessage(string title, string text)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// メッセージ:? (OK or Cancel)
        /// </summary>
        public static DialogResult ShowOKCancelMessage(string title, string text)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}
