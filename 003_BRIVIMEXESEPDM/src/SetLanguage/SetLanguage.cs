/*
 * Shows a modal language dialog and always returns true. The dialog preselects Japanese or English
 * from the culture stored in the INI, falling back to the current culture and then to Japanese. OK
 * shows a message, writes the chosen culture through CultureSet and closes the form. Cancel closes
 * without writing. On load, the dialog also copies the English resource DLL from the server
 * install folder, read from the registry, into the local "en" folder when only the server has it.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;
using Microsoft.Win32;
using BRIVIMEX.ES.EPDM.Common;
using CultureSet = BRIVIMEX.ES.SWAT.Common.CultureSet;

namespace BRIVIMEX.ES.EPDM.SetLanguage
{
    /// <summary>
    /// 言語設定ダイアログを呼び出すクラス
    /// </summary>
    public class SetLanguage
    {
        /// <summary>「言語設定」ダイアログのタイトル</summary>
        public static string DLL_NAME = BRIVIMEX.ES.EPDM.Properties.Resources.APP_005;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetLanguage()
        {
        }

        /// <summary>
        /// 言語設定ダイアログを表示させる
        /// </summary>
        /// <returns>常時true</returns>
        public bool Run()
        {
            // The dialog result is ignored, so Run returns true after both OK and Cancel.
            frmLanguage frm = new frmLanguage();
            frm.ShowDialog();
            return true;
        }
    }

    /// <summary>
    /// 言語設定フォーム
    /// </summary>
    partial class frmLanguage : Form
    {
        /// <summary>SWATインストールフォルダパス取得用レジストリキー</summary>
        private const string REG_KEY_INSTALLPATH = @"SOFTWARE\BRIVIMEX\SWAT\";
        /// <summary>SWATインストールフォルダパスのレジストリ名称</summary>
        private const string REG_NAME_INSTALLPATH = @"Install Folder";
        /// <summary>SWATサーバインストールフォルダ下の各ソフトのフォルダ名</summary>
        private const string FOLDER_EPDM = "EPDM";
        /// <summary>resourceが格納されているフォルダ名</summary>
        private const string FOLDER_EN = "en";
        /// <summary>resource名</summary>
        private const string RESOURSE_NAME = "EPDM.resources.dll";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLanguage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLanguage_Load(object sender, EventArgs e)
        {
            //iniファイルに記載された言語コード取得
            string culture = CultureSet.GetIniCulture();
            // An empty INI value means no culture is stored, so the culture from
            // CultureSet.GetCulture is used instead.
            if (culture == string.Empty)
            {
                culture = CultureSet.GetCulture().Name;
            }
            // Any culture other than the English one, such as fr-FR, preselects Japanese.
            if (culture == CultureSet.GetCultureName(CultureSet.enmCulture._ja_JP))
            {
                this.rdoJapanese.Checked = true;
            }
            else if (culture == CultureSet.GetCultureName(CultureSet.enmCulture._en_US))
            {
                this.rdoEnglish.Checked = true;
            }
            else
            {
                this.rdoJapanese.Checked = true;
            }

            //英語リソースファイルパス
            string resourceEn = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), FOLDER_EN);

            //サーバ側のリソースファイルパス
            string resourceFromServer = string.Empty;
            // If the key is missing, resourceFromServer stays empty and the copy below is skipped.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_KEY_INSTALLPATH);
            if (key != null)
            {
                resourceFromServer = Path.Combine(Path.Combine((string)key.GetValue(REG_NAME_INSTALLPATH, string.Empty),
                    FOLDER_EPDM), FOLDER_EN);
                key.Close();
            }

            //クライアントにリソースファイルがなく、サーバにはリソースファイルが存在する場合は作成
            if (resourceFromServer != string.Empty
                && !File.Exists(Path.Combine(resourceEn, RESOURSE_NAME))
                && File.Exists(Path.Combine(resourceFromServer, RESOURSE_NAME)))
            {
                // The copy runs only when the client lacks the DLL and the server has it, so an
                // existing client file is never replaced.
                Directory.CreateDirectory(resourceEn);
                File.Copy(Path.Combine(resourceFromServer, RESOURSE_NAME),
                    Path.Combine(resourceEn, RESOURSE_NAME), true);
            }
        }

        /// <summary>
        /// 決定ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //言語設定完了メッセージ
            BRIVIMEX.ES.EPDM.Common.Message.ShowOKMessage(SetLanguage.DLL_NAME, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_070);

            // If neither radio button is checked, Japanese is written.
            CultureSet.enmCulture culture = CultureSet.enmCulture._ja_JP;
            if (rdoJapanese.Checked)
            {
                culture = CultureSet.enmCulture._ja_JP;
            }
            else if (rdoEnglish.Checked)
            {
                culture = CultureSet.enmCulture._en_US;
            }
            CultureSet.WriteIniCulture(culture);

            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
