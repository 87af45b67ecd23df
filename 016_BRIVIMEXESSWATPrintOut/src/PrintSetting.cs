using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// 印刷設定画面(プリンタ・用紙・印刷対象シート・部数・背景印刷)
    /// </summary>
    public class PrintSetting : Form
    {
        /// <summary>
        /// 印刷設定構造体
        /// </summary>
        public struct PrintSettingStruct
        {
            /// <summary>プリンタ名</summary>
            public string PrinterName;
            /// <summary>図面のページ設定に従う</summary>
            public bool AllowDocument;
            /// <summary>用紙サイズ(PaperSize.RawKind)</summary>
            public int PrintSize;
            /// <summary>給紙(PaperSource.RawKind)</summary>
            public int PrintSource;
            /// <summary>全シート印刷</summary>
            public bool AllSheet;
            /// <summary>アクティブシートのみ印刷</summary>
            public bool OnlyActiveSheet;
            /// <summary>部数</summary>
            public int Copies;
            /// <summary>背景印刷</summary>
            public bool PrintBack;
            /// <summary>高品位印刷の解像度(プリンタの最高解像度)</summary>
            public int HighQualityDPI;
            /// <summary>印刷詳細設定</summary>
            public PrintDetailSetting.PrintDetailSettingStruct pds;
        }

        private PrintSettingStruct ps;

        private ComboBox cmbPrinter = new ComboBox();
        private CheckBox chkAllowDocument = new CheckBox();
        private ComboBox cmbPaperSize = new ComboBox();
        private ComboBox cmbPaperSource = new ComboBox();
        private Button btnDetail = new Button();
        private RadioButton rdoAllSheet = new RadioButton();
        private RadioButton rdoOnlyActiveSheet = new RadioButton();
        private TextBox txtCopies = new TextBox();
        private CheckBox chkPrintBack = new CheckBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>選択中プリンタの用紙サイズ(コンボの並び順)</summary>
        private List<PaperSize> paperSizes = new List<PaperSize>();

        /// <summary>選択中プリンタの給紙(コンボの並び順)</summary>
        private List<PaperSource> paperSources = new List<PaperSource>();

        /// <summary>
        /// 設定された印刷設定
        /// </summary>
        public PrintSettingStruct PrintSettings
        {
            get { return ps; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printSetting">現在の印刷設定</param>
        public PrintSetting(PrintSettingStruct printSetting)
        {
            ps = printSetting;
            InitializeComponent();

            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(printerName);
            }
            // 用紙の一覧は選択したプリンタから作成する
            cmbPrinter.SelectedIndex = cmbPrinter.Items.IndexOf(ps.PrinterName ?? "");

            chkAllowDocument.Checked = ps.AllowDocument;
            SetPaperControlsEnabled();
            rdoAllSheet.Checked = !ps.OnlyActiveSheet;
            rdoOnlyActiveSheet.Checked = ps.OnlyActiveSheet;
            txtCopies.Text = ps.Copies.ToString();
            chkPrintBack.Checked = ps.PrintBack;
        }

        private void InitializeComponent()
        {
            Label lblPrinter = new Label { Text = "Printer:", Location = new Point(12, 15), Size = new Size(90, 20) };
            cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrinter.Location = new Point(104, 12);
            cmbPrinter.Size = new Size(240, 21);
            cmbPrinter.SelectedIndexChanged += new EventHandler(cmbPrinter_SelectedIndexChanged);

            GroupBox grpPaper = new GroupBox { Text = "Paper", Location = new Point(12, 42), Size = new Size(332, 132) };
            chkAllowDocument.Text = "Use the drawing's page setup";
            chkAllowDocument.Location = new Point(10, 20);
            chkAllowDocument.Size = new Size(310, 20);
            chkAllowDocument.CheckedChanged += (s, e) => SetPaperControlsEnabled();
            Label lblPaperSize = new Label { Text = "Size:", Location = new Point(10, 48), Size = new Size(80, 20) };
            cmbPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaperSize.Location = new Point(92, 45);
            cmbPaperSize.Size = new Size(230, 21);
            Label lblPaperSource = new Label { Text = "Source:", Location = new Point(10, 75), Size = new Size(80, 20) };
            cmbPaperSource.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaperSource.Location = new Point(92, 72);
            cmbPaperSource.Size = new Size(230, 21);
            btnDetail.Text = "Details...";
            btnDetail.Location = new Point(222, 99);
            btnDetail.Size = new Size(100, 25);
            btnDetail.Click += new EventHandler(btnDetail_Click);
            grpPaper.Controls.AddRange(new Control[] { chkAllowDocument, lblPaperSize, cmbPaperSize, lblPaperSource, cmbPaperSource, btnDetail });

            GroupBox grpSheet = new GroupBox { Text = "Sheets", Location = new Point(12, 180), Size = new Size(332, 48) };
            rdoAllSheet.Text = "All sheets";
            rdoAllSheet.Location = new Point(10, 20);
            rdoAllSheet.Size = new Size(140, 20);
            rdoOnlyActiveSheet.Text = "Active sheet only";
            rdoOnlyActiveSheet.Location = new Point(160, 20);
            rdoOnlyActiveSheet.Size = new Size(160, 20);
            grpSheet.Controls.AddRange(new Control[] { rdoAllSheet, rdoOnlyActiveSheet });

            Label lblCopies = new Label { Text = "Copies:", Location = new Point(12, 241), Size = new Size(90, 20) };
            txtCopies.Location = new Point(104, 238);
            txtCopies.Size = new Size(60, 20);
            chkPrintBack.Text = "Print the background";
            chkPrintBack.Location = new Point(12, 266);
            chkPrintBack.Size = new Size(330, 20);

            btnOK.Text = "OK";
            btnOK.Location = new Point(188, 296);
            btnOK.Size = new Size(75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(269, 296);
            btnCancel.Size = new Size(75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = "Print settings";
            this.ClientSize = new Size(356, 332);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblPrinter, cmbPrinter, grpPaper, grpSheet, lblCopies, txtCopies, chkPrintBack, btnOK, btnCancel });
        }

        /// <summary>
        /// 用紙の指定は図面のページ設定に従わない場合のみ
        /// </summary>
        private void SetPaperControlsEnabled()
        {
            cmbPaperSize.Enabled = !chkAllowDocument.Checked;
            cmbPaperSource.Enabled = !chkAllowDocument.Checked;
            btnDetail.Enabled = !chkAllowDocument.Checked;
        }

        /// <summary>
        /// プリンタ変更時: そのプリンタの用紙サイズと給紙を一覧にする
        /// 現在の設定がない場合はプリンタの既定値を選択する
        /// </summary>
        private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = cmbPrinter.SelectedItem.ToString();

            paperSizes.Clear();
            cmbPaperSize.Items.Clear();
            foreach (PaperSize paperSize in pd.PrinterSettings.PaperSizes)
            {
                paperSizes.Add(paperSize);
                cmbPaperSize.Items.Add(paperSize.PaperName);
            }
            paperSources.Clear();
            cmbPaperSource.Items.Clear();
            foreach (PaperSource paperSource in pd.PrinterSettings.PaperSources)
            {
                paperSources.Add(paperSource);
                cmbPaperSource.Items.Add(paperSource.SourceName);
            }

            int size = paperSizes.FindIndex(p => p.RawKind == ps.PrintSize);
            if (size < 0)
            {
                size = paperSizes.FindIndex(p => p.RawKind == pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind);
            }
            cmbPaperSize.SelectedIndex = size;
            int source = paperSources.FindIndex(p => p.RawKind == ps.PrintSource);
            if (source < 0)
            {
                source = paperSources.FindIndex(p => p.RawKind == pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind);
            }
            cmbPaperSource.SelectedIndex = source;
        }

        /// <summary>
        /// 詳細ボタン: 縮尺・高品位印刷・図面色を設定する
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            using (PrintDetailSetting detail = new PrintDetailSetting(ps.pds))
            {
                if (detail.ShowDialog(this) == DialogResult.OK)
                {
                    ps.pds = detail.PrintDetailSettings;
                }
            }
        }

        /// <summary>
        /// OKボタン: 入力を検査して設定を確定する
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int copies;
            if (cmbPrinter.SelectedIndex == -1)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME, Properties.Resources.MSG_026);
                return;
            }
            if (!int.TryParse(txtCopies.Text, out copies) || copies < 1 || copies > 999)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME, Properties.Resources.MSG_035);
                return;
            }
            if (!chkAllowDocument.Checked && cmbPaperSize.SelectedIndex == -1)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME, Properties.Resources.MSG_037);
                return;
            }
            if (!chkAllowDocument.Checked && cmbPaperSource.SelectedIndex == -1 && paperSources.Count > 0)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME, Properties.Resources.MSG_038);
                return;
            }

            PrintDocument pd = new PrintDocument();
            ps.PrinterName = cmbPrinter.SelectedItem.ToString();
            pd.PrinterSettings.PrinterName = ps.PrinterName;
            ps.AllowDocument = chkAllowDocument.Checked;
            // 図面に従う場合もプリンタの既定の用紙を持つ
            ps.PrintSize = cmbPaperSize.SelectedIndex == -1 ? pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind : paperSizes[cmbPaperSize.SelectedIndex].RawKind;
            ps.PrintSource = cmbPaperSource.SelectedIndex == -1 ? 0 : paperSources[cmbPaperSource.SelectedIndex].RawKind;
            ps.AllSheet = rdoAllSheet.Checked;
            ps.OnlyActiveSheet = rdoOnlyActiveSheet.Checked;
            ps.Copies = copies;
            ps.PrintBack = chkPrintBack.Checked;
            // 高品位印刷はプリンタの最高解像度
            foreach (PrinterResolution resolution in pd.PrinterSettings.PrinterResolutions)
            {
                ps.HighQualityDPI = Math.Max(ps.HighQualityDPI, resolution.X);
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
