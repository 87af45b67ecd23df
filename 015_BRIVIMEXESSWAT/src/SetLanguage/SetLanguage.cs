using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.SetLanguage
{
    /// <summary>
    /// 言語設定ダイアログを呼び出すクラス
    /// </summary>
    public class SetLanguage
    {
        private SldWorks swApp;
        /// <summary>Title of the add-in's menu, as registered in the current language.</summary>
        private string title;

        public SetLanguage(SldWorks _swApp, string _title)
        {
            swApp = _swApp;
            title = _title;
        }

        /// <summary>
        /// 言語設定ダイアログを表示させる
        /// </summary>
        public void Run()
        {
            using (frmLanguage frm = new frmLanguage(title))
            {
                frm.ShowDialog();
            }
        }
    }

    /// <summary>
    /// 言語設定フォーム: OK stores the chosen language in the ini file that CultureSet reads at
    /// connect, with the menu title that is registered now.
    /// </summary>
    internal class frmLanguage : Form
    {
        private string title;
        private RadioButton rdoJapanese;
        private RadioButton rdoEnglish;
        private Button btnOK;
        private Button btnCancel;
        private Label lblMessage;

        public frmLanguage(string _title)
        {
            title = _title;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label { Location = new Point(12, 12), Size = new Size(260, 30), Text = Properties.Resources.MSG_019 };
            this.rdoJapanese = new RadioButton { Name = "rdoJapanese", Location = new Point(24, 48), Size = new Size(120, 20), Text = "Japanese" };
            this.rdoEnglish = new RadioButton { Name = "rdoEnglish", Location = new Point(24, 72), Size = new Size(120, 20), Text = "English" };
            this.btnOK = new Button { Name = "btnOK", Location = new Point(116, 104), Size = new Size(75, 23), Text = "OK" };
            this.btnCancel = new Button { Name = "btnCancel", Location = new Point(197, 104), Size = new Size(75, 23), Text = "Cancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(284, 139);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.rdoJapanese, this.rdoEnglish, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.ProgName98;
            this.Load += new EventHandler(this.frmLanguage_Load);
        }

        private void frmLanguage_Load(object sender, EventArgs e)
        {
            // The stored language, else the current one; anything but English checks Japanese.
            string culture = CultureSet.GetIniCulture();
            if (culture == string.Empty)
            {
                culture = CultureSet.GetCulture().Name;
            }
            this.rdoEnglish.Checked = culture == CultureSet.GetCultureName(CultureSet.enmCulture._en_US);
            this.rdoJapanese.Checked = !this.rdoEnglish.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CultureSet.WriteIniCulture(rdoEnglish.Checked ? CultureSet.enmCulture._en_US : CultureSet.enmCulture._ja_JP);
            CultureSet.WriteIniRemove(title);
            Common.Message.ShowOKMessage(Properties.Resources.ProgName98, Properties.Resources.MSG_018);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
