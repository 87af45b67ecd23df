/*
 * Shows the overview text for one application number and a two-part note with its second part in
 * red, then records the user's acceptance in the current user's registry. The number given to the
 * constructor picks both the overview entry, counting from one, and the registry value name. Agree
 * writes a DWORD 1 into the Agreements key and, when the check box is ticked, into the Settings
 * key as well, then closes with OK. Cancel writes nothing and closes with Cancel, so the button
 * choice reaches the caller only through DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT
{
    public partial class AgreementDispMenu : Form
    {
        /// <summary>
        /// Application number counting from one. Load subtracts one to index OverviewText, and the
        /// Agree handler formats it with two digits for the value name, so 7 gives index 6 and the
        /// name Application07.
        /// </summary>
        private Int32 TextNo;

        /// <summary>
        /// Overview texts in application order: entry i-1 belongs to application i. Valid numbers
        /// therefore run from 1 to 56, and any other number makes Load throw
        /// IndexOutOfRangeException.
        /// </summary>
        string[] OverviewText =
        {
            Properties.Resources.OverviewText01,  // アプリケーションNo.01
            Properties.Resources.OverviewText02,  // アプリケーションNo.02
            Properties.Resources.OverviewText03,  // アプリケーションNo.03
            Properties.Resources.OverviewText04,  // アプリケーションNo.04
            Properties.Resources.OverviewText05,  // アプリケーションNo.05
            Properties.Resources.OverviewText06,  // アプリケーションNo.06
            Properties.Resources.OverviewText07,  // アプリケーションNo.07
            Properties.Resources.OverviewText08,  // アプリケーションNo.08
            Properties.Resources.OverviewText09,  // アプリケーションNo.09
            Properties.Resources.OverviewText10,  // アプリケーションNo.10
            Properties.Resources.OverviewText11,  // アプリケーションNo.11
            Properties.Resources.OverviewText12,  // アプリケーションNo.12
            Properties.Resources.OverviewText13,  // アプリケーションNo.13
            Properties.Resources.OverviewText14,  // アプリケーションNo.14
            Properties.Resources.OverviewText15,  // アプリケーションNo.15
            Properties.Resources.OverviewText16,  // アプリケーションNo.16
            Properties.Resources.OverviewText17,  // アプリケーションNo.17
            Properties.Resources.OverviewText18,  // アプリケーションNo.18
            Properties.Resources.OverviewText19,  // アプリケーションNo.19
            Properties.Resources.OverviewText20,  // アプリケーションNo.20
            Properties.Resources.OverviewText21,  // アプリケーションNo.21
            Properties.Resources.OverviewText22,  // アプリケーションNo.22
            Properties.Resources.OverviewText23,  // アプリケーションNo.23
            Properties.Resources.OverviewText24,  // アプリケーションNo.24
            Properties.Resources.OverviewText25,  // アプリケーションNo.25
            Properties.Resources.OverviewText26,  // アプリケーションNo.26
            Properties.Resources.OverviewText27,  // アプリケーションNo.27
            Properties.Resources.OverviewText28,  // アプリケーションNo.28
            Properties.Resources.OverviewText29,  // アプリケーションNo.29
            Properties.Resources.OverviewText30,  // アプリケーションNo.30
            Properties.Resources.OverviewText31,  // アプリケーションNo.31
            Properties.Resources.OverviewText32,  // アプリケーションNo.32
            Properties.Resources.OverviewText33,  // アプリケーションNo.33
            Properties.Resources.OverviewText34,  // アプリケーションNo.34
            Properties.Resources.OverviewText35,  // アプリケーションNo.35
            Properties.Resources.OverviewText36,  // アプリケーションNo.36
            Properties.Resources.OverviewText37,  // アプリケーションNo.37
            Properties.Resources.OverviewText38,  // アプリケーションNo.38
            Properties.Resources.OverviewText39,  // アプリケーションNo.39
            Properties.Resources.OverviewText40,  // アプリケーションNo.40
            Properties.Resources.OverviewText41,  // アプリケーションNo.41
            Properties.Resources.OverviewText42,  // アプリケーションNo.42
            Properties.Resources.OverviewText43,  // アプリケーションNo.43
            Properties.Resources.OverviewText44,  // アプリケーションNo.44
            Properties.Resources.OverviewText45,  // アプリケーションNo.45
            Properties.Resources.OverviewText46,  // アプリケーションNo.46
            Properties.Resources.OverviewText47,  // アプリケーションNo.47
            Properties.Resources.OverviewText48,  // アプリケーションNo.48
            Properties.Resources.OverviewText49,  // アプリケーションNo.49
            Properties.Resources.OverviewText50,  // アプリケーションNo.50
            Properties.Resources.OverviewText51,  // アプリケーションNo.51
            Properties.Resources.OverviewText52,  // アプリケーションNo.52
            Properties.Resources.OverviewText53,  // アプリケーションNo.53
            Properties.Resources.OverviewText54,  // アプリケーションNo.54
            Properties.Resources.OverviewText55,  // アプリケーションNo.55
            Properties.Resources.OverviewText56   // アプリケーションNo.56
        };

        /// <summary>
        /// Exactly two note parts. Load joins them with a blank line between and colours only the
        /// second part.
        /// </summary>
        string[] NoteText =
        {
            Properties.Resources.NoteText1,
            Properties.Resources.NoteText2,
        };

        /// <summary>
        /// コントラクタ
        /// </summary>
        /// <param name="AppNo">開始ボタンの押下でアドインが起動するアプリケーションのメニュー番号</param>
        public AgreementDispMenu(Int32 AppNo)
        {
            // Kept for Load and the Agree handler, which run only after the form is shown.
            TextNo = AppNo;
            InitializeComponent();
        }

        private void AgreementDispMenu_Load(object sender, EventArgs e)
        {
            // 概要説明文
            this.rtxtOverview.Text = this.OverviewText[this.TextNo - 1];
            // 注意事項
            this.rtxtNote.Text =
                NoteText[0] + Environment.NewLine
              + Environment.NewLine
              + NoteText[1];
            // Offset of the second part's first character: the first part's length plus the two
            // break characters between the parts. With a 10-character first part, the red span
            // starts at offset 12.
            this.rtxtNote.SelectionStart = NoteText[0].Length + 2;
            this.rtxtNote.SelectionLength = NoteText[1].Length;
            // The colour applies only to the current selection, so the start and length above must
            // be set first.
            this.rtxtNote.SelectionColor = Color.Red;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reports Cancel to the code that showed the form modally; no registry value is
            // written on this path.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            string FilePath;
            RegistryKey Hklm;
            RegistryKey key;
            string value;

            //レジストリ上に了承済みを記録する
            FilePath = @"Software\BRIVIMEX\SWAT\Agreements";
            // Under HKEY_CURRENT_USER, so acceptance is kept per Windows user. CreateSubKey opens
            // the key or creates it, with any missing parent keys.
            Hklm = Registry.CurrentUser;
            key = Hklm.CreateSubKey(FilePath);

            // If no key is returned, nothing is recorded, yet the form still goes on to close with
            // OK.
            if (key != null)
            {
                // The value name is built from the two-digit number, e.g. TextNo 3 gives
                // Application03.
                value = "Application" + this.TextNo.ToString("00");
                // Writes DWORD 1 and overwrites any earlier value of the same name, so agreeing
                // twice leaves the same state.
                key.SetValue(value, 1, RegistryValueKind.DWord);
                key.Close();
            }

            //チェックボックスにチェックがいるなら
            //アドイン実行画面で選択しなくていいようにする
            if (checkBox1.Checked)
            {
                // A separate key that receives the same Application value only when the box is
                // ticked.
                FilePath = @"Software\BRIVIMEX\SWAT\Settings";
                Hklm = Registry.CurrentUser;
                key = Hklm.CreateSubKey(FilePath);

                if (key != null)
                {
                    value = "Application" + this.TextNo.ToString("00");

                    key.SetValue(value, 1, RegistryValueKind.DWord);
                    key.Close();
                }
            }

            // OK is set only after both writes, so an exception from either registry call leaves
            // the click handler before the form closes.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
