using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// Tries a file-name pattern (txtReg) on a sample name, the way the check-in rules match it.
    /// </summary>
    public class FrmTest : Form
    {
        public TextBox txtReg = new TextBox { Location = new Point(100, 12), Size = new Size(272, 20) };
        private TextBox txtName = new TextBox { Location = new Point(100, 40), Size = new Size(191, 20) };
        private Label lblResult = new Label { Location = new Point(12, 70), Size = new Size(360, 20) };

        public FrmTest(string reg)
        {
            Text = "File name pattern";
            ClientSize = new Size(384, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            txtReg.Text = reg;
            Button test = new Button { Text = "Test", Location = new Point(297, 38), Size = new Size(75, 24) };
            test.Click += btnTest_Click;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 96), Size = new Size(75, 24) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 96), Size = new Size(75, 24) };
            Controls.AddRange(new Control[] { new Label { Text = "Pattern:", Location = new Point(12, 15), AutoSize = true }, txtReg,
                new Label { Text = "File name:", Location = new Point(12, 43), AutoSize = true }, txtName, test, lblResult, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                lblResult.Text = CheckInAgree.RegexMatch(txtName.Text, txtReg.Text) ? "The name matches." : "The name does not match.";
            }
            catch (ArgumentException ex)
            {
                lblResult.Text = ex.Message;
            }
        }
    }
}
