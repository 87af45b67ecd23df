using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TemplateDesign.SWAddin.Properties;

namespace TemplateDesign.SWAddin
{
    /// <summary>
    /// バージョン情報画面：製品名、バージョン、ライセンス期間
    /// </summary>
    public class VersionDispMenu : Form
    {
        private readonly Label lblVersion = new Label { Location = new Point(120, 44), Size = new Size(250, 20) };
        private readonly Label lblContractTerm = new Label { Location = new Point(120, 72), Size = new Size(250, 20) };
        private readonly Button btnOK = new Button { Text = "OK", Location = new Point(295, 108), Size = new Size(75, 28), DialogResult = DialogResult.OK };

        public VersionDispMenu(string licensedFrom, string licensedTo)
        {
            Text = Resources.Title;
            ClientSize = new Size(384, 148);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = Resources.Title, Location = new Point(12, 14), Size = new Size(360, 20) });
            Controls.Add(new Label { Text = "Version", Location = new Point(12, 44), Size = new Size(100, 20) });
            Controls.Add(new Label { Text = "License term", Location = new Point(12, 72), Size = new Size(100, 20) });
            Controls.AddRange(new Control[] { lblVersion, lblContractTerm, btnOK });
            AcceptButton = btnOK;
            lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblContractTerm.Text = licensedFrom + " - " + licensedTo;
        }
    }
}
