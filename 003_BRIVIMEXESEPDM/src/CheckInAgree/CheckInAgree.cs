using System;
using System.Linq;
using EPDM.Interop.epdm;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using BRIVIMEX.ES.EPDM.Common;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// チェックイン同意コマンド
    /// </summary>
    public class CheckInAgree
    {
        #region Define

        /// <summary>
        /// アプリケーション環境データを格納しているXMLファイル名
        /// </summary>
        private const string APP_XML_NAME = "CheckInAgree.xml";

        /// <summary>
        /// Separator
        /// </summary>
        internal const char PROP_SEP = ',';

        /// <summary>
        /// Entries are upper case because JudgeFileType upper-cases the extension and compares it
        /// exactly.
        /// </summary>
        internal static string[] ext_part = new string[]
        {
            ".SLDPRT", ".PRT"
        };

        internal static string[] ext_asm = new string[]
        {
            ".SLDASM", ".ASM"
        };

        internal static string[] ext_drw = new string[]
        {
            ".SLDDRW", ".DRW"
        };

        /// <summary>
        /// Type of file
        /// </summary>
        public enum FileType_e : int
        {
            /// <summary>
            /// Values start at 1. OTHR covers every extension not in the three lists.
            /// </summary>
            PART = 1,
            ASM = 2,
            DRW = 3,
            OTHR = 4,
        };

        #endregion

        #region Private variables

        /// <summary>
        /// ユーザーに編集権限がある場合true
        /// </summary>
        internal static bool bEditRight = false;

        /// <summary>
        /// Static state set by Run before the dialog opens and read while the folder tree is built.
        /// </summary>
        internal static string CurrentVaultName;
        internal static int CurrentFldID;
        internal static string CurrentPath;
        #endregion

        #region Public Method

        /// <summary>
        /// Default constructor
        /// </summary>
        public CheckInAgree()
        {
        }

        #endregion

        #region Internal method

        /// <summary>
        /// Run the Command
        /// </summary>
        public bool Run(string swDocLicenseKey, string vaultName, int fld_id)
        {
            CurrentFldID = fld_id;
            CurrentVaultName = vaultName;
            // Cleared so that a path from an earlier run is not kept. It is set again only if the
            // tree contains the matching folder.
            CurrentPath = "";

            FrmCheckInAgree f = new FrmCheckInAgree(swDocLicenseKey);
            f.ShowDialog();
            // Returns true whatever the dialog result is.
            return true;
        }

        /// <summary>
        /// 拡張子郡を返す
        /// </summary>
        internal static string[] GetExtents(FileType_e typ)
        {
            // OTHR, or any other value, gives an empty array.
            string[] result = new string[] { };

            switch (typ)
            {
                case FileType_e.PART:
                    // The shared static array is returned, so a caller that changes it also
                    // changes JudgeFileType.
                    result = ext_part;
                    break;
                case FileType_e.ASM:
                    result = ext_asm;
                    break;
                case FileType_e.DRW:
                    result = ext_drw;
                    break;
            }

            return result;
        }

        /// <summary>
        /// ファイルのタイプを決める
        /// </summary>
        internal static FileType_e JudgeFileType(string path)
        {
            FileType_e fileTyp = FileType_e.OTHR;

            // A path with no extension gives "" and so OTHR, and a null path throws here. For
            // example, "a.sldprt" becomes ".SLDPRT", which is PART.
            string ext = Path.GetExtension(path).ToUpper();

            if (ext_part.ToList<string>().FindIndex(x => x == ext) >= 0)
            {
                fileTyp = FileType_e.PART;
            }
            else if (ext_asm.ToList<string>().FindIndex(x => x == ext) >= 0)
            {
                fileTyp = FileType_e.ASM;
            }
            else if (ext_drw.ToList<string>().FindIndex(x => x == ext) >= 0)
            {
                fileTyp = FileType_e.DRW;
            }

            return fileTyp;
        }

        /// <summary>
        /// フォルダツリーを作成する
        /// </summary>
        internal static void MakeVaultTree(TreeView tv, Form frm, bool bCurrent)
        {
            IEdmVault8 vault = new EdmVault5() as IEdmVault8;
            EdmViewInfo[] views;
            vault.GetVaultViews(out views, true);

            // Reset, then ORed across all vaults: true if the user has the add-in edit right in
            // any of them.
            bEditRight = false;
            // Node paths use the separator that GetVaultName and the folder rules split on.
            tv.PathSeparator = Path.DirectorySeparatorChar.ToString();

            foreach (EdmViewInfo view in views)//Viewはログイン中のUserに紐づいている
            {
                // vault is set to null at the end of each pass, so every view after the first gets
                // a new object to log in with.
                if (vault == null)
                {
                    vault = new EdmVault5() as IEdmVault8;
                }

                // The form's handle is passed as the parent window for the login.
                vault.LoginAuto(view.mbsVaultName, frm.Handle.ToInt32());

                bEditRight |= IsEditRightUser(vault);

                IEdmFolder5 folder = vault.RootFolder as IEdmFolder5;
                // Each view adds its own top-level node, labelled with the root folder's name.
                TreeNode node = tv.Nodes.Add(folder.Name);

                SetSelectIfCurrent(bCurrent, folder, tv, node);
                FolderDive(folder, node.Nodes, tv, bCurrent);

                vault = null;
            }

            tv.ExpandAll();
        }

        private static void SetSelectIfCurrent(bool bCurrent, IEdmFolder5 fld, TreeView tv, TreeNode node)
        {
            // bCurrentの場合で、自分の居場所と同一であればカレントにする
            if (bCurrent)
            {
                // Both the vault name and the folder ID must match, so the same ID in another
                // vault is not selected.
                if (fld.Vault.Name == CurrentVaultName && fld.ID == CurrentFldID)
                {
                    tv.SelectedNode = node;
                    CurrentPath = fld.LocalPath;
                }
            }
        }

        private static bool IsEditRightUser(IEdmVault8 vault)
        {
            bool bRet = false;

            try
            {
                // Any exception while getting the user manager or the logged-in user leaves the
                // result false.
                bRet = ((IEdmUserMgr5)(vault.CreateUtility(EdmUtility.EdmUtil_UserMgr))).GetLoggedInUser().HasSysRight(
                                                   EdmSysRightFlags.EdmSysRight_EditAddins);
            }
            catch
            {
            }

            return bRet;
        }

        /// <summary>
        /// フォルダを潜りTreeっを作成する
        /// </summary>
        internal static void FolderDive(IEdmFolder5 parent_fld, TreeNodeCollection nodes, TreeView tv, bool bCurrent)
        {
            IEdmPos5 pos = parent_fld.GetFirstSubFolderPosition();

            // GetNextSubFolder advances pos, which ends this loop.
            while (pos.IsNull == false)
            {
                IEdmFolder5 fld = parent_fld.GetNextSubFolder(pos);

                // A folder whose name contains characters invalid in a file name is left out
                // together with its whole subtree.
                if (!(fld.Name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0))
                {
                    TreeNode node = nodes.Add(fld.Name);
                    SetSelectIfCurrent(bCurrent, fld, tv, node);
                    FolderDive(fld, node.Nodes, tv, bCurrent);
                }
            }
        }

        private static string GetEnvFld()
        {
            Common.AppFolder app = new Common.AppFolder();
            return app.CreateCommandFolder(Common.AppFolder.EPDMCommand.CheckInAgree);
        }


        /// <summary>
        /// AppConfigを保存する
        /// </summary>
        internal static bool SaveEnv(DsAgree ds)
        {
            bool bRet = false;

            // Without the edit right nothing is written, yet true is returned, so callers cannot
            // tell this case from a save.
            if (bEditRight == false)
            {
                bRet = true;
            }
            else
            {
                string dirFld = GetEnvFld();
                try
                {
                    if (!Directory.Exists(dirFld))
                    {
                        Directory.CreateDirectory(dirFld);
                    }

                    string work_path = dirFld + Path.DirectorySeparatorChar + APP_XML_NAME;

                    // TFILE is cleared in the caller's dataset before writing, so its rows are not
                    // saved and are gone after the call.
                    ds.TFILE.Clear();
                    ds.AcceptChanges();
                    ds.WriteXml(work_path);//設定XML
                    bRet = true;
                }
                catch
                {

                }
            }

            // False only when a user with the edit right hit an error while saving.
            return bRet;
        }

        /// <summary>
        /// AppConfigを読み込む
        /// </summary>
        internal static bool LoadEnv(DsAgree ds)
        {
            bool bRet = false;

            string dirFld = GetEnvFld();
            string work_path = dirFld + Path.DirectorySeparatorChar + APP_XML_NAME;
            // Cleared first so that ReadXml does not merge into rows from an earlier load.
            ds.Clear();

            if (File.Exists(work_path))
            {
                try
                {
                    ds.ReadXml(work_path);
                    bRet = true;
                }
                catch
                {

                }
            }

            // The three default file types are added only when the file is missing or could not be
            // read. A file that loads without TFILETYPE rows gets no defaults.
            if (bRet == false)
            {
                DsAgree.TFILETYPERow r = ds.TFILETYPE.NewTFILETYPERow();
                r.Name = "部品";
                ds.TFILETYPE.Rows.Add(r);

                r = ds.TFILETYPE.NewTFILETYPERow();
                r.Name = "アセンブリ";
                ds.TFILETYPE.Rows.Add(r);

                r = ds.TFILETYPE.NewTFILETYPERow();
                r.Name = "図面";
                ds.TFILETYPE.Rows.Add(r);
            }

            // Marks loaded and default rows as unchanged, so the dataset starts with no pending
            // changes.
            ds.AcceptChanges();
            return bRet;
        }

        /// <summary>
        /// vaultヘルパーのパスからボールト名部分を取得
        /// </summary>
        internal static string GetVaultName(string path, ref string rightPath)
        {
            string newPath = path;
            rightPath = "";
            // For example, "MyVault\A\B" returns "MyVault" with rightPath "\A\B". With no
            // separator, or a leading one, the whole path is returned and rightPath stays "".
            int pos = path.IndexOf(Path.DirectorySeparatorChar);
            if (pos > 0)
            {
                newPath = path.Substring(0, pos);
                rightPath = path.Substring(pos);
            }

            return newPath;
        }

        /// <summary>
        /// パス・ファイル名チェック
        /// </summary>
        internal static string CheckPathString(string path)
        {
            // An empty result means the path passed. Otherwise it holds the message to show. A
            // null path throws.
            string result = "";

            if (path.Length > 0)
            {
                char[] invalids = Path.GetInvalidPathChars();
                if (path.IndexOfAny(invalids) >= 0)
                {
                    result = BRIVIMEX.ES.EPDM.Properties.Resources.MSG_133;//"指定したパスに使用できない文字があります。";
                }
            }
            else
            {
                result = BRIVIMEX.ES.EPDM.Properties.Resources.MSG_132;//"参照先パスを指定してください。";
            }

            return result;
        }

        /// <summary>
        /// パターンマッチング
        /// </summary>
        internal static bool RegexMatch(string fname, string regexPat)
        {
            // regexPat is a regular expression matched anywhere in fname, ignoring case: "sld"
            // matches "a.SLDPRT". An invalid pattern throws ArgumentException.
            Match m = Regex.Match(fname, regexPat, RegexOptions.IgnoreCase);
            return m.Success;
        }

        #endregion

    }
}
