/*
 * Lets the user pick SOLIDWORKS assembly, part and drawing files, either one by one or by scanning
 * a folder, and lists each file's name, folder, last saved SOLIDWORKS release and save history in
 * grdFileList. When the add-in with the given identifier is loaded, both add buttons can first
 * refresh local copies from a vault through the EPDM interop. Either way, the file paths then go
 * to AddFile, which asks swApp.VersionHistory for the history strings. GetVersion turns the number
 * before "[" of a history entry into a release name using the ranges in arySwVer, and setGridCombo
 * turns the year/day part into a date for the history combo. InitControls runs after each change
 * to reset buttons, uncheck rows and install a fresh select-all header cell, and the grid can then
 * be trimmed by checked rows or written to a Shift_JIS CSV file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using System.Text;
using EPDM.Interop.epdm;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.ShowFileVersion.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;


namespace BRIVIMEX.ES.SWAT.ShowFileVersion
{
    /// <summary>
    /// [概　要] ファイルバージョンの確認画面
    /// </summary>
    public partial class FrmShowFileVersion : Form
    {
        #region 定数

        /// <summary>
        /// Search patterns passed to Directory.GetFiles in GetFilesPath; Windows matches file names
        /// without regard to case, so lower-case .sldasm, .sldprt and .slddrw files are found as
        /// well.
        /// </summary>
        private const string ASEM_EXT = "*.SLDASM";
        private const string PART_EXT = "*.SLDPRT";
        private const string DRAW_EXT = "*.SLDDRW";

        #endregion 定数

        #region グリッドの列名列挙型
        /// <summary>
        /// [概　要] グリッドの列名列挙型
        /// </summary>
        private class GrdFileListColName
        {
            /// <summary>
            /// [ 0]:チェック欄("colCheck")
            /// </summary>
            public const string COL_CHECK = "colCheck";
            /// <summary>
            /// [ 1]:ファイル名("colFileName")
            /// </summary>
            public const string COL_FILE_NAME = "colFileName";
            /// <summary>
            /// [ 2]:ファイルパス("colFolderPath")
            /// </summary>
            public const string COL_FOLDER_PATH = "colFolderPath";
            /// <summary>
            /// [ 3]:SW最終保存バージョン("colLastSaveVersion")
            /// </summary>
            public const string COL_LAST_SAVE_VERSION = "colLastSaveVersion";
            /// <summary>
            /// [ 4]:保存履歴("colLastHistory")
            /// </summary>
            public const string COL_SAVE_HISTORY = "colLastHistory";
        }

        /// <summary>
        /// [概　要] グリッドの列名列挙型
        /// </summary>
        private enum GrdFileListColNo
        {
            /// <summary>
            /// [ 0]:チェック欄("colCheck")
            /// </summary>
            colCheck = 0,
            /// <summary>
            /// [ 1]:ファイル名("colFileName")
            /// </summary>
            colFileName,
            /// <summary>
            /// [ 2]:ファイルパス("colFolderPath")
            /// </summary>
            colFolderPath,
            /// <summary>
            /// [ 3]:SW最終保存バージョン("colLastSaveVersion")
            /// </summary>
            colLastSaveVersion,
            /// <summary>
            /// [ 4]:保存履歴("colLastHistory")
            /// </summary>
            colLastHistory,
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// [b_変数] SolidWorks application オブジェクト
        /// </summary>
        private SldWorks swApp;

        /// <summary>
        /// EPDM取得対象ファイル数
        /// </summary>
        private int FileMaxCount;

        /// <summary>
        /// SW会社名：保存Version
        /// </summary>
        object[,] arySwVer = new object[,]{  {"SolidWorks 95", 44, 242}
                                              , {"SolidWorks 96", 243, 482}
                                              , {"SolidWorks 97", 483, 628}
                                              , {"SolidWorks 97Plus", 629, 821}
                                              , {"SolidWorks 98", 822, 1007}
                                              , {"SolidWorks 98Plus", 1008, 1136}
                                              , {"SolidWorks 99", 1137, 1499}
                                              , {"SolidWorks 2000", 1500, 1749}
                                              , {"SolidWorks 2001", 1750, 1949}
                                              , {"SolidWorks 2001Plus", 1950, 2199}
                                              , {"SolidWorks 2003", 2200, 2499}
                                              , {"SolidWorks 2004", 2500, 2799}
                                              , {"SolidWorks 2005", 2800, 3099}
                                              , {"SolidWorks 2006", 3100, 3399}
                                              , {"SolidWorks 2007", 3400, 3799}
                                              , {"SolidWorks 2008", 3800, 4099}
                                              , {"SolidWorks 2009", 4100, 4399}
                                              , {"SolidWorks 2010", 4400, 4699}
                                              , {"SolidWorks 2011", 4700, 4999}
                                              , {"SolidWorks 2012", 5000, 5999}
                                              , {"SolidWorks 2013",6000,6999}
                                              , {"SolidWorks 2014",7000,7999}
                                              , {"SOLIDWORKS 2015",8000,8999}
                                              , {"SOLIDWORKS 2016",9000,9999}
                                              , {"SOLIDWORKS 2017",10000,10999}
                                              , {"SOLIDWORKS 2018",11000,11999}
                                              , {"SOLIDWORKS 2019",12000,12999}
                                              , {"SOLIDWORKS 2020",13000,string.Empty}
                                            };
        #endregion

        #region フォームメソッド
        /// <summary>
        /// [概　要] コンストラクタ
        /// [引　数] SldWorks _swApp：SolidWorks application オブジェクト
        /// [戻り値] なし
        /// </summary>
        public FrmShowFileVersion(SldWorks _swApp)
        {
            // The SOLIDWORKS application must be stored before any handler runs, since AddFile
            // calls swApp.VersionHistory and both add buttons call swApp.GetAddInObject.
            swApp = _swApp;

            InitializeComponent();
        }
        #endregion

        #region フォームロード時
        /// <summary>
        /// [概 要] フォームが表示されたときの処理
        /// [引 数] object sender：オブジェクト
        /// [引 数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void FrmShowFileVersion_Load(object sender, EventArgs e)
        {
            // InitControls runs first because it replaces the header cell of colCheck; the
            // alignment set below therefore lands on that new header cell.
            InitControls();

            grdFileList.Columns["colCheck"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdFileList.Columns["colFileName"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdFileList.Columns["colFolderPath"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdFileList.Columns["colLastSaveVersion"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdFileList.Columns["colLastHistory"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion

        #region ファイル追加ボタン押下時
        /// <summary>
        /// [概　要] ファイル追加ボタン押下時の処理
        /// [引　数] object sender：オブジェクト
        /// [引　数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            // Lower-case extensions accepted by the check below; the picked name's extension is
            // lowered with ToLower before the comparison, so "PART.SLDPRT" passes.
            string[] ary = { ".sldasm", ".sldprt", ".slddrw" };

            //【SWファイル選択ダイアログ】

            // ダイアログ作成
            OpenFileDialog ofd = new OpenFileDialog();
            // ダイアログ設定
            ofd.Title = Resources.DLG_001;          //「確認対象のファイルを指定してください」
            // With Multiselect on, FileName holds the first selected file and FileNames holds all
            // of them.
            ofd.Multiselect = true;
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            ofd.Filter = Resources.DLG_002;         //「SOLIDWORKSﾌｧｲﾙ(*.sldasm;*.sldprt;*.slddrw)|*.sldasm;*.sldprt;*.slddrw|全てのﾌｧｲﾙ(*.*)|*.*」

            // ダイアログを開き、ユーザの応答を待つ
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                #region ① 拡張子確認
                // The extension of ofd.FileName is compared with ary; if it is not one of the
                // three, an error is shown and no row is added.
                if (!Array.Exists(ary, name => name.Equals(Path.GetExtension(ofd.FileName).ToLower())))
                {
                    Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_001);
                    return;
                }
                #endregion
                #region ① EPDM
                // EPDM
                if (swApp.GetAddInObject("{DD2533E5-1513-40D8-82B4-927790D0A895}") == null)
                {
                    // When GetAddInObject returns null for this identifier, the vault is not
                    // involved and the picked files are added to the grid as they are on disk.
                    GetFilePath_File(ofd);
                }
                else
                {
                    // Any exception thrown while logging in, asking the question or refreshing
                    // drops to the catch below, which still adds the picked files without
                    // refreshing them.
                    try
                    {
                        EdmVault5 EPDM = new EdmVault5();
                        IEdmFolder5 epFoleder = null;
                        IEdmFile5 epFile = null;
#pragma warning disable CS0618
                        // Logs in to the vault named by GetVaultNameFromPath for the first picked
                        // file; every picked file is then looked up in that one vault.
                        EPDM.LoginAuto(EPDM.GetVaultNameFromPath(ofd.FileName), 0);
#pragma warning restore CS0618

                        DialogResult result;
                        // Yes refreshes the local copies first, No adds the files as they are, and
                        // Cancel leaves without adding anything and without calling InitControls.
                        result = MessageBox.Show(Resources.MSG_008 //「事前に最新化しますか？」
                                                , Resources.DLG_005          //「外部参照ファイル確認ﾂｰﾙ」
                                                , MessageBoxButtons.YesNoCancel
                                                , MessageBoxIcon.Question
                                                , MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            foreach (string File in ofd.FileNames)
                            {
                                // epTrue and epLocalPath are passed by ref to GetFileCopy, so they
                                // are object variables and are set up again for each file.
                                object epTrue = 0;
                                object epLocalPath = 0;
                                epFoleder = null;
                                epFile = null;

                                // Looks the file up in the vault by its local path; epFoleder
                                // receives the folder that holds it.
                                epFile = ((IEdmVault7)EPDM).GetFileFromPath(File, out epFoleder);

                                // The copy target is the file's own directory with a trailing
                                // backslash, so GetFileCopy writes into the folder the user picked
                                // from.
                                epLocalPath = Path.GetDirectoryName(File) + "\\";
                                //【作業ﾌｫﾙﾀﾞ↔ﾛｰｶﾙﾌｫﾙﾀﾞ】
                                try
                                {
                                    // A file whose LockedOnComputer equals this machine's name is
                                    // skipped, leaving that local copy untouched; any error for
                                    // one file, including a null epFile, is swallowed so the loop
                                    // goes on with the next file.
                                    if (epFile.LockedOnComputer != System.Environment.MachineName)
                                    {
#pragma warning disable CS0618
                                        epFile.GetFileCopy(0, ref epTrue, ref epLocalPath, 1, null);
#pragma warning restore CS0618
                                    }
                                }
                                catch { }
                            }

                            // Rows are added only after every copy has been fetched, so AddFile
                            // reads the refreshed files.
                            GetFilePath_File(ofd);
                        }
                        else if (result == DialogResult.No)
                        {
                            GetFilePath_File(ofd);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    catch
                    {
                        // Fallback: on any vault error the picked files are still listed, read
                        // from disk as they are.
                        GetFilePath_File(ofd);
                    }
                }
                #endregion

                // Re-enables the buttons now that the grid may hold rows, and unchecks every row.
                InitControls();
            }
        }
        #endregion

        #region 作業フォルダ指定ボタン押下時
        /// <summary>
        /// [概 要] 作業フォルダ指定ボタン押下時の処理
        /// [引 数] object sender：オブジェクト
        /// [引 数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void btnFolderDesignation_Click(object sender, EventArgs e)
        {
            // Errors not handled inside, for example from Directory.GetFiles on the chosen path,
            // are shown with MSG_007 followed by the exception text.
            try
            {
                //【SWファイル選択ダイアログ】
                ArrayList aryFiles;

                // ダイアログ作成
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // ダイアログ設定
                fbd.Description = Resources.DLG_003;      //「確認対象フォルダを指定してください。」
                // RootFolder limits the tree to the desktop namespace; SelectedPath below then
                // preselects the root of the C: drive.
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                //フォルダ一覧のルートに表示するフォルダを取得または設定します。
                fbd.SelectedPath = "C:\\";
                //最初に選択するフォルダを設定します。
                fbd.ShowNewFolderButton = true;
                //新しいフォルダ作成ボタンを表示

                // ダイアログを開き、ユーザの応答を待つ
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    #region ① EPDM
                    // EPDM
                    if (swApp.GetAddInObject("{DD2533E5-1513-40D8-82B4-927790D0A895}") == null)
                    {
                        // Without the vault add-in the folder is scanned directly; GetFilesPath
                        // reads chkSubFolderTarget, which InitControls later clears, so every scan
                        // must come before that call.
                        aryFiles = GetFilesPath(fbd.SelectedPath);
                        if (0 < aryFiles.Count)
                        {
                            GetFilePath_Folder(aryFiles);
                        }
                    }
                    else
                    {
                        try
                        {
                            EdmVault5 EPDM = new EdmVault5();
                            IEdmFolder5 epFoleder = null;

                            // The vault name comes from the folder path; if GetVaultNameFromPath
                            // throws, the chosen folder's own name is tried as the vault name
                            // instead.
                            string sValue = "";
                            try
                            {
                                sValue = EPDM.GetVaultNameFromPath(fbd.SelectedPath);
                            }
                            catch
                            {
                                sValue = Path.GetFileName(fbd.SelectedPath);
                            }
#pragma warning disable CS0618
                            EPDM.LoginAuto(sValue, 0);
#pragma warning restore CS0618


                            DialogResult result;
                            // Same three answers as for single files: Yes refreshes from the
                            // vault, No scans the disk as it is, and Cancel leaves without
                            // scanning or calling InitControls.
                            result = MessageBox.Show(Resources.MSG_009 //「事前に最新化しますか？」
                                                    , Resources.DLG_005
                                                    , MessageBoxButtons.YesNoCancel
                                                    , MessageBoxIcon.Question
                                                    , MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes)
                            {
                                #region ① EPDM最新化
                                // With subfolders included, the refresh runs in two passes over
                                // the same vault tree: a COUNT pass that only counts files into
                                // FileMaxCount, then, once the user accepts that count, a GET pass
                                // that copies them.
                                if (chkSubFolderTarget.Checked) { 
                                    //▼対象ファイル数を取得
                                    epFoleder = null;
                                    epFoleder = EPDM.GetFolderFromPath(fbd.SelectedPath);

                                    // FileMaxCount is a field that EPDM_GetFile increments, so it
                                    // must be reset before each counting pass; otherwise counts
                                    // from an earlier folder choice would add up.
                                    FileMaxCount = 0;
                                    // The start folder's own files first, then the recursive walk
                                    // over every subfolder; together they cover the whole tree.
                                    EPDM_GetFile(epFoleder, "COUNT");
                                    EPDM_GetSubFolder(epFoleder, "COUNT");

                                    // The message is the count followed by MSG_010; any answer but
                                    // OK returns without copying, scanning or calling
                                    // InitControls.
                                    if (Message.ShowOKCancelMessage(Resources.DLG_005, FileMaxCount + Resources.MSG_010) == DialogResult.OK)
                                    { 
                                        // PF.Start and PF.Finish bracket only the copying pass,
                                        // not the counting pass.
                                        ProcessingForm PF = new ProcessingForm();
                                        PF.Start();
                                        EPDM_GetFile(epFoleder, "GET");
                                        EPDM_GetSubFolder(epFoleder, "GET");
                                        PF.Finish();
                                    }
                                    else return;
                                }
                                else
                                {
                                    // Without subfolders, only the files directly in the chosen
                                    // vault folder are copied, and no count or confirmation is
                                    // asked for.
                                    epFoleder = null;
                                    epFoleder = EPDM.GetFolderFromPath(fbd.SelectedPath);

                                    EPDM_GetFile(epFoleder, "GET");
                                }
                                #endregion

                                // The grid is filled from the local disk after the refresh, not
                                // from the vault listing, so it shows whatever GetFilesPath finds
                                // there.
                                aryFiles = GetFilesPath(fbd.SelectedPath);
                                if (0 < aryFiles.Count)
                                {
                                    GetFilePath_Folder(aryFiles);
                                }
                            }
                            else if (result == DialogResult.No)
                            {
                                aryFiles = GetFilesPath(fbd.SelectedPath);
                                if (0 < aryFiles.Count)
                                {
                                    GetFilePath_Folder(aryFiles);
                                }
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        catch {
                            // If any vault step throws, the folder is still scanned and listed
                            // from disk.
                            aryFiles = GetFilesPath(fbd.SelectedPath);
                            if (0 < aryFiles.Count)
                            {
                                GetFilePath_Folder(aryFiles);
                            }
                        }
                    }
                    #endregion

                    // Called last because it clears chkSubFolderTarget, which the scans above
                    // read.
                    InitControls();
                }
            }
            catch (Exception Ex)
            {
                Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_007 + Ex.Message);                        //「確認対象のパスが無効です」
            }
        }
        #endregion

        #region 削除ボタン押下時
        /// <summary>
        /// [概 要] 削除ボタン押下時の処理
        /// [引 数] object sender：オブジェクト
        /// [引 数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Counts removed rows so that an empty selection is reported to the user.
            int intCheckCount = 0;

            for (int i = 0; i < this.grdFileList.RowCount; i++)
            {
                // A check cell that was never touched holds null, so it is skipped before the cast
                // to bool.
                if (this.grdFileList.Rows[i].Cells[GrdFileListColName.COL_CHECK].Value != null)
                {
                    if ((bool)this.grdFileList.Rows[i].Cells[GrdFileListColName.COL_CHECK].Value == true)
                    {
                        // Removing row i shifts the later rows up by one, and i-- makes the loop
                        // look at index i again; with rows 0 and 1 checked, row 0 is removed, the
                        // old row 1 becomes row 0 and is removed on the next pass.
                        this.grdFileList.Rows.RemoveAt(i);
                        i--;
                        intCheckCount++;
                    }
                }
            }

            if (intCheckCount == 0)
            {
                // No row was checked, so the grid is unchanged and InitControls is not run.
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_002);             //「削除するデータにチェックを付けてください」
                return;
            }

            //操作可能か判定
            InitControls();
        }
        #endregion

        #region CSV出力ボタン押下時
        /// <summary>
        /// [概 要] CSV出力ボタン押下時の処理
        /// [引 数] object sender：オブジェクト
        /// [引 数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void btnCsv_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();

                //ファイル選択ダイアログ　設定
                sfd.FileName = string.Empty;
                sfd.InitialDirectory = "C:\\";    //Cドライブを指定
                sfd.Filter = Resources.DLG_004;      // 拡張子にCSVのみ表示

                // ダイアログを開き、ユーザの応答を待つ
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    //ファイル名が空の場合
                    if (string.IsNullOrEmpty(sfd.FileName)) { return; }

                    #region ① 入力チェック
                    // The folder part and the file-name part are validated separately by
                    // InputCheck before anything is written.
                    if (!InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(sfd.FileName))
                        || !InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(sfd.FileName)))
                    {
                        Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_003);
                        return;
                    }
                    #endregion

                    #region ② 拡張子確認
                    // The extension is lowered first, so "LIST.CSV" is accepted while a name with
                    // any other extension is rejected.
                    if (!".csv".Equals(Path.GetExtension(sfd.FileName).ToLower()))
                    {
                        Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_004);
                        return;
                    }
                    #endregion
                    
                    // CSV出力
                    SaveCsv(sfd.FileName);

                }
            }
            catch (Exception Ex)
            {
                // Errors from writing, for example an IOException from File.WriteAllText, end here
                // with MSG_005 followed by the exception text.
                Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_005 + Ex.Message);
            }
        }
        #endregion

        #region 閉じるボタン押下時
        /// <summary>
        /// [概 要] 閉じるボタン押下時の処理
        /// [引 数] object sender：オブジェクト
        /// [引 数] EventArgs e：イベント情報
        /// [戻り値] なし
        /// </summary> 
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region チェックボックスクリック時
        /// <summary>
        /// [概 要] チェックボックスクリック時の処理
        /// [引 数] bool status：チェック状態
        /// [戻り値] なし
        /// </summary> 
        void objTmp_OnCheckBoxClicked(bool status)
        {
            // Called by the select-all header cell installed in InitControls; sets every row's
            // check cell to the header's new state.
            foreach (DataGridViewRow row in grdFileList.Rows)
            {
                ((DataGridViewCheckBoxCell)(row.Cells[GrdFileListColName.COL_CHECK])).Value = status;
            }
            // Commits any cell edit still in progress after all values have been set.
            grdFileList.EndEdit();
        }
        #endregion

        #region 操作コントロール初期化
        /// <summary>
        /// [概 要] 操作コントロールの初期化
        /// [引 数] なし
        /// [戻り値] なし
        /// </summary> 
        private void InitControls()
        {
            //チェックボックス
            this.btnFileAdd.Enabled = true;
            // Resets the screen after each change: the add buttons, the subfolder option and Close
            // are always enabled, while Delete and CSV are enabled only when the grid has at least
            // one row.
            this.btnFolderDesignation.Enabled = true;
            this.chkSubFolderTarget.Enabled = true;
            // Clearing the subfolder option means each folder scan starts unchecked; callers must
            // finish any GetFilesPath call before coming here.
            this.chkSubFolderTarget.Checked = false;

            this.btnFolderDesignation.Enabled = true;

            //閉じるボタン
            this.btnClose.Enabled = true;

            //データが1件以上存在する場合
            if (0 < this.grdFileList.RowCount)
            {
                //削除ボタン
                this.btnDelete.Enabled = true;

                //CSV出力ボタン
                this.btnCsv.Enabled = true;

                //チェック列のチェックを外す
                for (int i = 0; i < this.grdFileList.RowCount; i++)
                {
                    // Unchecks every checked row, so after each add or delete all rows start
                    // unchecked; cells that hold null stay null.
                    if (this.grdFileList.Rows[i].Cells[GrdFileListColName.COL_CHECK].Value != null)
                    {
                        if ((bool)this.grdFileList.Rows[i].Cells[GrdFileListColName.COL_CHECK].Value == true)
                        {
                            this.grdFileList.Rows[i].Cells[GrdFileListColName.COL_CHECK].Value = false;
                        }
                    }
                }

                //カレントセル位置
                this.grdFileList.CurrentCell = this.grdFileList[(int)GrdFileListColNo.colCheck,0];
            }
            else
            {
                //削除ボタン
                this.btnDelete.Enabled = false;

                //CSV出力ボタン
                this.btnCsv.Enabled = false;
            }


            // イベントハンドラに用意した処理を登録する
            DataGridViewCheckBoxHeaderCell objTmp = new DataGridViewCheckBoxHeaderCell();
            
            // A new header cell is created on each call and wired to objTmp_OnCheckBoxClicked, so
            // clicking the header checks or unchecks all rows.
            objTmp.OnCheckBoxClicked += new DataGridViewCheckBoxHeaderCell.CheckBoxClickedHandler(objTmp_OnCheckBoxClicked);

            //開いているダイアログが有る場合のみ競合するため再設定
            colCheck.HeaderCell = objTmp;
            colCheck.HeaderText = string.Empty;
        }

        #endregion

        #region ファイル追加処理
        /// <summary>
        /// [概 要] ファイル追加処理
        /// [引 数] FileInfo file：ファイル情報
        /// [引 数] string filePath：ファイルパス
        /// [戻り値] なし
        /// </summary> 
        private void AddFile(FileInfo file, string filePath)
        {
            //レコードの生成
            grdFileList.RowCount = grdFileList.RowCount + 1;
            // Raising RowCount by one appends an empty row at the end; because AllowUserToAddRows
            // is off, the last row is that new row, which is filled below.
            DataGridViewRow row = grdFileList.Rows[grdFileList.RowCount - 1];

            #region ① ファイル名、フォルダパス
            row.Cells[GrdFileListColName.COL_FILE_NAME].Value = file.Name;
            row.Cells[GrdFileListColName.COL_FOLDER_PATH].Value = file.DirectoryName;
            #endregion

            #region ② ファイルの最終保存バージョン、保存履歴
            // The result of VersionHistory is cast to string[]; its last entry is read as the
            // latest save.
            string[] objVersion = (string[])swApp.VersionHistory(filePath);

            //■ 保存VersionErr時
            if (objVersion == null)
            {
                // When no history is returned, the version cell gets the DGV_001 text and the
                // history cell stays empty.
                row.Cells[GrdFileListColName.COL_LAST_SAVE_VERSION].Value = Resources.DGV_001;
                return;
            }

            //■ 最後の保存Versionを取得 → セルに格納
            row.Cells[GrdFileListColName.COL_LAST_SAVE_VERSION].Value = GetVersion(objVersion[objVersion.Length - 1]);
            
            //■ セルに画面側の保存履歴格納
            if (1 < objVersion.Length)
            {
                // A history combo is built only when there is more than one entry; a fresh combo
                // cell is placed in this row first, so each row keeps its own item list.
                DataGridViewComboBoxCell cmbCell = new DataGridViewComboBoxCell();
                row.Cells[GrdFileListColName.COL_SAVE_HISTORY] = cmbCell;
                setGridCombo(cmbCell, objVersion);
            }
            #endregion
        }
        #endregion

        #region ファイルバージョン取得処理
        /// <summary>
        /// [概　要] ファイルバージョン取得処理
        /// [引　数] string fileVersion：ファイルのバージョン
        /// [戻り値] string：取得したバージョン
        /// </summary> 
        private string GetVersion(string fileVersion)
        {
            #region 変数宣言
            // Maps one history entry to a release name: the text before "[" is parsed as an
            // integer and looked up in the inclusive ranges of arySwVer, whose columns are 0
            // (name), 1 (lowest) and 2 (highest). For "12000[...]" the row 11000..11999 fails and
            // 12000..12999 matches, giving "SOLIDWORKS 2019".
            int arrayClmNo = 0; //会社名格納場所
            int arrayFirst = 1; //最初のVersion格納場所
            int arrayLast = 2;  //最後のVersion格納場所

            // Stays empty when no range matches, for example for a number below 44.
            string retVersion = string.Empty; //格納会社名
            #endregion
            
            #region バージョン整合
            // The entry must contain "["; otherwise IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            fileVersion = fileVersion.Substring(0, fileVersion.IndexOf("[")); //グリッドに表示するためSW仕様Ver切り捨て
            
            // The loop stops before the last row because that row's upper bound is string.Empty
            // rather than an int, and the (int) cast would fail on it; the last row is handled
            // after the loop.
            for (int i = 0; i < arySwVer.GetLength(0) - 1; i++)
            {
                //SWVerが、arySwVerの最低～最高Versionの範囲内である場合
                if ((int)arySwVer[i, arrayFirst] <= int.Parse(fileVersion) && (int)arySwVer[i, arrayLast] >= int.Parse(fileVersion))
                {
                    //return値に会社名格納→ループ抜ける
                    retVersion = arySwVer[i, arrayClmNo].ToString();
                    // The ranges are contiguous and do not overlap, so the first match is the only
                    // one.
                    break;
                }
            }

            //範囲外時
            {
                //最新版 ≦ Version → つまり最新版以上の場合
                if ((int)arySwVer[arySwVer.GetLength(0) - 1, arrayFirst] <= int.Parse(fileVersion))
                {
                    //最新版 ＝ Version
                    if ((int)arySwVer[arySwVer.GetLength(0) - 1, arrayFirst] == int.Parse(fileVersion))
                    {
                        //return値に会社名格納
                        retVersion = arySwVer[arySwVer.GetLength(0) - 1, arrayClmNo].ToString();
                    }
                    else
                    {
                        //return値に不明を格納
                        retVersion = Resources.DGV_001; //不明
                    }
                }
            }
            #endregion

            // The block before this return handles numbers at or above the last row's lowest
            // value: exactly 13000 gives "SOLIDWORKS 2020", and anything higher, such as 13500,
            // gives the DGV_001 text; numbers from 44 to 12999 keep the name found in the loop.
            return retVersion;
        }
        #endregion

        #region グリッドクェリ設定
        /// <summary>
        /// [概　要] グリッドクェリの設定
        /// [引　数] DataGridViewComboBoxCell cmbCell：コンボボックスセル
        /// [引　数] string[] aryFileVer：保存版候補
        /// [戻り値] なし
        /// </summary> 
        private void setGridCombo(DataGridViewComboBoxCell cmbCell, string[] aryFileVer)
        {
            // Builds one combo item per history entry, made of the release name from GetVersion
            // plus a date; entries whose year is 0 are left out, and the first item is then set as
            // the cell value.
            string retVersion = string.Empty;
            string retDay = string.Empty;
            int startIndex = 0;
            int endIndex = 0;

            //各Ｖｅｒの保存配列から保存Ver取得
            for (int verAry = 0; verAry < aryFileVer.Length; verAry++)
            {
                //保存VerからSW会社情報整形
                retVersion = GetVersion(aryFileVer[verAry].ToString());

                //保存Ver取得
                startIndex = aryFileVer[verAry].ToString().IndexOf("[") + 1;
                //SW保存Ver末が","✔SW2016 or "]"✔SW2011
                if (0 <= aryFileVer[verAry].ToString().IndexOf(","))
                { endIndex = aryFileVer[verAry].ToString().IndexOf(","); }
                else { endIndex = aryFileVer[verAry].ToString().IndexOf("]"); }
                // The date part sits between "[" and the first ",", or between "[" and "]" if
                // there is no comma; for "12000[2019/45,...]" or "12000[2019/45]" retDay becomes
                // "2019/45".
                retDay = aryFileVer[verAry].ToString().Substring(startIndex, endIndex - startIndex);

                //保存成功日の整形（日数追加）
                startIndex = retDay.IndexOf("/") + 1;
                // endIndex now marks the "/" and startIndex the first character after it, so the
                // text before the slash is the year and the text after it is a day count.
                endIndex = retDay.IndexOf("/");

                // SW年がなかった場合は登録不要
                if (int.Parse(retDay.Substring(0, endIndex)) != 0)
                {
                    // The date is January 1 of that year plus the day count: "2019/45" gives
                    // 2019/01/01 plus 45 days, which is 2019/02/15.
                    DateTime retDate = new DateTime(int.Parse(retDay.Substring(0, endIndex)), 1, 1);
                    retDate = retDate.AddDays(int.Parse(retDay.Substring(startIndex)));
                    // In the "yyyy/MM/dd" format the "/" is replaced by the current culture's date
                    // separator.
                    cmbCell.Items.Add(retVersion + " " + retDate.ToString("yyyy/MM/dd"));
                }
                
            }

            //コンボボックスの初期値に配列宣言位置【0】を当てる
            cmbCell.Value = cmbCell.Items[0];
        }
        #endregion

        #region ファイル取得
        /// <summary>
        /// [概　要] ファイルパスの取得(ファイルを指定した場合)
        /// [引　数] OpenFileDialog ofd：ファイルオープンダイアログ
        /// [戻り値] なし
        /// </summary>
        private void GetFilePath_File(OpenFileDialog ofd)
        {
            //選択したファイルを回す
            foreach (string fileName in ofd.FileNames)
            {
                //FileInfo生成
                FileInfo objFile = new FileInfo(fileName);

                // Each selected path is added in the order FileNames returns it; AddFile reads the
                // name and folder from the FileInfo and the history from the path.
                if (objFile != null)
                {
                    AddFile(objFile, fileName);
                }
            }
        }
        /// <summary>
        /// [概　要] ファイルパスの取得(フォルダを指定した場合)
        /// [引　数] ArrayList arySwFiles：ファイルパス
        /// [戻り値] なし
        /// </summary>
        private void GetFilePath_Folder(ArrayList arySwFiles)
        {
            // 取得したファイルを回す
            foreach (string fileName in arySwFiles)
            {
                // FileInfo生成
                FileInfo objFile = new FileInfo(fileName);
                // The same per-path step for the list built by GetFilesPath, which holds
                // assemblies first, then parts, then drawings.
                if (objFile != null)
                {
                    AddFile(objFile, fileName);
                }
            }
        }
        #endregion

        #region EPDMファイル更新
        /// <summary>
        /// [概　要] ローカルファイルを更新する。
        /// [引　数] IEdmFolder5 epFoleder：EPDMVaultフォルダ
        /// [引　数] string type：判定
        /// [戻り値] なし
        /// </summary>
        private void EPDM_GetFile(IEdmFolder5 epFoleder, string type)
        {
            
            // Walks the files directly in one vault folder using the position pattern:
            // GetFirstFilePosition, then GetNextFile until the position is null. type selects the
            // work: "COUNT" only adds to FileMaxCount, "GET" copies each file to the folder's
            // LocalPath, and any other string just walks.
            IEdmFile5 epFile;//初期化ダメ
            IEdmPos5 epPos = epFoleder.GetFirstFilePosition();
            while (!epPos.IsNull)
            {
                // Fresh by-ref arguments for GetFileCopy on each file.
                object epTrue = 0;
                object epLocalPath = 0;
                epFile = epFoleder.GetNextFile(epPos);

                #region 対象件数取得
                if (type == "COUNT") {
                    FileMaxCount++;
                }
                #endregion

                #region EPDM取得
                if (type == "GET") {
                    // Files are copied into the vault folder's LocalPath with a trailing
                    // backslash.
                    epLocalPath = epFoleder.LocalPath + "\\";
                    //【作業ﾌｫﾙﾀﾞ↔ﾛｰｶﾙﾌｫﾙﾀﾞ】
                    try {
                        // As for single files, files locked on this machine are skipped, and an
                        // error for one file is swallowed so the rest are still fetched.
                        if (epFile.LockedOnComputer != System.Environment.MachineName) {
#pragma warning disable CS0618
                            epFile.GetFileCopy(0, ref epTrue, ref epLocalPath, 1, null);
#pragma warning restore CS0618
                        }
                    }
                    catch { }
                }
                #endregion
            }

        }
        /// <summary>
        /// [概　要] ローカルファイルを更新する。(再帰呼出)
        /// [引　数] IEdmFolder5 epFolder：EPDMVaultフォルダ
        /// [引　数] string type：判定
        /// [戻り値] なし
        /// </summary>
        private void EPDM_GetSubFolder(IEdmFolder5 epFolder, string type) {
            //始点取得
            IEdmFolder5 epFolderSub;//初期化ダメ
            // Depth-first walk: for each direct subfolder its files are handled, then its own
            // subfolders by recursion, so every level below the start folder is covered. The start
            // folder's own files are not handled here; the caller passes that folder to
            // EPDM_GetFile first.
            IEdmPos5 epPosFolder = epFolder.GetFirstSubFolderPosition();

            while (!epPosFolder.IsNull)
            {
                //取得
                epFolderSub = epFolder.GetNextSubFolder(epPosFolder);
                EPDM_GetFile(epFolderSub, type);
                EPDM_GetSubFolder(epFolderSub, type);
            }
        }
        #endregion

        #region 作業フォルダからファイルパス（SWアセンブリファイル、SWパーツファイル、SW図面ファイル）を取得する処理
        /// <summary>
        /// [概　要] 作業フォルダからファイルパス（SWアセンブリファイル、SWパーツファイル、SW図面ファイル）を取得する処理
        /// [引　数] string folderPath：フォルダパス
        /// [戻り値] ArrayList：ファイル
        /// </summary> 
        /// <returns>取得したファイル</returns>
        private ArrayList GetFilesPath(string folderPath)
        {
            // Collects the three SOLIDWORKS file types from the folder, including subfolders when
            // chkSubFolderTarget is checked, then drops names starting with "~".
            string[] arySwASemFiles;
            string[] arySwPartFiles;
            string[] arySwDrawFiles;
            ArrayList aryFiles = new ArrayList();

            System.IO.SearchOption opSearch;

            //検索オプションの設定
            if (chkSubFolderTarget.Checked)
            {
                //サブフォルダを対象とする場合
                opSearch = System.IO.SearchOption.AllDirectories;
            }
            else
            {
                //サブフォルダを対象としない場合
                opSearch = System.IO.SearchOption.TopDirectoryOnly;
            }

            //アセンブリファイルのパスを取得
            arySwASemFiles = System.IO.Directory.GetFiles(
                folderPath, ASEM_EXT, opSearch);
            //パートファイルのパスを取得
            arySwPartFiles = System.IO.Directory.GetFiles(
                folderPath, PART_EXT, opSearch);
            //図面ファイルのパスを取得
            arySwDrawFiles = System.IO.Directory.GetFiles(
                folderPath, DRAW_EXT, opSearch);

            aryFiles.Clear();
            //ファイルパスの追加
            aryFiles.AddRange(arySwASemFiles);
            aryFiles.AddRange(arySwPartFiles);
            aryFiles.AddRange(arySwDrawFiles);
            // ChkFiles edits the list in place, so the returned list already lacks those names.
            ChkFiles(aryFiles);
            return aryFiles;
        }
        /// <summary>
        /// [概　要] ファイルパスリストから編集中のファイルを削除する処理
        /// [引　数] ArrayList aryChkFiles：対象ファイル
        /// [戻り値] なし
        /// </summary> 
        private void ChkFiles(ArrayList aryChkFiles)
        {
            // Files whose name starts with "~" are taken out; only the file-name part from
            // Path.GetFileName is tested, so a folder whose name starts with "~" does not matter.
            for (int i = 0; i < aryChkFiles.Count; i++)
            {
                if (Path.GetFileName(aryChkFiles[i].ToString()).StartsWith("~"))
                {
                    //編集中のファイルの場合は配列から要素を削除
                    aryChkFiles.Remove(aryChkFiles[i]);
                    // Remove takes the first equal element, which in a path list from one scan is
                    // element i; i-- then re-examines that index, which now holds the next path.
                    i--;
                }
            }
        }

        #endregion

        #region CSV出力
        /// <summary>
        /// [概　要] CSV出力
        /// [引　数] string filePath：ファイルパス
        /// [戻り値] なし
        /// </summary> 
        private void SaveCsv(string filePath)
        {
            //行ごと処理
            List<string> rowInfo = new List<string>();
            // Writes one CSV line per grid row, with no header line: columns 1 to 3 (file name,
            // folder, release) become the first three fields, followed by every item of the
            // history combo as further fields, so rows with history have more fields than rows
            // without.
            StringBuilder sb = new StringBuilder();

            //グリッドの行を処理して内容を作る
            foreach (DataGridViewRow row in grdFileList.Rows)
            {
                // rowInfo is reused across rows, so it is cleared at the start of each row.
                rowInfo.Clear();

                //列ごと処理
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Check column 0 is left out, and column 4 is handled separately below.
                    if ((int)GrdFileListColNo.colCheck < cell.ColumnIndex
                        && (int)GrdFileListColNo.colLastHistory > cell.ColumnIndex) {
                        if (cell.Value == null)
                        {
                            // An empty value still writes an empty quoted field, which keeps the
                            // following fields in their places.
                            rowInfo.Add(CsvEncode(string.Empty));
                        }
                        else
                        {
                            rowInfo.Add(CsvEncode(cell.Value.ToString()));
                        }
                    }
                    // Cells in colLastHistory are combo cells because the column is a
                    // DataGridViewComboBoxColumn; a row without history has no items and adds no
                    // fields.
                    if ((int)GrdFileListColNo.colLastHistory == cell.ColumnIndex)
                    {
                        //保存暦
                        foreach (string strFileVersion in ((DataGridViewComboBoxCell)cell).Items)
                        {
                            rowInfo.Add(CsvEncode(strFileVersion));
                        }
                    }
                }

                // Fields are joined with commas, and AppendLine ends each row with
                // Environment.NewLine.
                sb.AppendLine(string.Join(",", rowInfo.ToArray()));
            }

            // WriteAllText replaces any existing file; the text is encoded as Shift_JIS.
            File.WriteAllText(filePath, sb.ToString(), Encoding.GetEncoding("shift_jis"));

            Message.ShowOKMessage(Resources.DLL_NAME, Resources.MSG_006);
        }
        /// <summary>
        /// [概　要] エスケープ処理
        /// [引　数] string strTarget：入力値
        /// [戻り値] string：出力値
        /// </summary> 
        private string CsvEncode(string strTarget)
        {
            // Every field is quoted and inner quotes are doubled, so a"b becomes "a""b" and commas
            // or quotes in paths stay inside one field.
            return "\"" + strTarget.Replace("\"", "\"\"") + "\"";
        }
        #endregion

    }
}
