using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TemplateDesign.SWAddin.Properties;

namespace TemplateDesign.SWAddin
{
    /// <summary>
    /// ライセンス期限切れのお知らせ：「次回から表示しない」で Settings の Application99 = 1
    /// </summary>
    public class LicenseInfomation : Form
    {
        private readonly CheckBox chkNoDisplay = new CheckBox { Text = "Do not show this again", Location = new Point(12, 84), Size = new Size(250, 24) };
        private readonly Button btnOK = new Button { Text = "OK", Location = new Point(295, 112), Size = new Size(75, 28) };

        public LicenseInfomation()
        {
            Text = Resources.Title;
            ClientSize = new Size(384, 152);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = Resources.MSG_006, Location = new Point(12, 14), Size = new Size(360, 60) });
            Controls.AddRange(new Control[] { chkNoDisplay, btnOK });
            btnOK.Click += (s, e) =>
            {
                if (chkNoDisplay.Checked)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SwAddin.REG_KEY_NAME + "\\" + SwAddin.SUB_KEY_SET))
                    {
                        key.SetValue(SwAddin.REG_NAME_APP + "99", 1, RegistryValueKind.DWord);
                    }
                }
                DialogResult = DialogResult.OK;
                Close();
            };
        }
    }
}
