using System.Drawing;
using System.Windows.Forms;

namespace TemplateDesign.Common
{
    /// <summary>
    /// 処理中ダイアログ（ProgressDialogが別スレッドで表示する）
    /// </summary>
    public class FrmProcessing : Form
    {
        private readonly Label lblCount;

        public FrmProcessing(string message)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            Text = "Processing";
            Controls.Add(new Label { Location = new Point(12, 12), Size = new Size(296, 24), Text = message });
            lblCount = new Label { Location = new Point(12, 44), Size = new Size(296, 24) };
            Controls.Add(lblCount);
        }

        /// <summary>メッセージの下の進行状況</summary>
        public string _lbl_count
        {
            get { return lblCount.Text; }
            set { lblCount.Text = value; }
        }
    }
}
