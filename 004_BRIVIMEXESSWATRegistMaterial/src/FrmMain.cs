/*
 * Edits a SolidWorks material library (.sldmat) in a grid and writes it back, either as a new file
 * or merged into an existing one. On load, GetPropertyList picks a property list by the version
 * year, and MakeGrid turns that list into grid columns placed after the three fixed columns (check
 * box, classification, material); each list entry then records its grid column, and every later
 * step maps between grid columns, XML element names and CSV headers through lstPropertys. Loading
 * a library parses a temporary .xml copy into a DataSet, fills dicMaterials, and FillSldmatGrid
 * copies that into rows. Saving always runs ValidSaveSldmat first, then either builds a fresh file
 * as text (SaveSldmatNew) or edits the existing XML after taking a backup (SaveSldmatOld with
 * UpdateSldmat). CSV import and export move the same grid contents in and out, matched by column
 * header text.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// 固定列
        /// </summary>
        private const int CINT_STATIC_COLUMNS = 3;
        /// <summary>
        /// 材料デフォルトライブラリ名
        /// </summary>
        private const string FNAME_SW_DEFAULT = "solidworks materials.sldmat";
        /// <summary>
        /// 材料デフォルトライブラリ名（DIN版）
        /// </summary>
        private const string FNAME_SW_DEFAULTSUB = "solidworks din materials.sldmat";

        /// <summary>
        /// Table名（分類）
        /// </summary>
        private const string TNAME_CLASSIFICATION = "classification";
        /// <summary>
        /// Table名（材料）
        /// </summary>
        private const string TNAME_MATERIAL = "material";

        /// <summary>
        /// Column名（名称）
        /// </summary>
        private const string TCOLN_NAME = "name";
        /// <summary>
        /// Column名（分類ID）
        /// </summary>
        private const string TCOLN_CLASSIFICATION_ID = "classification_Id";
        /// <summary>
        /// Column名（材料ID）
        /// </summary>
        private const string TCOLN_MATERIAL_ID = "material_Id";

        /// <summary>
        /// Table名（物性ID）
        /// </summary>
        private const string TNAME_PHYSICAL_ID = "physicalproperties";
        /// <summary>
        /// Column名（物性ID）
        /// </summary>
        private const string TCOLN_PHYSICAL_ID = "physicalproperties_Id";

        /// <summary>
        /// Column名（表示名）
        /// </summary>
        private const string TCOLN_DISPNAME = "displayname";
        /// <summary>
        /// Column名（値）
        /// </summary>
        private const string TCOLN_VALUE = "value";

        /// <summary>
        /// ユーザー設定番号（材料データベースの場所）
        /// </summary>
        private const int CINT_PREF_MATERIAL_DB = 28;

        // 物性情報リスト
        private List<sctPropertyInfo> lstPropertys = new List<sctPropertyInfo>();
        // 材料情報
        private Dictionary<int, sctMaterials> dicMaterials = new Dictionary<int, sctMaterials>();

        // アプリケーションオブジェクト
        private SldWorks swApp;

        #region 終了イベント
        /// <summary>
        /// コマンド終了イベントハンドラ
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        #endregion
       
        #region イベント
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">アプリケーションオブジェクト</param>
        public FrmMain(SldWorks _swApp)
        {
            // The application object is used twice later: GetPropertyList passes it to
            // VersionCheck to choose the property set, and the two library file dialogs read the
            // material database folder from its user preferences.
            this.swApp = _swApp;

            // The designer builds only the three fixed columns; the property columns are added in
            // FrmMain_Load, since the list they come from depends on the version read through
            // swApp.
            InitializeComponent();
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender">FrmMain</param>
        /// <param name="e">e</param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // GetPropertyList fills lstPropertys for the detected version and returns false when
            // the version matches no case. MakeGrid below must run after it, because MakeGrid
            // reads lstPropertys and writes each entry's ColumnIndex, which FillSldmatGrid,
            // LoadCsv, ValidSaveSldmat and both save methods rely on to find a property's column.
            if (!this.GetPropertyList())
            {
                this.Close();
            }

            // グリッドを作成
            this.MakeGrid();

            //初期表示
            this.ChangeScreenMode(true);
            // The form starts in new-library mode, matching rdoNewLibrary being checked in the
            // designer, so the path box and its two buttons are disabled and only the library name
            // box is enabled.
            this.rdoNewLibrary.Focus();

            // モードレス
            this.TopMost = true;
        }

        /// <summary>
        /// 終了時
        /// </summary>
        /// <param name="sender">FrmMain</param>
        /// <param name="e">e</param>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each time the form's FormClosed event fires, CommandFinished is raised with the same
            // closing arguments.
            this.OnCommandFinished(e);
        }

        /// <summary>
        /// コマンド終了時の処理
        /// </summary>
        /// <param name="e">e</param>
        protected void OnCommandFinished(EventArgs e)
        {
            // A subscriber is optional; with no handler attached the event field is null and
            // nothing is raised.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }

        /// <summary>
        /// ライブラリ選択変更
        /// </summary>
        /// <param name="sender">ステータスが変更されたラジオボタン</param>
        /// <param name="e">e</param>
        private void rdoLibrary_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler and it runs on every Checked change of either
            // one. The mode is picked from the sender's control name alone, not from its Checked
            // value: any event from rdoNewLibrary selects new mode, any event from rdoOldLibrary
            // selects existing-library mode.
            if (((Control)sender).Name.Equals("rdoNewLibrary"))
            {
                this.ChangeScreenMode(true);
            }
            else
            {
                this.ChangeScreenMode(false);
            }
        }

        /// <summary>
        /// ライブラリ選択
        /// </summary>
        /// <param name="sender">btnSelLibrary</param>
        /// <param name="e">e</param>
        private void btnSelLibrary_Click(object sender, EventArgs e)
        {
            string strTarget;

            // GetOpenFileNameSldmat returns an empty string when the dialog is cancelled or the
            // chosen file fails its folder, name or extension checks; the current path is then
            // kept.
            strTarget = this.GetOpenFileNameSldmat();
            if (strTarget.Length.Equals(0))
            {
                return;
            }

            // Only the path is stored here; nothing is read until btnLoadLibrary_Click. txtPath is
            // read-only in the designer, so this dialog is the only way its text is set by the
            // user.
            this.txtPath.Text = strTarget;
        }

        /// <summary>
        /// ライブラリ読込
        /// </summary>
        /// <param name="sender">btnLoadLibrary</param>
        /// <param name="e">e</param>
        private void btnLoadLibrary_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited so its text is in the grid before
            // anything else happens. SuspendLayout is paired with the ResumeLayout in the finally
            // block, which runs on every exit, including the early return after a failed check.
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // ValidLoadSldmat rejects an empty path, the two stock library file names and a
                // file that does not exist, and shows its own warning in each case.
                if (!this.ValidLoadSldmat())
                {
                    return;
                }

                // FillSldmatGrid runs only when LoadSldmat found at least one material. On false
                // the grid keeps its previous rows, even though LoadSldmat has already cleared
                // dicMaterials.
                if (LoadSldmat())
                {
                    FillSldmatGrid();
                }
            }
            catch (Exception ex)
            {
                // Any exception from copying, parsing or reading the tables ends here, with the
                // exception text appended to MSG_001; this includes a repeated id met by one of
                // the dictionaries in LoadSldmat.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_001 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// CSV読込
        /// </summary>
        /// <param name="sender">btnImport</param>
        /// <param name="e">e</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // An empty string means the dialog was cancelled or the file was rejected, so the
                // grid is left as it is.
                string strTarget = this.GetOpenFileNameCsv();
                if (strTarget.Length.Equals(0))
                {
                    return;
                }

                // LoadCsv clears all current rows once the file is found, so an import replaces
                // the grid contents rather than adding to them.
                this.LoadCsv(strTarget);
            }
            catch (Exception ex)
            {
                // Read errors end here with the exception text appended to MSG_002; for example,
                // an empty first line makes CsvExplode's Substring(0, 1) throw.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_002 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        /// <param name="sender">btnExport</param>
        /// <param name="e">e</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                string strTarget = this.GetSaveFileNameCsv();
                if (strTarget.Length.Equals(0))
                {
                    return;
                }

                // SaveCsv writes only visible columns, so hidden property columns and the check
                // box column are left out of the file.
                this.SaveCsv(strTarget);
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_003 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="sender">btnRowDelete</param>
        /// <param name="e">e</param>
        private void btnRowDelete_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            // Checked rows are gathered first and removed in a second loop, so the Rows collection
            // is not changed while it is being enumerated.
            List<DataGridViewRow> lstTarget = new List<DataGridViewRow>();
            try
            {
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    // The new-row placeholder is never collected. A check box cell that was never
                    // touched holds null rather than false, which is why the null test comes
                    // before the cast to bool.
                    if (!row.IsNewRow && row.Cells[this.colCheck.Index].Value != null && ((bool)row.Cells[this.colCheck.Index].Value))
                    {
                        lstTarget.Add(row);
                    }
                }

                // With nothing checked the user only gets a warning. With checked rows the removal
                // waits for a Yes answer; No leaves every row in place.
                if (lstTarget.Count.Equals(0))
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_005);
                }
                else
                {
                    if (Message.ShowYesNoMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_004) == DialogResult.Yes)
                    {
                        foreach (var row in lstTarget)
                        {
                            this.dgvMain.Rows.Remove(row);
                        }
                    }
                }
            }
            finally
            {
                lstTarget.Clear();
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// カラム表示
        /// </summary>
        /// <param name="sender">btnColDisp</param>
        /// <param name="e">e</param>
        private void btnColDisp_Click(object sender, EventArgs e)
        {
            // Only hidden property columns, index 3 and up, are offered; the three fixed columns
            // are never hidden or shown by these buttons.
            List<string> lstHeader = new List<string>();
            this.dgvMain.EndEdit();

            for (int i = CINT_STATIC_COLUMNS; i < this.dgvMain.ColumnCount; i++)
            {
                if (!this.dgvMain.Columns[i].Visible)
                {
                    lstHeader.Add(this.dgvMain.Columns[i].HeaderText);
                }
            }
            // When every property column is already visible there is nothing to offer, so an
            // information message is shown instead of the dialog.
            if (lstHeader.Count.Equals(0))
            {
                Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_006);
                return;
            }

            // FrmPropertys is built from the hidden headers; its LstReturn list is read only after
            // an OK result, and each string in it is matched against column header text.
            FrmPropertys frmPropertys = new FrmPropertys(lstHeader);
            if (frmPropertys.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string header in frmPropertys.LstReturn)
                {
                    // Each returned header makes the first hidden column with exactly that header
                    // text visible. If two property columns shared one header text, a single
                    // returned entry would reveal only the first of them.
                    for (int i = CINT_STATIC_COLUMNS; i < this.dgvMain.ColumnCount; i++)
                    {
                        if (!this.dgvMain.Columns[i].Visible && this.dgvMain.Columns[i].HeaderText.Equals(header))
                        {
                            this.dgvMain.Columns[i].Visible = true;
                            break;
                        }
                    }
                }
            }
            // The dialog is closed and disposed whether it returned OK or not.
            frmPropertys.Close();
            frmPropertys.Dispose();
            frmPropertys = null;
           
        }

        /// <summary>
        /// カラム非表示
        /// </summary>
        /// <param name="sender">btnColHide</param>
        /// <param name="e">e</param>
        private void btnColHide_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();

            int intColIndex = 0;
            int intRowIndex = 0;

            // -1 marks that no visible column has been found yet; it stays -1 when every property
            // column ends up hidden.
            int intColIndexMax = -1;

            // Nothing happens unless there is a current cell in a property column; the fixed
            // columns 0 to 2 can't be hidden this way.
            if (this.dgvMain.CurrentCell != null && this.dgvMain.CurrentCell.ColumnIndex >= CINT_STATIC_COLUMNS)
            {
                intColIndex = this.dgvMain.CurrentCell.ColumnIndex;
                intRowIndex = this.dgvMain.CurrentCell.RowIndex;

                // After hiding, the current cell moves to the nearest visible property column in
                // the same row: first searching to the right from the hidden column, then, if none
                // is found, to the left down to the first property column.
                this.dgvMain.Columns[this.dgvMain.CurrentCell.ColumnIndex].Visible = false;

                // フォーカス設定
                for (int i = intColIndex; i < this.dgvMain.ColumnCount; i++)
                {
                    // Example: with property columns 3 to 8 all visible and the current cell in
                    // column 8, column 8 is hidden, the right-hand search finds nothing, and the
                    // left-hand search starts at 8, skips it because it is now hidden, and stops
                    // at 7.
                    if (this.dgvMain.Columns[i].Visible)
                    {
                        intColIndexMax = i;
                        break;
                    }
                }

                if (intColIndexMax < 0)
                {
                    for (int i = intColIndex; i > CINT_STATIC_COLUMNS-1; i--)
                    {
                        if (this.dgvMain.Columns[i].Visible)
                        {
                            intColIndexMax = i;
                            break;
                        }
                    }
                }

                // When every property column is hidden both searches fail, intColIndexMax stays -1
                // and the current cell is not moved.
                if (intColIndexMax > 0)
                {
                    this.dgvMain.CurrentCell = this.dgvMain[intColIndexMax, intRowIndex];
                }
            }
        }

        /// <summary>
        /// 空カラム非表示
        /// </summary>
        /// <param name="sender">btnColHideEmpty</param>
        /// <param name="e">e</param>
        private void btnColHideEmpty_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            // One flag per property column, indexed from 0: grid column 3 maps to isHaveData[0],
            // column 4 to isHaveData[1], and so on.
            int intColLenMax = (this.dgvMain.ColumnCount - CINT_STATIC_COLUMNS);
            bool[] isHaveData = new bool[intColLenMax];

            try
            {
                // A column counts as having data once any row holds a value that is not blank
                // after trimming; once a flag is true it is not tested again for later rows.
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    for (int i = 0; i < intColLenMax; i++)
                    {
                        if (!isHaveData[i])
                        {
                            isHaveData[i] = (row.Cells[i + CINT_STATIC_COLUMNS].Value != null) && (!row.Cells[i + CINT_STATIC_COLUMNS].Value.ToString().Trim().Length.Equals(0));
                        }
                    }
                }

                foreach (DataGridViewColumn column in this.dgvMain.Columns)
                {
                    // Only visible columns with no data are hidden here. Columns already hidden
                    // stay hidden and no column is made visible, so this never undoes an earlier
                    // hide.
                    if (column.Index >= CINT_STATIC_COLUMNS && column.Visible && !isHaveData[column.Index - CINT_STATIC_COLUMNS])
                    {
                        column.Visible = false;
                    }
                }
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender">btnSave</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit first, so the value the user is still typing is checked by ValidSaveSldmat
            // and included in the file.
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            bool isNewMode = false;

            try
            {
                // ValidSaveSldmat reports the mode through its out parameter, set from
                // rdoNewLibrary only at the end of a successful check. On any failure it has
                // already shown a warning, so the save simply stops.
                if (!this.ValidSaveSldmat(out isNewMode))
                {
                    return;
                }

                string strTarget;

                if (isNewMode)
                {
                    // GetSaveFileNameSldmat refuses a file that already exists, so a new-mode save
                    // never replaces an existing library.
                    strTarget = this.GetSaveFileNameSldmat();

                    if (strTarget.Length.Equals(0))
                    {
                        return;
                    }

                    this.SaveSldmatNew(strTarget);
                }
                else
                {
                    // In existing-library mode the target is whatever path txtPath shows. It need
                    // not be the file last loaded into the grid, because a file can be selected
                    // without pressing load; the rows are merged into the named file.
                    strTarget = this.txtPath.Text.Trim();

                    this.SaveSldmatOld(strTarget);
                }
            }
            catch (Exception ex)
            {
                // Failures from the file moves, XML parsing or writing end here; by then
                // SaveSldmatOld's finally block has already tried to move the library back to its
                // .sldmat name.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_007 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender">btnClose</param>
        /// <param name="e">e</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// モード変更
        /// </summary>
        /// <param name="isNew">新規フラグ</param>
        private void ChangeScreenMode(bool isNew)
        {
            // New mode enables only the library name box; existing-library mode enables only the
            // path box with its select and load buttons. The grid, CSV and save buttons are not
            // touched here.
            this.txtPath.Enabled = !isNew;
            this.btnSelLibrary.Enabled = !isNew;
            this.btnLoadLibrary.Enabled = !isNew;
            this.txtLibraryName.Enabled = isNew;
        }

        /// <summary>
        /// 必須出力プロパティリスト取得
        /// </summary>
        /// <returns>所定の検索出来たか</returns>
        private bool GetPropertyList()
        {
            // ret stays false unless a case matches. The list is cleared first, so a second call
            // rebuilds it instead of appending duplicates.
            bool ret = false;
            this.lstPropertys.Clear();

            // VersionCheck's Year selects the property set. Cases 18 and up take display names
            // from resource strings, so column headers, CSV headers and the displayname attributes
            // written to files follow the resource language; case 17 uses fixed English names.
            VersionCheck skVersionCheck = new VersionCheck(swApp);

            switch (skVersionCheck.Year)
            {
                case 17:
                    // The fourth argument sets Display, so all seven entries of this list start as
                    // visible columns. The five-argument form used for DENS also sets Required.
                    this.lstPropertys.Add(new sctPropertyInfo("EX", "Elastic Modulus", "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXY", "Poissons Ratio", "", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXY", "Shear Modulus", "N/m2", true));
                    // DENS is the only entry built as required, here and in every other case;
                    // ValidSaveSldmat therefore demands a visible density column with a value in
                    // every row.
                    this.lstPropertys.Add(new sctPropertyInfo("DENS", "Density", "g/m3", true, true));
                    this.lstPropertys.Add(new sctPropertyInfo("KX", "Thermal Conductivity", "W/mK", true));
                    this.lstPropertys.Add(new sctPropertyInfo("C", "Specific Heat", "J/kgK", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXT", "Tensile Strength", "N/m2", true));
                    ret = true;
                    break;

                case 18:
                case 19:
                    // Entries through SIGXY, plus MDAMP at the end, start as visible columns; all
                    // others start hidden and can be revealed with btnColDisp. The order here
                    // fixes the grid column order, because MakeGrid adds columns in list order
                    // starting at index 3.
                    this.lstPropertys.Add(new sctPropertyInfo("EX", Properties.Resources.LST_001, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EY", Properties.Resources.LST_002, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EZ", Properties.Resources.LST_003, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXY", Properties.Resources.LST_004, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUYZ", Properties.Resources.LST_005, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXZ", Properties.Resources.LST_006, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXZ", Properties.Resources.LST_007, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GYZ", Properties.Resources.LST_008, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXY", Properties.Resources.LST_009, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPX", Properties.Resources.LST_010, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPY", Properties.Resources.LST_011, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPZ", Properties.Resources.LST_012, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("DENS", Properties.Resources.LST_013, "Kg/m3", true, true));
                    this.lstPropertys.Add(new sctPropertyInfo("KX", Properties.Resources.LST_014, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KY", Properties.Resources.LST_015, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KZ", Properties.Resources.LST_016, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("C", Properties.Resources.LST_017, "J/(kg・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXT", Properties.Resources.LST_018, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYT", Properties.Resources.LST_019, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXC", Properties.Resources.LST_020, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYC", Properties.Resources.LST_021, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYLD", Properties.Resources.LST_022, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXY", Properties.Resources.LST_023, "N/m2", true));

                    // Entries from here on are created with Display false: they still get a grid
                    // column, but it starts hidden and is skipped by saving and export until
                    // shown.
                    this.lstPropertys.Add(new sctPropertyInfo("MC11", Properties.Resources.LST_024, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC12", Properties.Resources.LST_025, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC13", Properties.Resources.LST_026, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC14", Properties.Resources.LST_027, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC15", Properties.Resources.LST_028, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC16", Properties.Resources.LST_029, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC22", Properties.Resources.LST_030, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC23", Properties.Resources.LST_031, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC24", Properties.Resources.LST_032, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC25", Properties.Resources.LST_033, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC26", Properties.Resources.LST_034, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC33", Properties.Resources.LST_035, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC34", Properties.Resources.LST_036, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC35", Properties.Resources.LST_037, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC36", Properties.Resources.LST_038, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC44", Properties.Resources.LST_039, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC45", Properties.Resources.LST_040, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC46", Properties.Resources.LST_041, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC55", Properties.Resources.LST_042, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC56", Properties.Resources.LST_043, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC66", Properties.Resources.LST_044, "N/A", false));

                    this.lstPropertys.Add(new sctPropertyInfo("ETAN", Properties.Resources.LST_045, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("COHESN", Properties.Resources.LST_046, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("FRCANG", Properties.Resources.LST_047, "rad", false));

                    // Hyperelastic Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_A", Properties.Resources.LST_048, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_B", Properties.Resources.LST_049, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_C", Properties.Resources.LST_050, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_D", Properties.Resources.LST_051, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_E", Properties.Resources.LST_052, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_F", Properties.Resources.LST_053, "N/m2", false));

                    // Ogden Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH1", Properties.Resources.LST_054, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH2", Properties.Resources.LST_055, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH3", Properties.Resources.LST_056, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH4", Properties.Resources.LST_057, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU1", Properties.Resources.LST_058, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU2", Properties.Resources.LST_059, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU3", Properties.Resources.LST_060, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU4", Properties.Resources.LST_061, "N/m2", false));

                    // Prony Series
                    this.lstPropertys.Add(new sctPropertyInfo("G1", Properties.Resources.LST_062, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G2", Properties.Resources.LST_063, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G3", Properties.Resources.LST_064, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G4", Properties.Resources.LST_065, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G5", Properties.Resources.LST_066, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G6", Properties.Resources.LST_067, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G7", Properties.Resources.LST_068, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G8", Properties.Resources.LST_069, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG1", Properties.Resources.LST_070, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG2", Properties.Resources.LST_071, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG3", Properties.Resources.LST_072, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG4", Properties.Resources.LST_073, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG5", Properties.Resources.LST_074, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG6", Properties.Resources.LST_075, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG7", Properties.Resources.LST_076, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG8", Properties.Resources.LST_077, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K1", Properties.Resources.LST_078, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K2", Properties.Resources.LST_079, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K3", Properties.Resources.LST_080, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K4", Properties.Resources.LST_081, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K5", Properties.Resources.LST_082, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K6", Properties.Resources.LST_083, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K7", Properties.Resources.LST_084, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K8", Properties.Resources.LST_085, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK1", Properties.Resources.LST_086, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK2", Properties.Resources.LST_087, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK3", Properties.Resources.LST_088, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK4", Properties.Resources.LST_089, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK5", Properties.Resources.LST_090, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK6", Properties.Resources.LST_091, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK7", Properties.Resources.LST_092, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK8", Properties.Resources.LST_093, "S", false));

                    // Tri Linear Viscous
                    this.lstPropertys.Add(new sctPropertyInfo("REFTEMP", Properties.Resources.LST_094, "K", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC1", Properties.Resources.LST_095, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC2", Properties.Resources.LST_096, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST1", Properties.Resources.LST_097, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST2", Properties.Resources.LST_098, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST3", Properties.Resources.LST_099, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST4", Properties.Resources.LST_100, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST5", Properties.Resources.LST_101, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST6", Properties.Resources.LST_102, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST7", Properties.Resources.LST_103, "N/A", false));

                    // Creep Shear Stress for Rate in Von-Mises
                    this.lstPropertys.Add(new sctPropertyInfo("RK", Properties.Resources.LST_104, "N/A", false));

                    // Cases of shear stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S1", Properties.Resources.LST_105, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F1", Properties.Resources.LST_106, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S2", Properties.Resources.LST_107, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F2", Properties.Resources.LST_108, "N/m2", false));

                    // Cases of compression stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S1", Properties.Resources.LST_109, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F1", Properties.Resources.LST_110, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S2", Properties.Resources.LST_111, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F2", Properties.Resources.LST_112, "N/m2", false));

                    // Life Parameters
                    this.lstPropertys.Add(new sctPropertyInfo("EUL", Properties.Resources.LST_113, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_1", Properties.Resources.LST_114, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_2", Properties.Resources.LST_115, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_1", Properties.Resources.LST_116, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_2", Properties.Resources.LST_117, "N/A", false));

                    // Mat Damp
                    this.lstPropertys.Add(new sctPropertyInfo("MDAMP", Properties.Resources.LST_118, "N/A", true));
                    ret = true;
                    break;

                // Case 20 adds CREEPX, CREEPC and CREEPTC around the creep constants, which cases
                // 18 and 19 lack; cases 21 to 28 build the same list as this case.
                case 20:
                    this.lstPropertys.Add(new sctPropertyInfo("EX", Properties.Resources.LST_001, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EY", Properties.Resources.LST_002, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EZ", Properties.Resources.LST_003, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXY", Properties.Resources.LST_004, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUYZ", Properties.Resources.LST_005, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXZ", Properties.Resources.LST_006, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXZ", Properties.Resources.LST_007, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GYZ", Properties.Resources.LST_008, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXY", Properties.Resources.LST_009, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPX", Properties.Resources.LST_010, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPY", Properties.Resources.LST_011, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPZ", Properties.Resources.LST_012, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("DENS", Properties.Resources.LST_013, "Kg/m3", true, true));
                    this.lstPropertys.Add(new sctPropertyInfo("KX", Properties.Resources.LST_014, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KY", Properties.Resources.LST_015, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KZ", Properties.Resources.LST_016, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("C", Properties.Resources.LST_017, "J/(kg・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXT", Properties.Resources.LST_018, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYT", Properties.Resources.LST_019, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXC", Properties.Resources.LST_020, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYC", Properties.Resources.LST_021, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYLD", Properties.Resources.LST_022, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXY", Properties.Resources.LST_023, "N/m2", true));

                    this.lstPropertys.Add(new sctPropertyInfo("MC11", Properties.Resources.LST_024, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC12", Properties.Resources.LST_025, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC13", Properties.Resources.LST_026, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC14", Properties.Resources.LST_027, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC15", Properties.Resources.LST_028, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC16", Properties.Resources.LST_029, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC22", Properties.Resources.LST_030, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC23", Properties.Resources.LST_031, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC24", Properties.Resources.LST_032, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC25", Properties.Resources.LST_033, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC26", Properties.Resources.LST_034, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC33", Properties.Resources.LST_035, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC34", Properties.Resources.LST_036, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC35", Properties.Resources.LST_037, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC36", Properties.Resources.LST_038, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC44", Properties.Resources.LST_039, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC45", Properties.Resources.LST_040, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC46", Properties.Resources.LST_041, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC55", Properties.Resources.LST_042, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC56", Properties.Resources.LST_043, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC66", Properties.Resources.LST_044, "N/A", false));

                    this.lstPropertys.Add(new sctPropertyInfo("ETAN", Properties.Resources.LST_045, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("COHESN", Properties.Resources.LST_046, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("FRCANG", Properties.Resources.LST_047, "rad", false));

                    // Hyperelastic Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_A", Properties.Resources.LST_048, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_B", Properties.Resources.LST_049, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_C", Properties.Resources.LST_050, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_D", Properties.Resources.LST_051, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_E", Properties.Resources.LST_052, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_F", Properties.Resources.LST_053, "N/m2", false));

                    // Ogden Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH1", Properties.Resources.LST_054, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH2", Properties.Resources.LST_055, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH3", Properties.Resources.LST_056, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH4", Properties.Resources.LST_057, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU1", Properties.Resources.LST_058, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU2", Properties.Resources.LST_059, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU3", Properties.Resources.LST_060, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU4", Properties.Resources.LST_061, "N/m2", false));

                    // Prony Series
                    this.lstPropertys.Add(new sctPropertyInfo("G1", Properties.Resources.LST_062, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G2", Properties.Resources.LST_063, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G3", Properties.Resources.LST_064, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G4", Properties.Resources.LST_065, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G5", Properties.Resources.LST_066, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G6", Properties.Resources.LST_067, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G7", Properties.Resources.LST_068, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G8", Properties.Resources.LST_069, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG1", Properties.Resources.LST_070, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG2", Properties.Resources.LST_071, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG3", Properties.Resources.LST_072, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG4", Properties.Resources.LST_073, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG5", Properties.Resources.LST_074, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG6", Properties.Resources.LST_075, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG7", Properties.Resources.LST_076, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG8", Properties.Resources.LST_077, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K1", Properties.Resources.LST_078, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K2", Properties.Resources.LST_079, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K3", Properties.Resources.LST_080, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K4", Properties.Resources.LST_081, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K5", Properties.Resources.LST_082, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K6", Properties.Resources.LST_083, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K7", Properties.Resources.LST_084, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K8", Properties.Resources.LST_085, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK1", Properties.Resources.LST_086, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK2", Properties.Resources.LST_087, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK3", Properties.Resources.LST_088, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK4", Properties.Resources.LST_089, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK5", Properties.Resources.LST_090, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK6", Properties.Resources.LST_091, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK7", Properties.Resources.LST_092, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK8", Properties.Resources.LST_093, "S", false));

                    // Tri Linear Viscous
                    this.lstPropertys.Add(new sctPropertyInfo("REFTEMP", Properties.Resources.LST_094, "K", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC1", Properties.Resources.LST_095, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC2", Properties.Resources.LST_096, "N/A", false));

                    // Viscous Creep Material
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPX", Properties.Resources.LST_119, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPC", Properties.Resources.LST_120, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST1", Properties.Resources.LST_097, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST2", Properties.Resources.LST_098, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST3", Properties.Resources.LST_099, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST4", Properties.Resources.LST_100, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST5", Properties.Resources.LST_101, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST6", Properties.Resources.LST_102, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST7", Properties.Resources.LST_103, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPTC", Properties.Resources.LST_121, "K", false));

                    // Creep Shear Stress for Rate in Von-Mises
                    this.lstPropertys.Add(new sctPropertyInfo("RK", Properties.Resources.LST_104, "N/A", false));

                    // Cases of shear stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S1", Properties.Resources.LST_105, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F1", Properties.Resources.LST_106, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S2", Properties.Resources.LST_107, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F2", Properties.Resources.LST_108, "N/m2", false));

                    // Cases of compression stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S1", Properties.Resources.LST_109, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F1", Properties.Resources.LST_110, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S2", Properties.Resources.LST_111, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F2", Properties.Resources.LST_112, "N/m2", false));

                    // Life Parameters
                    this.lstPropertys.Add(new sctPropertyInfo("EUL", Properties.Resources.LST_113, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_1", Properties.Resources.LST_114, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_2", Properties.Resources.LST_115, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_1", Properties.Resources.LST_116, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_2", Properties.Resources.LST_117, "N/A", false));

                    // Mat Damp
                    this.lstPropertys.Add(new sctPropertyInfo("MDAMP", Properties.Resources.LST_118, "N/A", true));
                    ret = true;
                    break;

                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                    this.lstPropertys.Add(new sctPropertyInfo("EX", Properties.Resources.LST_001, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EY", Properties.Resources.LST_002, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("EZ", Properties.Resources.LST_003, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXY", Properties.Resources.LST_004, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUYZ", Properties.Resources.LST_005, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("NUXZ", Properties.Resources.LST_006, "N/A", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXZ", Properties.Resources.LST_007, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GYZ", Properties.Resources.LST_008, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("GXY", Properties.Resources.LST_009, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPX", Properties.Resources.LST_010, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPY", Properties.Resources.LST_011, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPZ", Properties.Resources.LST_012, "/K", true));
                    this.lstPropertys.Add(new sctPropertyInfo("DENS", Properties.Resources.LST_013, "Kg/m3", true, true));
                    this.lstPropertys.Add(new sctPropertyInfo("KX", Properties.Resources.LST_014, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KY", Properties.Resources.LST_015, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("KZ", Properties.Resources.LST_016, "W/(m・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("C", Properties.Resources.LST_017, "J/(kg・K)", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXT", Properties.Resources.LST_018, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYT", Properties.Resources.LST_019, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXC", Properties.Resources.LST_020, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYC", Properties.Resources.LST_021, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGYLD", Properties.Resources.LST_022, "N/m2", true));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGXY", Properties.Resources.LST_023, "N/m2", true));

                    this.lstPropertys.Add(new sctPropertyInfo("MC11", Properties.Resources.LST_024, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC12", Properties.Resources.LST_025, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC13", Properties.Resources.LST_026, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC14", Properties.Resources.LST_027, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC15", Properties.Resources.LST_028, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC16", Properties.Resources.LST_029, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC22", Properties.Resources.LST_030, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC23", Properties.Resources.LST_031, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC24", Properties.Resources.LST_032, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC25", Properties.Resources.LST_033, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC26", Properties.Resources.LST_034, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC33", Properties.Resources.LST_035, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC34", Properties.Resources.LST_036, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC35", Properties.Resources.LST_037, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC36", Properties.Resources.LST_038, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC44", Properties.Resources.LST_039, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC45", Properties.Resources.LST_040, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC46", Properties.Resources.LST_041, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC55", Properties.Resources.LST_042, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC56", Properties.Resources.LST_043, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MC66", Properties.Resources.LST_044, "N/A", false));

                    this.lstPropertys.Add(new sctPropertyInfo("ETAN", Properties.Resources.LST_045, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("COHESN", Properties.Resources.LST_046, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("FRCANG", Properties.Resources.LST_047, "rad", false));

                    // Hyperelastic Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_A", Properties.Resources.LST_048, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_B", Properties.Resources.LST_049, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_C", Properties.Resources.LST_050, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_D", Properties.Resources.LST_051, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_E", Properties.Resources.LST_052, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MOONEY_F", Properties.Resources.LST_053, "N/m2", false));

                    // Ogden Strain Energy Function
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH1", Properties.Resources.LST_054, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH2", Properties.Resources.LST_055, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH3", Properties.Resources.LST_056, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("ALPH4", Properties.Resources.LST_057, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU1", Properties.Resources.LST_058, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU2", Properties.Resources.LST_059, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU3", Properties.Resources.LST_060, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("MU4", Properties.Resources.LST_061, "N/m2", false));

                    // Prony Series
                    this.lstPropertys.Add(new sctPropertyInfo("G1", Properties.Resources.LST_062, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G2", Properties.Resources.LST_063, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G3", Properties.Resources.LST_064, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G4", Properties.Resources.LST_065, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G5", Properties.Resources.LST_066, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G6", Properties.Resources.LST_067, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G7", Properties.Resources.LST_068, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("G8", Properties.Resources.LST_069, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG1", Properties.Resources.LST_070, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG2", Properties.Resources.LST_071, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG3", Properties.Resources.LST_072, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG4", Properties.Resources.LST_073, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG5", Properties.Resources.LST_074, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG6", Properties.Resources.LST_075, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG7", Properties.Resources.LST_076, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUG8", Properties.Resources.LST_077, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K1", Properties.Resources.LST_078, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K2", Properties.Resources.LST_079, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K3", Properties.Resources.LST_080, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K4", Properties.Resources.LST_081, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K5", Properties.Resources.LST_082, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K6", Properties.Resources.LST_083, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K7", Properties.Resources.LST_084, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("K8", Properties.Resources.LST_085, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK1", Properties.Resources.LST_086, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK2", Properties.Resources.LST_087, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK3", Properties.Resources.LST_088, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK4", Properties.Resources.LST_089, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK5", Properties.Resources.LST_090, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK6", Properties.Resources.LST_091, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK7", Properties.Resources.LST_092, "S", false));
                    this.lstPropertys.Add(new sctPropertyInfo("TAUK8", Properties.Resources.LST_093, "S", false));

                    // Tri Linear Viscous
                    this.lstPropertys.Add(new sctPropertyInfo("REFTEMP", Properties.Resources.LST_094, "K", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC1", Properties.Resources.LST_095, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("VC2", Properties.Resources.LST_096, "N/A", false));

                    // Viscous Creep Material
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPX", Properties.Resources.LST_119, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPC", Properties.Resources.LST_120, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST1", Properties.Resources.LST_097, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST2", Properties.Resources.LST_098, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST3", Properties.Resources.LST_099, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST4", Properties.Resources.LST_100, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST5", Properties.Resources.LST_101, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST6", Properties.Resources.LST_102, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPCONST7", Properties.Resources.LST_103, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("CREEPTC", Properties.Resources.LST_121, "K", false));

                    // Creep Shear Stress for Rate in Von-Mises
                    this.lstPropertys.Add(new sctPropertyInfo("RK", Properties.Resources.LST_104, "N/A", false));

                    // Cases of shear stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S1", Properties.Resources.LST_105, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F1", Properties.Resources.LST_106, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_S2", Properties.Resources.LST_107, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGT_F2", Properties.Resources.LST_108, "N/m2", false));

                    // Cases of compression stress life
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S1", Properties.Resources.LST_109, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F1", Properties.Resources.LST_110, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_S2", Properties.Resources.LST_111, "N/m2", false));
                    this.lstPropertys.Add(new sctPropertyInfo("SIGC_F2", Properties.Resources.LST_112, "N/m2", false));

                    // Life Parameters
                    this.lstPropertys.Add(new sctPropertyInfo("EUL", Properties.Resources.LST_113, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_1", Properties.Resources.LST_114, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAT_2", Properties.Resources.LST_115, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_1", Properties.Resources.LST_116, "N/A", false));
                    this.lstPropertys.Add(new sctPropertyInfo("BETAC_2", Properties.Resources.LST_117, "N/A", false));

                    // Mat Damp
                    this.lstPropertys.Add(new sctPropertyInfo("MDAMP", Properties.Resources.LST_118, "N/A", true));
                    ret = true;
                    break;

                // An unlisted year closes the form and returns false with lstPropertys left empty.
                default:
                    Close();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// グリッド作成
        /// </summary>
        private void MakeGrid()
        {
            // Removes every property column from an earlier build while keeping the three designer
            // columns, so the grid ends with exactly 3 + lstPropertys.Count columns.
            while (this.dgvMain.ColumnCount > CINT_STATIC_COLUMNS)
            {
                this.dgvMain.Columns.RemoveAt(CINT_STATIC_COLUMNS);
            }

            for (int i = 0; i < this.lstPropertys.Count; i++)
            {
                sctPropertyInfo skPropertyInfo = this.lstPropertys[i];

                // Sorting is turned off so row order stays as loaded or typed. The unit goes into
                // the header tooltip rather than the header text, which keeps HeaderText equal to
                // PropertyName; SaveCsv writes HeaderText and LoadCsv matches headers against
                // PropertyName, so the two must agree.
                DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
                txtColumn.Visible = skPropertyInfo.Display;
                txtColumn.HeaderText = skPropertyInfo.PropertyName;
                txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                txtColumn.HeaderCell.ToolTipText = skPropertyInfo.UnitName;

                this.dgvMain.Columns.Add(txtColumn);

                // sctPropertyInfo is a struct, so skPropertyInfo is a copy; writing it back into
                // the list is what makes ColumnIndex stick. Example: in the case 17 list, EX gets
                // column 3, NUXY 4, GXY 5 and DENS 6.
                skPropertyInfo.ColumnIndex = this.dgvMain.Columns.Count - 1;
                this.lstPropertys[i] = skPropertyInfo;
            }
        }

        /// <summary>
        /// ライブラリ入力チェック
        /// </summary>
        /// <returns>読込可能か</returns>
        private bool ValidLoadSldmat()
        {
            // The path is trimmed before every test, and an empty result stops the load with a
            // warning.
            string strTarget = this.txtPath.Text.Trim();
            if (strTarget.Length.Equals(0))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_008);
                return false;
            }
            FileInfo fileInfo = new FileInfo(strTarget);
            // Only the file name is compared, lower-cased, so a stock library is refused under any
            // letter case and in any folder.
            if (fileInfo.Name.ToLower().Equals(FNAME_SW_DEFAULT) || fileInfo.Name.ToLower().Equals(FNAME_SW_DEFAULTSUB))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_009);
                return false;
            }
            if (fileInfo.Exists.Equals(false))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_010);
                return false;
            }

            // The trimmed path is written back, so LoadSldmat and a later save read the same text
            // that was checked here.
            this.txtPath.Text = strTarget;

            return true;
        }

        /// <summary>
        /// ライブラリ読込
        /// </summary>
        /// <returns>読込できたか</returns>
        private bool LoadSldmat()
        {
            // DataSet.ReadXml infers one table per element that repeats or has attributes, and
            // links nested ones with generated parent_Id columns: classification gets
            // classification_Id, material carries material_Id plus its parent's classification_Id,
            // physicalproperties carries physicalproperties_Id plus material_Id, and each property
            // element such as EX becomes its own table with displayname, value and
            // physicalproperties_Id columns. The steps below join these tables back into one
            // sctMaterials per material.
            DataSet xmlDataSet = new DataSet();
            DataTable xmlTable_Category = null;
            DataTable xmlTable_Material = null;
            Dictionary<int, string> dicCategory = new Dictionary<int, string>();

            bool isTable = false;
            bool isColumn_DispName = false;
            bool isColumn_PropertyId = false;

            bool isErrorDelete = false;

            int intCategoryId;
            int intMaterialId;
            int intPropertyId;
            // dicWork leads from a physicalproperties id to the material that owns it; it is the
            // only link from the per-property tables back to a material.
            Dictionary<int, int> dicWork = new Dictionary<int, int>();
            // {PropertyId , MaterialId}

            string strTarget = this.txtPath.Text;
            // Example: a library at lib\steel.sldmat is read through lib\steel.xml; everything up
            // to the last dot is kept and .xml appended.
            string strTarget2 = strTarget.Substring(0, strTarget.LastIndexOf(".")) + ".xml";

            // dicMaterials is cleared before any check, so after a failed load it is empty even
            // though the grid may still show earlier rows.
            this.dicMaterials.Clear();

            // XMLファイルコピー対応
            if (File.Exists(strTarget2))
            {
                // File.Copy without an overwrite flag throws when the target exists, so a leftover
                // .xml is deleted first; if it survives the delete, loading stops with a warning.
                File.Delete(strTarget2);
                if (File.Exists(strTarget2))
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_011);
                    return false;
                }
            }
            // The library is parsed from the .xml copy, and the finally block below removes that
            // copy whether parsing succeeded or threw.
            File.Copy(strTarget, strTarget2);
            if (File.Exists(strTarget2))
            {
                try
                {
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    // DTD processing is set to ignore and no resolver is given, so reading fetches
                    // no external DTD, entity or schema.
                    xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                    xmlSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(strTarget2, xmlSettings))
                    {
                        xmlDataSet.ReadXml(xmlReader);
                    }
                }
                finally
                {
                    // 一時ファイル削除
                    if (File.Exists(strTarget2))
                    {
                        File.Delete(strTarget2);
                        if (File.Exists(strTarget2))
                        {
                            Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_012);
                            // A copy that can't be deleted is reported and turns the whole load
                            // into a failure, even when parsing succeeded.
                            isErrorDelete = true;
                        }
                    }
                }
                if (isErrorDelete)
                {
                    return false;
                }
            }
            else
            {
                // The copy returned but no .xml exists, so there is nothing to parse.
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_013);
                return false;
            }

            // 分類TABLE存在チェック
            if (xmlDataSet.Tables.Contains(TNAME_CLASSIFICATION))
            {
                xmlTable_Category = xmlDataSet.Tables[TNAME_CLASSIFICATION];
            }
            // A missing or empty classification, material or physicalproperties table means the
            // file has no usable materials; each of the three cases has its own warning and
            // returns false.
            if ((xmlTable_Category == null) || xmlTable_Category.Rows.Count.Equals(0))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_014);
                return false;
            }
            // 材料TABLE存在チェック
            if (xmlDataSet.Tables.Contains(TNAME_MATERIAL))
            {
                xmlTable_Material = xmlDataSet.Tables[TNAME_MATERIAL];
            }
            if ((xmlTable_Material == null) || xmlTable_Material.Rows.Count.Equals(0))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_015);
                return false;
            }
            // Physical Propertiesテーブル存在チェック
            if (!xmlDataSet.Tables.Contains(TNAME_PHYSICAL_ID) || xmlDataSet.Tables[TNAME_PHYSICAL_ID].Rows.Count.Equals(0))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_016);
                return false;
            }

            // 分類を取得
            foreach (DataRow row in xmlTable_Category.Rows)
            {
                // Rows whose id does not parse as an int are skipped. A repeated classification id
                // makes Dictionary.Add throw, and the exception reaches the catch in
                // btnLoadLibrary_Click.
                if (int.TryParse(row[TCOLN_CLASSIFICATION_ID].ToString(), out intCategoryId))
                {
                    if (row[TCOLN_NAME] != null)
                    {
                        dicCategory.Add(intCategoryId, row[TCOLN_NAME].ToString());
                    }
                }
            }
            // 材料取得
            foreach (DataRow row in xmlTable_Material.Rows)
            {
                // A material row needs both its own id and its classification id to be used; rows
                // failing either parse are skipped.
                if (int.TryParse(row[TCOLN_CLASSIFICATION_ID].ToString(), out intCategoryId)
                    && int.TryParse(row[TCOLN_MATERIAL_ID].ToString(), out intMaterialId))
                {
                    sctMaterials skSctMaterials = new sctMaterials();

                    skSctMaterials.ClassId = intCategoryId;
                    // The classification name falls back to an empty string when the id has no
                    // entry in dicCategory; that blank name would then fail ValidSaveSldmat's
                    // classification check on save.
                    skSctMaterials.ClassName = string.Empty;
                    if (dicCategory.ContainsKey(skSctMaterials.ClassId))
                    {
                        skSctMaterials.ClassName = dicCategory[skSctMaterials.ClassId];
                    }
                    skSctMaterials.MaterialId = intMaterialId;
                    skSctMaterials.MaterialName = row[TCOLN_NAME].ToString();
                    // Each material gets its own empty property dictionary, keyed later by
                    // property element name such as DENS.
                    skSctMaterials.Propertyes = new Dictionary<string, string>();

                    // Keyed by material id; a repeated id makes Add throw and ends the load
                    // through the caller's catch.
                    this.dicMaterials.Add(skSctMaterials.MaterialId, skSctMaterials);
                }
            }
            // 材料-物性ID紐づけ情報
            foreach (DataRow row in xmlDataSet.Tables[TNAME_PHYSICAL_ID].Rows)
            {
                if (int.TryParse(row[TCOLN_MATERIAL_ID].ToString(), out intMaterialId)
                    && int.TryParse(row[TCOLN_PHYSICAL_ID].ToString(), out intPropertyId))
                {
                    // Each physicalproperties row adds one entry keyed by its own id, mapping it
                    // to the material id it sits under.
                    dicWork.Add(intPropertyId, intMaterialId);
                }
            }

            // 物性設定
            foreach (DataTable xmlTable in xmlDataSet.Tables)
            {
                //　物性情報テーブルかを確認
                isTable = false;
                // A table counts as a property table only when it has all three columns: isTable
                // records a displayname column, isColumn_DispName a value column and
                // isColumn_PropertyId a physicalproperties_Id column. The classification, material
                // and physicalproperties tables fail this test and are skipped.
                isColumn_DispName = false;
                isColumn_PropertyId = false;

                foreach (DataColumn xmlColumn in xmlTable.Columns)
                {
                    // 表示名項目
                    if (!isTable)
                    {
                        isTable = xmlColumn.ColumnName.Equals(TCOLN_DISPNAME);
                    }
                    // 値項目
                    if (!isColumn_DispName)
                    {
                        isColumn_DispName = xmlColumn.ColumnName.Equals(TCOLN_VALUE);
                    }
                    // 物性IDメンバ
                    if (!isColumn_PropertyId)
                    {
                        isColumn_PropertyId = xmlColumn.ColumnName.Equals(TCOLN_PHYSICAL_ID);
                    }
                }

                // 物性情報テーブルの場合
                if (isTable && isColumn_DispName && isColumn_PropertyId)
                {
                    // Each row of a property table is one value for one material. Example: a row
                    // in table DENS with physicalproperties_Id 4 and value 7850, where dicWork[4]
                    // is 2, stores Propertyes["DENS"] = "7850" on material 2. Rows whose id is
                    // missing from dicWork or whose material was skipped are ignored.
                    foreach (DataRow row in xmlTable.Rows)
                    {
                        if (int.TryParse(row[TCOLN_PHYSICAL_ID].ToString(), out intPropertyId))
                        {
                            if (dicWork.ContainsKey(intPropertyId))
                            {
                                intMaterialId = dicWork[intPropertyId];

                                if (dicMaterials.ContainsKey(intMaterialId))
                                {
                                    // The indexer returns a copy of the struct, but Propertyes is
                                    // a reference to a Dictionary, so adding through the copy
                                    // changes the stored material's values. A second row of the
                                    // same table for one material would make Add throw.
                                    dicMaterials[intMaterialId].Propertyes.Add(xmlTable.TableName, row[TCOLN_VALUE].ToString());
                                }
                            }
                        }
                    }
                }
            }

            // True when at least one material row was read, even if no property values were
            // attached to it.
            return !this.dicMaterials.Count.Equals(0);
        }

        /// <summary>
        /// ライブラリ内容設定
        /// </summary>
        private void FillSldmatGrid()
        {
            int i = 0;
            // Existing rows, including unsaved edits, are cleared before the library contents are
            // written.
            this.dgvMain.Rows.Clear();

            foreach (KeyValuePair<int, sctMaterials> kvp in this.dicMaterials)
            {
                // Rows are added one at a time and addressed by the counter i, so row i holds the
                // i-th material in dicMaterials' enumeration order.
                this.dgvMain.Rows.Add(1);

                this.dgvMain[this.colCategory.Index, i].Value = kvp.Value.ClassName;
                this.dgvMain[this.colMaterial.Index, i].Value = kvp.Value.MaterialName;

                foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
                {
                    // ColumnIndex > 0 skips entries MakeGrid never placed (still -1). Values are
                    // matched by ElementName, so a property element in the file with no list entry
                    // is not shown. Values are written into hidden columns as well, and column
                    // visibility is not changed.
                    if (skPropertyInfo.ColumnIndex > 0 && kvp.Value.Propertyes.ContainsKey(skPropertyInfo.ElementName))
                    {
                        this.dgvMain[skPropertyInfo.ColumnIndex, i].Value = kvp.Value.Propertyes[skPropertyInfo.ElementName];
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// ライブラリ更新チェック
        /// </summary>
        /// <param name="isNewMode">新規モードか</param>
        /// <returns>チェックOKか</returns>
        private bool ValidSaveSldmat(out bool isNewMode)
        {
            // Counts real rows, excluding the new-row placeholder; zero rows is reported as an
            // error after the row loop.
            int intMaterial = 0;
            bool isHaveVisibleProperty = false;
            isNewMode = false;

            List<string> lstCheckKey = new List<string>();
            string strCheckKey = string.Empty;
            string strErrorMessage = string.Empty;
            double doubleWork;
            decimal decimalWork;

            // Error marks from an earlier run are cleared first, so after this call at most one
            // row shows an error: the first one that failed.
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                row.ErrorText = string.Empty;
            }

            foreach (DataGridViewColumn column in this.dgvMain.Columns)
            {
                // At least one property column (index 3 or more) must be visible, since only
                // visible columns are saved.
                if (!isHaveVisibleProperty && (column.Index > CINT_STATIC_COLUMNS - 1) && column.Visible)
                {
                    isHaveVisibleProperty = true;
                    break;
                }
            }
            if (!isHaveVisibleProperty)
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_017);
                return false;
            }

            foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
            {
                // Every required property must have a visible column. In the lists built by
                // GetPropertyList only DENS is required, so hiding the density column makes every
                // save stop here, with that column's name in the message.
                if (skPropertyInfo.Required && !this.dgvMain.Columns[skPropertyInfo.ColumnIndex].Visible)
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_018 + skPropertyInfo.PropertyName + Properties.Resources.MSG_019);
                    return false;
                }
            }

            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Each row is checked in this order: classification (non-blank, at most 30
                    // characters after trimming), material (non-blank, at most 100), uniqueness of
                    // the pair, then every visible property cell. The first failure marks the row,
                    // shows a warning and ends the whole check.
                    intMaterial++;

                    // 分類チェック
                    if (row.Cells[this.colCategory.Index].Value == null || row.Cells[this.colCategory.Index].Value.ToString().Trim().Length.Equals(0))
                    {
                        strErrorMessage = Properties.Resources.MSG_020;
                    }
                    else if (row.Cells[this.colCategory.Index].Value.ToString().Trim().Length > 30)
                    {
                        strErrorMessage = Properties.Resources.MSG_021;
                    }
                    // strErrorMessage is only set on a failure, and every failure returns, so it
                    // is still empty whenever a row reaches this test after passing.
                    if (!strErrorMessage.Length.Equals(0))
                    {
                        row.ErrorText = strErrorMessage;
                        Message.ShowWarningMessage(Properties.Resources.DLL_NAME, strErrorMessage);
                        return false;
                    }

                    // 材料チェック
                    if (row.Cells[this.colMaterial.Index].Value == null || row.Cells[this.colMaterial.Index].Value.ToString().Trim().Length.Equals(0))
                    {
                        strErrorMessage = Properties.Resources.MSG_022;
                    }
                    else if (row.Cells[this.colMaterial.Index].Value.ToString().Trim().Length > 100)
                    {
                        strErrorMessage = Properties.Resources.MSG_023;
                    }
                    if (!strErrorMessage.Length.Equals(0))
                    {
                        row.ErrorText = strErrorMessage;
                        Message.ShowWarningMessage(Properties.Resources.DLL_NAME, strErrorMessage);
                        return false;
                    }


                    // 材料重複チェック
                    strCheckKey = row.Cells[this.colCategory.Index].Value.ToString().Trim() + "\t" + row.Cells[this.colMaterial.Index].Value.ToString().Trim();
                    // The key joins trimmed classification and material with a tab, so one
                    // material name may repeat under different classifications. The comparison is
                    // exact and case-sensitive: classification Metal with material A on two rows
                    // fails on the second, while Metal with a and Metal with A both pass.
                    if (lstCheckKey.Contains(strCheckKey))
                    {
                        strErrorMessage = Properties.Resources.MSG_024 + Properties.Resources.MSG_025;
                        row.ErrorText = strErrorMessage;
                        Message.ShowWarningMessage(Properties.Resources.DLL_NAME, strErrorMessage);
                        return false;
                    }
                    lstCheckKey.Add(strCheckKey);

                    for (int i = CINT_STATIC_COLUMNS; i < this.dgvMain.ColumnCount; i++)
                    {
                        if (this.dgvMain.Columns[i].Visible)
                        {
                            // Every column from 3 up was created by MakeGrid from one list entry,
                            // so this lookup finds the entry that owns column i.
                            sctPropertyInfo skPropertyInfo = this.GetSctPropertyInfoByColIndex(i);

                            // 任意項目で未入力の場合はチェックしない
                            if (!skPropertyInfo.Required)
                            {
                                // A blank optional cell is skipped entirely, so it is checked
                                // neither for presence nor for being numeric.
                                if (row.Cells[i].Value == null || row.Cells[i].Value.ToString().Trim().Length.Equals(0))
                                {
                                    continue;
                                }
                            }

                            // 入力チェック：必須または値が入力されているもの
                            if (row.Cells[i].Value == null || row.Cells[i].Value.ToString().Trim().Length.Equals(0))
                            {
                                // Only a required property can reach this branch blank, because
                                // blank optional cells were skipped above.
                                strErrorMessage = Properties.Resources.MSG_026 + skPropertyInfo.PropertyName + Properties.Resources.MSG_027 + Properties.Resources.MSG_028 + Properties.Resources.MSG_029;
                                row.ErrorText = strErrorMessage;
                                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, strErrorMessage);
                                return false;
                            }
                            else if (!decimal.TryParse(row.Cells[i].Value.ToString(), out decimalWork)
                                && !double.TryParse(row.Cells[i].Value.ToString(), out doubleWork))
                            {
                                // A value passes if either decimal.TryParse or double.TryParse
                                // accepts it under the current culture. Example: 2.1e11 fails
                                // decimal parsing, which does not accept exponents by default, but
                                // passes double parsing; abc fails both and stops the save. The
                                // cell text is saved unchanged, not the parsed number.
                                strErrorMessage = Properties.Resources.MSG_026 + skPropertyInfo.PropertyName + Properties.Resources.MSG_027 + Properties.Resources.MSG_030 + Properties.Resources.MSG_031;
                                row.ErrorText = strErrorMessage;
                                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, strErrorMessage);
                                return false;
                            }
                        }
                    }
                }
            }

            // Only the new-row placeholder was present, so there is nothing to save.
            if (intMaterial.Equals(0))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_032);
                return false;
            }

            // The assignment inside the condition sets the out parameter from rdoNewLibrary, and
            // btnSave_Click reads it to choose the save path. Every earlier return leaves
            // isNewMode false.
            if (isNewMode = this.rdoNewLibrary.Checked)
            {
                // New mode needs a library name of at most 30 characters after trimming; existing
                // mode needs a path. Focus moves to the box that failed.
                if (this.txtLibraryName.Text.Length.Equals(0))
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_033);
                    this.txtLibraryName.Focus();
                    return false;
                }
                if (this.txtLibraryName.Text.Trim().Length > 30)
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_034);
                    this.txtLibraryName.Focus();
                    return false;
                }
            }
            else
            {
                if (this.txtPath.Text.Length.Equals(0))
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_035);
                    this.txtPath.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 物性情報取得
        /// </summary>
        /// <param name="colIndex">列</param>
        private sctPropertyInfo GetSctPropertyInfoByColIndex(int colIndex)
        {
            // Linear search over lstPropertys by ColumnIndex; the match is returned as a copy of
            // the struct.
            foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
            {
                if (skPropertyInfo.ColumnIndex == colIndex)
                {
                    return skPropertyInfo;
                }
            }

            // With no match the result is default(sctPropertyInfo): null names, ColumnIndex 0 and
            // Required false.
            return new sctPropertyInfo();
        }

        /// <summary>
        /// ライブラリ保存(新規モード)
        /// </summary>
        public void SaveSldmatNew(string strTarget)
        {
            // Maps a trimmed classification name to the material fragments written for it, so rows
            // of one classification end up under a single classification element however they are
            // spread through the grid.
            Dictionary<string, List<string>> xdcDictionary = new Dictionary<string, List<string>>();
            List<string> lstBody;
            string strCategoryName;

            StringBuilder strBuilder = new StringBuilder();

            // Column visibility is copied once into an array indexed by column; only visible,
            // non-blank property cells are written.
            bool[] isVisible = new bool[this.dgvMain.ColumnCount];
            foreach (DataGridViewColumn column in this.dgvMain.Columns)
            {
                isVisible[column.Index] = column.Visible;
            }

            // データを分類ごとのリストに格納
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                strBuilder.Length = 0;
                // Classification and material cells are known non-blank here only because
                // btnSave_Click runs ValidSaveSldmat first; this method reads them without null
                // checks.
                strCategoryName = row.Cells[this.colCategory.Index].Value.ToString().Trim();

                // 分類リストの取得または作成
                if (xdcDictionary.ContainsKey(strCategoryName))
                {
                    lstBody = xdcDictionary[strCategoryName];
                }
                else
                {
                    lstBody = new List<string>();
                }

                // Each material becomes a material element holding one physicalproperties element.
                // Names and values pass through SecurityElement.Escape, so characters such as
                // ampersand, quote and angle brackets become entities; element names come from
                // ElementName in lstPropertys and are written as they are.
                strBuilder.AppendLine((new string(' ', 4)) + "<material name=\"" + System.Security.SecurityElement.Escape(row.Cells[this.colMaterial.Index].Value.ToString().Trim()) + "\">");
                strBuilder.AppendLine((new string(' ', 6)) + "<physicalproperties>");
                foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
                {
                    // Property elements follow lstPropertys order, not the order the columns
                    // happen to appear on screen.
                    if (skPropertyInfo.ColumnIndex >= 0 && isVisible[skPropertyInfo.ColumnIndex] && row.Cells[skPropertyInfo.ColumnIndex].Value != null)
                    {
                        if (!row.Cells[skPropertyInfo.ColumnIndex].Value.ToString().Trim().Length.Equals(0))
                        {
                            // Example: a density cell of 7850 gives a line of eight spaces
                            // followed by a DENS element whose displayname is the column's
                            // PropertyName and whose value is 7850, closed as an empty tag.
                            strBuilder.AppendLine((new string(' ', 8))
                                                + "<" + skPropertyInfo.ElementName + " displayname=\"" + System.Security.SecurityElement.Escape(skPropertyInfo.PropertyName) + "\" "
                                                + "value=\"" + System.Security.SecurityElement.Escape(row.Cells[skPropertyInfo.ColumnIndex].Value.ToString().Trim()) + "\" />");
                        }
                    }
                }
                strBuilder.AppendLine((new string(' ', 6)) + "</physicalproperties>");
                strBuilder.AppendLine((new string(' ', 4)) + "</material>");

                // Whole fragments are stored per material, so the classification blocks below can
                // be assembled after all rows are seen.
                lstBody.Add(strBuilder.ToString());

                if (xdcDictionary.ContainsKey(strCategoryName))
                {
                    xdcDictionary[strCategoryName] = lstBody;
                }
                else
                {
                    xdcDictionary.Add(strCategoryName, lstBody);
                }
            }

            // 出力
            strBuilder.Length = 0;
            // The declaration names UTF-16, and the file is written with the UTF-16 encoding
            // below, so the declared and actual encodings agree.
            strBuilder.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-16\" standalone=\"no\"?>");
            // The root element and its namespace declarations are a fixed string; only the
            // classification blocks vary between files.
            strBuilder.AppendLine("<mstns:materials xmlns:mstns=\"http://www.solidworks.com/sldmaterials\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:schemaLocation=\"http://matwebtest.matweb.com/sw/XSD/sldmaterials.xsd\" xmlns:sldcolorswatch=\"http://www.solidworks.com/sldcolorswatch\" version=\"2008.03\">");

            // A fixed curves element with id curve0 and three points is written before the
            // classifications in every new file.
            strBuilder.AppendLine((new string(' ', 2)) + "<curves id=\"curve0\"><point x=\"1.0\" y=\"1.0\"/><point x=\"2.0\" y=\"1.0\"/><point x=\"3.0\" y=\"1.0\"/></curves>");

            // Classification blocks come out in the dictionary's enumeration order; inside each,
            // materials keep the order of their rows in the grid.
            foreach (KeyValuePair<string, List<string>> kvp in xdcDictionary)
            {
                strBuilder.AppendLine((new string(' ', 2)) + "<classification name=\"" + System.Security.SecurityElement.Escape(kvp.Key) + "\">");
                strBuilder.Append(string.Join(string.Empty, kvp.Value.ToArray()));
                strBuilder.AppendLine((new string(' ', 2)) + "</classification>");
            }
            strBuilder.AppendLine("</mstns:materials>");

            // WriteAllText creates or replaces the file; GetSaveFileNameSldmat has already refused
            // any name that exists.
            System.IO.File.WriteAllText(strTarget, strBuilder.ToString(), Encoding.GetEncoding("utf-16"));

            Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_036);

        }

        /// <summary>
        /// ライブラリ保存
        /// </summary>
        public void SaveSldmatOld(string strTarget)
        {
            // The existing file is edited through XmlDocument rather than rewritten, so elements
            // and attributes the grid does not cover are kept. With no resolver, Load fetches no
            // external resources.
            XmlDocument xdcDocument = new XmlDocument();
            xdcDocument.XmlResolver = null;
            string strTarget2 = strTarget.Substring(0, strTarget.LastIndexOf('.')) + ".xml";
            // The backup name appends an underscore and a fourteen-digit local time stamp (year,
            // month, day, hour, minute, second) to the full file name, so steel.sldmat gets a
            // backup named steel.sldmat_ followed by those digits. The backup stays on disk after
            // a successful save.
            string strBackupFile = strTarget + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            // File.Copy throws if a backup of the same name exists, as with two saves within one
            // second; the exception reaches btnSave_Click before the library itself is touched.
            System.IO.File.Copy(strTarget, strBackupFile);
            if (!File.Exists(strBackupFile))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_037);
                return;
            }
            // The library is renamed to .xml for the edit; until the final move the .sldmat name
            // does not exist on disk, which is why the finally block moves it back on every exit
            // path.
            System.IO.File.Move(strTarget, strTarget2);
            if (!File.Exists(strTarget2))
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_038);
                return;
            }

            try
            {
                xdcDocument.Load(strTarget2);

                // A document without a root element is reported and left unchanged; the finally
                // block still restores the original name.
                if (xdcDocument.DocumentElement == null)
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_039 + Properties.Resources.MSG_040);
                    return;
                }

                // UpdateSldmat merges every grid row into the document; Save writes the .xml and
                // the move restores the .sldmat name. Clearing strTarget2 tells the finally block
                // the file is already back.
                if (this.UpdateSldmat(xdcDocument))
                {
                    xdcDocument.Save(strTarget2);

                    File.Move(strTarget2, strTarget);
                    strTarget2 = string.Empty;

                    Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_036);
                }
            }
            finally
            {
                // Covers the early return for a document with no root and any exception from Load,
                // UpdateSldmat or Save: the .xml is moved back to its original name.
                if (!strTarget2.Length.Equals(0))
                {
                    File.Move(strTarget2, strTarget);
                }

                // A last check that the library exists again under its original name; if not, a
                // warning is shown after whatever else happened.
                if (!File.Exists(strTarget))
                {
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_041);
                }
            }
        }

        /// <summary>
        /// ライブラリ内容更新
        /// </summary>
        /// <param name="xdcDocument">XmlDocument</param>
        private bool UpdateSldmat(XmlDocument xdcDocument)
        {
            // Merges grid rows into the document: each row finds or creates its classification,
            // material and physicalproperties elements by name, then sets, adds or removes one
            // element per visible property. Materials present only in the file are left alone, so
            // deleting a row from the grid does not remove its material from the file.
            string strCategoryName;
            string strMaterialName;
            string strValue;

            // Same visibility snapshot as in SaveSldmatNew; a hidden property column leaves the
            // file's matching elements untouched in every material.
            bool[] isVisible = new bool[this.dgvMain.ColumnCount];
            foreach (DataGridViewColumn column in this.dgvMain.Columns)
            {
                isVisible[column.Index] = column.Visible;
            }

            XmlElement xelClassification;
            XmlElement xelMaterial;
            XmlElement xelPysicalProperty;
            XmlElement xelProperty;
            XmlAttribute xatValue;

            // 入力行をループ
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                // Both names are non-blank here only because ValidSaveSldmat ran first; they are
                // compared after trimming.
                strCategoryName = row.Cells[this.colCategory.Index].Value.ToString().Trim();
                strMaterialName = row.Cells[this.colMaterial.Index].Value.ToString().Trim();

                // 分類取得
                xelClassification = null;
                // Searches direct children of the root for a classification element whose name
                // attribute equals the trimmed grid text exactly; a missing one is created and
                // appended at the end of the root.
                foreach (XmlElement xeltemp in xdcDocument.DocumentElement)
                {
                    if (xeltemp.Name.Equals(TNAME_CLASSIFICATION) && xeltemp.GetAttribute(TCOLN_NAME).Equals(strCategoryName))
                    {
                        xelClassification = xeltemp;
                        break;
                    }
                }
                if (xelClassification == null)
                {
                    xelClassification = xdcDocument.CreateElement(TNAME_CLASSIFICATION);
                    this.AppendAttribute(xdcDocument, ref xelClassification, TCOLN_NAME, strCategoryName);
                    xdcDocument.DocumentElement.AppendChild(xelClassification);
                }

                // 材料取得
                xelMaterial = null;
                // Materials are searched only inside the matched classification, so the same
                // material name under another classification is a separate element.
                foreach (XmlElement xeltemp in xelClassification.ChildNodes)
                {
                    if (xeltemp.Name.Equals(TNAME_MATERIAL) && xeltemp.GetAttribute(TCOLN_NAME).Equals(strMaterialName))
                    {
                        xelMaterial = xeltemp;
                        break;
                    }
                }
                if (xelMaterial == null)
                {
                    xelMaterial = xdcDocument.CreateElement(TNAME_MATERIAL);
                    this.AppendAttribute(xdcDocument, ref xelMaterial, TCOLN_NAME, strMaterialName);
                    xelClassification.AppendChild(xelMaterial);
                }

                // 物性情報ノード取得
                xelPysicalProperty = null;
                // The first physicalproperties child is used; a material without one, including
                // every newly created material, gets an empty one.
                foreach (XmlElement xeltemp in xelMaterial.ChildNodes)
                {
                    if (xeltemp.Name.Equals(TNAME_PHYSICAL_ID))
                    {
                        xelPysicalProperty = xeltemp;
                        break;
                    }
                }
                if (xelPysicalProperty == null)
                {
                    xelPysicalProperty = xdcDocument.CreateElement(TNAME_PHYSICAL_ID);
                    xelMaterial.AppendChild(xelPysicalProperty);
                }

                // 物性情報
                foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
                {
                    if (skPropertyInfo.ColumnIndex >= 0 && isVisible[skPropertyInfo.ColumnIndex])
                    {
                        // A null or blank cell becomes an empty strValue, which below means remove
                        // the property element.
                        if (row.Cells[skPropertyInfo.ColumnIndex].Value == null || row.Cells[skPropertyInfo.ColumnIndex].Value.ToString().Trim().Length.Equals(0))
                        {
                            strValue = string.Empty;
                        }
                        else
                        {
                            strValue = row.Cells[skPropertyInfo.ColumnIndex].Value.ToString().Trim();
                        }

                        // Four cases follow: element absent and value given, create it with
                        // displayname and value; present and blank, remove it; present and value
                        // given, update its value attribute; absent and blank, nothing changes.
                        xelProperty = null;
                        foreach (XmlElement xeltemp in xelPysicalProperty.ChildNodes)
                        {
                            if (xeltemp.Name.Equals(skPropertyInfo.ElementName))
                            {
                                // Setting IsEmpty to true removes any child content of the
                                // existing property element while keeping its attributes, so it is
                                // saved as a short self-closing tag carrying displayname and
                                // value.
                                xeltemp.IsEmpty = true;
                                xelProperty = xeltemp;
                                break;
                            }
                        }

                        // 物性情報の存在が無く、入力値を設定する場合
                        if (xelProperty == null && (!strValue.Length.Equals(0)))
                        {
                            xelProperty = xdcDocument.CreateElement(skPropertyInfo.ElementName);
                            // A new element gets the column's PropertyName as displayname; an
                            // existing element keeps the displayname already in the file.
                            this.AppendAttribute(xdcDocument, ref xelProperty, TCOLN_DISPNAME, skPropertyInfo.PropertyName);
                            this.AppendAttribute(xdcDocument, ref xelProperty, TCOLN_VALUE, strValue);
                            xelPysicalProperty.AppendChild(xelProperty);
                        }
                        else
                        {
                            // 物性情報、入力が空の場合
                            if (strValue.Length.Equals(0))
                            {
                                if (xelProperty != null)
                                {
                                    // Removing through ParentNode drops the element from
                                    // physicalproperties; the material and physicalproperties
                                    // elements stay even if they are now empty.
                                    xelProperty.ParentNode.RemoveChild(xelProperty);
                                }
                            }
                            else
                            {
                                // 物性情報を再設定
                                xatValue = null;
                                // The value attribute is appended when the element lacks one and
                                // replaced otherwise; either way it ends as the trimmed cell text,
                                // for example 7850.
                                foreach (XmlAttribute xeltemp in xelProperty.Attributes)
                                {
                                    if (xeltemp.Name.Equals(TCOLN_VALUE))
                                    {
                                        xatValue = xeltemp;
                                        break;
                                    }
                                }
                                if (xatValue == null)
                                {
                                    this.AppendAttribute(xdcDocument, ref xelProperty, TCOLN_VALUE, strValue);
                                }
                                else
                                {
                                    xelProperty.SetAttribute(TCOLN_VALUE, strValue);
                                }
                            }
                        }
                    }
                }

            }

            // The result is always true; failures show up as exceptions, which SaveSldmatOld's
            // finally block and btnSave_Click's catch handle.
            return true;
        }

        /// <summary>
        /// 属性追加
        /// </summary>
        private void AppendAttribute(XmlDocument xdcDocument, ref XmlElement xelTarget, string strName, string strValue)
        {
            // The attribute is created through the owning document so it can be attached to the
            // element; Attributes.Append replaces an existing attribute of the same name.
            XmlAttribute xatWork;
            xatWork = xdcDocument.CreateAttribute(strName);
            xatWork.Value = strValue;
            xelTarget.Attributes.Append(xatWork);
        }


        #region CSV処理
        /// <summary>
        /// CSVエンコード
        /// </summary>
        /// <param name="strTarget">対象文字列</param>
        /// <returns>変換済文字列</returns>
        private string CsvEncode(string strTarget)
        {
            // Every field is quoted and inner quotes doubled, so SaveCsv's lines always take
            // CsvExplode's quoted branch. Example: 12"pipe becomes "12""pipe", and an empty value
            // becomes "".
            return "\"" + strTarget.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// CSVデコード
        /// </summary>
        /// <param name="strTarget">対象文字列</param>
        /// <returns>変換済文字列</returns>
        private string[] CsvExplode(string strTarget)
        {
            string[] strRes;
            // The first character picks the format: a leading quote means all fields are quoted,
            // as SaveCsv writes them; otherwise the line is split on plain commas with no
            // unquoting. An empty line makes Substring(0, 1) throw.
            if (strTarget.Substring(0, 1).Equals("\""))
            {
                // Drops the opening quote and then the closing one, leaving the quote-comma-quote
                // sequences between fields.
                strTarget = strTarget.Substring(1);
                if (!strTarget.Length.Equals(0))
                {
                    strTarget = strTarget.Substring(0, strTarget.Length - 1);
                }
                // Lines from ReadAllLines contain no newline, so it serves as the field separator.
                // Example: "Metal","A""B" becomes Metal","A""B, then Metal and A""B, and after
                // unescaping Metal and A"B.
                strTarget = strTarget.Replace("\",\"", "\n");

                strRes = strTarget.Split('\n');
                for (int i = 0; i < strRes.Length; i++)
                {
                    strRes[i] = strRes[i].Replace("\"\"", "\"");
                }
            }
            else
            {
                // Unquoted lines are split on every comma, and the fields keep any quotes or
                // spaces they contain.
                strRes = strTarget.Split(',');
            }

            return strRes;
        }

        /// <summary>
        /// CSV読込
        /// </summary>
        private void LoadCsv(string strTarget)
        {
            if (!File.Exists(strTarget))
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_042 + strTarget + Properties.Resources.MSG_043);
                return;
            }

            // Rows are cleared once the file is found, before the size limits are checked, so a
            // rejected file still leaves an empty grid.
            this.dgvMain.Rows.Clear();

            int intCsvLen = 0;
            string[] strCsvDatas;
            Dictionary<int, int> dicWork = new Dictionary<int, int>();
            // Read as Shift_JIS, the same encoding SaveCsv writes.
            string[] strArrays = File.ReadAllLines(strTarget, Encoding.GetEncoding("shift_jis"));

            // Files of more than 1000 lines, header included, are refused; an empty file leaves
            // the grid empty.
            if (strArrays.Length > 1000)
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_044 + Properties.Resources.MSG_045);
                return;
            }
            if (strArrays.Length.Equals(0))
            {
                return;
            }

            // The header layout matches SaveCsv: field 0 classification, field 1 material, and
            // fields from 2 on property headers. More than 150 header fields are refused.
            strCsvDatas = this.CsvExplode(strArrays[0]);
            intCsvLen = strCsvDatas.Length;
            if (intCsvLen > 150)
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_046 + Properties.Resources.MSG_045);
                return;
            }

            // 物性名からグリッドのColumnを取得
            for (int i = CINT_STATIC_COLUMNS - 1; i < intCsvLen; i++)
            {
                // Each header from field 2 on is matched exactly against PropertyName, and dicWork
                // maps the CSV field index to a grid column; headers with no match are ignored.
                // Example: with the case 17 list, a Density header in field 2 maps to grid column
                // 6.
                foreach (sctPropertyInfo skPropertyInfo in this.lstPropertys)
                {
                    if (skPropertyInfo.PropertyName.Equals(strCsvDatas[i]))
                    {
                        dicWork.Add(i, skPropertyInfo.ColumnIndex);
                        break;
                    }
                }
            }

            // データ設定
            for (int i = 1; i < strArrays.Length; i++)
            {
                // Reading stops at the first empty line, or at a line with fewer than two fields,
                // and nothing after it is read.
                if (strArrays[i].Length.Equals(0))
                {
                    break;
                }

                strCsvDatas = this.CsvExplode(strArrays[i]);

                if (strCsvDatas.Length < 2)
                {
                    break;
                }

                this.dgvMain.Rows.Add(1);

                this.dgvMain[this.colCategory.Index, i - 1].Value = strCsvDatas[0];
                this.dgvMain[this.colMaterial.Index, i - 1].Value = strCsvDatas[1];

                for (int j = (CINT_STATIC_COLUMNS - 1); j < strCsvDatas.Length; j++)
                {
                    if (dicWork.ContainsKey(j))
                    {
                        // Values go into their grid column whether or not it is visible; an import
                        // does not change column visibility, and values are not checked until a
                        // save.
                        this.dgvMain[dicWork[j], i - 1].Value = strCsvDatas[j];
                    }
                }
            }
        }

        /// <summary>
        /// CSV書込
        /// </summary>
        private void SaveCsv(string strTarget)
        {
            List<string> lstRow = new List<string>();
            StringBuilder strBuilder = new StringBuilder();
            bool isVisible = false;
            // Marks the visible grid columns, so body rows use exactly the columns named in the
            // header.
            bool[] isRequires = new bool[this.dgvMain.ColumnCount];

            foreach (DataGridViewColumn column in this.dgvMain.Columns)
            {
                if (column.Visible)
                {
                    // 見出し
                    if (column.Index > (colCategory.Index - 1))
                    {
                        // Index > colCategory.Index - 1 keeps classification (index 1) onward and
                        // drops the check box column (index 0), so the header reads
                        // classification, material, then the visible property headers.
                        lstRow.Add(this.CsvEncode(column.HeaderText));
                    }

                    if (!isVisible)
                    {
                        // isVisible turns true once any property column (index 3 or more) is
                        // visible; without one the export stops with a warning before anything is
                        // written.
                        isVisible = (column.Index > (CINT_STATIC_COLUMNS - 1)) && column.Visible;
                    }
                    isRequires[column.Index] = true;
                }
            }
            if (!isVisible)
            {
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_047);
                return;
            }
            strBuilder.AppendLine(string.Join(",", lstRow.ToArray()));

            // 内容
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (!row.IsNewRow)
                {
                    lstRow.Clear();

                    // Each body row writes the same visible columns in the same order as the
                    // header; a null cell becomes an empty quoted field.
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex > (colCategory.Index - 1) && isRequires[cell.ColumnIndex])
                        {
                            if (cell.Value == null)
                            {
                                lstRow.Add(this.CsvEncode(string.Empty));
                            }
                            else
                            {
                                lstRow.Add(this.CsvEncode(cell.Value.ToString()));
                            }
                        }
                    }
                    strBuilder.AppendLine(string.Join(",", lstRow.ToArray()));
                }
            }

            // 出力
            File.WriteAllText(strTarget, strBuilder.ToString(), Encoding.GetEncoding("shift_jis"));

            Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_048);
        }

        /// <summary>
        /// CSVファイル選択ダイアログ
        /// </summary>
        private string GetOpenFileNameCsv()
        {
            // Returns an empty string on cancel or rejection; callers treat an empty result as
            // nothing to do.
            string strCsv = string.Empty;

            //複数選択を不可とする
            this.ofdLibCsv.Multiselect = false;
            this.ofdLibCsv.FileName = string.Empty;
            this.ofdLibCsv.InitialDirectory = @"C:\";
            this.ofdLibCsv.RestoreDirectory = true;
            this.ofdLibCsv.Filter = Properties.Resources.DLG_001;
            this.ofdLibCsv.Title = Properties.Resources.DLG_002;

            // ダイアログを表示する
            if (this.ofdLibCsv.ShowDialog() == DialogResult.OK)
            {
                // InputCheck.InputCheckText is applied to the folder and the file name separately,
                // and false from either rejects the choice with MSG_049; the extension must then
                // be .csv in any letter case.
                if (InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(ofdLibCsv.FileName)) == false
                    || InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(ofdLibCsv.FileName)) == false)
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_049);
                    return strCsv;
                }
                if (!(".csv").Equals(Path.GetExtension(this.ofdLibCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_050);
                    return strCsv;
                }

                strCsv = this.ofdLibCsv.FileName;
            }

            return strCsv;
        }

        /// <summary>
        /// CSVファイル保存ダイアログ
        /// </summary>
        private string GetSaveFileNameCsv()
        {
            string strCsv = string.Empty;

            // 保存ダイアログを表示する
            this.sfdCsv.FileName = strCsv;
            this.sfdCsv.InitialDirectory = @"C:\";
            this.sfdCsv.Filter = Properties.Resources.DLG_001;
            this.sfdCsv.Title = Properties.Resources.DLG_003;
            this.sfdCsv.RestoreDirectory = true;
            // The dialog itself asks before an existing CSV is replaced, and SaveCsv then
            // overwrites it.
            this.sfdCsv.OverwritePrompt = true;

            if (this.sfdCsv.ShowDialog() == DialogResult.OK)
            {
                if (InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(sfdCsv.FileName)) == false
                    || InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(sfdCsv.FileName)) == false)
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_049);
                    return strCsv;
                }

                if (!(".csv").Equals(Path.GetExtension(this.sfdCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_050);
                    return strCsv;
                }

                strCsv = this.sfdCsv.FileName;
            }

            return strCsv;
        }
        #endregion CSV処理

        /// <summary>
        /// ライブラリファイル選択ダイアログ
        /// </summary>
        private string GetOpenFileNameSldmat()
        {
            string strTarget = string.Empty;

            //複数選択を不可とする
            this.ofdLibCsv.Multiselect = false;
            // Reuses the CSV open dialog, with a .sldmat filter set below.
            this.ofdLibCsv.FileName = string.Empty;
            // The starting folder is the user preference string read with CINT_PREF_MATERIAL_DB,
            // with a directory separator appended.
            this.ofdLibCsv.InitialDirectory = this.swApp.GetUserPreferenceStringValue(CINT_PREF_MATERIAL_DB) + Path.DirectorySeparatorChar;
            this.ofdLibCsv.RestoreDirectory = true;
            this.ofdLibCsv.Filter = "*.sldmat|*.sldmat";
            this.ofdLibCsv.Title = Properties.Resources.DLG_002;

            // ダイアログを表示する
            if (this.ofdLibCsv.ShowDialog() == DialogResult.OK)
            {
                if (InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(ofdLibCsv.FileName)) == false
                    || InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(ofdLibCsv.FileName)) == false)
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_049);
                    return strTarget;
                }
                // After the same folder and name checks as the CSV dialogs, the extension must be
                // .sldmat in any letter case.
                if (!(".sldmat").Equals(Path.GetExtension(this.ofdLibCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_051);
                    return strTarget;
                }

                strTarget = this.ofdLibCsv.FileName;
            }

            return strTarget;
        }

        /// <summary>
        /// ライブラリファイル保存ダイアログ
        /// </summary>
        private string GetSaveFileNameSldmat()
        {
            // The suggested name is the trimmed library name plus .sldmat; for example, Steel
            // gives Steel.sldmat.
            string strTarget = string.Empty;

            // 保存ダイアログを表示する
            this.sfdCsv.FileName = this.txtLibraryName.Text.Trim() + ".sldmat";
            this.sfdCsv.InitialDirectory = this.swApp.GetUserPreferenceStringValue(CINT_PREF_MATERIAL_DB) + Path.DirectorySeparatorChar;
            this.sfdCsv.Filter = "*.sldmat|*.sldmat";
            this.sfdCsv.Title = Properties.Resources.DLG_003;
            this.sfdCsv.RestoreDirectory = true;
            // The overwrite prompt is off because an existing file is refused outright below; that
            // test runs before the folder, name and extension checks.
            this.sfdCsv.OverwritePrompt = false;

            if (this.sfdCsv.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(this.sfdCsv.FileName))
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_052);
                    return strTarget;
                }

                if (InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(sfdCsv.FileName)) == false
                    || InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(sfdCsv.FileName)) == false)
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_049);
                    return strTarget;
                }

                if (!(".sldmat").Equals(Path.GetExtension(this.sfdCsv.FileName).ToLower()))
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_051);
                    return strTarget;
                }

                strTarget = this.sfdCsv.FileName;
            }

            return strTarget;
        }

        #endregion メソッド

        #region デザイナ
        /// <summary>
        /// Holds designer components for disposal; Dispose releases it when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Button btnLoadLibrary;
        private Button btnSelLibrary;
        /// <summary>
        /// txtPath is set read-only in InitializeComponent, so its text comes from the library file
        /// dialog.
        /// </summary>
        private TextBox txtPath;
        private RadioButton rdoOldLibrary;
        /// <summary>
        /// rdoNewLibrary starts checked, and both radio buttons are wired to
        /// rdoLibrary_CheckedChanged.
        /// </summary>
        private RadioButton rdoNewLibrary;
        private TextBox txtLibraryName;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnExport;
        private Button btnImport;
        private DataGridView dgvMain;
        private GroupBox groupBox3;
        private Button btnRowDelete;
        private GroupBox groupBox4;
        private Button btnColHideEmpty;
        private Button btnColHide;
        private Button btnColDisp;
        private Button btnSave;
        private Button btnClose;
        /// <summary>
        /// ofdLibCsv and sfdCsv serve both CSV and .sldmat files; each dialog method sets filter,
        /// title and folder before showing them.
        /// </summary>
        private OpenFileDialog ofdLibCsv;
        private SaveFileDialog sfdCsv;
        /// <summary>
        /// These three columns are added to dgvMain in this order, giving indices 0, 1 and 2;
        /// CINT_STATIC_COLUMNS = 3 and the colCategory.Index - 1 test in SaveCsv depend on that
        /// order.
        /// </summary>
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colCategory;
        private DataGridViewTextBoxColumn colMaterial;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called from Dispose(), not from a
            // finalizer; the base class then releases the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.btnLoadLibrary = new Button();
            this.btnSelLibrary = new Button();
            this.txtPath = new TextBox();
            this.rdoOldLibrary = new RadioButton();
            this.rdoNewLibrary = new RadioButton();
            this.txtLibraryName = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnExport = new Button();
            this.btnImport = new Button();
            this.dgvMain = new DataGridView();
            this.colCheck = new DataGridViewCheckBoxColumn();
            this.colCategory = new DataGridViewTextBoxColumn();
            this.colMaterial = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.btnRowDelete = new Button();
            this.groupBox4 = new GroupBox();
            this.btnColHideEmpty = new Button();
            this.btnColHide = new Button();
            this.btnColDisp = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.ofdLibCsv = new OpenFileDialog();
            this.sfdCsv = new SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnLoadLibrary);
            this.groupBox1.Controls.Add(this.btnSelLibrary);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.rdoOldLibrary);
            this.groupBox1.Controls.Add(this.rdoNewLibrary);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnLoadLibrary
            // 
            resources.ApplyResources(this.btnLoadLibrary, "btnLoadLibrary");
            this.btnLoadLibrary.Name = "btnLoadLibrary";
            this.btnLoadLibrary.UseVisualStyleBackColor = true;
            this.btnLoadLibrary.Click += new EventHandler(this.btnLoadLibrary_Click);
            // 
            // btnSelLibrary
            // 
            resources.ApplyResources(this.btnSelLibrary, "btnSelLibrary");
            this.btnSelLibrary.Name = "btnSelLibrary";
            this.btnSelLibrary.UseVisualStyleBackColor = true;
            this.btnSelLibrary.Click += new EventHandler(this.btnSelLibrary_Click);
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            // 
            // rdoOldLibrary
            // 
            resources.ApplyResources(this.rdoOldLibrary, "rdoOldLibrary");
            this.rdoOldLibrary.Name = "rdoOldLibrary";
            this.rdoOldLibrary.UseVisualStyleBackColor = true;
            this.rdoOldLibrary.CheckedChanged += new EventHandler(this.rdoLibrary_CheckedChanged);
            // 
            // rdoNewLibrary
            // 
            resources.ApplyResources(this.rdoNewLibrary, "rdoNewLibrary");
            this.rdoNewLibrary.Checked = true;
            this.rdoNewLibrary.Name = "rdoNewLibrary";
            this.rdoNewLibrary.TabStop = true;
            this.rdoNewLibrary.UseVisualStyleBackColor = true;
            this.rdoNewLibrary.CheckedChanged += new EventHandler(this.rdoLibrary_CheckedChanged);
            // 
            // txtLibraryName
            // 
            resources.ApplyResources(this.txtLibraryName, "txtLibraryName");
            this.txtLibraryName.Name = "txtLibraryName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnExport);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // dgvMain
            // 
            resources.ApplyResources(this.dgvMain, "dgvMain");
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new DataGridViewColumn[] {
            this.colCheck,
            this.colCategory,
            this.colMaterial});
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowTemplate.Height = 21;
            // 
            // colCheck
            // 
            this.colCheck.Frozen = true;
            resources.ApplyResources(this.colCheck, "colCheck");
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = DataGridViewTriState.False;
            // 
            // colCategory
            // 
            this.colCategory.Frozen = true;
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.Name = "colCategory";
            // 
            // colMaterial
            // 
            this.colMaterial.Frozen = true;
            resources.ApplyResources(this.colMaterial, "colMaterial");
            this.colMaterial.Name = "colMaterial";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnRowDelete);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnRowDelete
            // 
            resources.ApplyResources(this.btnRowDelete, "btnRowDelete");
            this.btnRowDelete.Name = "btnRowDelete";
            this.btnRowDelete.UseVisualStyleBackColor = true;
            this.btnRowDelete.Click += new EventHandler(this.btnRowDelete_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnColHideEmpty);
            this.groupBox4.Controls.Add(this.btnColHide);
            this.groupBox4.Controls.Add(this.btnColDisp);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnColHideEmpty
            // 
            resources.ApplyResources(this.btnColHideEmpty, "btnColHideEmpty");
            this.btnColHideEmpty.Name = "btnColHideEmpty";
            this.btnColHideEmpty.UseVisualStyleBackColor = true;
            this.btnColHideEmpty.Click += new EventHandler(this.btnColHideEmpty_Click);
            // 
            // btnColHide
            // 
            resources.ApplyResources(this.btnColHide, "btnColHide");
            this.btnColHide.Name = "btnColHide";
            this.btnColHide.UseVisualStyleBackColor = true;
            this.btnColHide.Click += new EventHandler(this.btnColHide_Click);
            // 
            // btnColDisp
            // 
            resources.ApplyResources(this.btnColDisp, "btnColDisp");
            this.btnColDisp.Name = "btnColDisp";
            this.btnColDisp.UseVisualStyleBackColor = true;
            this.btnColDisp.Click += new EventHandler(this.btnColDisp_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ofdLibCsv
            // 
            resources.ApplyResources(this.ofdLibCsv, "ofdLibCsv");
            // 
            // sfdCsv
            // 
            resources.ApplyResources(this.sfdCsv, "sfdCsv");
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.txtLibraryName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion デザイナ

        /// <summary>
        /// 必須出力プロパティ
        /// </summary>
        private struct sctPropertyInfo
        {
            /// <summary>物性名/要素名</summary>
            public string ElementName;
            /// <summary>物性名/表示名</summary>
            public string PropertyName;
            /// <summary>単位名</summary>
            public string UnitName;
            /// <summary>表示フラグ</summary>
            public bool Display;
            /// <summary>Column位置</summary>
            public int ColumnIndex;
            /// <summary>必須フラグ</summary>
            public bool Required;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public sctPropertyInfo(string _elementName, string _propertyName, string _unitName, bool _display, bool _required)
            {
                // ColumnIndex starts at -1, meaning not yet placed in the grid, until MakeGrid
                // sets the real index. This five-argument form is the only one that can set
                // Required.
                this.ElementName = _elementName;
                this.PropertyName = _propertyName;
                this.UnitName = _unitName;
                this.Display = _display;
                this.ColumnIndex = -1;
                this.Required = _required;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public sctPropertyInfo(string _elementName, string _propertyName, string _unitName, bool _display)
            {
                // The four-argument form always leaves Required false, so every property built
                // with it is optional on save.
                this.ElementName = _elementName;
                this.PropertyName = _propertyName;
                this.UnitName = _unitName;
                this.Display = _display;
                this.ColumnIndex = -1;
                this.Required = false;
            }
        }

        /// <summary>
        /// 材料（XML）
        /// </summary>
        private struct sctMaterials
        {
            /// <summary>分類名</summary>
            public string ClassName;
            /// <summary>分類ID</summary>
            public int ClassId;
            /// <summary>材料名</summary>
            public string MaterialName;
            /// <summary>材料ID</summary>
            public int MaterialId;
            /// <summary>物性値情報</summary>
            public Dictionary<string, string> Propertyes;
        }
    }
}
