using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// The "processing" dialog that ProgressDialog shows on its own thread.
    /// </summary>
    public class frm_Processing : Form
    {
        private readonly Label lblMessage;
        private readonly Label lblCount;

        public frm_Processing(string message, ProgressDialog owner)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            Text = Properties.Resources.TITLE;
            lblMessage = new Label { Location = new Point(12, 12), Size = new Size(296, 24), Text = message };
            lblCount = new Label { Location = new Point(12, 44), Size = new Size(296, 24) };
            Controls.Add(lblMessage);
            Controls.Add(lblCount);
        }

        /// <summary>The count or progress line under the message.</summary>
        public string _lbl_count
        {
            get { return lblCount.Text; }
            set { lblCount.Text = value; }
        }
    }
}
