/*
 * Lets the user pick SolidWorks assembly files into a grid and, on OK, runs each checked row
 * through ExecuteGrid and ExecuteRow. For one assembly, ExecuteRow opens the vault holding the
 * file and lists every vault file that has a named workflow state. If the assembly's own name is
 * already in that list, the row is refused. Otherwise GetReplaceInfo walks its external references
 * recursively and records which referenced file names should point at an existing vault copy;
 * RenameDupFiles then prefixes those local files with a timestamp, ReplaceDupeFiles rewrites the
 * references, FileCheckIn attempts the check-in, and drawings and external references optionally
 * follow. The vault, file list, replacement map, rename list, base-name list and row message
 * buffer are shared fields reset per row, while the logger lives for one OK click, so these
 * helpers only work inside btnOk_Click after CreateLogger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using EPDM.Interop.epdm;

using BRIVIMEX.ES.EPDM.Common;
using Message = BRIVIMEX.ES.EPDM.Common.Message;

using SolidWorks.Interop.swdocumentmgr;

namespace BRIVIMEX.ES.EPDM.AutoCheckIn
{
    /// <summary>
    /// AutoCheckIn Form
    /// </summary>
    public partial class FrmAutoCheckIn : Form
    {
        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmAutoCheckIn(string docLicenseKey)
        {
            // The license key from the caller is kept in swDocLicenseKey before the designer
            // controls are built.
            swDocLicenseKey = docLicenseKey;
            InitializeComponent();
        }
        #endregion

        #region 列挙体

        /// <summary>
        /// VaultFile情報格納用構造体
        /// </summary>
        private struct sctVaultFileInfo
        {
            /// <summary>
            /// Name as the vault reports it; ContainsVaultFiles and CheckVaultMultiFiles compare it
            /// against reference file names, ignoring case.
            /// </summary>
            public string FileName;
            /// <summary>
            /// Local path resolved through the folder the file was found in; GetReplaceInfo stores
            /// it as the new reference path for a matching file name.
            /// </summary>
            public string FilePath;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="_rootFolderId"></param>
            /// <param name="_fileInfo"></param>
            public sctVaultFileInfo(int _rootFolderId, IEdmFile5 _fileInfo)
            {
                // Both values are read once here, so lstVaultFiles holds what the vault reported
                // while CollectVaultFilesTree walked it.
                this.FileName = _fileInfo.Name;
                FilePath = _fileInfo.GetLocalPath(_rootFolderId);
            }
        }
        #endregion

        #region プライベートメンバ変数

        private string swDocLicenseKey;

        /// <summary>
        /// Document manager created per row in ExecuteRow; GetReplaceInfo and CheckInExtRef use it
        /// and need it set before they run.
        /// </summary>
        private SwDMApplication swDMApp;

        /// <summary>
        /// Created by CreateLogger at the start of each OK click and cleared in that click's
        /// finally block, so every private method that logs may run only inside btnOk_Click.
        /// </summary>
        private Logger logger;

        /// <summary>
        /// Vault connection opened by CollectVaultFiles for the current row and released in
        /// ExecuteRow's finally block; every vault helper relies on it being set during that
        /// window.
        /// </summary>
        private EdmVault5 vault;

        /// <summary>
        /// Vaultファイルの中のAssemblyファイル一覧を取得
        /// </summary>
        private List<sctVaultFileInfo> lstVaultFiles;

        /// <summary>
        /// メッセージ格納用StringBuilder
        /// </summary>
        private StringBuilder sbRowMessage;

        /// <summary>
        /// 品名置き換えであるアセンブリ => 重複ファイル情報 + Vault側に存在するファイル情報 
        /// </summary>
        private Dictionary<String, Dictionary<String, String>> dicReplaceInfo;

        /// <summary>
        /// リネーム対象パス一覧
        /// </summary>
        private List<String> lstRenameFilePath;

        /// <summary>
        /// 拡張参照一覧
        /// </summary>
        private List<String> lstExtRefNames;

        #endregion

        #region イベント

        /// <summary>
        /// フォームロード
        /// </summary>
        private void FrmAutoCheckIn_Load(object sender, EventArgs e)
        {
            // グリッドを初期化
            this.dgvMain.Rows.Clear();
        }

        /// <summary>
        /// アセンブリ選択ボタンクリック
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still being edited so it is not lost; SuspendLayout is
            // paired with ResumeLayout in the finally block.
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {
                // An empty list means the dialog was cancelled or a chosen file failed validation;
                // no row is added in either case.
                List<string> lstFiles = GetOpenFileNameAssembly( );
                if (lstFiles.Count.Equals(0))
                {
                    return;
                }

                FileInfo objInfo;
                foreach (string strFilename in lstFiles)
                {
                    objInfo = new FileInfo(strFilename);
                    // Each file becomes one row showing its name and folder, checked by default.
                    // Picking the same file again adds a second row, which ValidGrid rejects when
                    // both are checked.
                    dgvMain.Rows.Add(1);
                    dgvMain[this.colFileName.Index, dgvMain.RowCount - 1].Value = objInfo.Name;
                    dgvMain[this.colPath.Index, dgvMain.RowCount - 1].Value = objInfo.DirectoryName;
                    dgvMain[this.colCheck.Index, dgvMain.RowCount - 1].Value = true;
                    // Tag holds the full path; ValidGrid and ExecuteGrid read it back with a
                    // string cast, so rows must come from here.
                    dgvMain.Rows[dgvMain.RowCount - 1].Tag = strFilename;
                }
            }
            catch (Exception ex)
            {
                // A failure while adding rows leaves any rows already added in the grid.
                Message.ShowErrorMessage(
                    Properties.Resources.APP_003,
                    Properties.Resources.MSG_033 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }

        }

        /// <summary>
        /// すべて選択ボタンクリック
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            // Marks every row, so all of them are processed by OK or removed by Delete.
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                row.Cells[this.colCheck.Index].Value = true;
            }
        }

        /// <summary>
        /// すべて解除ボタンクリック
        /// </summary>
        private void btnUnselAll_Click(object sender, EventArgs e)
        {
            // With every check cleared, ValidGrid finds no checked row and OK stops with its
            // no-selection warning.
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                row.Cells[this.colCheck.Index].Value = false;
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();
            // Rows are gathered first and removed afterwards, because removing from Rows inside
            // the foreach over Rows would break the enumeration.
            List<DataGridViewRow> lstDeleteRows = new List<DataGridViewRow>();

            try
            {
                foreach (DataGridViewRow row in this.dgvMain.Rows)
                {
                    if (row.IsNewRow) { continue; }

                    // Only a check cell holding true marks a row for deletion; a null value is
                    // skipped.
                    if (row.Cells[this.colCheck.Index].Value != null
                        && (bool)row.Cells[this.colCheck.Index].Value)
                    {
                        lstDeleteRows.Add(row);
                    }
                }
                if (lstDeleteRows.Count.Equals(0))
                {
                    return;
                }
                // With no checked rows the method has already returned, so the confirmation is
                // asked only when something would be removed.
                if (Message.ShowYesNoMessage(
                    Properties.Resources.APP_003, Properties.Resources.MSG_034) == DialogResult.Yes)
                {
                    foreach (DataGridViewRow row in lstDeleteRows)
                    {
                        this.dgvMain.Rows.Remove(row);
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(
                    Properties.Resources.APP_003,
                    Properties.Resources.MSG_035 + ex.Message);
            }
            finally
            {
                this.dgvMain.ResumeLayout();
            }

        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so ValidGrid and ExecuteGrid see the current check
            // values.
            this.dgvMain.EndEdit();
            this.dgvMain.SuspendLayout();

            try
            {

                // ValidGrid shows its own warning and marks the offending row, so a false result
                // only ends the click.
                if (!ValidGrid())
                {
                    return;
                }

                // カーソルを砂時計にする
                this.Cursor = Cursors.WaitCursor;
                // Each click gets a fresh logger and log file; it must exist before ExecuteGrid
                // because every step of the run writes through it.
                CreateLogger();

                
                // 処理実行
                ExecuteGrid();

            }
            catch (Exception ex)
            {

                // Failures in validation, logger creation or the grid loop land here; errors
                // inside one row are caught by ExecuteRow and shown as that row's error text
                // instead.
                Message.ShowErrorMessage(
                    Properties.Resources.APP_003,
                    Properties.Resources.MSG_036 + ex.Message);
            }
            finally
            {
                // Dropping the logger makes the next click create a new log file.
                if (logger != null)
                {
                    logger = null;
                }
                this.Cursor = Cursors.Default ;
                this.dgvMain.ResumeLayout();
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 拡張参照のチェックイン
        /// </summary>
        /// <param name="strPath"></param>
        private void CheckInExtRef(string strPath)
        {

            // Lists the assembly's external references with the document manager and tries to
            // check in each of them plus the assembly itself.
            SwDMSearchOption mySwDMSearchOption = swDMApp.GetSearchOptionObject();
            object objExternalRef = null;
            object varFileStatus = null;
            IEdmFolder5 objEdmFolder;
            IEdmFile5 objEdmFile = null;

            ISwDMDocument8 swDmDoc =
                DmUtility.GetISwDmDocument8(Properties.Resources.APP_003, swDMApp, strPath, SwDmDocumentType.swDmDocumentAssembly, true);
            swDmDoc.CloseDoc( );

            // Limits the search to external references only.
            mySwDMSearchOption.SearchFilters = (int)SwDmSearchFilters.swDmSearchExternalReference;

            // 拡張参照ファイルのインスタンスを取得
            objExternalRef = swDmDoc.GetAllExternalReferences2(mySwDMSearchOption, out varFileStatus);

            // 拡張参照がなければ正常終了
            if (objExternalRef == null)
            {
                // With no external references nothing is checked in here; FileCheckIn has already
                // handled the assembly.
                return;
            }

            // The array grows by one slot so the assembly's own path is handled in the same loop.
            // Example: two references become a three-element array with strPath last.
            string[] arrSwDmExtRefs = (string[])objExternalRef;
            Array.Resize<string>(ref arrSwDmExtRefs, arrSwDmExtRefs.Length + 1);

            // 自分を変換する分を加える
            arrSwDmExtRefs[arrSwDmExtRefs.Length - 1] = strPath;

            foreach (string strAssyFile in arrSwDmExtRefs)
            {
                // TryCheckIn with onlyAppend false and checkUser true: files already in a state
                // are checked in too, but only when locked by the logged-in user on this computer.
                // A null file returns false, and an unlock failure throws the MSG_039 message up
                // to ExecuteRow, failing the row.
                objEdmFile = vault.GetFileFromPath(strAssyFile, out objEdmFolder);
                this.TryCheckIn(objEdmFile, false, true);
            }
        }

        /// <summary>
        /// 図面のチェックイン
        /// </summary>
        /// <param name="strPath"></param>
        private void CheckInDrawing(string strPath)
        {
            // Searches only the assembly's own folder, not subfolders, for drawings whose base
            // name was collected in lstExtRefNames by GetReplaceInfo.
            string strFolderPath = new FileInfo(strPath).DirectoryName;
            // Both sides are compared upper-cased, so .SLDDRW and .slddrw both match.
            string strExtDrawing = ".slddrw".ToUpper ();
            List<string> lstDrawFiles = new List<string>( );
            foreach (string strFullName in System.IO.Directory.GetFiles(strFolderPath))
            {
                FileInfo objFileInfo = new FileInfo(strFullName);
                if (!objFileInfo.Extension.ToUpper().Equals(strExtDrawing))
                {
                    continue;
                }
                string strDrawingName = objFileInfo.Name;
                // Cuts at the last dot when a dot appears after the first character. Example:
                // "A100.SLDDRW" becomes "A100", matching an assembly or part named A100.
                if (strDrawingName.IndexOf('.') > 0)
                {
                    strDrawingName = strDrawingName.Substring(0, strDrawingName.LastIndexOf('.'));
                }

                // List.Contains compares exactly, so case must match here, unlike the vault name
                // lookups.
                if (lstExtRefNames.Contains(strDrawingName))
                {
                    lstDrawFiles.Add(strFullName);
                }

            }

            if (lstDrawFiles.Count.Equals(0))
            {
                return;
            }

            foreach (string strDrawingFile in lstDrawFiles)
            {
                IEdmFolder5 objEdmFolder;
                IEdmFile5 objEdmFile = vault.GetFileFromPath(strDrawingFile, out objEdmFolder);

                // onlyAppend true skips drawings that already have a state; an exception from
                // TryCheckIn is not caught here and fails the row.
                this.TryCheckIn(objEdmFile, true, true);
            }
        }

        /// <summary>
        /// ファイルのチェックイン
        /// </summary>
        /// <param name="strPath"></param>
        private void FileCheckIn(string strPath)
        {
            string strDir = new FileInfo(strPath).DirectoryName;

            // チェックイン
            IEdmFolder5 objEdmFolder;
            // Looks the assembly up by its local path in the vault opened for this row.
            IEdmFile5 objEdmFile = vault.GetFileFromPath(strPath, out objEdmFolder);

            // onlyAppend true and checkUser false: the assembly is checked in only when locked and
            // not yet in a state, without comparing the lock owner.
            if (objEdmFile != null)
            {
                try
                {
                    this.TryCheckIn(objEdmFile, true, false );
                }
                catch (Exception ex)
                {
                    // A failed check-in is only logged, so ExecuteRow continues and can still mark
                    // the row as successful.
                    this.logger.WriteLog(Properties.Resources.MSG_037 + ex.Message);
                }
            }
            // The completion line and folder refresh run even when the vault did not return the
            // file.
            logger.WriteLog(Properties.Resources.MSG_038 + strPath);
            vault.RefreshFolder(strDir);
        }

        /// <summary>
        /// アセンブリの参照先を置き換えるメソッド
        /// </summary>
        private void ReplaceDupeFiles()
        {

            // For each assembly key in dicReplaceInfo, opens its raw reference table, rewrites
            // every reference whose file name is a key of the inner map to the vault path stored
            // as its value, and writes the table back.
            IEdmRawReferenceMgr rawRefMgr = (IEdmRawReferenceMgr)vault.CreateUtility(EdmUtility.EdmUtil_RawReferenceMgr);
            EdmRawReference[] arrResult = null;

            String strOriginalIncludePath = String.Empty;
            // Records whether Open succeeded so the finally block closes only an opened reference
            // set.
            Boolean blnIsOpenRawRef = false;

            // One pass per assembly key gathered by GetReplaceInfo, including nested assemblies
            // reached through its recursion.
            foreach (KeyValuePair<String, Dictionary<String, String>> kvAssyPathStockageInfo in this.dicReplaceInfo)
            {
                // The try has only a finally, so an exception from Open, GetReferences or
                // UpdateReferences ends the loop and reaches ExecuteRow's catch after the close
                // and collection below.
                try
                {
                    // アセンブリのパスが入ってくる
                    if (blnIsOpenRawRef = rawRefMgr.Open(kvAssyPathStockageInfo.Key))
                    {
                         
                        //　アセンブリに登録されている参照一覧を取得する
                        rawRefMgr.GetReferences(ref arrResult);

                        //　取得した参照情報でループして、ファイル名がキーの中にあったら、バリューの値で置き換える
                        //Value部分にボルトのパスが渡っていることが前提
                        for (int i = 0; i < arrResult.Length; i++)
                        {
                            // The element is edited on a local copy and written back with
                            // SetValue, so the array given to UpdateReferences carries the new
                            // path.
                            EdmRawReference evalueInfo = (EdmRawReference)arrResult.GetValue(i);
                            
                            //参照になるファイル情報
                            String strFileName = new FileInfo(evalueInfo.mbsIncludePath).Name;

                            // Matching is by file name only, whatever folder the reference points
                            // to; the dictionary lookup is case-sensitive. Example: a reference
                            // ending in B.sldprt matches key "B.sldprt" but not "b.SLDPRT".
                            if (kvAssyPathStockageInfo.Value.ContainsKey(strFileName))
                            {

                                //置換前のパスを保存する
                                strOriginalIncludePath = evalueInfo.mbsIncludePath;

                                // キーの中に参照情報のファイル名が含んでいたら置き換える
                                evalueInfo.mbsIncludePath = kvAssyPathStockageInfo.Value[strFileName];

                                //配列の参照を編集した値で更新
                                arrResult.SetValue(evalueInfo, i);
                                //Log用出力
                                this.logger.WriteLog(Properties.Resources.LOG_001 + strOriginalIncludePath);
                                // Old and new paths are logged as a pair for every replaced
                                // reference.
                                this.logger.WriteLog(Properties.Resources.LOG_002 + evalueInfo.mbsIncludePath);
                            }
                        }

                        //　置き換えたアセンブリ参照情報配列の内容を参照情報に反映する
                        rawRefMgr.UpdateReferences(arrResult);
                        //　参照情報を閉じる
                        rawRefMgr.Close();
                    }
                }
                finally
                {
                    // Closes only a reference set that Open reported as opened.
                    if (blnIsOpenRawRef) rawRefMgr.Close();
                    // Forces a collection and waits for finalizers after each assembly, so
                    // wrappers released in the pass are finalized before the next Open.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }

            // Marks the end of the replacement phase in the log.
            this.logger.WriteLog(Properties.Resources.LOG_003 );
            this.logger.WriteLog("===============================");
        }

        /// <summary>
        /// 重複ファイルをリネーム
        /// </summary>
        private void RenameDupFiles()
        {

            // Renames each path in lstRenameFilePath through the vault by adding a timestamp
            // prefix to its name.
            IEdmFolder5 objEdmFolder;
            IEdmFile6 objEdmFile;

            // One timestamp, to the minute, is shared by every rename in the pass. Example:
            // B.sldprt becomes yyyyMMddHHmm_B.sldprt with the current minute filled in.
            String strTimeString = System.DateTime.Now.ToString("yyyyMMddHHmm");

            this.logger.WriteStartLog(Properties.Resources.LOG_004);

            // Paths come from GetReplaceInfo: referenced files whose name matches a vault file but
            // which have no state themselves.
            foreach (String strAssyPath in this.lstRenameFilePath)
            {
                String strOldFileName = new FileInfo(strAssyPath).Name;

                objEdmFile = (IEdmFile6)vault.GetFileFromPath(strAssyPath, out objEdmFolder);
                // Files the vault does not return are skipped without a log line.
                if (objEdmFile != null)
                {
                    // Only a prefix is added, so the extension is kept; the form's handle is
                    // passed as the parent window.
                    objEdmFile.RenameEx(this.Handle.ToInt32(), strTimeString + "_" + strOldFileName, 0);

                    this.logger.WriteLog(strOldFileName + " → " + strTimeString + "_" + strOldFileName);
                }
            }


            this.logger.WriteLog("===============================");
        }

        /// <summary>
        /// 置き換え用情報を取得する
        /// </summary>
        /// <param name="strPath">置き換え対象アセンブリフルパス</param>
        /// <returns>情報取得成功:True  失敗:False</returns>
        private Boolean GetReplaceInfo(String strPath)
        {

            // Walks one assembly's external references. A reference whose name is in lstVaultFiles
            // but which itself has no state gets a mapping in dicReplaceInfo (assembly path, then
            // reference file name, then vault path) and goes into lstRenameFilePath; a reference
            // not in the list is followed further only when it is an assembly. Returns false when
            // a name occurs more than once in the vault or a nested call fails.
            SwDMSearchOption mySwDMSearchOption = swDMApp.GetSearchOptionObject();
            object objExternalRef = null;
            object varFileStatus = null;
            IEdmFolder5 objEdmFolder;
            IEdmFile5 objEdmFile = null;
            string strFileName;
            int intVaultFileIndex;
            Dictionary<String, String> dicReplaceExtRefInfo = null;
            String strDocChk;

            // File name of the assembly, used below to store its base name for CheckInDrawing.
            String strAssyName = new FileInfo(strPath).Name;

            //SolidWorksインスタンスの生成処理
            ISwDMDocument8 swDmDoc =
                DmUtility.GetISwDmDocument8(Properties.Resources.APP_003, swDMApp, strPath, SwDmDocumentType.swDmDocumentAssembly, true);
            swDmDoc.CloseDoc();

            // Limits the search to external references only.
            mySwDMSearchOption.SearchFilters = (int)SwDmSearchFilters.swDmSearchExternalReference;

            // 拡張参照ファイルのインスタンスを取得
            objExternalRef = swDmDoc.GetAllExternalReferences2(mySwDMSearchOption, out varFileStatus);

            // 拡張参照がなければ正常終了
            if (objExternalRef == null)
            {
                // Returns false when no external references are found; for the top-level assembly
                // ExecuteRow then stops the row, and inside the recursion the parent call returns
                // false too.
                return false;
            }

            //拡張参照配列
            string[] arrSwDmExtRefs = (string[])objExternalRef;

            //図面ファイル用に拡張子を除いたアセンブリ名を格納
            if (!lstExtRefNames.Contains(strAssyName.Substring(0, strAssyName.LastIndexOf('.'))))
            {
                // strAssyName always has an extension here, since top-level paths pass the .sldasm
                // check in GetOpenFileNameAssembly and recursion happens only for .SLDASM
                // references.
                this.lstExtRefNames.Add(strAssyName.Substring(0, strAssyName.LastIndexOf('.')));
            }

            // Each reference is checked in turn; the first duplicate name or failed nested call
            // ends the method with false, leaving entries already added for this row in place.
            foreach (string strAssyFile in arrSwDmExtRefs)
            {
                strFileName = new FileInfo(strAssyFile).Name;
                // Same base-name rule as CheckInDrawing. Example: "bolt.m8.sldprt" gives
                // "bolt.m8".
                strDocChk = strFileName;
                if (strDocChk.IndexOf('.') > 0)
                {
                    strDocChk = strDocChk.Substring(0, strFileName.LastIndexOf('.'));
                }
                if (!lstExtRefNames.Contains(strDocChk))
                {
                    // Base names of all referenced files are kept, whether or not they are
                    // replaced, so CheckInDrawing can find their drawings.
                    this.lstExtRefNames.Add(strDocChk);
                }


                // The vault file is then tested: a name listed more than once fails the method
                // through CheckVaultMultiFiles, a name listed once with a null file or one without
                // a state gets a mapping, and an unlisted assembly is explored recursively.
                objEdmFile = vault.GetFileFromPath(strAssyFile, out objEdmFolder);

                //Vault内に存在する複数重複ファイルがあったらエラーメッセージ
                if (this.CheckVaultMultiFiles(strFileName)) { return false; }

                //Vault内ファイル一覧に存在した場合
                if (this.ContainsVaultFiles(strFileName, out intVaultFileIndex, false))
                {

                    //参照ファイルがVaultに登録されていない場合は置換対象とする
                    if (!(objEdmFile != null
                        && objEdmFile.CurrentState != null
                        && !String.IsNullOrEmpty(objEdmFile.CurrentState.Name)))
                    {

                        //連想配列にアセンブリのパスが未登録ならば、
                        //配列を新規に生成
                        if (this.dicReplaceInfo.ContainsKey(strPath))
                        {
                            // Reuses the map when this assembly already has one, for example from
                            // an earlier reference in this same loop.
                            dicReplaceExtRefInfo = this.dicReplaceInfo[strPath];
                        }
                        else
                        {
                            // First replacement for this assembly creates its map; it is added to
                            // dicReplaceInfo below.
                            dicReplaceExtRefInfo = new Dictionary<String, String>();
                        }
                        // A file name referenced twice keeps its first mapping.
                        if (!dicReplaceExtRefInfo.ContainsKey(strFileName))
                        {
                            // intVaultFileIndex is valid here because ContainsVaultFiles returned
                            // true for this name.
                            dicReplaceExtRefInfo.Add(strFileName, this.lstVaultFiles[intVaultFileIndex].FilePath);
                        }
                        // The path is added on every match, so the same path can appear more than
                        // once in lstRenameFilePath.
                        this.lstRenameFilePath.Add(strAssyFile);

                        // Logs the local reference and the vault file chosen for it.
                        this.logger.WriteLog(Properties.Resources.LOG_005 + strAssyFile);
                        this.logger.WriteLog(Properties.Resources.LOG_006 + this.lstVaultFiles[intVaultFileIndex].FilePath);

                        // Storing back matters only for a new map; an existing one is the same
                        // object already held by the dictionary.
                        if (this.dicReplaceInfo.ContainsKey(strPath))
                        {
                            this.dicReplaceInfo[strPath] = dicReplaceExtRefInfo;
                        }
                        else
                        {
                            this.dicReplaceInfo.Add(strPath, dicReplaceExtRefInfo);
                        }
                    }
                }
                else if (Path.GetExtension(strFileName).ToUpper().Equals(".SLDASM"))
                {
                    //拡張子がアセンブリならば　→　再帰的に情報を取得する
                    if (!GetReplaceInfo(strAssyFile)) { return false; };
                }
            }
            // All references handled without a duplicate name or failed nested call.
            return true;
        }

        /// <summary>
        /// Vaultのファイルリストを取得する
        /// </summary>
        /// <param name="strPath">処理対象アセンブリパス</param>
        /// <returns>取得成功：True 失敗：False</returns>
        private bool CollectVaultFiles(string strPath)
        {
            // Opens the vault containing strPath, logs in with this form as parent, and rebuilds
            // lstVaultFiles from a full walk of the vault tree; called once per row, so every row
            // reads the whole vault again.
            string strVaultName = string.Empty;
            IEdmFolder5 rootFolder = null;
            this.lstVaultFiles = new List<sctVaultFileInfo>();

            this.logger.WriteStartLog(Properties.Resources.LOG_007);

            // A new connection per row, released by ExecuteRow's finally block.
            vault = new EdmVault5(); 

            if (vault == null)
            {
                this.sbRowMessage.AppendLine(logger.WriteLog(Properties.Resources.MSG_014));

                return false;
            }
            // CheckOnVault in ValidGrid has already checked that this path resolves to a vault.
            strVaultName = vault.GetVaultNameFromPath(strPath);


            this.logger.WriteLog(Properties.Resources.LOG_008 + strVaultName);
            // The form's handle is passed as the parent window for any dialog the login shows.
            vault.LoginAuto(strVaultName, base.Handle.ToInt32());

            // ルートフォルダを取得し、ルートフォルダ以下のファイルを取得する     
            rootFolder = (IEdmFolder5)vault.RootFolder;
            // Fills lstVaultFiles, which was recreated empty above.
            this.CollectVaultFilesTree(rootFolder);

            this.logger.WriteLog(Properties.Resources.LOG_009 );
            this.logger.WriteLog("===============================");

            // Returns true once the walk finishes; errors inside it throw to ExecuteRow instead.
            return true;
        }

        /// <summary>
        /// Vault情報をツリー構造で格納する
        /// </summary>
        /// <param name="rootFolder"></param>
        private void CollectVaultFilesTree(IEdmFolder5 rootFolder)
        {
            // Guards the recursion against a null subfolder.
            if (rootFolder == null) { return; }

            // Files of this folder first, then each subfolder depth-first; lstVaultFiles must
            // already be created by CollectVaultFiles.
            IEdmPos5 objFilePos = rootFolder.GetFirstFilePosition();
            while (!objFilePos.IsNull)
            {
                // GetNextFile advances objFilePos, which ends the loop once the position becomes
                // null.
                IEdmFile5 objRet = rootFolder.GetNextFile(objFilePos);

                //　rootFolderにファイルが存在したら
                if (objRet != null)
                {
                    // Only files with a named current state are listed; a file without one is left
                    // out, which lets GetReplaceInfo tell vault copies apart from new duplicates.
                    if (objRet.CurrentState != null && !String.IsNullOrEmpty(objRet.CurrentState.Name))
                    {
                        //　List<>オブジェクトにファイル名と絶対パスを格納
                        sctVaultFileInfo objList = new sctVaultFileInfo(rootFolder.ID, objRet);

                        // Files with the same name in different folders are all added;
                        // CheckVaultMultiFiles detects that later.
                        lstVaultFiles.Add(objList);

                        // Every listed file path is written to the log.
                        this.logger.WriteLog(Properties.Resources.LOG_010 + objList.FilePath);
                    }
                }
            }

            //　再帰的にツリー構造
            objFilePos = rootFolder.GetFirstSubFolderPosition();
            while (!objFilePos.IsNull)
            {
                // GetNextSubFolder advances the position in the same way as GetNextFile above.
                CollectVaultFilesTree(rootFolder.GetNextSubFolder(objFilePos));
            }
        }

        /// <summary>
        /// 1行ずつデータを処理する処理
        /// </summary>
        /// <param name="strPath">処理対象アセンブリファイルパス</param>
        /// <returns>処理成功:True　失敗：False</returns>
        private bool ExecuteRow(string strPath)
        {
            // Runs the whole pipeline for one assembly and returns whether it completed; messages
            // for the grid go into sbRowMessage, and any exception is caught, logged and added
            // there too.
            bool blnRet = false;
            try
            {
                //　Vault内データの格納処理
                if (!this.CollectVaultFiles(strPath)) { return blnRet; }

                //Vault内に指定アセンブリが既に存在したらエラーメッセージ
                int intIndex;
                // Only assemblies whose file name is new to the vault are processed;
                // ContainsVaultFiles adds the row message when the name exists.
                if (this.ContainsVaultFiles(new FileInfo(strPath).Name, out intIndex, true))
                {
                    return blnRet;
                }

                // The document manager is fetched per row; a null result fails the row without
                // adding a message here.
                swDMApp = DmUtility.GetDocumentManagerApplication(Properties.Resources.APP_003);
                if (swDMApp == null)
                {
                    return false;
                }

                this.logger.WriteStartLog(Properties.Resources.LOG_011 );

                //　置き換え用情報を取得
                //　置き換え対象アセンブリパスをキー
                //　重複がある参照アセンブリとそれに代わる品名が入ったバリュー
                this.dicReplaceInfo = new Dictionary<String, Dictionary<String, String>>();
                // The per-row collections are recreated before GetReplaceInfo so no entries from
                // an earlier row remain; it adds to them directly.
                this.lstRenameFilePath = new List<string>();
                this.lstExtRefNames = new List<string>();
                // A false result skips renaming, replacing and every check-in for this row.
                if (!GetReplaceInfo(strPath)) { return false; };

                // Marks the end of the collection phase before renaming starts.
                this.logger.WriteLog(Properties.Resources.LOG_012 );
                this.logger.WriteLog("===============================");

                //　リネーム対象ファイルのリネーム処理
                this.RenameDupFiles();

                //　品名置き換えを行う処理
                this.ReplaceDupeFiles();

                // ファイルのチェックイン
                this.FileCheckIn(strPath);

                // The order matters: duplicates are renamed and references repointed before the
                // assembly check-in, so it is checked in already pointing at the vault copies.
                // Drawings (option A) and external references (option B) follow, each only when
                // its box is checked.
                if( chkOptionA.Checked ) 
                {  
                    // 図面のチェックイン
                    this.CheckInDrawing(strPath);
                }

                if( chkOptionB.Checked ) 
                {  
                    // 拡張参照のチェックイン
                    this.CheckInExtRef(strPath);
                }

                // Refreshes the assembly's folder in the vault once every step has run.
                vault.RefreshFolder(new FileInfo(strPath).DirectoryName);

                // Reached only when no step threw; a check-in that FileCheckIn only logged as
                // failed still counts as success.
                blnRet = true;
            }
            catch (Exception ex)
            {
                // WriteLog returns the message, so it is logged and added to the row's error text
                // in one step.
                this.sbRowMessage.AppendLine(logger.WriteLog(ex.Message));
            }
            finally
            {
                
                // Vaultオブジェクトを解放する
                if (vault != null)
                {
                    // FinalReleaseComObject drops the wrapper at once and vault is set to null, so
                    // no later helper uses a released object; the GC calls then run pending
                    // finalizers.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(vault)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(vault);
                    vault = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }

            return blnRet;
        }

        /// <summary>
        /// ファイルをチェックインする
        /// </summary>
        /// <param name="objEdmFile">Vaultファイル</param>
        /// <param name="onlyAppend">未チェックインのファイルのみとする：True</param>
        /// <param name="checkUser">ロックをかけているユーザーチェックする：True</param>
        /// <returns></returns>
        private Boolean TryCheckIn(IEdmFile5 objEdmFile, bool onlyAppend, bool checkUser)
        {
            // Returns true only when it unlocked, that is checked in, the file. False means it was
            // skipped: null file, not locked, already in a state when onlyAppend is set, or locked
            // by another user or computer when checkUser is set.
            if (objEdmFile == null) { return false; }

            //ロックされていなかったら → 処理対象外
            if (!objEdmFile.IsLocked) { return false; }

            //追加ロックしているユーザーがいる場合は置き換え処理しない
            if (onlyAppend
                && objEdmFile.CurrentState != null
                && objEdmFile.CurrentState.Name.Length > 0)
            {
                // With onlyAppend, a file that already has a named state is left alone.
                return false;
            }

            if (checkUser)
            {
                IEdmUserMgr5 objUserMgr;
                // The user manager supplies the logged-in user for the owner comparison below.
                objUserMgr = (IEdmUserMgr5)this.vault.CreateUtility(EdmUtility.EdmUtil_UserMgr);

                // ロックをかけているユーザーの設定と操作を行なっているユーザーの確認
                if (objEdmFile.LockedByUser != null)
                {
                    // Compares lock owner IDs; a file whose LockedByUser is null skips this test.
                    if (!objEdmFile.LockedByUserID.Equals(
                        objUserMgr.GetLoggedInUser().ID))
                    { return false; }
                }

                // ロックをかけている端末と自端末の確認
                if (objEdmFile.LockedOnComputer != null
                    && !objEdmFile.LockedOnComputer.Equals(Environment.MachineName))
                {
                    // The computer name is compared exactly with Environment.MachineName.
                    return false;
                }
            }
            // UnlockFile with an empty comment performs the check-in, combining the
            // IgnoreRefsNotLockedByCaller and ForceUnlock flags.
            try
            {
                // 自分とボルト内にロックをかけているユーザーが一致したらチェックインする
                objEdmFile.UnlockFile(this.Handle.ToInt32(), String.Empty, (int)EdmUnlockFlag.EdmUnlock_IgnoreRefsNotLockedByCaller | (int)EdmUnlockFlag.EdmUnlock_ForceUnlock, null);
            }
            catch (Exception ex)
            {
                // With checkUser the exception is replaced by one carrying the MSG_039 text;
                // otherwise the caught exception is rethrown.
                if (checkUser)
                {
                    throw new Exception(Properties.Resources.MSG_039);
                }
                else
                {
                    throw ex;
                }
            }

            return true;
        }

        /// <summary>
        /// MOTOのリネーム処理
        /// </summary>
        /// <param name="strPath">パス</param>
        /// <param name="timeString">現在日時（yyyyMMddhhmm）</param>
        private void RenameMotoFile(string strPath, string timeString)
        {
            // Renames one vault file with the same timestamp prefix rule as RenameDupFiles, taking
            // the timestamp from the caller.
            IEdmFile6 myfile = null;

            this.logger.WriteStartLog(Properties.Resources.LOG_013 );

            IEdmFolder5 objEdmFolder;
            String strOldFileName = new FileInfo(strPath).Name;

            myfile = (IEdmFile6)vault.GetFileFromPath(strPath, out objEdmFolder);
            if (myfile != null)
            {
                // Only a prefix is added, so the extension is kept; nothing happens when the vault
                // does not return the file.
                myfile.RenameEx(this.Handle.ToInt32(), timeString + "_" + strOldFileName, 0);

                this.logger.WriteLog(strOldFileName + " → " + timeString + "_" + strOldFileName);
            }

            this.logger.WriteLog("===============================");
        }

        /// <summary>
        /// Valut内のファイル一覧に対象ファイル名と一致するファイルが
        /// 複数あるかチェックする
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns>True:複数　False:複数ではない</returns>
        private bool CheckVaultMultiFiles(String strPath)
        {
            // Counts vault entries with the same file name, ignoring case; the argument is a file
            // name as GetReplaceInfo passes it. Example: Bolt.SLDPRT and bolt.sldprt in two
            // folders count as 2, so the result is true.
            if (this.lstVaultFiles.FindAll(
                delegate(sctVaultFileInfo objRow)
                {
                    return objRow.FileName.ToUpper().Equals(strPath.ToUpper());
                }).Count > 1)
            {
                // Names the ambiguous file in the row's error text.
                this.sbRowMessage.AppendLine(Properties.Resources.MSG_040 + strPath);

                this.logger.WriteLog(Properties.Resources.LOG_014 );
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vault内のファイル一覧にファイル名が存在するか確認。
        /// 存在した場合は、引数blnMessageに応じたメッセージ処理を行う
        /// </summary>
        /// <param name="strName">チェック対象ファイル名</param>
        /// <param name="intIndex">ファイル一覧内の一致した位置のインデックス</param>
        /// <param name="blnMessage">メッセージの制御フラグ True:メッセージ表示あり　False:メッセージ表示なし</param>
        /// <returns>True:存在する　False:存在しない</returns>
        private bool ContainsVaultFiles(string strName, out int intIndex, bool blnMessage)
        {

            // Finds the first match ignoring case; intIndex is -1 when none exists, and callers
            // read it only after a true result.
            intIndex = this.lstVaultFiles.FindIndex(
            delegate(sctVaultFileInfo objRow)
            {
                return objRow.FileName.ToUpper().Equals(strName.ToUpper());
            });
            if (!intIndex.Equals(-1))
            {
                // Only ExecuteRow's check of the top-level assembly passes true; GetReplaceInfo
                // passes false, so references add no message.
                if (blnMessage)
                {
                    this.sbRowMessage.AppendLine(Properties.Resources.MSG_041);
                    
                    this.logger.WriteLog(Properties.Resources.LOG_015 );
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// グリッドの行数分だけ処理を行う
        /// </summary>
        private void ExecuteGrid()
        {
            this.logger.WriteLog(Properties.Resources.LOG_016 );
            // Created once per run and cleared before each row, so each row's ErrorText shows only
            // its own messages.
            this.sbRowMessage = new StringBuilder();
            foreach (DataGridViewRow row in dgvMain.Rows)
            {
                if (row.IsNewRow) { continue; }

                // A null check value is treated the same as a checked row.
                if (row.Cells[this.colCheck.Index].Value == null
                    || ((bool)row.Cells[this.colCheck.Index].Value))
                {
                    sbRowMessage.Length = 0;
                   
                    // Tag holds the full path stored when the row was added.
                    string strPath = (string)row.Tag;

                    this.logger.WriteLog(Properties.Resources.LOG_017 + strPath);


                    // Status shows ○ when ExecuteRow completed and × when it returned false.
                    if (this.ExecuteRow(strPath))
                    {
                        row.Cells[this.colStatus.Index].Value = "○";
                    }
                    else
                    {
                        row.Cells[this.colStatus.Index].Value = "×";
                    }
                    // An empty message clears the row's error glyph; otherwise the text shows as
                    // its tooltip.
                    row.ErrorText = this.sbRowMessage.ToString();
                }
            }
           

            // The completion message appears once after all rows, whether or not any row failed.
            Message.ShowOKMessage(
                Properties.Resources.APP_003, Properties.Resources.MSG_042);
            this.logger.WriteLog(Properties.Resources.LOG_018 );
        }

        /// <summary>
        /// グリッドの入力チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidGrid()
        {
            // With AllowUserToAddRows false there is no placeholder row, so 0 means the grid is
            // empty.
            int intRowCount = this.dgvMain.RowCount;
            if (intRowCount.Equals(0))
            {
                Message.ShowWarningMessage(
                    Properties.Resources.APP_003, Properties.Resources.MSG_043);
                return false;
            }

            // Clears errors and status from the previous run on every row before any check can
            // stop the loop.
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                row.ErrorText = string.Empty;
                row.Cells[this.colStatus.Index].Value = string.Empty;
            }

            //パスに重複があるかどうかのチェック
            List<string> lstPaths = new List<string>();
            // Counts checked rows so a grid with rows but none checked is rejected at the end.
            int intCheckOn = 0;
            foreach (DataGridViewRow row in this.dgvMain.Rows)
            {
                if (row.IsNewRow) { continue; }
                if (row.Cells[this.colCheck.Index].Value != null
                    && ((bool)row.Cells[this.colCheck.Index].Value))
                {
                    intCheckOn++;
                    string strPath = (string)row.Tag;
                    // Exact, case-sensitive path comparison; the second checked row with the same
                    // path is marked and validation stops.
                    if (lstPaths.Contains(strPath))
                    {
                        string strMessage = Properties.Resources.MSG_044;
                        Message.ShowWarningMessage(Properties.Resources.APP_003, strMessage);
                        row.ErrorText = strMessage;
                        return false;
                    }
                    else
                    {
                        lstPaths.Add(strPath);
                    }

                    // The file must still exist on disk when OK is pressed, not only when it was
                    // picked.
                    if (!File.Exists(strPath))
                    {
                        string strMessage = Properties.Resources.MSG_045 + "\"" + strPath + "\"" + Properties.Resources.MSG_046;
                        Message.ShowWarningMessage(Properties.Resources.APP_003, strMessage);
                        row.ErrorText = strMessage;
                        return false;

                    }

                    // Validation stops at the first failing row, so later rows are not checked.
                    if (!CheckOnVault(strPath))
                    {
                        string strMessage = Properties.Resources.MSG_047;
                        Message.ShowWarningMessage(Properties.Resources.APP_003, strMessage);
                        row.ErrorText = strMessage;
                        return false;
                    }

                }
            }
            // Reached with 0 only when every row is unchecked.
            if (intCheckOn.Equals(0))
            {
                Message.ShowWarningMessage(
                    Properties.Resources.APP_003, Properties.Resources.MSG_048);
                return false;
            }

            return true;
        }

        /// <summary>
        /// パスからVaultが存在するかチェック
        /// </summary>
        /// <param name="strPath">パス</param>
        /// <returns>存在 True：存在する、False：存在しない</returns>
        private bool CheckOnVault(string strPath)
        {
            // Returns true when the vault API resolves a vault name for the path.
            bool blnRet = false;
            EdmVault5 objVault = null;

            try
            {
                objVault = new EdmVault5();

                if (objVault == null)
                {
                    this.sbRowMessage.AppendLine(logger.WriteLog(Properties.Resources.MSG_049 ));
                    return false;
                }

                // Only whether this call throws matters; the returned name is discarded.
                objVault.GetVaultNameFromPath(strPath);
                blnRet = true;

            }
            catch (COMException ex)
            {
                // One specific COM error code is taken as "not in a vault" and leaves the result
                // false; any other COM error propagates to btnOk_Click.
                if (ex.ErrorCode != -2147220949)
                {
                    throw ex;
                }
            }
            finally
            {

                // Vaultオブジェクトを解放する
                if (objVault != null)
                {
                    // Releases the temporary vault object immediately, as ExecuteRow does for the
                    // row's vault.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(objVault)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objVault);
                    objVault = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            return blnRet;
        }

        /// <summary>
        /// ファイル選択ダイアログ用Filter文字列
        /// </summary>
        /// <returns></returns>
        private List<string> GetOpenFileNameAssembly()
        {

            // Allowed extensions in lower case; each chosen extension is lowered before
            // comparison, so .SLDASM passes as well.
            string[] extensions =
                {
                    ".sldasm"
                };

            List<string> lstFiles = new List<string>( );

            // Several files can be chosen at once; each becomes one grid row.
            this.ofdAssembly.Multiselect = true;    // 複数ファイルを選択する
            this.ofdAssembly.FileName = string.Empty;
            this.ofdAssembly.RestoreDirectory = true;  // 最後に開いたディレクトリを記憶
            this.ofdAssembly.Filter = Properties.Resources.DLG_006;
            this.ofdAssembly.Title = Properties.Resources.DLG_004;

            // A cancelled dialog returns the empty list.
            if (this.ofdAssembly.ShowDialog() != DialogResult.OK)
            {
                return lstFiles ;
            }

            // One invalid folder, file name or extension discards the whole selection, not just
            // that file.
            foreach (string strFilename in this.ofdAssembly.FileNames)
            {
                // 入力チェック
                if (!InputCheck.InputCheckText(InputCheck.CheckTextType.Folder
                    , Path.GetDirectoryName(strFilename))
                    || !InputCheck.InputCheckText(InputCheck.CheckTextType.File,
                        Path.GetFileName(strFilename)))
                {
                    Message.ShowErrorMessage(
                        Properties.Resources.APP_003, Properties.Resources.MSG_019);
                    return new List<string>();
                }

                // Path.GetExtension gives the last extension with its dot, e.g. ".SLDASM" for
                // "A.SLDASM", lowered to ".sldasm".
                if (!Array.Exists(extensions, delegate(string name) { return name.Equals(Path.GetExtension(strFilename).ToLower()); }))
                {
                    Message.ShowErrorMessage(
                        Properties.Resources.APP_003, Properties.Resources.MSG_050);
                    return new List<string>();
                }

                lstFiles.Add(strFilename);
            }
            return lstFiles;
        }

        /// <summary>
        /// ロガークラスの生成
        /// </summary>
        private void CreateLogger()
        {
            string strPath = string.Empty;

            AppFolder objFolder = new AppFolder();
            // The log folder comes from AppFolder for the AutoCheckIn command.
            strPath = objFolder.CreateCommandFolder(AppFolder.EPDMCommand.AutoCheckIn);

            // Flag 1 turns writing on.
            logger = new Logger(1, strPath);
        }

        #endregion

        #region 追加メソッド

        /// <summary>
        /// Loggerクラス
        /// </summary>
        private class Logger
        {
            /// <summary>
            /// Any value other than 1 makes both write methods return an empty string without
            /// writing.
            /// </summary>
            private int outputFlag = 1;     // 1.出力する　2.出力しない
            private string filePath = string.Empty;

            /// <summary>
            /// The file name is AutoCheckInLog_ plus the creation date and time, so each Logger
            /// writes its own file in folderPath.
            /// </summary>
            public Logger(int flg, string folderPath)
            {
                // 作成日付入りでファイル作成
                filePath = folderPath + Path.DirectorySeparatorChar + "AutoCheckInLog_" +
                    DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".txt";

                outputFlag = flg;
            }

            /// <summary>
            /// Writes the message and then the current date and time as a second line, marking the
            /// start of a phase.
            /// </summary>
            public string WriteStartLog(string msg)
            {
                if (outputFlag != 1) { return string.Empty; }
                try
                {
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        // The file is opened in append mode on every call and closed again, so
                        // nothing stays open between calls.
                        StreamWriter sw = new StreamWriter(filePath, true, System.Text.Encoding.Default);
                        sw.WriteLine(msg);
                        sw.WriteLine(DateTime.Now.ToString());
                        sw.Close();
                        sw.Dispose();
                    }
                }
                catch (Exception Ex)
                {
                    Console.WriteLine(Ex.ToString());
                    // Write errors go to the console and are rethrown, so a log failure aborts the
                    // current step.
                    throw;
                }
                // Returns the message so a caller can log it and append it to sbRowMessage in one
                // expression.
                return msg;
            }

            /// <summary>
            /// Same as WriteStartLog without the timestamp line.
            /// </summary>
            public string WriteLog(string msg)
            {
                if (outputFlag != 1) { return string.Empty ; }
                try
                {
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        StreamWriter sw = new StreamWriter(filePath, true, System.Text.Encoding.Default);
                        sw.WriteLine(msg);
                        sw.Close();
                        sw.Dispose();
                    }
                }
                catch (Exception Ex)
                {
                    Console.WriteLine(Ex.ToString());
                    throw;
                }
                return msg;
            }
        }
        #endregion
    }
}
