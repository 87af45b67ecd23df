/*
 * Exports a bill of materials for a SOLIDWORKS assembly held in a PDM vault as two Shift-JIS CSV
 * files. Run checks the extension and logs into the vault containing the file.
 * CollectReferenceTree then walks the reference tree depth-first and fills two instance lists: one
 * row per occurrence with an indent level for the tree export, and one row per distinct file name
 * with summed quantities for the parts export. The user picks a save path for each export, and
 * either can be cancelled. Both lists persist between calls, so Run clears them before collecting,
 * and it releases the vault COM object at the end.
 */
namespace BRIVIMEX.ES.EPDM.OutPutBomInfo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using System.IO.Compression;

    using global::EPDM.Interop.epdm;
    using BRIVIMEX.ES.EPDM.Common;
    using BRIVIMEX.ES.EPDM.Properties;
    using BRIVIMEX.ES.EPDM.License;
    using Message = BRIVIMEX.ES.EPDM.Common.Message;

    internal class OutPutBomInfo
    {
        const string CSTR_ASSEMBLY_EXT = ".SLDASM";
        const string CSTR_PARTS_EXT = ".SLDPRT";

        /// <summary>
        /// Rows in visit order, one per occurrence, each carrying the Indent used by
        /// ExportCsvTypeIndent.
        /// </summary>
        List<sctRefCount> lstTypeIndent = new List<sctRefCount>();
        /// <summary>
        /// One row per distinct file name in first-seen order, with quantities summed across
        /// occurrences; the first row is always the selected assembly.
        /// </summary>
        List<sctRefCount> lstTypeParts = new List<sctRefCount>();

        enum enmPathPosition : int
        {
            TypeIndent,
            TypeParts
        }

        struct sctRefCount
        {
            public string FileName;
            public int Counter;
            public bool isParts;
            /// <summary>
            /// Indent level; it is only set and read for the tree list.
            /// </summary>
            public int Indent;
        }

        public OutPutBomInfo()
        {
            // Implicit or default constructor
        }

        /// <summary>
        /// Returns false only when the selected file is not an assembly. Cancelled dialogs, an
        /// empty tree and caught errors all return true, and errors are reported by message box.
        /// </summary>
        public bool Run(string strPath, string docLicenseKey)
        {
            // STEP1 : 対象ファイルの確認
            if (ValidEnvironment(strPath) == false)
            {
                return false;
            }
            Dictionary<enmPathPosition, string> dllOutPutPathCsv = new Dictionary<enmPathPosition, string>();
            EdmVault5 pmpVault = null;

            try
            {
                pmpVault = new EdmVault5();
                pmpVault.LoginAuto(pmpVault.GetVaultNameFromPath(strPath), 0);

                if (pmpVault == null)
                {
                    throw new Exception(Resources.MSG_014);
                }

                lstTypeIndent.Clear();
                lstTypeParts.Clear();

                // Starts at level 0 so the top assembly gets indent level 1, with a quantity
                // multiplier of 1.
                CollectReferenceTree(pmpVault, strPath, 0, 1);

                // One row means only the selected assembly itself was found, with no referenced
                // files to report.
                if (lstTypeIndent.Count.Equals(0) || lstTypeIndent.Count.Equals(1))
                {
                    Message.ShowWarningMessage(Resources.APP_001, Resources.MSG_015);
                    return true;
                }

                dllOutPutPathCsv.Add(enmPathPosition.TypeIndent, GetSaveFileName(strPath, Resources.STR_001));  // 木構造
                dllOutPutPathCsv.Add(enmPathPosition.TypeParts, GetSaveFileName(strPath, Resources.STR_002));  // 使用部品表

                // Both dialogs are shown before anything is written. Only when both return empty
                // is the run treated as cancelled, with no completion message.
                if (dllOutPutPathCsv[enmPathPosition.TypeIndent].Length.Equals(0))
                {
                    if (dllOutPutPathCsv[enmPathPosition.TypeParts].Length.Equals(0))
                    {
                        // キャンセルのときは処理なしで終了します。
                        return true;
                    }
                }
                // 木構造型を作成
                if ((dllOutPutPathCsv[enmPathPosition.TypeIndent].Length.Equals(0)) == false)
                {
                    ExportCsvTypeIndent(dllOutPutPathCsv[enmPathPosition.TypeIndent]);
                }

                // 使用部品表型を作成
                if ((dllOutPutPathCsv[enmPathPosition.TypeParts].Length.Equals(0)) == false)
                {
                    ExportCsvTypeParts(dllOutPutPathCsv[enmPathPosition.TypeParts]);
                }
                // ExportCsv reports its own write failures without throwing, so this message still
                // appears after a failed write.
                Message.ShowOKMessage(Resources.APP_001, Resources.MSG_016);

            }
            catch (Exception error)
            {
                Message.ShowErrorMessage(Resources.APP_001, Resources.MSG_017 + Environment.NewLine + error.Message);
            }
            finally
            {
                if (pmpVault != null)
                {
                    // Releases the vault COM object and forces a collection so the interop
                    // reference is freed at once rather than at a later finalizer pass.
                    if (Marshal.IsComObject(pmpVault)) Marshal.FinalReleaseComObject(pmpVault);
                    pmpVault = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            return true;
        }

        // 木構造型のcsv出力
        private void ExportCsvTypeIndent(string strPath)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Resources.STR_003);   // ファイル名,数量
            foreach (sctRefCount row in this.lstTypeIndent)
            {
                // For example, a level-3 row for a part P with quantity 6 is written as two
                // spaces, then P, a comma and 6.
                sb.AppendLine(Indent(row.Indent) + row.FileName + "," + row.Counter.ToString());
            }
            ExportCsv(strPath, sb.ToString());
        }


        // 使用部品表型のcsv出力
        private void ExportCsvTypeParts(string strPath)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            sb.AppendLine(Resources.STR_003);   // ファイル名,数量
            foreach (sctRefCount row in this.lstTypeParts)
            {
                // The first row is the top assembly and is always written. After it only part
                // files are written, so sub-assemblies and other non-part files are left out.
                if (row.isParts || first)
                {
                    first = false;
                    sb.AppendLine(row.FileName + "," + row.Counter.ToString());
                }
            }
            ExportCsv(strPath, sb.ToString());
        }

        //パス指定したファイルをShift-JISで出力
        private void ExportCsv(string path, string strContents)
        {
            try
            {
                System.IO.File.WriteAllText(path, strContents, Encoding.GetEncoding("shift_jis"));
            }
            catch (Exception error)
            {
                Message.ShowErrorMessage(Resources.APP_001, Resources.MSG_018 + "\r\n" + error.Message);
            }
        }

        // 参照ツリー取得
        private void CollectReferenceTree(EdmVault5 eVault, string strPath, int level, int parRefCount)
        {
            string pbpstrStartPosition = string.Empty;

            IEdmFolder5 eFolder;
            IEdmFile5 eFile = (eVault as IEdmVault7).GetFileFromPath(strPath, out eFolder);
            IEdmReference6 eFileRef = (IEdmReference6)eFile.GetReferenceTree(eFolder.ID);

            IEdmPos5 ePos = eFileRef.GetFirstChildPosition(ref pbpstrStartPosition, true, false, 0);
            AppendReferenceTypeIndent(eFile.Name, level + 1, parRefCount);
            AppendReferenceTypeParts(eFile.Name, parRefCount);
            while (!ePos.IsNull)
            {
                // GetNextChild moves ePos forward, and the loop ends once no child is left.
                eFileRef = (IEdmReference6)eFileRef.GetNextChild(ePos);
                // Only .SLDASM files (in any case) are descended into; every other reference, not
                // just .SLDPRT files, is recorded as a leaf.
                if (Path.GetExtension(eFileRef.File.Name).ToUpper().Equals(CSTR_ASSEMBLY_EXT))
                {
                    CollectReferenceTree(eVault, eFileRef.FoundPath, level + 1, parRefCount * eFileRef.RefCount);
                }
                else
                {
                    AppendReferenceTypeIndent(eFileRef.File.Name, level + 2, parRefCount * eFileRef.RefCount);
                    AppendReferenceTypeParts(eFileRef.File.Name, parRefCount * eFileRef.RefCount);
                }
            }
        }

        private void AppendReferenceTypeIndent(string filename, int level, int refCount)
        {
            sctRefCount refItem = new sctRefCount();

            refItem.FileName = filename;
            refItem.Counter = refCount;
            refItem.Indent = level;
            refItem.isParts = Path.GetExtension(filename).ToUpper().Equals(CSTR_PARTS_EXT);
            this.lstTypeIndent.Add(refItem);
        }

        private void AppendReferenceTypeParts(string filename, int refCount)
        {
            sctRefCount refItem;

            // Uses a linear, case-sensitive name match. A match adds refCount to the existing
            // total instead of adding a second row.
            for (int idx = 0; idx < this.lstTypeParts.Count; idx++)
            {
                if (this.lstTypeParts[idx].FileName.Equals(filename))
                {
                    refItem = this.lstTypeParts[idx];
                    refItem.Counter += refCount;
                    // The list indexer returns a copy of the struct, so the changed copy must be
                    // stored back or the total would stay unchanged.
                    this.lstTypeParts[idx] = refItem;
                    return;
                }
            }
            refItem = new sctRefCount();
            refItem.FileName = filename;
            refItem.Counter = refCount;
            refItem.isParts = Path.GetExtension(filename).ToUpper().Equals(CSTR_PARTS_EXT);
            this.lstTypeParts.Add(refItem);

        }




        // インデント文字列作成
        private string Indent(int intLevel)
        {
            // Levels 1 and 2 (the top assembly and its direct children) get no indent. Each deeper
            // level adds two spaces, so level 4 gives four.
            if (intLevel > 2)
            {
                return new string((char)0x20, (intLevel - 2) * 2);
            }
            else
            {
                return string.Empty;
            }
        }

        // 保存ファイル名取得
        private string GetSaveFileName(string strPath, string dialogCaption)
        {
            string saveFileName = string.Empty;

            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = Resources.DLG_001;
            dlg.Title = Resources.DLG_002 + dialogCaption;
            dlg.RestoreDirectory = true;
            dlg.OverwritePrompt = true;
            // The suggested name is the assembly's name without its extension, an underscore, the
            // caption and .csv.
            dlg.FileName = System.IO.Path.GetFileNameWithoutExtension(strPath) + "_" + dialogCaption + ".csv";
            // Repeats the dialog until the user cancels, which returns an empty string, or chooses
            // a folder and file name that pass InputCheck and end in .csv in any case.
            while (true)
            {
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return saveFileName;
                }
                if (!InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, Path.GetDirectoryName(dlg.FileName))
                    || !InputCheck.InputCheckText(InputCheck.CheckTextType.File, Path.GetFileName(dlg.FileName)))
                {
                    Message.ShowErrorMessage(Resources.APP_001, Resources.MSG_019);
                }
                else
                {
                    if (".csv".Equals(Path.GetExtension(dlg.FileName).ToLower()))
                    {
                        break;
                    }
                    Message.ShowErrorMessage(Resources.APP_001, Resources.MSG_020);
                }
            }
            saveFileName = dlg.FileName;
            return saveFileName;
        }

        // 環境のチェック
        private bool ValidEnvironment(string strPath)
        {
            // 拡張子がアセンブリ以外は処理外とする
            if (Path.GetExtension(strPath).ToUpper().Equals(CSTR_ASSEMBLY_EXT) == false)
            {
                Message.ShowOKMessage(Resources.APP_001, Resources.MSG_021);
                return false;
            }
            return true;
        }
    }
}
