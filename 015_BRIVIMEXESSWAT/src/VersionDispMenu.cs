/*
 * Shows a dialog that lists feature names, the assembly version and the contract term, and stores
 * each feature's checkbox state under current-user registry keys. On load, FormInit fills
 * listFuncName and each entry becomes one grid row. Column 0 is filled from Settings and column 1
 * from DisplaySettings, and DisplaySettings is copied into DisplayAgreements as a snapshot.
 * Agreements decides which column-0 boxes can be edited. OK writes both columns back, compares
 * DisplaySettings with the snapshot to decide whether to show a message, and then saves the
 * progress-window checkbox. Registry value names are "Application" plus the two-digit, 1-based row
 * number, so the list order in FormInit fixes the row-to-value mapping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Diagnostics = System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;

namespace BRIVIMEX.ES.SWAT
{
    public partial class VersionDispMenu : Form
    {
        /// <summary>
        /// Contract start text from the constructor, used only in the load handler to build the
        /// contract-term label.
        /// </summary>
        string licensedFrom = "";
        string licensedTo = "";
        /// <summary>
        /// Feature names in grid-row order. Index i maps to registry value "Application" + (i+1)
        /// formatted as "00".
        /// </summary>
        List<string> listFuncName = new List<string>();
        /// <summary>
        /// Set in btnOK_Click when any DisplaySettings value differs from the DisplayAgreements
        /// snapshot.
        /// </summary>
        bool Menuflg = false;

        /// <summary>列設定DataGridViewの列挙型</summary>
        private enum GrdMenuListColNo
        {
            /// <summary>同意データ列</summary>
            colAgree,
            /// <summary>
            /// The member order must match the Columns.AddRange order in the designer. The code
            /// also uses the literal indices 0, 1 and 2 for these same columns.
            /// </summary>
            colMenu,
            /// <summary>機能名称列</summary>
            colFuncName,
        }

        /// <summary>
        /// バージョン確認・初期値メニューのパラメータ付コンストラクタ
        /// </summary>
        /// <param name="_licensedFrom">直接値：契約開始日</param>
        /// <param name="_licensedTo">直接値：契約終了日</param>
        public VersionDispMenu(string _licensedFrom, string _licensedTo)
        {
            // Controls must exist before the form is shown. The two strings are only read later,
            // in the load handler.
            InitializeComponent();
            licensedFrom = _licensedFrom;
            licensedTo = _licensedTo;
        }

        /************************************************************************************
         *                     Method
         ***********************************************************************************/

        #region ■ロードイベント

        private void VersionDispMenu_Load(object sender, EventArgs e)
        {
            // フォーム初期化
            FormInit();

            // ヘッダーを中央揃え
            grdMenuList.Columns[(int)GrdMenuListColNo.colAgree].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdMenuList.Columns[(int)GrdMenuListColNo.colMenu].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdMenuList.Columns[(int)GrdMenuListColNo.colFuncName].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // リストの機能名称取得 → グリッド表示
            for (int i = 0; i < listFuncName.Count; i++)
            {
                // Adding rows one at a time keeps row i in line with listFuncName[i]. There is no
                // extra new-row line because AllowUserToAddRows is false.
                grdMenuList.RowCount++;
                grdMenuList[(int)GrdMenuListColNo.colFuncName, i].Value = listFuncName[i];
            }
            // バージョン番号の表示
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = version.Major + "." + version.Minor + "." + version.Build;
            // 契約期間の表示
            lblContractTerm.Text = licensedFrom + " - " + licensedTo;

            /// 機能選択状態をグリッドに反映
            string keyName = "Software\\BRIVIMEX\\SWAT\\Settings";
            // Opened read-only. If the key is missing, the column-0 cells keep a null value and
            // btnOK_Click will skip those rows.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName, false);
            if (key != null)
            {
                for (int i = 1; i <= listFuncName.Count; i++)
                {
                    // For example, i = 1 gives "Application01" and i = 12 gives "Application12".
                    // Because i is 1-based, the cell index is i - 1.
                    string subKeyName = "Application" + i.ToString("00");

                    // A missing value defaults to 0. Any value other than 1 leaves the cell unset
                    // rather than false.
                    if ((int)key.GetValue(subKeyName, 0) == 1)
                    {
                        grdMenuList[0, i - 1].Value = true;
                    }
                }
                key.Close();
            }
            /// 再起動時機能選択状態をグリッドに反映
            string SetKeyName = "Software\\BRIVIMEX\\SWAT\\DisplaySettings";
            // This key holds the column-1 states that apply after a restart.
            RegistryKey Set_key = Registry.CurrentUser.OpenSubKey(SetKeyName, false);
            if (Set_key != null)
            {
                for (int i = 1; i <= listFuncName.Count; i++)
                {
                    string subKeyName = "Application" + i.ToString("00");

                    if ((int)Set_key.GetValue(subKeyName, 0) == 1)
                    {
                        grdMenuList[1, i - 1].Value = true;
                    }
                }
                Set_key.Close();
            }
            else
            {
                // First run, when DisplaySettings does not exist: it is created with every feature
                // set to 1, and every column-1 box is checked, so all features start switched on.
                Set_key = Registry.CurrentUser.CreateSubKey(SetKeyName);
                for (int i = 1; i <= listFuncName.Count; i++)
                {
                    string subKeyName = "Application" + i.ToString("00");
                    int Flags = 1; //チェックボックスがオン

                    Set_key.SetValue(subKeyName, Flags, RegistryValueKind.DWord);
                    grdMenuList[1, i - 1].Value = true;
                }
                Set_key.Close();
            }

            /// 再起動用の機能選択状態をレジストリに書込み
            string setAgreekeyName = "Software\\BRIVIMEX\\SWAT\\DisplayAgreements";
            // DisplayAgreements receives a copy of DisplaySettings as it stands at load time.
            // btnOK_Click compares against this copy to detect changes.
            RegistryKey Set_key2 = Registry.CurrentUser.CreateSubKey(setAgreekeyName);

            string setkeyName = "Software\\BRIVIMEX\\SWAT\\DisplaySettings";
            // By this point DisplaySettings has either been read or just created by the branch
            // above.
            RegistryKey key2 = Registry.CurrentUser.OpenSubKey(setkeyName, false);

            for (int i = 1; i <= listFuncName.Count; i++)
            {
                string setsubKeyName = "Application" + i.ToString("00");
                string subKeyName = "Application" + i.ToString("00");

                // Each stored value is read as a DWord. A missing value is copied as 0.
                int Flags = (int)key2.GetValue(subKeyName, 0); //機能選択状態を取得

                // 再起動後に備えて機能選択状態を保存
                Set_key2.SetValue(setsubKeyName, Flags, RegistryValueKind.DWord);
             }

            key2.Close();
            Set_key2.Close();

            /// 機能契約状態をグリッドに反映
            keyName = "Software\\BRIVIMEX\\SWAT\\Agreements";
            key = Registry.CurrentUser.OpenSubKey(keyName, false);
            if (key != null)
            {
                for (int i = 1; i <= listFuncName.Count; i++)
                {
                    // The empty placeholder names at positions 13, 20, 21 and 35 produce hidden
                    // rows. They still use up an index, so the later rows keep their ApplicationNN
                    // numbers.
                    if (string.IsNullOrEmpty(listFuncName[i - 1]))
                    {
                        // 行を隠す
                        grdMenuList.Rows[i - 1].Visible = false;
                        continue;
                    }

                    string subKeyName = "Application" + i.ToString("00");
                    // A feature whose Agreements value is not 1 gets a locked, greyed column-0
                    // cell and a greyed name cell. Any check mark loaded from Settings is left in
                    // place.
                    if ((int)key.GetValue(subKeyName, 0) != 1)
                    {
                        grdMenuList[0, i - 1].ReadOnly = true;
                        grdMenuList[0, i - 1].Style.BackColor = SystemColors.Control;
                        grdMenuList[2, i - 1].Style.BackColor = SystemColors.Control;
                        continue;
                    }
                }
                key.Close();
            }
            else
            {
                // With no Agreements key at all, every visible row's column-0 box is cleared to
                // false and locked.
                for (int i = 1; i <= listFuncName.Count; i++)
                {
                    if (string.IsNullOrEmpty(listFuncName[i - 1]))
                    {
                        // 行を隠す
                        grdMenuList.Rows[i - 1].Visible = false;
                        continue;
                    }

                    grdMenuList[0, i - 1].Value = false;
                    grdMenuList[0, i - 1].ReadOnly = true;
                    grdMenuList[0, i - 1].Style.BackColor = SystemColors.Control;
                    grdMenuList[2, i - 1].Style.BackColor = SystemColors.Control;
                }
            }

            /// 進捗ウィンドウ非表示チェックの反映
            keyName = "Software\\BRIVIMEX\\SWAT\\Settings";
            key = Registry.CurrentUser.OpenSubKey(keyName, true);
            if (key != null)
            {
                // Application99 lies outside the 01–56 range used by the feature rows, so it
                // cannot collide with them.
                string subKeyName = "Application99";
                if ((int)key.GetValue(subKeyName, 0) == 1)
                {
                    chkLimitVisible.Checked = true;
                }
                key.Close();
            }
        }

        #endregion

        #region ■Buttonクリックイベント
        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 機能選択状態を保存
            string keyName = "Software\\BRIVIMEX\\SWAT\\Settings";
            // CreateSubKey opens the key for writing, or creates it if it does not exist.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName);
            if (key != null)
            {
                // Grid rows include the hidden placeholder rows, so the numbering matches the load
                // handler's.
                for (int i = 1; i <= grdMenuList.Rows.Count; i++)
                {
                    string subKeyName = "Application" + i.ToString("00");
                    int flags = 0;
                    // A null cell means the box was never set during this session. No value is
                    // written for that row, so the existing registry value stays.
                    if (grdMenuList[(int)GrdMenuListColNo.colAgree, i - 1].Value != null)
                    {
                        if ((bool)grdMenuList[(int)GrdMenuListColNo.colAgree, i - 1].Value)
                        {
                            flags = 1;
                        }
                        key.SetValue(subKeyName, flags, RegistryValueKind.DWord);
                    }
                }
                key.Close();
            }

            /// 再起動時用に機能選択状態を保存
            string keyName2 = "Software\\BRIVIMEX\\SWAT\\DisplaySettings";
            RegistryKey key2 = Registry.CurrentUser.CreateSubKey(keyName2);
            if (key2 != null)
            {
                for (int i = 1; i <= grdMenuList.Rows.Count; i++)
                {
                    string subKeyName = "Application" + i.ToString("00");
                    // A non-null false cell writes 0 and a non-null true cell writes 1. A null
                    // cell writes nothing.
                    int flags = 1;
                    if (grdMenuList[(int)GrdMenuListColNo.colMenu, i - 1].Value != null)
                    {
                        if (!(bool)grdMenuList[(int)GrdMenuListColNo.colMenu, i - 1].Value)
                        {
                            flags = 0;
                        }
                        key2.SetValue(subKeyName, flags, RegistryValueKind.DWord);
                    }
                }
                key2.Close();
            }
            // Reset on each click so that the result reflects only this comparison.
            Menuflg = false;

            string keyName3 = "Software\\BRIVIMEX\\SWAT\\DisplaySettings";
            RegistryKey key3 = Registry.CurrentUser.OpenSubKey(keyName3, false);

            string keyName4 = "Software\\BRIVIMEX\\SWAT\\DisplayAgreements";
            RegistryKey key4 = Registry.CurrentUser.OpenSubKey(keyName4, false);

            /// ダイアログ再表示用の機能選択状態をレジストリに書込み
            for (int i = 1; i <= listFuncName.Count; i++)
            {
                string setsubKeyName = "Application" + i.ToString("00");
                string subKeyName = "Application" + i.ToString("00");

                // 現在の機能選択状態を取得
                int Flags = (int)key3.GetValue(subKeyName, 0);

                // 前回の機能選択状態を取得
                int Flags2 = (int)key4.GetValue(setsubKeyName, 0);

                if (Flags != Flags2)
                {
                    Menuflg = true;
                }
            }

            key3.Close();
            key4.Close();

            if (Menuflg)
            {
                // The message is shown once, however many features changed.
                MessageBox.Show(Properties.Resources.MSG_008);
            }

            // OKを返却
            this.DialogResult = DialogResult.OK;
            // The statements after Close still run within this handler, so Application99 is
            // written after the form is closed.
            Close();

            /// 進捗ウィンドウ非表示チェックの保存
            keyName = "Software\\BRIVIMEX\\SWAT\\Settings";
            key = Registry.CurrentUser.CreateSubKey(keyName);
            if (key != null)
            {
                // Stores 1 when the box is checked and 0 otherwise, and reads back into
                // chkLimitVisible on the next load.
                int flags = 0;
                if (chkLimitVisible.Checked)
                {
                    flags = 1;
                }
                string subKeyName = "Application99";
                key.SetValue(subKeyName, flags, RegistryValueKind.DWord);

                key.Close();
            }
        }
        #endregion

        #region ■LinkLabelクリックイベント
        /// <summary>
        /// リンクラベルクリックイベント
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the clicked link as visited. Its LinkData string is then appended to the base
            // address and opened with the default handler.
            linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;
            String targetURL = e.Link.LinkData as String;
            Diagnostics.Process.Start("https://www.vendor.example/products/shien_for_solidworks/" + targetURL);
        }
        #endregion

        #region ■フォーム初期化
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void FormInit()
        {
            #region ■機能名称リスト作成
            // 機能名称リストに機能名称を追加する処理は触らないでください
            // 機能名称リストを作成する
            listFuncName.Add(Properties.Resources.FuncName01);
            // Each name's position in this list, plus 1, is its ApplicationNN number in all four
            // registry keys. Inserting or removing an entry shifts every later feature onto
            // another value name.
            listFuncName.Add(Properties.Resources.FuncName02);
            listFuncName.Add(Properties.Resources.FuncName03);
            listFuncName.Add(Properties.Resources.FuncName04);
            listFuncName.Add(Properties.Resources.FuncName05);
            listFuncName.Add(Properties.Resources.FuncName06);
            listFuncName.Add(Properties.Resources.FuncName07);
            listFuncName.Add(Properties.Resources.FuncName08);
            listFuncName.Add(Properties.Resources.FuncName09);
            listFuncName.Add(Properties.Resources.FuncName10);
            listFuncName.Add(Properties.Resources.FuncName11);
            listFuncName.Add(Properties.Resources.FuncName12);
            // An empty entry at position 13 becomes a hidden row. It keeps the numbering for the
            // features that follow.
            listFuncName.Add(string.Empty);
            listFuncName.Add(Properties.Resources.FuncName13);
            listFuncName.Add(Properties.Resources.FuncName14);
            listFuncName.Add(Properties.Resources.FuncName15);
            listFuncName.Add(Properties.Resources.FuncName16);
            listFuncName.Add(Properties.Resources.FuncName17);
            listFuncName.Add(Properties.Resources.FuncName18);
            // Positions 20 and 21 are also kept as hidden rows, so that FuncName19 lands at
            // position 22.
            listFuncName.Add(string.Empty);
            listFuncName.Add(string.Empty);
            listFuncName.Add(Properties.Resources.FuncName19);
            listFuncName.Add(Properties.Resources.FuncName20);
            listFuncName.Add(Properties.Resources.FuncName21);
            listFuncName.Add(Properties.Resources.FuncName22);
            listFuncName.Add(Properties.Resources.FuncName23);
            listFuncName.Add(Properties.Resources.FuncName24);
            listFuncName.Add(Properties.Resources.FuncName25);
            listFuncName.Add(Properties.Resources.FuncName26);
            listFuncName.Add(Properties.Resources.FuncName27);
            listFuncName.Add(Properties.Resources.FuncName28);
            listFuncName.Add(Properties.Resources.FuncName29);
            listFuncName.Add(Properties.Resources.FuncName30);
            listFuncName.Add(Properties.Resources.FuncName31);
            // Position 35 is kept empty, so that FuncName33 lands at position 36.
            listFuncName.Add(string.Empty);
            listFuncName.Add(Properties.Resources.FuncName33);
            listFuncName.Add(Properties.Resources.FuncName34);
            listFuncName.Add(Properties.Resources.FuncName35);
            listFuncName.Add(Properties.Resources.FuncName36);
            listFuncName.Add(Properties.Resources.FuncName37);
            listFuncName.Add(Properties.Resources.FuncName38);
            listFuncName.Add(Properties.Resources.FuncName39);
            listFuncName.Add(Properties.Resources.FuncName40);
            listFuncName.Add(Properties.Resources.FuncName41);
            listFuncName.Add(Properties.Resources.FuncName42);
            listFuncName.Add(Properties.Resources.FuncName43);
            listFuncName.Add(Properties.Resources.FuncName44);
            listFuncName.Add(Properties.Resources.FuncName45);
            listFuncName.Add(Properties.Resources.FuncName46);
            listFuncName.Add(Properties.Resources.FuncName47);
            listFuncName.Add(Properties.Resources.FuncName48);
            listFuncName.Add(Properties.Resources.FuncName49);
            listFuncName.Add(Properties.Resources.FuncName50);
            listFuncName.Add(Properties.Resources.FuncName51);
            listFuncName.Add(Properties.Resources.FuncName52);
            // The list holds 56 entries in total, so the feature value names run from
            // Application01 to Application56.
            listFuncName.Add(Properties.Resources.FuncName53);
            #endregion
        }
        #endregion
    }
}
