/*
 * A notice dialog whose check box starts ticked when the per-user License\ShowInformation value is
 * 0. The box is hidden if IsShowSelectable is false before the form loads. Closing with OK while
 * the box is ticked writes Application99 = 1 into the Settings key, and only if that key already
 * exists. SetShowInformation2Registry is a separate public way to store the show setting.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT
{
    public partial class LicenseInfomation : Form
    {
        /// <summary>
        /// Numbers stored in the registry: NotShow is 0 and Show is 1.
        /// </summary>
        public enum DispalySetting : int
        {
            NotShow = 0,
            Show
        }

        /// <summary>
        /// Read only in Load, so it must be set before the form is shown.
        /// </summary>
        private bool isShowSelectable = true;

        public LicenseInfomation()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {   // OKボタンが押されて
            if (chkNoDisplay.Checked)
            {   // 次回からこのダイアログを表示しないにチェックされていたら
                String FilePath = @"Software\BRIVIMEX\SWAT\Settings";
                RegistryKey Hkcu = Registry.CurrentUser;
                // OpenSubKey with write access does not create the key. If Settings is missing,
                // nothing is written and the form still closes.
                RegistryKey Key = Hkcu.OpenSubKey(FilePath, true);
                if (Key != null)
                {
                    Int32 value = (Int32)DispalySetting.Show;
                    String valName = "Application99";
                    Key.SetValue(valName, value, RegistryValueKind.DWord);
                    Key.Close();
                }
            }
            Close();
        }

        private void LicenseInfomation_Load(object sender, EventArgs e)
        {
            // Each read of ShowInformation queries the registry again.
            chkNoDisplay.Checked = !this.ShowInformation;
            chkNoDisplay.Visible = this.isShowSelectable;
        }

        #region パブリックメソッド

        /// <summary>
        /// ライセンスの注意を次回表示するかしないかの設定をレジストリに保存する
        /// </summary>
        /// <param name="val">保存する値</param>
        public void SetShowInformation2Registry(DispalySetting val)
        {
            const string FilePath = @"Software\BRIVIMEX\SWAT\License";
            RegistryKey Hkcu = Registry.CurrentUser;
            // CreateSubKey creates the License key when it is absent, so saving works on first
            // use.
            RegistryKey Key = Hkcu.CreateSubKey(FilePath);

            if (Key != null)
            {
                String valName = "ShowInformation";
                Key.SetValue(valName, (Int32)val, RegistryValueKind.DWord);
                Key.Close();
            }
        }
        #endregion ------ パブリックメソッド ------

        #region プライベートメソッド
        /// <summary>
        /// ライセンスの注意を次回表示するかの設定をレジストリから取得する
        /// </summary>
        /// <returns>
        /// ライセンスの注意を次回表示する設定「1」
        /// ライセンスの注意の注意を次回表示しない設定「0」
        /// レジストリキーなし 表示する
        /// </returns>
        private Int32 GetShowInformation2Registry()
        {
            // A missing key and a missing value both give Show. A value stored as anything other
            // than a DWORD makes the (Int32) cast below throw InvalidCastException.
            Int32 retVal = (Int32)DispalySetting.Show; // レジストリがない場合は表示する
            string FilePath = @"Software\BRIVIMEX\SWAT\License";
            RegistryKey Hklm = Registry.CurrentUser;
            RegistryKey Key = Hklm.OpenSubKey(FilePath);

            if (Key != null)
            {
                object obj = Key.GetValue("ShowInformation"
                                        , (Int32)DispalySetting.Show
                                        , RegistryValueOptions.None);
                Key.Close();
                retVal = (Int32)obj;
            }
            return retVal;
        }
        #endregion ------ プライベートメソッド -------

        #region -------------- プロパティ --------------

        public bool IsShowSelectable
        {
            get
            {
                return this.isShowSelectable;
            }
            set
            {
                this.isShowSelectable = value;
            }
        }

        public bool ShowInformation
        {
            get
            {
                Boolean retVal = true;
                // Only an exact 0 means hidden; 1, any other number or no value at all means
                // shown.
                if (GetShowInformation2Registry() == (Int32)DispalySetting.NotShow)
                {
                    retVal = false;
                }
                return retVal;
            }
        }

        #endregion ---------- プロパティ ----------

    }
}
