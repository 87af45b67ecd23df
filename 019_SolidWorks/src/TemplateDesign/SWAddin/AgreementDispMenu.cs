using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TemplateDesign.SWAddin.Properties;

namespace TemplateDesign.SWAddin
{
    /// <summary>
    /// 利用規約への同意画面：同意すると Agreements、「次回から表示しない」なら Settings に
    /// Application（番号2桁）= 1 を書く
    /// </summary>
    public class AgreementDispMenu : Form
    {
        private readonly int appNo;
        private readonly RichTextBox rtxtOverview = new RichTextBox { Location = new Point(12, 32), Size = new Size(460, 120), ReadOnly = true, TabStop = false };
        private readonly RichTextBox rtxtNote = new RichTextBox { Location = new Point(12, 180), Size = new Size(460, 140), ReadOnly = true, TabStop = false };
        private readonly CheckBox checkBox1 = new CheckBox { Text = "Do not show this again", Location = new Point(12, 332), Size = new Size(250, 24) };
        private readonly Button btnAgree = new Button { Text = "Agree", Location = new Point(316, 362), Size = new Size(75, 28) };
        private readonly Button btnCancel = new Button { Text = "Cancel", Location = new Point(397, 362), Size = new Size(75, 28) };

        public AgreementDispMenu(int AppNo)
        {
            appNo = AppNo;
            Text = Resources.Title;
            ClientSize = new Size(484, 402);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "Overview", Location = new Point(12, 10), Size = new Size(300, 20) });
            Controls.Add(rtxtOverview);
            Controls.Add(new Label { Text = "Terms of use", Location = new Point(12, 158), Size = new Size(300, 20) });
            Controls.AddRange(new Control[] { rtxtNote, checkBox1, btnAgree, btnCancel });
            btnAgree.Click += btnAgree_Click;
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Load += AgreementDispMenu_Load;
        }

        private void AgreementDispMenu_Load(object sender, EventArgs e)
        {
            rtxtOverview.Text = Resources.OverviewText01;
            rtxtNote.Text = Resources.NoteText1 + Environment.NewLine + Environment.NewLine + Resources.NoteText2;
            rtxtNote.SelectionStart = Resources.NoteText1.Length + 2;
            rtxtNote.SelectionLength = Resources.NoteText2.Length;
            rtxtNote.SelectionColor = Color.Red;
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            string name = SwAddin.REG_NAME_APP + appNo.ToString("00");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SwAddin.REG_KEY_NAME + "\\" + SwAddin.SUB_KEY_AGREE))
            {
                key.SetValue(name, 1, RegistryValueKind.DWord);
            }
            if (checkBox1.Checked)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SwAddin.REG_KEY_NAME + "\\" + SwAddin.SUB_KEY_SET))
                {
                    key.SetValue(name, 1, RegistryValueKind.DWord);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
