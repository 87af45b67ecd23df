/*
 * Collects files dropped or pasted onto a vault folder tree as rows of the TFILE table in dsAgree,
 * checks each row against the TFOLDER rules for its file type, and hands the list to
 * clsCopyToVault to copy. Each check writes bit flags into the row's Info value (folder, file
 * name, properties, unreadable file). SetWarnIcon turns those flags into an icon and tooltip in
 * the grid bound to TFILE. Edits to rows, rules, selection or sort order are followed by
 * SetWarnIconAll, SetCtlEnable or both, so icons and button states match the table. The data set
 * is filled by CheckInAgree.LoadEnv on load and passed to CheckInAgree.SaveEnv on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Data;
using SolidWorks.Interop.swdocumentmgr;
using EPDM.Interop.epdm;

using BRIVIMEX.ES.EPDM.Common;
using BRIVIMEX.ES.EPDM.Properties;


namespace BRIVIMEX.ES.EPDM.CheckInAgree
{

    /// <summary>
    /// 管理アプリ
    /// </summary>
	public partial class FrmCheckInAgree : Form {
        /// <summary>
        /// Warning icons for the ClmImgWarn column. The name, folder and property icons are decoded
        /// from embedded PNG resources in the constructor, and WarnImgNP is the name and property
        /// icons joined side by side by imgChain.
        /// </summary>
        private Image WarnImgN;
        private Image WarnImgF;
        private Image WarnImgP;
        private Image WarnImgNP;

        private SwDMClassFactory swClassFact;
        /// <summary>
        /// Document Manager application that CheckProp uses to open source files and read their
        /// custom properties.
        /// </summary>
        private SwDMApplication swDocMgr;

        /// <summary>
        /// Vault helper built with this form. It is called for each new row, after each target
        /// change, on each icon refresh and on Run; CopyAll fills the AddCount, UpdateCount,
        /// ErrorCount and ErrorMsg values read after it.
        /// </summary>
        private clsCopyToVault ccv;

        /// <summary>
        /// Bit flags summed into TFILERow.Info. WRN_FOLDER only ever appears alone, because name
        /// and properties are checked only when a folder rule matched. Example: wrong name plus a
        /// file whose properties could not be read gives 2 + 4 + 8 = 14.
        /// </summary>
        private const int WRN_FOLDER = 1;
        private const int WRN_FNAME = 2;
        private const int WRN_PROP = 4;
        private const int WRN_PROP2 = 8;

        /// <summary>
        /// Indexes into dgvList.Cells. They follow the column order in the designer's AddRange
        /// call, not the display order that users can drag, so they must change if columns are
        /// inserted or reordered there.
        /// </summary>
        private const int CLM_ID = 0;
        private const int CLM_FNAME = 2;
        private const int CLM_TOPATH = 4;
        private const int CLM_EDITBTN = 7;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCheckInAgree(string swDocLicenseKey) {
            InitializeComponent();

            swClassFact = new SwDMClassFactory();
            swDocMgr = DmUtility.GetDocumentManagerApplication(Resources.APP_010);

            // The helper receives the form itself; it is created before any rows can be added,
            // because AddRow and SetWarnIconAll call it.
            ccv = new clsCopyToVault(this);


            Assembly cAsm = Assembly.GetExecutingAssembly();

            // Resource names are the assembly's default namespace plus the file name. A wrong name
            // gives a null stream, and then the image constructor throws.
            Stream cMenuIconStream = cAsm.GetManifestResourceStream("BRIVIMEX.ES.EPDM.CheckInAgree.nameWarn.png");
            this.WarnImgN = Image.FromStream(cMenuIconStream);
            cMenuIconStream.Close();
            cMenuIconStream = cAsm.GetManifestResourceStream("BRIVIMEX.ES.EPDM.CheckInAgree.folderWarn.png");
            this.WarnImgF = Image.FromStream(cMenuIconStream);
            cMenuIconStream.Close();
            cMenuIconStream = cAsm.GetManifestResourceStream("BRIVIMEX.ES.EPDM.CheckInAgree.propWarn.png");
            this.WarnImgP = Image.FromStream(cMenuIconStream);
            cMenuIconStream.Close();

            // Combined icon for Info value 6 (name and property warnings together).
            WarnImgNP = imgChain(WarnImgN, WarnImgP);
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
		private void FrmCheckInAgree_Load(object sender, EventArgs e) {
            // The tree is rebuilt from the vault each time the form loads. If the builder left a
            // node selected, that node is scrolled into view.
            tvVaultList.Nodes.Clear();
            CheckInAgree.MakeVaultTree(tvVaultList, this, true);
            if (tvVaultList.SelectedNode != null) {
                tvVaultList.SelectedNode.EnsureVisible();
            }

            // With NullValue null, cells of rows without a warning stay blank instead of drawing a
            // default image. Mono's image cell reads no NullValue, so there they get a blank image.
            dgvList.Columns["ClmImgWarn"].DefaultCellStyle.NullValue = null;
            // One 1×1 bitmap is shared by every blank cell. The handler substitutes it whenever a
            // ClmImgWarn value is null, which happens for Info 0 and for any value SetWarnIcon
            // does not map.
            Image noWarn = new Bitmap(1, 1);
            dgvList.CellFormatting += (s, ev) => { if (ev.ColumnIndex == ClmImgWarn.Index && ev.Value == null) ev.Value = noWarn; };
            // Fills the data set, including the TFOLDER rules that CheckFolder, CheckFName and
            // CheckProp read, before buttons are first enabled.
            CheckInAgree.LoadEnv(dsAgree);
            SetCtlEnable();
            this.ActiveControl = tvVaultList;
        }

        /// <summary>
        /// img1の右にimg2を結合した画像を作成する
        /// </summary>
        private Image imgChain(Image img1, Image img2) {
            // Width is the sum of both widths and height is the taller of the two. Example: 16×16
            // and 20×12 give a 36×16 bitmap, with img2 drawn starting at x = 16. Areas left
            // undrawn stay transparent.
            int width = img1.Width + img2.Width;
            int height = img1.Height > img2.Height ? img1.Height : img2.Height;
            Bitmap bmp = new Bitmap(width, height);
            Graphics gp = Graphics.FromImage(bmp);
            gp.DrawImage(img1, new Point(0, 0));
            gp.DrawImage(img2, new Point(img1.Width, 0));
            gp.Dispose();
            return bmp;
        }

        /// <summary>
        /// Controlを使用可能にするか判断して切り替え
        /// </summary>
        private void SetCtlEnable() {
            // With an empty table, Run, Delete, Delete-warnings and Clear are all disabled. With
            // rows, Delete also needs a selected grid row, and Delete-warnings needs at least one
            // row whose Info is above zero.
            bool bEnable = dsAgree.TFILE.Rows.Count > 0;
            btnRun.Enabled = btnDelete.Enabled = btnDelWarn.Enabled = btnClear.Enabled = bEnable;
            if (bEnable) {
                bEnable = (dgvList.SelectedRows.Count > 0);
                btnDelete.Enabled = bEnable;

                // Finds the first row with a warning, or null if there is none, so this reads as
                // "any row has a warning".
                bEnable = ((from x in dsAgree.TFILE where x.Info > 0 select x).ToList().Find(x => true) != null);
                btnDelWarn.Enabled = bEnable;
            }
        }

        /// <summary>
        /// 変更確認ボタンクリック
        /// </summary>
        private void btnAgreeEdit_Click(object sender, EventArgs e) {
            // The editor works on the same data set. All rows are rechecked after it closes,
            // whatever its result, because folder rules may have changed.
            using (FrmAgreeEdit frm = new FrmAgreeEdit(dsAgree)) {
                frm.ShowDialog();
                ReCheckAgree();
            }
        }
        /// <summary>
        /// 再チェック
        /// </summary>
        private void ReCheckAgree() {
            // Recomputes Info on every data row, then refreshes the icons from the grid rows and
            // updates the buttons.
            foreach (DsAgree.TFILERow row in dsAgree.TFILE.Rows) {
                CheckAgree(row);
            }
            SetWarnIconAll();
            SetCtlEnable();
        }

        /// <summary>
        /// ドラッグ アンド ドロップ
        /// </summary>
        private void tvVaultList_DragOver(object sender, DragEventArgs e) {
            // Only file drops over an existing node are accepted. The hovered node is selected, so
            // the user sees the target, and AfterSelect updates the paste button.
            DragDropEffects effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                Point dragPoint = tvVaultList.PointToClient(new Point(e.X, e.Y));
                TreeNode dragNode = tvVaultList.GetNodeAt(dragPoint);
                if (dragNode != null) {
                    tvVaultList.SelectedNode = dragNode;
                    effect = DragDropEffects.Copy;
                }
            }
            e.Effect = effect;
        }

        /// <summary>
        /// ドラッグ アンド ドロップ
        /// </summary>
        private void tvVaultList_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                // DragOver offers Copy only over a node, so the drop point maps to one. Its
                // FullPath, the node texts joined by the tree's PathSeparator, becomes the target
                // folder.
                string[] inFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                Point dragPoint = tvVaultList.PointToClient(new Point(e.X, e.Y));
                string outFolder = (string)tvVaultList.GetNodeAt(dragPoint).FullPath;

                AddFiles(inFiles, outFolder);
            }
        }

        /// <summary>
        /// ファイルをリストに追加する
        /// </summary>
        private void AddFiles(string[] inFiles, string outFolder) {
            // Dropped files are added as they are. A dropped folder is searched recursively, and
            // its own name plus each subfolder is appended to the target. Example: dropping
            // C:\work\asm onto Vault\Proj maps C:\work\asm\sub\a.sldprt to Vault\Proj\asm\sub.
            // Paths that are neither a file nor a folder are ignored.
            foreach (string path0 in inFiles) {
                if (File.Exists(path0)) {
                    AddRow(path0, outFolder);
                } else if (Directory.Exists(path0)) {
                    string dirParent = Directory.GetParent(path0).FullName.TrimEnd(Path.DirectorySeparatorChar);
                    foreach (string path1 in Directory.GetFiles(path0, "*.*", SearchOption.AllDirectories)) {
                        string dirAdd = Path.GetDirectoryName(path1).Substring(dirParent.Length);
                        AddRow(path1, outFolder + dirAdd);
                    }
                }
            }
            // Icons are refreshed for all grid rows and no row is left selected, so SetCtlEnable
            // then disables Delete.
            SetWarnIconAll();
            dgvList.ClearSelection();
            SetCtlEnable();
        }

        /// <summary>
        /// DataTableにデータを追加する
        /// </summary>
        /// <param name="fromPath">物理パス</param>
        /// <param name="toFld">追加先フォルダ</param>
        private void AddRow(string fromPath, string toFld) {
            // Files whose type JudgeFileType reports as OTHR are skipped without notice. The row
            // is fully filled and checked before it is added, so the grid never shows an unchecked
            // row.
            CheckInAgree.FileType_e type = CheckInAgree.JudgeFileType(fromPath);
            if (type != CheckInAgree.FileType_e.OTHR) {
                DsAgree.TFILERow row = dsAgree.TFILE.NewTFILERow();
                row.Name = Path.GetFileName(fromPath);
                row.FromFld = Path.GetDirectoryName(fromPath);
                row.ToFld = toFld;
                row.id_typ = (int)type;

                CheckAgree(row);
                ccv.CheckFromVault(row);
                ccv.CheckExistFileState(row);

                // When the row duplicates an existing key, the earlier row and its earlier check
                // results stay in place unchanged.
                try {
                    dsAgree.TFILE.AddTFILERow(row);
                } catch (ConstraintException) {
                    // 主キー制約違反エラーは無視する
                }
            }
        }

        /// <summary>
        /// 行の整合性チェック
        /// </summary>
        private void CheckAgree(DsAgree.TFILERow row) {
            // CheckFolder has three outcomes. With -1, only the folder flag is set. With 0 (no
            // rules for the type), Info stays 0. With a folder id, the name pattern and properties
            // of that folder are checked. Example: the name fails and the file cannot be opened,
            // giving 2 + 4 + 8 = 14.
            int iInfo = 0;
            int id_fld = CheckFolder(row.ToFld, row.id_typ);
            if (id_fld == -1) {            // idが-1ならエラー
                iInfo += WRN_FOLDER;
            } else if (id_fld > 0) {
                string fromPath = row.FromFld + Path.DirectorySeparatorChar + row.Name;
                if (!CheckFName(row.Name, id_fld)) {
                    iInfo += WRN_FNAME;
                }
                // CheckProp returns true when the properties pass. False and null both add
                // WRN_PROP; null (the file could not be opened) adds WRN_PROP2 as well.
                bool? bWrongProp = CheckProp(fromPath, id_fld);
                if (bWrongProp != true) {
                    iInfo += WRN_PROP;
                    if (bWrongProp == null) {
                        iInfo += WRN_PROP2;
                    }
                }
            }
            row.Info = iInfo;
        }


        /// <summary>
        /// WarningIconをセットする
        /// </summary>
        private void SetWarnIconAll() {
            // The icon column has no DataPropertyName, so its values live only in the grid cells.
            // They are set here for each visible grid row, which is why this runs again after
            // sorting and after rows change.
            foreach (DataGridViewRow row in dgvList.Rows) {
                SetWarnIcon(row);
                ccv.SetExistRowColor(row);
            }
        }
        /// <summary>
        /// WarningIconをセットする
        /// </summary>
        private void SetWarnIcon(DataGridViewRow row) {
            Image img;
            string tipText = "";
            // WRN_PROP2 selects the property message (MSG_145 when the file could not be read,
            // otherwise MSG_128) and is then masked out. Example: 14 becomes 6, which shows
            // WarnImgNP with the name message and MSG_145 on two lines. Info 0 gives no image and
            // an empty tooltip.
            int info = (int)row.Cells["Info"].Value;
            string strPropErr = ((info & WRN_PROP2) == WRN_PROP2) ? Resources.MSG_145 : Resources.MSG_128;
            info &= ~WRN_PROP2;
            switch (info) {
                case   WRN_FOLDER: img = WarnImgF; tipText = Resources.MSG_126; break;
                case    WRN_FNAME: img = WarnImgN; tipText = Resources.MSG_127; break;
                case     WRN_PROP: img = WarnImgP; tipText = strPropErr; break;
                case WRN_FNAME + WRN_PROP: img = WarnImgNP; tipText = Resources.MSG_127 + "\r\n" + strPropErr; break;
                default: img = null; break;
            }
            row.Cells["ClmImgWarn"].Value = img;
            row.Cells["ClmImgWarn"].ToolTipText = tipText;
        }

        /// <summary>
        /// フォルダチェック
        /// </summary>
        /// <returns>フォルダ管理ID (-1:ファイルタイプNG 0:定義なし)</returns>
        private int CheckFolder(string fld, int typ) {
            // Picks the longest rule path, of the given file type, that is a case-insensitive
            // prefix of fld and ends at a separator or at the end of fld. Example: with rules
            // Vault\A (id 3) and Vault\A\B (id 5), Vault\A\B\C gives 5, and Vault\AB matches
            // neither and gives -1. An exact match stops the loop, because no longer rule can be a
            // prefix.
            string idxFld = "";
            DsAgree.TFOLDERRow[] rows = (DsAgree.TFOLDERRow[])dsAgree.TFOLDER.Select("id_typ = " + typ);
            int id_fld = (rows.Count() > 0) ? -1 : 0;         // 指定のtypeのフォルダ定義があれば一致するまで-1
            foreach (DsAgree.TFOLDERRow row in rows) {
                if (idxFld.Length < row.Path.Length && fld.StartsWith(row.Path, true, null)) {
                    if (fld.Length > row.Path.Length) {
                        if (fld[row.Path.Length] == Path.DirectorySeparatorChar) {         // 指定フォルダ名の続きが'\\'ならOK
                            id_fld = row.id_fld;
                            idxFld = row.Path;
                        }
                    } else {
                        id_fld = row.id_fld;
                        idxFld = row.Path;
                        break;
                    }
                }
            }            
            return id_fld;
        }

        /// <summary>
        /// ファイル名チェック
        /// </summary>
        private bool CheckFName(string fname, int id_fld) {
            // No rule and an empty pattern both pass. Any exception from the pattern match, such
            // as an invalid pattern, counts as a wrong name.
            bool bCorrect = true;
            DsAgree.TFOLDERRow row = dsAgree.TFOLDER.FindByid_fld(id_fld);
            if (row != null && row.NamePat != null && row.NamePat.Length > 0) {
                try {
                    bCorrect = CheckInAgree.RegexMatch(Path.GetFileName(fname), row.NamePat);
                } catch {
                    bCorrect = false;
                }
            }
            return bCorrect;
        }

        /// <summary>
        /// プロパティチェック。プロパティのチェックが実行できないならnullを返す
        /// </summary>
        private bool? CheckProp(string fromPath, int id_fld) {
            // Props holds comma-separated property names, compared as written without trimming; an
            // empty list passes. The document type comes from the rule's file type. Each listed
            // property must exist (name compared case-insensitively) and have a non-empty value,
            // and the first failure gives false. Example: Props "PartNo,Material" with only PartNo
            // set gives false.
            bool? bPropCorrect = true;
            DsAgree.TFOLDERRow row = dsAgree.TFOLDER.FindByid_fld(id_fld);
            if (row != null) {
                string[] strPropTags = row.Props.Split(',');
                CheckInAgree.FileType_e type = (CheckInAgree.FileType_e)row.id_typ;
                if (row.Props.Length > 0) {
                    SwDMDocument17 swDocFrom = null;
                    SwDmDocumentType swDocType = 0;
                    switch (type) {
                        case CheckInAgree.FileType_e.PART: swDocType = SwDmDocumentType.swDmDocumentPart; break;
                        case CheckInAgree.FileType_e.ASM:  swDocType = SwDmDocumentType.swDmDocumentAssembly; break;
                        case CheckInAgree.FileType_e.DRW:  swDocType = SwDmDocumentType.swDmDocumentDrawing; break;
                    }
                    swDocFrom = DmUtility.GetSwDmDocument17(Resources.APP_010, swDocMgr, fromPath, swDocType, true);
                    if (swDocFrom != null) {
                        string[] strPropNames = (string[])swDocFrom.GetCustomPropertyNames();
                        foreach (string prop in strPropTags) {
                            if (strPropNames == null) {
                                bPropCorrect = false;
                                break;
                            }
                            if (strPropNames.ToList().FindIndex(x => x.ToUpper() == prop.ToUpper()) >= 0) {
                                SwDmCustomInfoType i;
                                if (swDocFrom.GetCustomProperty(prop, out i).Length == 0) {
                                    bPropCorrect = false;
                                    break;
                                }
                            } else {
                                bPropCorrect = false;
                                break;
                            }
                        }
                        // The document is closed after the loop, including when the loop breaks
                        // early.
                        swDocFrom.CloseDoc();
                    } else {
                        bPropCorrect = null;
                    }
                }
            }
            return bPropCorrect;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void FrmCheckInAgree_FormClosing(object sender, FormClosingEventArgs e) {
            // When CheckInAgree.CurrentPath holds a folder, a new vault object asks PDM to refresh
            // that folder's listing.
            CheckInAgree.SaveEnv(dsAgree);

            if (CheckInAgree.CurrentPath.Length > 0 ) {
                EdmVault5 oVault = new EdmVault5();
                ((IEdmVault5)oVault as IEdmVault5).RefreshFolder(CheckInAgree.CurrentPath);
            }
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// 異常行削除
        /// </summary>
        private void btnDelWarn_Click(object sender, EventArgs e) {
            // Walks backwards, so removing a row does not shift rows not yet visited. Any row with
            // a warning flag is removed; the bound grid follows.
            for (int i = dsAgree.TFILE.Rows.Count; --i >= 0; ) {
                DataRow dataRow = dsAgree.TFILE.Rows[i];
                if (dataRow["info"] != null && (int)dataRow["info"] > 0) {
                    dsAgree.TFILE.Rows.Remove(dataRow);
                }
            }
            SetCtlEnable();
        }
        
        /// <summary>
        /// 全行削除
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            dsAgree.TFILE.Clear();
            SetCtlEnable();
        }

        /// <summary>
        /// 行削除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            // Removing a row from the bound grid removes its TFILE row through the binding source.
            foreach (DataGridViewRow row in dgvList.SelectedRows) {
                dgvList.Rows.Remove(row);
            }
            SetCtlEnable();
        }

        /// <summary>
        /// Edit ボタンクリック
        /// </summary>
        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e) {
           // Reacts only to the edit button column and ignores the header row (-1). Target path
           // and file name are read through the fixed column indexes.
           if (e.RowIndex >= 0 && e.ColumnIndex == CLM_EDITBTN) {      // 編集列のクリック
                string topath = dgvList.Rows[e.RowIndex].Cells[CLM_TOPATH].Value.ToString();
                CheckInAgree.FileType_e ftyp = CheckInAgree.JudgeFileType(dgvList.Rows[e.RowIndex].Cells[CLM_FNAME].Value.ToString());
                using (FrmEditTo frmEdit = new FrmEditTo(dsAgree, topath, ftyp)) {
                    if (frmEdit.ShowDialog() == DialogResult.OK && frmEdit.cmbTo.Text.Length > 0) {
                        // The data row is found by its id rather than by grid position, since the
                        // grid may be sorted differently from the table. Only Info and the
                        // existing-file state are recomputed for the new target.
                        int id = (int)dgvList.Rows[e.RowIndex].Cells[CLM_ID].Value;
                        DsAgree.TFILERow row = dsAgree.TFILE.FindByid(id);
                        row.ToFld = frmEdit.cmbTo.Text;
                        CheckAgree(row);
                        ccv.CheckExistFileState(row);
                        SetWarnIconAll();
                        SetCtlEnable();
                    }
                }
            }
        }

        /// <summary>
        /// 登録ボタンをクリックした
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e) {
            // bRunOK ends true when any row has a warning. In that case copying needs a Yes from
            // the user; without warnings, ans stays Yes and copying starts directly.
            bool bRunOK = false;
            DialogResult ans = DialogResult.Yes;
            foreach (DataRow dr in dsAgree.TFILE.Rows) {
                if (((DsAgree.TFILERow)dr).Info > 0) {
                    bRunOK = true;
                    break;
                }
            }
            if (bRunOK) {
                ans = Common.Message.ShowYesNoMessage(Resources.MSG_094, Resources.MSG_129);
            }
            if (ans == DialogResult.Yes) {
                // The form is disabled while CopyAll runs, so rows cannot be edited mid-copy.
                this.Enabled = false;
                ccv.CopyAll(dsAgree);

                // Only non-zero counts get a line. Example: 3 added and 1 error give "3"+MSG_141,
                // "1"+MSG_143, then ErrorMsg. The trailing line break is trimmed; with all counts
                // zero the message is empty.
                string strResult = "";
                if (ccv.AddCount > 0) {
                    strResult += ccv.AddCount + Resources.MSG_141 + "\r\n";
                }
                if (ccv.UpdateCount > 0) {
                    strResult += ccv.UpdateCount + Resources.MSG_142 + "\r\n";
                }
                if (ccv.ErrorCount > 0) {
                    strResult += ccv.ErrorCount + Resources.MSG_143 + "\r\n";
                    strResult += ccv.ErrorMsg;
                }
                strResult = strResult.TrimEnd('\r', '\n');
                Common.Message.ShowOKMessage(Resources.APP_010, strResult);

                this.Enabled = true;
                // Rows whose result column is still null are deleted, last first; rows with a
                // result stay listed.
                DataRow[] row = dsAgree.TFILE.Select("result IS NULL");
                for (int i = row.Count() - 1; i >= 0; i--) {
                    row[i].Delete();
                }
                SetCtlEnable();
            }
        }

        /// <summary>
        /// ペースト
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e) {
            // Works like a drop, but targets the currently selected tree node.
            IDataObject data = Clipboard.GetDataObject();
            if (data.GetDataPresent(DataFormats.FileDrop) && tvVaultList.SelectedNode != null) {
                string[] inFiles = (string[])data.GetData(DataFormats.FileDrop, false);
                string outFolder = (string)tvVaultList.SelectedNode.FullPath;

                AddFiles(inFiles, outFolder);
            }
        }

        /// <summary>
        /// ペースト使用可
        /// </summary>
        private void SetPasteEnable() {
            // Called on tree selection changes and on form activation, so changes to the clipboard
            // made in other programs are picked up when the user returns.
            btnPaste.Enabled = (Clipboard.ContainsData(DataFormats.FileDrop)) && (tvVaultList.SelectedNode != null);
        }

        /// <summary>
        /// 展開 未実装
        /// </summary>
        private void btnAsmExpand_Click(object sender, EventArgs e) {
            Common.Message.ShowErrorMessage("未実装", "まだ仕様検討もできてません");
        }

        /// <summary>
        /// フォルダ選択変更
        /// </summary>
        private void tvVaultList_AfterSelect(object sender, TreeViewEventArgs e) {
            SetPasteEnable();
        }

        /// <summary>
        /// ウィンドウが表示された
        /// </summary>
        private void FrmCheckInAgree_Activated(object sender, EventArgs e) {
            SetPasteEnable();
        }
        /// <summary>
        /// リストの行 選択/非選択
        /// </summary>
        private void dgvList_SelectionChanged(object sender, EventArgs e) {
            // Keeps the Delete button in step with the grid selection.
            SetCtlEnable();
        }

        /// <summary>
        /// リストの行 並替え
        /// </summary>
        private void dgvList_Sorted(object sender, EventArgs e) {
            // Sorting rebuilds the grid rows, so the icons and row colours are reapplied.
            SetWarnIconAll();
        }
    }
}
