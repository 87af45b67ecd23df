using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 印刷詳細設定画面(縮尺・高品位印刷・図面色)
    /// </summary>
    public class PrintDetailSetting : Form
    {
        /// <summary>
        /// 印刷詳細設定構造体
        /// </summary>
        public struct PrintDetailSettingStruct
        {
            /// <summary>用紙に合わせる</summary>
            public bool SizeFit;
            /// <summary>縮尺で印刷する</summary>
            public bool SizeScale;
            /// <summary>縮尺(%)</summary>
            public int SizeScaleRate;
            /// <summary>高品位印刷</summary>
            public bool HighQuality;
            /// <summary>図面色:自動</summary>
            public bool ColorAuto;
            /// <summary>図面色:グレースケール</summary>
            public bool ColorGrey;
            /// <summary>図面色:白黒</summary>
            public bool ColorMonochrome;
        }

        private PrintDetailSettingStruct pds;

        private RadioButton rdoSizeFit = new RadioButton();
        private RadioButton rdoSizeScale = new RadioButton();
        private TextBox txtSizeScaleRate = new TextBox();
        private CheckBox chkHighQuality = new CheckBox();
        private RadioButton rdoColorAuto = new RadioButton();
        private RadioButton rdoColorGrey = new RadioButton();
        private RadioButton rdoColorMonochrome = new RadioButton();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// 設定された印刷詳細設定
        /// </summary>
        public PrintDetailSettingStruct PrintDetailSettings
        {
            get { return pds; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printDetailSetting">現在の印刷詳細設定</param>
        public PrintDetailSetting(PrintDetailSettingStruct printDetailSetting)
        {
            pds = printDetailSetting;
            InitializeComponent();

            rdoSizeFit.Checked = !pds.SizeScale;
            rdoSizeScale.Checked = pds.SizeScale;
            txtSizeScaleRate.Text = pds.SizeScaleRate.ToString();
            txtSizeScaleRate.Enabled = pds.SizeScale;
            chkHighQuality.Checked = pds.HighQuality;
            rdoColorAuto.Checked = !pds.ColorGrey && !pds.ColorMonochrome;
            rdoColorGrey.Checked = pds.ColorGrey;
            rdoColorMonochrome.Checked = pds.ColorMonochrome;
        }

        private void InitializeComponent()
        {
            GroupBox grpSize = new GroupBox { Text = "Scale", Location = new Point(12, 8), Size = new Size(260, 76) };
            rdoSizeFit.Text = "Fit to the paper";
            rdoSizeFit.Location = new Point(10, 20);
            rdoSizeFit.Size = new Size(240, 20);
            rdoSizeScale.Text = "Scale (%)";
            rdoSizeScale.Location = new Point(10, 46);
            rdoSizeScale.Size = new Size(100, 20);
            txtSizeScaleRate.Location = new Point(116, 45);
            txtSizeScaleRate.Size = new Size(60, 20);
            rdoSizeScale.CheckedChanged += (s, e) => txtSizeScaleRate.Enabled = rdoSizeScale.Checked;
            grpSize.Controls.AddRange(new Control[] { rdoSizeFit, rdoSizeScale, txtSizeScaleRate });

            chkHighQuality.Text = "High quality";
            chkHighQuality.Location = new Point(22, 92);
            chkHighQuality.Size = new Size(240, 20);

            GroupBox grpColor = new GroupBox { Text = "Drawing colour", Location = new Point(12, 120), Size = new Size(260, 98) };
            rdoColorAuto.Text = "Automatic";
            rdoColorAuto.Location = new Point(10, 20);
            rdoColorGrey.Text = "Greyscale";
            rdoColorGrey.Location = new Point(10, 45);
            rdoColorMonochrome.Text = "Black and white";
            rdoColorMonochrome.Location = new Point(10, 70);
            foreach (RadioButton rdo in new[] { rdoColorAuto, rdoColorGrey, rdoColorMonochrome })
            {
                rdo.Size = new Size(240, 20);
            }
            grpColor.Controls.AddRange(new Control[] { rdoColorAuto, rdoColorGrey, rdoColorMonochrome });

            btnOK.Text = "OK";
            btnOK.Location = new Point(116, 228);
            btnOK.Size = new Size(75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(197, 228);
            btnCancel.Size = new Size(75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = "Print details";
            this.ClientSize = new Size(284, 264);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { grpSize, chkHighQuality, grpColor, btnOK, btnCancel });
        }

        /// <summary>
        /// OKボタン: 入力を検査して設定を確定する
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int rate;
            if (!int.TryParse(txtSizeScaleRate.Text, out rate) || rate < 1 || rate > 999)
            {
                if (rdoSizeScale.Checked)
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME, Properties.Resources.MSG_036);
                    return;
                }
                rate = pds.SizeScaleRate;
            }

            pds.SizeFit = rdoSizeFit.Checked;
            pds.SizeScale = rdoSizeScale.Checked;
            pds.SizeScaleRate = rate;
            pds.HighQuality = chkHighQuality.Checked;
            pds.ColorAuto = rdoColorAuto.Checked;
            pds.ColorGrey = rdoColorGrey.Checked;
            pds.ColorMonochrome = rdoColorMonochrome.Checked;

            this.DialogResult = DialogResult.OK;
        }
    }
}
