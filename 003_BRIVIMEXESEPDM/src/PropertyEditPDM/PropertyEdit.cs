/*
 * Shows the opened SOLIDWORKS document, and every file an assembly references, in a grid with PDM
 * file details and data card variable values, and writes edited values back to the vault. The
 * constructor logs in to the vault and walks the documents through the Document Manager. Load
 * builds a DataTable with six fixed columns and one column per card variable, then adds one row
 * per file through SetFilePropertys and locks the cells each user may not edit. Edited cells are
 * marked only by their green background, and btnUpdate_Click writes exactly those cells. fileInfos
 * is kept index-aligned with grid rows, and isFormLoading stops changes made by code from counting
 * as edits.
 */
using EPDM.Interop.epdm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.PropertyEditPDM
{
    public partial class PropertyEdit : Form
    {

        #region "定数"

        // 列情報定数
        private const int COLUMN_WIDTH = 150;
        /// <summary>
        /// COLUMN_WIDTH_NARROW is for the version, revision and check-out flag columns.
        /// ROW_HEIGHT_TALL goes on the row template as soon as any card variable is multi-line.
        /// </summary>
        private const int COLUMN_WIDTH_NARROW = 60;
        private const int ROW_HEIGHT_TALL = 42;

        // DataGridViewの列
        private enum DataGridColNo
        {
            /// <summary>
            /// These values must follow the order in which Load adds and configures the fixed
            /// columns and SetFilePropertys fills them; variable columns always begin at colChkOut
            /// + 1, which is 6.
            /// </summary>
            colFileName = 0,
            colConfig = 1,
            colVersion = 2,
            colRev = 3,
            colChkOutUser = 4,
            colChkOut = 5,
        }

        // チェックアウト処理可能な列数
        private const int COLUMN_NUMBER_CHECKOUT = 5;

        // boolean型の文字情報
        private const string BOOL_COLUMN_FALSE = "No";
        /// <summary>
        /// Boolean variable cells store the index strings "1" and "0" as combo box values and show
        /// Yes or No. ConvertValue writes the Yes and No texts only for real bool cells, such as
        /// the check-out column.
        /// </summary>
        private const string BOOL_COLUMN_FALSE_INDEX = "0";
        private const string BOOL_COLUMN_TRUE = "Yes";
        private const string BOOL_COLUMN_TRUE_INDEX = "1";

        // CSVファイルの拡張子
        private const string CSV_EXT = "*.CSV";

        /// <summary>
        /// 編集されたときの色
        /// </summary>
        private Color VALUE_CHANGED_COLOR = Color.LightGreen;

        /// <summary>
        /// 変更なの色
        /// </summary>
        private Color VALUE_NO_CHANGED_COLOR = Color.White;

        #endregion

        #region "フィールド"

        // ボルト
        private EdmVault5 epVault;

        // 変数情報の格納
        private List<VariableInfo> variableInfos;

        // ファイル情報の格納
        private List<FileInfo> fileInfos;

        // フォルダ(PDM側)
        private IEdmFolder5 epFolder;

        // ドキュメント情報の格納
        private List<DocumentInfo> documentInfos;

        // ボルトのローカルパス
        private string swPath = string.Empty;

        // 拡張子
        private string[] extensionList = { ".sldasm", ".sldprt", ".slddrw" };

        // ファイル種類
        public enum FileType
        {
            /// <summary>
            /// Each value minus one indexes extensionList, so sldprt (2) maps to ".sldprt". The
            /// order also matches the file type combo items, whose SelectedIndex is cast to this
            /// enum. all has no extension and is never used for that lookup.
            /// </summary>
            all = 0,
            sldasm = 1,
            sldprt = 2,
            slddrw = 3,
        }

        // SolidWorksで読み込んだドキュメント情報
        public struct DocumentInfo
        {
            /// <summary>
            /// FilePath is the document's full path, and Configuration is the active configuration
            /// name read in GetDocumentPath; that name is used when reading and writing the row's
            /// variables.
            /// </summary>
            public string FilePath;
            public string Configuration;
        }

        /// <summary>
        /// Set to true only when the vault login and the folder lookup in the constructor both
        /// succeed.
        /// </summary>
        private bool _runStatus;

        /// <summary>
        /// Kept so that btnFileAdd_Click can pass the same key on to GetDocumentPath for files
        /// added later.
        /// </summary>
        private string licenseKey;

        /// <summary>
        /// Receives every external reference path found while walking assemblies.
        /// chkConfigParts_CheckedChanged matches these paths against row file names to hide
        /// referenced files; duplicate paths are not filtered.
        /// </summary>
        private ArrayList RefFiles = new ArrayList();

        /// <summary>
        /// バッチ処理か判定する
        /// </summary>
        public bool RunStatus
        {
            // Exposes only whether the constructor's vault setup succeeded; there is no setter.
            get { return _runStatus; }
        }

        /// <summary>
        /// 編集を行ったか判定する
        /// </summary>
        private bool isEditVariable;
        /// <summary>
        /// True while code fills the grid or the selectors, so CellValueChanged marks nothing and
        /// the combo and check box handlers return early.
        /// </summary>
        private bool isFormLoading;
        /// <summary>
        /// Read by PropertyEdit_Paint, which closes the form when this is true.
        /// </summary>
        private bool hasLoadingErr;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">開いたファイルのパス</param>
        public PropertyEdit(string path, string docLicenseKey)
        {
            // b becomes true only if LoginAuto and GetFolderFromPath both return without throwing.
            bool b = false;

            // Creates the PDM vault object (without COM, which Mono lacks, not through its class id).
            epVault = new EdmVault5();
            try
            {
                // The vault name is derived from the file path, and the window handle is the
                // parent for any login dialog. Reading this.Handle here creates the form's handle
                // before InitializeComponent runs.
                epVault.LoginAuto(epVault.GetVaultNameFromPath(path), this.Handle.ToInt32());
                // The folder is the path up to its last separator, so C:\Vault\Proj\a.sldasm gives
                // C:\Vault\Proj. A path with no separator makes Substring throw, and the catch
                // below handles it.
                epFolder = epVault.GetFolderFromPath(path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)));
                b = true;
            }
            catch (Exception)
            {
                // Any exception from login or folder lookup lands here with b still false.
                epFolder = null;
            }

            if (b == true)
            {
                // documentInfos, licenseKey and the run status are set only on this branch, and
                // Load reads documentInfos and epVault without checking them.
                documentInfos = GetDocumentPath(path, docLicenseKey);
                this.licenseKey=docLicenseKey;
                _runStatus = true;

            }
            else if (epVault != null)
            {
                // FinalReleaseComObject drops every reference the runtime wrapper holds. The
                // forced collection then finalizes any leftover wrappers, so the vault connection
                // is let go at once.
                if (Marshal.IsComObject(epVault)) Marshal.FinalReleaseComObject(epVault);
                epVault = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // The opened path is kept so Load can show the vault name derived from it.
            swPath = path;

            // The designer controls are created only after the vault and document work above.
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        private void PropertyEdit_Load(object sender, EventArgs e)
        {
            // 画面ロード中はロード中フラグをオンにする。
            this.isFormLoading = true;

            // ボルト名をテキストボックスに表示する
            this.txtValtName.Text = this.epVault.GetVaultNameFromPath(this.swPath);

            // 変数定義情報をDataTableに追加
            DataTable dtPropty = new DataTable();
            // These six columns hold file name, configuration, version, revision, check-out user
            // and the locked flag; the last is bool, so the grid draws it as a check box. The
            // empty names become default names here, and SetDataGridView later gives variable
            // columns their real names.
            dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            dtPropty.Columns.Add(new DataColumn("", typeof(bool)));
            int colCount = 0;

            // count becomes 2 when more than one document was collected. Slot 0 of
            // variableInfosList then holds assembly card variables and slot 1 part card variables;
            // with a single document, only slot 0 is used.
            int count = 1;
            if (count < this.documentInfos.Count)
            {
                count = 2;
            }

            this.variableInfosList = new List<VariableInfo>[count];


            if (count == 2)
            {
                // Each matching document overwrites its slot, so the last .sldasm and the last
                // .sldprt in documentInfos decide the columns. Drawings are not looked at in this
                // step.
                foreach (DocumentInfo info in this.documentInfos)
                {
                    // The extension is taken from the last dot and lowercased, so "Top.SLDASM"
                    // compares as ".sldasm" against extensionList[0].
                    if (info.FilePath.Substring(info.FilePath.LastIndexOf(".")).ToLower() == extensionList[(int)FileType.sldasm - 1])
                    {
                        this.variableInfosList[0] = GetVariable(info.FilePath, epFolder);

                    }
                    else if (info.FilePath.Substring(info.FilePath.LastIndexOf(".")).ToLower() == extensionList[(int)FileType.sldprt - 1])
                    {
                        this.variableInfosList[1] = GetVariable(info.FilePath, epFolder);
                    }
                }

            }
            else
            {
                // With one document, its own card variables define every variable column.
                this.variableInfosList[0] = GetVariable(this.documentInfos[0].FilePath, epFolder);
            }

            // One untyped string column per slot 0 variable; typed setup happens later in
            // SetDataGridView.
            foreach (VariableInfo var in this.variableInfosList[0])
            {
                dtPropty.Columns.Add(new DataColumn("", typeof(string)));
            }


            if (count == 2)
            {
                // Part variables already in the assembly list are skipped, and new ones get a
                // column and IsExist set. For example, with assembly variables {Title, Number} and
                // part variables {Number, Material}, only Material is added. IsExist lets the
                // later loop configure exactly these.
                for (int i = 0; i < this.variableInfosList[1].Count; i++)
                {
                    bool duplicate = false;
                    for (int j = 0; j < this.variableInfosList[0].Count; j++)
                    {
                        if (this.variableInfosList[1][i].VariableName == this.variableInfosList[0][j].VariableName)
                        {
                            duplicate = true;
                            break;
                        }
                    }

                    if (!duplicate)
                    {
                        dtPropty.Columns.Add(new DataColumn("", typeof(string)));
                        this.variableInfosList[1][i].IsExist = true;
                    }
                }
            }

            // Binding creates one grid column per DataTable column in the same order, which the
            // index-based setup below depends on.
            dgvProperty.DataSource = dtPropty;

            // colCount walks the fixed columns; the post-increment on each HeaderText line moves
            // it to the next column.
            colCount = 0;
            // 列幅と表示設定を決定する
            // Model
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH;
            // Freezing the file name column keeps it visible while the variable columns scroll
            // sideways.
            this.dgvProperty.Columns[colCount].Frozen = true;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_001;
            // Config
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_002;
            // Version
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH_NARROW;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Version numbers are right-aligned like the numeric variable columns.
            this.dgvProperty.Columns[colCount].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_003;
            // Rev
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH_NARROW;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_004;
            // CheckOutUser
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_005;
            // CheckOut
            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH_NARROW;
            this.dgvProperty.Columns[colCount].ReadOnly = true;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].DefaultCellStyle.BackColor = SystemColors.Control;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvProperty.Columns[colCount++].HeaderText = BRIVIMEX.ES.EPDM.Properties.Resources.DGV_006;

            // SetDataGridView names and configures the column at colCount and advances it. Calling
            // it in the same order the columns were added (slot 0, then new slot 1 variables)
            // makes each name land on its own column.
            foreach (VariableInfo var in this.variableInfosList[0])
            {
                this.SetDataGridView(var, ref colCount, dtPropty);
            }


            if (count == 2)
            {
                foreach (VariableInfo var in this.variableInfosList[1])
                {
                    if (var.IsExist)
                    {
                        this.SetDataGridView(var, ref colCount, dtPropty);
                    }
                }
            }

            // Every column gets the context menu, so right-clicking any cell offers row deletion.
            for (int i = 0; i < this.dgvProperty.Columns.Count; ++i)
            {
                this.dgvProperty.Columns[i].ContextMenuStrip = this.menuStrip;
            }

            // One grid row per document. SetFilePropertys adds a DataTable row and returns a
            // FileInfo only when the vault finds the file, so fileInfos[i] stays paired with grid
            // row i. variableInfos is reloaded for each file because each file's card decides
            // which values are read.
            fileInfos = new List<FileInfo>();
            foreach (DocumentInfo info in documentInfos)
            {
                variableInfos = new List<VariableInfo>();
                variableInfos = GetVariable(info.FilePath, epFolder);
                FileInfo fileInfo = SetFilePropertys(info.FilePath, info.Configuration, variableInfos);
                if (fileInfo != null) fileInfos.Add(fileInfo);
            }

            // PDMのユーザを取得する
            IEdmUser5 loginUser = null;
            // The same vault COM object is cast to the user manager interface to get the logged-in
            // user.
            loginUser = ((IEdmUserMgr5)epVault).GetLoggedInUser();
            // For rows the user may edit, ChangeLockCell greys out only the variables missing from
            // that file type's card. For all other rows, every variable cell becomes read-only.
            foreach (DataGridViewRow row in this.dgvProperty.Rows)
            {
                // チェックアウトできるかどうか判定する
                if (fileInfos[row.Index].IsEditable(loginUser.Name))
                {
                    // 変更可能なユーザが操作した場合は表示の変更を行わない
                    // セルを書き込み可能にしてチェックアウトユーザを書き込む
                    ChangeLockCell(row);
                }
                else
                {
                    // 読み取り専用にする
                    ChangeReadSetting(row);
                }
            }

            // ファイルタイプ選択項目
            this.cmbFileType.Items.Add(BRIVIMEX.ES.EPDM.Properties.Resources.CMB_001);
            // The item order must match FileType, because cmbFileType_SelectedIndexChanged casts
            // SelectedIndex to it.
            this.cmbFileType.Items.Add(BRIVIMEX.ES.EPDM.Properties.Resources.CMB_002);
            this.cmbFileType.Items.Add(BRIVIMEX.ES.EPDM.Properties.Resources.CMB_003);
            this.cmbFileType.Items.Add(BRIVIMEX.ES.EPDM.Properties.Resources.CMB_004);
            // This raises SelectedIndexChanged, but the handler returns at once because
            // isFormLoading is still true.
            this.cmbFileType.SelectedIndex = 0;

            // Checked means every row is shown; the change event is ignored here for the same
            // reason.
            this.chkConfigParts.Checked = true;

            // ロード終了
            this.isFormLoading = false;
        }

        /// <summary>
        /// データグリットビュー設定
        /// </summary>
        /// <param name="var"></param>
        /// <param name="colCount"></param>
        /// <param name="dt"></param>
        private void SetDataGridView(VariableInfo var, ref int colCount, DataTable dt)
        {
            // The DataTable column takes the variable's name so SetFilePropertys can write
            // dr[var.VariableName]. DataTable rejects a name that is already used, which is why
            // callers filter out duplicates first.
            dt.Columns[colCount].ColumnName = var.VariableName;
            switch (var.VariableType)
            {
                // The code treats types 2 and 3 as integer and floating point and right-aligns
                // them; other types keep the default text layout.
                case 2:
                case 3:
                    // 整数型・浮動小数点型
                    this.dgvProperty.Columns[colCount].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;

                // A Boolean variable gets a combo box column bound to the same data property,
                // storing "1" or "0" and showing Yes or No. Insert pushes the old text column one
                // place right, so RemoveAt(colCount + 1) deletes it, and colCount then points at
                // the new combo column.
                case 4:
                    // Boolean型
                    DataGridViewComboBoxColumn booleanColumn = new DataGridViewComboBoxColumn();
                    DataTable comboBoxBind = new DataTable();
                    comboBoxBind.Columns.Add("Text", typeof(string));
                    comboBoxBind.Columns.Add("Index", typeof(string));
                    comboBoxBind.Rows.Add(BOOL_COLUMN_TRUE, BOOL_COLUMN_TRUE_INDEX);
                    comboBoxBind.Rows.Add(BOOL_COLUMN_FALSE, BOOL_COLUMN_FALSE_INDEX);

                    booleanColumn.DataSource = comboBoxBind;
                    booleanColumn.DisplayMember = "Text";
                    booleanColumn.ValueMember = "Index";
                    booleanColumn.DataPropertyName = this.dgvProperty.Columns[colCount].DataPropertyName;
                    // The drop-down button is drawn only on the current cell; the other cells show
                    // plain text.
                    booleanColumn.DisplayStyleForCurrentCellOnly = true;

                    dgvProperty.Columns.Insert(colCount, booleanColumn);
                    dgvProperty.Columns.RemoveAt(colCount + 1);
                    break;
            }

            // A read-only card control makes the whole column read-only and grey for every row.
            if (var.IsReadOnly)
            {
                this.dgvProperty.Columns[colCount].ReadOnly = true;
                this.dgvProperty.Columns[colCount].CellTemplate.Style.BackColor = SystemColors.Control;
            }
            if (var.IsMultiLine)
            {
                this.dgvProperty.Columns[colCount].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // The row template height only affects rows added afterwards. Load calls this
                // before any rows exist, so all rows come out tall.
                this.dgvProperty.RowTemplate.Height = ROW_HEIGHT_TALL;
            }

            this.dgvProperty.Columns[colCount].Width = COLUMN_WIDTH;
            this.dgvProperty.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvProperty.Columns[colCount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The header text is the variable name, which btnUpdate_Click and
            // dgvProperty_CellValidating use to look up the variable and its type.
            this.dgvProperty.Columns[colCount++].HeaderText = var.VariableName;
        }

        /// <summary>
        /// フォームクローズ時
        /// </summary>
        private void PropertyEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the vault COM object when the form closes, the same way the constructor
            // does on a failed login.
            if (epVault != null)
            {
                if (Marshal.IsComObject(epVault)) Marshal.FinalReleaseComObject(epVault);
                epVault = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// フォームが表示されるときに発生する
        /// </summary>
        private void PropertyEdit_Paint(object sender, PaintEventArgs e)
        {
            // Closing from Paint lets a load error end the form only once it is already on screen.
            if (hasLoadingErr == true)
            {
                // ロード中にエラーが発生したら終了する
                Close();
            }
        }

        /// <summary>
        /// 更新ボタンを押した時に発生する
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // ファイルのパスを格納する
            List<string> pathList = new List<string>();


            // With no recorded edit, the button does nothing.
            if (isEditVariable)
            {

                // 変数入力が編集されていたら
                // PDMのユーザを取得する
                IEdmUser5 loginUser = null;
                // If the logged-in user cannot be read, the user is told to log in, the form
                // closes and nothing is written.
                try
                {
                    IEdmUserMgr5 mgr = ((IEdmUserMgr5)epVault);
                    loginUser = mgr.GetLoggedInUser();
                }
                catch
                {
                    // ログインを促す
                    BRIVIMEX.ES.EPDM.Common.Message.ShowErrorMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_024);
                    // 閉じる
                    this.Close();
                    return;
                }



                // Only rows whose file the user may edit are written; fileInfos is read by row
                // index, which relies on the row pairing set up in Load.
                foreach (DataGridViewRow row in this.dgvProperty.Rows)
                {
                    // チェックアウトできるかどうか判定する
                    if (fileInfos[row.Index].IsEditable(loginUser.Name))
                    {
                        // ファイルの情報
                        IEdmFile5 file = null;
                        IEdmFolder5 folder = null;
                        // 変数定義の情報
                        IEdmEnumeratorVariable5 variable = null;

                        // Only variable columns are scanned, and a green background is the sole
                        // sign that a cell needs writing.
                        for (int i = (int)DataGridColNo.colChkOut + 1; i < this.dgvProperty.ColumnCount; i++)
                        {
                            // セルの背景色を判定する
                            Color backColor = row.Cells[i].Style.BackColor;
                            if (backColor.Equals(VALUE_CHANGED_COLOR))
                            {
                                // 色が違ったらファイルをチェックアウトする。
                                if (file == null)
                                {
                                    // ファイルを取得する。
                                    file = epVault.GetFileFromPath(fileInfos[row.Index].FilePath, out folder);
                                    // 変数定義を取得する。
                                    variable = file.GetEnumeratorVariable("");
                                    // The first changed cell in a row fetches the vault file, its
                                    // variable enumerator and the card variables for the type
                                    // lookup; later changed cells in the same row reuse them.
                                    this.variableInfos = GetVariable(fileInfos[row.Index].FilePath, epFolder);
                                }

                                // 書き込む値を初期化
                                object WriteData = "";
                                // The variable type is found by matching the column header to a
                                // card variable name in this row's file.
                                int varType = variableInfos.Find(delegate(VariableInfo info) { return info.VariableName.Equals(dgvProperty.Columns[i].HeaderText); }).VariableType;
                                // DBNull cells keep WriteData as an empty string, and that empty
                                // string is written to the variable.
                                if (row.Cells[i].Value.Equals(DBNull.Value) == false)
                                {
                                    // Type 4 turns "1" into 1 and "0" into 0. Type 5 writes a
                                    // parsed DateTime, or the empty string if parsing fails. Every
                                    // other type writes the cell text.
                                    if (varType == 4)
                                    {
                                        //Bool型の場合
                                        if (BOOL_COLUMN_TRUE_INDEX.Equals(row.Cells[i].Value))
                                        {
                                            WriteData = 1;
                                        }
                                        else if (BOOL_COLUMN_FALSE_INDEX.Equals(row.Cells[i].Value))
                                        {
                                            WriteData = 0;
                                        }
                                    }
                                    else if (varType == 5)
                                    {
                                        //Date型の場合
                                        DateTime output;
                                        if (DateTime.TryParse((string)row.Cells[i].Value, out output))
                                        {
                                            WriteData = output;
                                        }
                                    }
                                    else
                                    {
                                        WriteData = (string)row.Cells[i].Value;
                                    }
                                }
                                // Values are written only when the file is checked out by the
                                // logged-in user. Otherwise the local path is recorded once, file
                                // is set to null so nothing is flushed, and the rest of the row is
                                // skipped; a row with three changed cells thus gets no writes at
                                // all.
                                if (file.LockedByUser == null ||
                                    file.LockedByUser.Name.Equals(loginUser.Name) == false)
                                {
                                    string filePath = folder.LocalPath + Path.DirectorySeparatorChar + file.Name;
                                    if (pathList.Exists(delegate(string name)
                                    {
                                        return name.Equals(filePath);
                                    }) == false) pathList.Add(filePath);
                                    file = null;
                                    break;
                                }
                                try
                                {
                                    // The value goes to the variable named in the header, in the
                                    // row's own configuration. An exception here leaves that one
                                    // cell unwritten, and the loop moves on to the next cell.
                                    variable.SetVar(dgvProperty.Columns[i].HeaderCell.Value.ToString(),
                                       fileInfos[row.Index].ConfigName, ref WriteData, true);
                                }
                                catch { }
                            }
                        }
                        // Flush commits the row's buffered values once every changed cell in it
                        // has been handled.
                        if (file != null) variable.Flush();
                    }
                }




                // An empty pathList means every changed row was written, so the edit flag is
                // cleared and the green marks turn white; in any other case they stay for a retry.
                if (pathList.Count == 0)
                {
                    // エラーが無かったので次にいこう
                    BRIVIMEX.ES.EPDM.Common.Message.ShowOKMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_025);
                    this.isEditVariable = false;
                    foreach (DataGridViewRow row in this.dgvProperty.Rows)
                    {
                        for (int i = 0; i < this.dgvProperty.Columns.Count; i++)
                        {
                            if (row.Cells[i].Style.BackColor == VALUE_CHANGED_COLOR)
                            {
                                row.Cells[i].Style.BackColor = VALUE_NO_CHANGED_COLOR;
                            }
                        }
                    }
                }
                else
                {
                    // エラー画面
                    LogWrite errorView = new LogWrite(fileInfos[0].FileName, pathList);
                    // The error dialog lists the files that were not checked out. isEditVariable
                    // stays true and the green cells stay marked, so the next Update tries those
                    // cells again.
                    errorView.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when there are unsaved edits; answering anything but Yes
            // keeps the form open.
            if (this.isEditVariable)
            {
                if (BRIVIMEX.ES.EPDM.Common.Message.ShowYesNoMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_026) != DialogResult.Yes)
                {
                    return;
                }
            }

            // 画面を閉じる。
            this.Close();
        }

        /// <summary>
        /// セルの検証時に発生
        /// </summary>
        private void dgvProperty_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // 読取専用カラムだったら検証を行わない
            if (dgvProperty.Columns[e.ColumnIndex].ReadOnly == false)
            {
                // 入力が空なら検証を行わない。
                if (e.FormattedValue.ToString().Equals("") == false)
                {

                    // The row's file name without extension is matched against each document to
                    // load that file's card variables. For example, row "bracket.sldprt" matches
                    // C:\Vault\bracket.sldprt. If no document matches, variableInfos keeps
                    // whatever list was loaded last.
                    foreach (DocumentInfo info in documentInfos)
                    {
                        string rowFileName = dgvProperty.Rows[e.RowIndex].Cells[0].Value.ToString();
                        if (rowFileName.Substring(0, rowFileName.LastIndexOf(".")) == Path.GetFileNameWithoutExtension(info.FilePath))
                        {
                            this.variableInfos = new List<VariableInfo>();
                            this.variableInfos = GetVariable(info.FilePath, epFolder);
                            break;
                        }
                    }

                    // The column header names the variable whose type decides which check runs.
                    int selectedVartype = variableInfos.Find(delegate(VariableInfo info) { return info.VariableName.Equals(dgvProperty.Columns[e.ColumnIndex].HeaderText); }).VariableType;

                    // 整数型の場合
                    if (selectedVartype == 2)
                    {
                        int o;
                        // Setting e.Cancel keeps focus in the cell until the text parses as an
                        // integer in the current culture; for example, "12.5" is rejected here.
                        if (int.TryParse(e.FormattedValue.ToString(), out o) == false)
                        {
                            e.Cancel = true;
                            BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_027);
                        }
                    }
                    else if (selectedVartype == 3)
                    {
                        // 浮動小数点型の場合
                        double o;
                        // Floating point values use the current culture's number format, so "12.5"
                        // passes here.
                        if (double.TryParse(e.FormattedValue.ToString(), out o) == false)
                        {
                            e.Cancel = true;
                            BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_028);
                        }

                    }
                    else if (selectedVartype == 4)
                    {
                        // Boolean型の場合
                        //この検証は行わない                             
                    }
                    else if (selectedVartype == 5)
                    {
                        // 日付型の場合
                        DateTime o;
                        // Date text must parse as a DateTime in the current culture. An empty cell
                        // skips every check, so a blank is always accepted.
                        if (DateTime.TryParse(e.FormattedValue.ToString(), out o) == false)
                        {
                            e.Cancel = true;
                            BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_029);                            
                        }
                    }

                }
            }
        }

        /// <summary>
        /// セルの値が変更された時に発生
        /// </summary>
        private void dgvProperty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes made by code during loading or file adding are ignored; otherwise the grid's
            // current cell turns green, and btnUpdate_Click treats that color as the record of a
            // pending write.
            if (this.isFormLoading == false)
            {
                // 編集したことにする。
                this.isEditVariable = true;

                // CellValueが変更されると、値が変更されていても
                // 変更ありと表示されてしまうので、ここで自前で色を変更する。
                dgvProperty.CurrentCell.Style.BackColor = VALUE_CHANGED_COLOR;
            }
        }

        /// <summary>
        /// CSV出力ボタン
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            try
            {
                // ファイルダイアログを表示する
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // Splitting "*.CSV" on the dot gives "CSV" as the default extension.
                saveFileDialog1.DefaultExt = CSV_EXT.Split('.')[1];
                saveFileDialog1.Filter = BRIVIMEX.ES.EPDM.Properties.Resources.DLG_003 + "*.CSV)|*.CSV";
                saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                System.IO.FileInfo csvExt = new System.IO.FileInfo(saveFileDialog1.FileName);

                // 拡張子が異なっていたら処理終了
                if ((csvExt.Extension.ToUpper() != CSV_EXT.Replace("*", "")))
                {
                    return;
                }

                // The completion message is shown only after OutputCsv returns without throwing.
                OutputCsv(saveFileDialog1.FileName);


                // 終了メッセージを出力する。
                BRIVIMEX.ES.EPDM.Common.Message.ShowOKMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_091);
            }
            catch (Exception ex)
            {
                string msgSetting = ex.StackTrace;
            }
        }

        /// <summary>
        /// CSVに出力する
        /// </summary>
        /// <param name="fileName">ファイルの名前</param>
        private void OutputCsv(string fileName)
        {
            // ファイルに出力する
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift-jis")))
            {
                // 列
                StringBuilder sb = new StringBuilder();
                // The header line uses each column's HeaderText, so variable columns export under
                // their variable names.
                for (int i = 0; i < dgvProperty.Columns.Count; i++)
                {
                    if (i > 0) sb.Append(",");
                    sb.Append(dgvProperty.Columns[i].HeaderText);
                }
                sw.WriteLine(sb.ToString());

                // 行
                for (int i = 0; i < dgvProperty.Rows.Count; i++)
                {
                    // １行ごとの文字列
                    StringBuilder sbRow = new StringBuilder();

                    DataGridViewRow rowValue = dgvProperty.Rows[i];

                    // カラム
                    for (int j = 0; j < rowValue.Cells.Count; j++)
                    {
                        if (j > 0) sbRow.Append(",");

                        // Every row and column is written, including rows or columns hidden by the
                        // filters, and values are joined with plain commas.
                        sbRow.Append(ConvertValue(rowValue.Cells[j].Value));
                    }
                    sw.WriteLine(sbRow.ToString());
                }
                sw.Close();
            }
        }


        /// <summary>
        /// csvに出力するためにboolにyes を　noで出力する
        /// </summary>
        /// <param name="objValue"></param>
        /// <returns></returns>
        private object ConvertValue(object objValue)
        {
            // Only real bool values change. The check-out column's true becomes "Yes", while
            // Boolean variable combo cells hold the strings "1" or "0" and pass through unchanged.
            if (typeof(Boolean) == objValue.GetType())
            {
                if ((bool)objValue == true)
                {
                    return BOOL_COLUMN_TRUE;
                }
                else
                {
                    return BOOL_COLUMN_FALSE;
                }
            }

            return objValue;
        }

        /// <summary>
        /// 読み取り専用に変更
        /// </summary>
        /// <param name="row"></param>
        private void ChangeReadSetting(DataGridViewRow row)
        {
            // Only variable columns are changed, since the six fixed columns are already read-only
            // at column level.
            for (int colNum = (int)DataGridColNo.colChkOut + 1; colNum < this.dgvProperty.Columns.Count; colNum++)
            {
                row.Cells[colNum].ReadOnly = true;
                row.Cells[colNum].Style.BackColor = SystemColors.Control;
            }
            return;
        }

        /// <summary>
        /// 変数情報の取得を行う
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="epFolder">ファイルのPDMフォルダ</param>
        /// <returns>PDMで取得した変数定義</returns>
        private List<VariableInfo> GetVariable(string path, IEdmFolder5 epFolder)
        {
            // Card controls are read in card order. A variable used by several controls is added
            // once, with the read-only and multi-line flags of its first control.
            List<VariableInfo> dicVar = new List<VariableInfo>();
            // 変数定義の取得
            IEdmCard5 card = epFolder.GetCard(path.Substring(path.LastIndexOf(".") + 1));

            if (card != null)
            {
                IEdmVariableMgr5 mng = ((IEdmVariableMgr5)epVault);

                // カード変数のコントロールを取得
                IEdmCardControl5 control;
                IEdmPos5 pos;
                pos = card.GetFirstControlPosition();
                while (pos.IsNull == false)
                {
                    control = card.GetNextControl(pos);
                    int varId = control.VariableID;
                    // A VariableID of 0 means the control is not bound to a variable, so it is
                    // skipped.
                    if (varId != 0)
                    {
                        // GetVariable takes its key by reference as an object, so the ID is boxed
                        // first.
                        object varKey = varId;
                        IEdmVariable5 variable = mng.GetVariable(ref varKey);
                        if (dicVar.Exists(delegate(VariableInfo var)
                        {
                            return var.VariableName.Equals(variable.Name);
                        }) == false)
                        {
                            VariableInfo varInfo = new VariableInfo(variable);
                            varInfo.IsReadOnly = control.IsReadOnly;
                            varInfo.IsMultiLine = control.IsMultiLine;
                            // Boolean variables are given type code 4, the code the rest of the
                            // form checks for combo columns and "1"/"0" handling.
                            if (variable.VariableType == EdmVariableType.EdmVarType_Bool)
                            {
                                varInfo.VariableType = 4;
                            }
                            dicVar.Add(varInfo);
                        }
                    }
                }
            }
            return dicVar;
        }

        /// <summary>
        /// DataGridViewのチェックアウトできるファイルの表示を変更する
        /// </summary>
        /// <param name="row">対象</param>
        private void ChangeLockCell(DataGridViewRow row)
        {
            // チェックアウトできるファイルとして表示する
            string filePath = row.Cells[0].Value.ToString();

            // The file type comes from the extension of the name in column 0. A name with any
            // other extension leaves the row's cells as they are.
            if (filePath.Substring(filePath.LastIndexOf(".")).ToLower() == extensionList[(int)FileType.sldasm - 1])
            {
                this.SetDataGridViewRow(row, FileType.sldasm);
            }
            else if (filePath.Substring(filePath.LastIndexOf(".")).ToLower() == extensionList[(int)FileType.sldprt - 1])
            {
                this.SetDataGridViewRow(row, FileType.sldprt);
            }
            else if (filePath.Substring(filePath.LastIndexOf(".")).ToLower() == extensionList[(int)FileType.slddrw - 1])
            {
                this.SetDataGridViewRow(row, FileType.slddrw);
            }


        }

        /// <summary>
        /// DataGridViewに表示する変数情報の作成
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="config">コンフィグレーション</param>
        /// <param name="varInfos">DataGridView(Viewer)表示用</param>
        /// <returns></returns>
        private FileInfo SetFilePropertys(String filePath, String config, List<VariableInfo> varInfos)
        {
            FileInfo varInfo = null;
            // ファイル情報を取得
            IEdmFile5 file = null;
            try
            {
                IEdmFolder5 folder;
                // If the vault cannot find the file, no grid row is added and null is returned, so
                // the caller adds no FileInfo either.
                file = epVault.GetFileFromPath(filePath, out folder);
            }
            catch
            {
                file = null;
            }

            if (file != null)
            {
                varInfo = new FileInfo(file, filePath, config);

                // The row is written straight into the bound DataTable, and Rows.Add makes it
                // appear as the grid's last row.
                DataTable dtProperty = (DataTable)dgvProperty.DataSource;
                DataRow dr = dtProperty.NewRow();

                int colCount = 0;
                dr[colCount++] = file.Name;
                dr[colCount++] = config;
                dr[colCount++] = file.CurrentVersion.ToString();
                dr[colCount++] = file.CurrentRevision;
                string checkOutUser = "";
                if (file.LockedByUser != null)
                {
                    checkOutUser = file.LockedByUser.Name;
                }
                dr[colCount++] = checkOutUser;
                // IsLocked goes into the bool column, which shows it as a check box.
                dr[colCount++] = file.IsLocked;




                // 変数情報を取得
                IEdmEnumeratorVariable5 variable = file.GetEnumeratorVariable("");
                foreach (VariableInfo var in varInfos)
                {
                    string val = "";
                    object output;
                    // Each variable is read for the document's configuration. A failed read or a
                    // null value leaves the cell empty, and DateTime values are written as
                    // year/month/day with slashes.
                    if (variable.GetVar(var.VariableName, config, out output))
                    {
                        if (output != null)
                        {
                            if (output.GetType().Equals(typeof(DateTime)))
                            {
                                val = ((DateTime)output).ToString("yyyy/MM/dd");
                            }
                            else
                            {
                                val = output.ToString();
                            }
                            // Boolean型は例外処理が必要
                            if (var.VariableType == 4
                                && val.Equals(BOOL_COLUMN_FALSE_INDEX) == false
                                && val.Equals(BOOL_COLUMN_TRUE_INDEX) == false)
                            {
                                // The Boolean combo only accepts "1" or "0", so any other value,
                                // such as "2", is shown blank instead.
                                val = "";
                            }
                        }
                    }
                    // The column must already exist under the variable's name, as set up by
                    // SetDataGridView.
                    dr[var.VariableName] = val;
                }
                dtProperty.Rows.Add(dr);

            }
            return varInfo;
        }

        /// <summary>
        /// ファイル種類に無い変数のセルを読み取り専用にして背景色を変更する
        /// </summary>
        /// <param name="row">対象</param>
        private void SetDataGridViewRow(DataGridViewRow row, FileType type)
        {
            // The first document with the given extension supplies the card. Any variable column
            // missing from that card becomes read-only and grey in this row; for example, a
            // drawing-only variable is locked on a part row.
            DataTable dtProperty = (DataTable)dgvProperty.DataSource;
            
            foreach (DocumentInfo info in documentInfos)
            {
                if (info.FilePath.Substring(info.FilePath.LastIndexOf(".")).ToLower() == extensionList[(int)type - 1])
                {
                    this.variableInfos = new List<VariableInfo>();
                    this.variableInfos = GetVariable(info.FilePath, epFolder);
                    for (int j = (int)DataGridColNo.colChkOut + 1; j < dgvProperty.Columns.Count; j++)
                    {
                        bool duplicate = false;

                        foreach (VariableInfo v in variableInfos)
                        {

                            if (dtProperty.Columns[j].ColumnName == v.VariableName)
                            {
                                duplicate = true;
                                break;
                            }

                        }
                        if (duplicate == false)
                        {
                            row.Cells[j].ReadOnly = true;
                            row.Cells[j].Style.BackColor = SystemColors.Control;
                        }
                    }
                    // Only the first matching document is used; if none matches, the row is left
                    // unchanged.
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// ボルトにチェックインされているかを判定する
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private bool CheckOnVault(string strPath)
        {
            // A file counts as on the vault only when its vault name equals the one shown in
            // txtValtName. A separate vault object is used, and it is released in finally.
            bool result = false;
            EdmVault5 vault5 = null;
            try
            {
                vault5 = new EdmVault5();
                if (vault5 == null) return false;

                string VaultName = vault5.GetVaultNameFromPath(strPath);

                if (this.txtValtName.Text != VaultName)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (COMException ex)
            {
                // ボルトのログイン/読込時にキャンセルした場合の以下のパターンを無視する
                // メッセージ：ボルトが選択されていません
                // コード  　：-2147220949
                if (ex.ErrorCode != -2147220949)
                {
                    // Only the code for a cancelled vault selection is swallowed, and it leaves
                    // result false; any other COM error goes to the caller.
                    throw ex;
                }
            }
            finally
            {
                if (vault5 != null)
                {
                    if (Marshal.IsComObject(vault5)) Marshal.FinalReleaseComObject(vault5);
                    vault5 = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            return result;
        }

        /// <summary>
        /// ファイル追加処理
        /// </summary>
        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            // The flag stays on while files are added, so new cells are not marked green. Every
            // early return below turns it off again.
            this.isFormLoading = true;

            // ファイルダイアログを表示する。
            OpenFileDialog selectDlg = new OpenFileDialog();
            selectDlg.Title = BRIVIMEX.ES.EPDM.Properties.Resources.DLG_004;
            selectDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            selectDlg.Filter = BRIVIMEX.ES.EPDM.Properties.Resources.DLG_005;

            if (selectDlg.ShowDialog() == DialogResult.OK)
            {
                // The loop handles each returned name, although with the dialog's default settings
                // only one file can be picked.
                string[] filePaths = selectDlg.FileNames;

                for (int i = 0; i < filePaths.Length; i++)
                {
                    string filePath = filePaths[i];


                    foreach (DataGridViewRow row in this.dgvProperty.Rows)
                    {
                        // Duplicates are found by file name with extension against column 0. The
                        // check stops the whole operation, but files already handled earlier in
                        // the loop stay added.
                        if (new System.IO.FileInfo(filePath).Name == row.Cells[(int)DataGridColNo.colFileName].Value.ToString())
                        {
                            // 重複の際にはエラーとする
                            BRIVIMEX.ES.EPDM.Common.Message.ShowErrorMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_030);
                            this.isFormLoading = false;
                            return;
                        }
                    }





                    // volt上のファイルか
                    if (this.CheckOnVault(filePath) == false)
                    {
                        // A file outside the shown vault is refused before any Document Manager
                        // work is done.
                        BRIVIMEX.ES.EPDM.Common.Message.ShowErrorMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_031);
                        this.isFormLoading = false;
                        return;
                    }

                    // 拡張子が適正かどうか
                    if (Array.Exists(this.extensionList, delegate(string name) { return name.Equals(Path.GetExtension(filePath).ToLower()); }) == false)
                    {
                        // Only .sldasm, .sldprt and .slddrw files are accepted; the check
                        // lowercases the extension first.
                        BRIVIMEX.ES.EPDM.Common.Message.ShowErrorMessage(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, BRIVIMEX.ES.EPDM.Properties.Resources.MSG_032);
                        this.isFormLoading = false;
                        return;
                    }

                    DataTable dtPropty = (DataTable)dgvProperty.DataSource;
                    // New DataTable columns are added at the grid's end, so the current count is
                    // where SetDataGridView must configure the next new column.
                    int colCount = dgvProperty.Columns.Count;

                    // An added assembly brings its referenced files too, each becoming its own
                    // row.
                    List<DocumentInfo> nextInfo = GetDocumentPath(filePath, this.licenseKey);

                    foreach (DocumentInfo info in nextInfo)
                    {
                        this.variableInfos = new List<VariableInfo>();
                        this.variableInfos = GetVariable(info.FilePath, epFolder);


                        foreach (VariableInfo var in this.variableInfos)
                        {
                            bool duplicate = false;
                            // The duplicate scan covers the variable columns, including ones added
                            // earlier in this loop, because colCount grows with each new column.
                            for (int j = (int)DataGridColNo.colChkOut + 1; j < colCount; j++)
                            {

                                if (var.VariableName == dtPropty.Columns[j].ColumnName)
                                {
                                    duplicate = true;
                                    break;
                                }

                            }
                            if (duplicate == false)
                            {
                                dtPropty.Columns.Add(new DataColumn("", typeof(string)));
                                var.IsExist = true;
                            }

                            // 同じ変数定義が無かったFalseで処理を行わない
                            if (var.IsExist == true)
                            {
                                this.SetDataGridView(var, ref colCount, dtPropty);
                            }




                        }
                        // Each document gets a row, and a FileInfo only when the vault finds it,
                        // which keeps rows and fileInfos aligned.
                        FileInfo fileInfo = SetFilePropertys(info.FilePath, info.Configuration, variableInfos);
                        if (fileInfo != null) this.fileInfos.Add(fileInfo);
                    }

                    // documentInfos is extended so the later file-type lookups in ChangeLockCell
                    // and SetDataGridViewCol can see the new files.
                    this.documentInfos.AddRange(nextInfo);


                    // PDMのユーザを取得する
                    IEdmUser5 loginUser = null;
                    // Edit rights are worked out again for every row, old ones included; cells set
                    // read-only earlier stay read-only.
                    loginUser = ((IEdmUserMgr5)epVault).GetLoggedInUser();
                    foreach (DataGridViewRow row in this.dgvProperty.Rows)
                    {
                        // チェックアウトできるかどうか判定する
                        if (fileInfos[row.Index].IsEditable(loginUser.Name))
                        {
                            // 変更可能なユーザが操作した場合は表示の変更を行わない
                            // セルを書き込み可能にしてチェックアウトユーザを書き込む
                            ChangeLockCell(row);
                        }
                        else
                        {
                            // 読み取り専用にする
                            ChangeReadSetting(row);
                        }
                    }


                }
            }

            this.isFormLoading = false;
        }

        /// <summary>
        /// 指定したファイルをSolidWorksを使用して編集し、
        /// 配下のファイルも同様に編集する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private List<DocumentInfo> GetDocumentPath(string path, string docLicenseKey)
        {
            // This local list is separate from the field and is returned to the caller.
            List<DocumentInfo> documentInfos = new List<DocumentInfo>();
            SolidWorks.Interop.swdocumentmgr.SwDMClassFactoryClass csf = new SolidWorks.Interop.swdocumentmgr.SwDMClassFactoryClass();

            SolidWorks.Interop.swdocumentmgr.SwDMApplication docMgr;
            docMgr = BRIVIMEX.ES.EPDM.Common.DmUtility.GetDocumentManagerApplication(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002);

            SolidWorks.Interop.swdocumentmgr.SwDMSearchOption docMgrSearchOption;
            docMgrSearchOption = docMgr.GetSearchOptionObject();

            SolidWorks.Interop.swdocumentmgr.SwDMDocument swDoc;
            // The document type comes from the extension, ignoring case: ".sldasm" means assembly,
            // ".sldprt" means part, and any other extension is opened as a drawing, so "A.SLDASM"
            // opens as an assembly.
            swDoc = BRIVIMEX.ES.EPDM.Common.DmUtility.GetSwDmDocument(BRIVIMEX.ES.EPDM.Properties.Resources.APP_002, docMgr, path, string.Compare(Path.GetExtension(path), ".sldasm", true) == 0 ? SolidWorks.Interop.swdocumentmgr.SwDmDocumentType.swDmDocumentAssembly
                : string.Compare(Path.GetExtension(path), ".sldprt", true) == 0 ? SolidWorks.Interop.swdocumentmgr.SwDmDocumentType.swDmDocumentPart : SolidWorks.Interop.swdocumentmgr.SwDmDocumentType.swDmDocumentDrawing, true);

            // A document that fails to open adds nothing, so its references are not visited
            // either.
            if (swDoc != null)
            {
                DocumentInfo documentInfo;
                documentInfo.FilePath = path;
                // Only the active configuration is recorded, so each file yields one row.
                documentInfo.Configuration = swDoc.ConfigurationManager.GetActiveConfigurationName();
                documentInfos.Add(documentInfo);

                // Only assemblies are searched for references. The result is depth-first: the
                // assembly comes first, then each reference followed by its own subtree, with no
                // duplicate filtering.
                if (string.Compare(Path.GetExtension(path), ".sldasm", true) == 0)
                {
                    //外部参照アセンブリを取得
                    Array varExternalRefs;
                    varExternalRefs = (Array)swDoc.GetAllExternalReferences(docMgrSearchOption);
                    if (varExternalRefs != null && varExternalRefs.Length > 0)
                    {
                        for (int i = 0; i < varExternalRefs.Length; i++)
                        {
                            // Each reference is recorded for the row filter before it is recursed
                            // into.
                            RefFiles.Add(varExternalRefs.GetValue(i));
                            documentInfos.AddRange(GetDocumentPath((string)varExternalRefs.GetValue(i), docLicenseKey));
                        }
                    }
                }

            }

            return documentInfos;
        }

        /// <summary>
        /// ファイルタイプが変更された時に
        /// </summary>
        private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event raised while setting the initial selection during loading is ignored here.
            if (isFormLoading)
            {
                return;
            }
            // Every variable column is shown again first, so each filter starts from a full set of
            // columns.
            for (int i = (int)DataGridColNo.colChkOut + 1; i < this.dgvProperty.Columns.Count; i++)
            {
                DataGridViewColumn column = dgvProperty.Columns[i];

                column.Visible = true;
            }
            DataTable dtPropty = (DataTable)dgvProperty.DataSource;
            // SelectedIndex maps directly onto FileType, and all simply leaves every column
            // visible.
            switch ((FileType)cmbFileType.SelectedIndex)
            {
                case FileType.all:
                    break;
                case FileType.sldasm:
                    SetDataGridViewCol(FileType.sldasm);
                    break;
                case FileType.sldprt:
                    SetDataGridViewCol(FileType.sldprt);
                    break;
                case FileType.slddrw:
                    SetDataGridViewCol(FileType.slddrw);
                    break;
            }
        }

        private void SetDataGridViewCol(FileType type)
        {
            DataTable dtPropty = (DataTable)dgvProperty.DataSource;

            foreach (DocumentInfo info in documentInfos)
            {
                // The first document with this extension decides which variables its type has;
                // columns missing from its card are hidden. If no such document exists, nothing is
                // hidden.
                if (info.FilePath.Substring(info.FilePath.LastIndexOf(".")).ToLower() == extensionList[(int)type - 1])
                {
                    this.variableInfos = new List<VariableInfo>();
                    this.variableInfos = GetVariable(info.FilePath, epFolder);
                    for (int j = (int)DataGridColNo.colChkOut + 1; j < dgvProperty.Columns.Count; j++)
                    {
                        bool duplicate = false;

                        foreach (VariableInfo v in variableInfos)
                        {

                            if (dtPropty.Columns[j].ColumnName == v.VariableName)
                            {
                                duplicate = true;
                                break;
                            }

                        }
                        if (duplicate == false)
                        {
                            this.dgvProperty.Columns[j].Visible = false;
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Holds one or two card variable lists and is filled only in PropertyEdit_Load.
        /// </summary>
        private System.Collections.Generic.List<VariableInfo>[] variableInfosList;

        private void chkConfigParts_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isFormLoading == false)
            {
                // Clearing the current cell first is needed because the grid cannot hide the row
                // that holds the current cell.
                this.dgvProperty.CurrentCell = null;

                if (chkConfigParts.Checked == false)
                {
                    for (int i = 0; i < this.dgvProperty.Rows.Count; i++)
                    {
                        for (int j = 0; j < RefFiles.Count; j++)
                        {
                            string FilePath = this.dgvProperty.Rows[i].Cells[(int)DataGridColNo.colFileName].Value.ToString();

                            // Base names are compared, so row "bolt.sldprt" is hidden when
                            // RefFiles holds C:\lib\bolt.sldprt. The top-level file stays visible
                            // unless it is also a reference.
                            if (FilePath.Substring(0, FilePath.LastIndexOf(".")) == Path.GetFileNameWithoutExtension(RefFiles[j].ToString()))
                            {
                                this.dgvProperty.Rows[i].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dgvProperty.Rows.Count; i++)
                    {
                        // Checking the box again shows every row, including ones hidden for any
                        // other reason.
                        this.dgvProperty.Rows[i].Visible = true;
                    }
                }
            }

        }

        private void MenuItem_DeleteRow_Click(object sender, EventArgs e)
        {
            // Any edit in progress is committed first, so removing the row does not leave a cell
            // editor open.
            dgvProperty.EndEdit();

            if (dgvProperty.CurrentCell == null) return;
            int rowIndex = dgvProperty.CurrentCell.RowIndex;
            dgvProperty.Rows.Remove(dgvProperty.Rows[rowIndex]);
            // The FileInfo at the same index is removed to keep fileInfos aligned with the grid
            // rows; documentInfos keeps the file.
            if (rowIndex < fileInfos.Count) fileInfos.RemoveAt(rowIndex);
        }
    }
}
