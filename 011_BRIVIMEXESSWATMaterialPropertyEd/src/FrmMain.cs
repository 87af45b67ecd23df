/*
 * Lets the user reassign materials to the part components of the active SolidWorks assembly. On
 * load, every material database that SolidWorks reports is read from XML into a per-database
 * DataTable of materials (materialNameList) and into per-database property values and property
 * names (dicMaterialInfo, dicPropertyNames). Each distinct part file and configuration in the
 * assembly then becomes one grid row, with its instances kept in ComponentDictionary. The
 * database, category and material combos cascade in that order, and picking a material stamps it
 * onto every checked row and flags the row. OK writes the flagged rows to the parts, then rebuilds
 * and saves the assembly. initFlg and materialCmbChangeflg stop handlers that fire during loading
 * and combo refreshes from changing rows or the selection, and closing the form raises
 * CommandFinished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.MaterialPropertyEdit.Properties;
using BRIVIMEX.ES.SWAT.Common;


namespace BRIVIMEX.ES.SWAT.MaterialPropertyEdit
{
    public partial class FrmMain : Form
    {
        #region ### メンバ変数 ###
        /// <summary>
        /// Stays false until FrmMain_Load has filled the grid. Until then grd_CellValueChanged
        /// returns at once, so changes made while loading never select assembly components.
        /// </summary>
        private bool initFlg; //データ読込完了フラグ

        /// <summary>
        /// Application object given to the constructor; every document lookup in this form goes
        /// through its ActiveDoc.
        /// </summary>
        private SldWorks _swApp;

        /// <summary>
        /// Is true while the database or category combo is rebuilding the material combo, so the
        /// SelectedIndex = 0 set by SetMaterialNameCmb is not taken as a user pick. When a commit
        /// finds a negative index, the handler returns with the flag still true, and material picks
        /// stay ignored until a later commit finishes.
        /// </summary>
        private bool materialCmbChangeflg;

        #endregion
        #region ### 定数 ###

        /// <summary>
        /// 標準の物性値情報のグリッド列数
        /// </summary>
        private const int CINT_STATIC_COLUMNS = 7;
        /// <summary>
        /// T物性値情報テーブル名
        /// </summary>
        private const string TNAME_PHYSICAL_ID = "physicalproperties";
        /// <summary>
        /// T物性値情報テーブル『材料ID』列名
        /// </summary>
        private const string TCOLN_MATERIAL_ID = "material_Id";
        /// <summary>
        /// T物性値情報テーブル『物性値ID』列名
        /// </summary>
        private const string TCOLN_PHYSICAL_ID = "physicalproperties_Id";
        /// <summary>
        /// T物性値情報テーブル『物性値正式名』列名
        /// </summary>
        private const string TCOLN_DISPNAME = "displayname";
        /// <summary>
        /// T物性値情報テーブル『value』列名
        /// </summary>
        private const string TCOLN_VALUE = "value";

        /// <summary>
        /// T材料分類テーブル名
        /// </summary>
        private const string TNAME_CLASSIFICATION = "classification";
        /// <summary>
        /// T材料分類テーブル『材料分類ID』列名
        /// </summary>
        private const string TCOLN_CLASSIFICATION_ID = "classification_Id";
        /// <summary>
        /// T材料分類テーブル『分類名称』列名
        /// </summary>
        private const string TCOLN_CLASSIFICATION_NAME = "name";
        #endregion

        #region ### プロパティ ###
        /// <summary>
        /// 物性値情報表示用データカーソル
        /// </summary>
        private Dictionary<string, Dictionary<int, Dictionary<string, string>>> dicMaterialInfo =
            new Dictionary<string, Dictionary<int, Dictionary<string, string>>>();
        /// <summary>
        /// Database name, without its extension, as GetDbName and GetMaterialPropertyName2 produce
        /// it. It is swapped for DEFULT_SW_DB_EXPRESS_NAME for display and swapped back in
        /// WriteAssemblyDoc before writing.
        /// </summary>
        private string DEFULT_SW_DB_NAME = "solidworks materials";
        /// <summary>
        /// Display name for that database. CreateMaterialComboBox preselects it, and if no database
        /// maps to it, IndexOf gives -1 and the combos stay empty.
        /// </summary>
        private string DEFULT_SW_DB_EXPRESS_NAME = Resources.DEFULT_SW_DB_EXPRESS_NAME;
        /// <summary>
        /// Table that DataSet.ReadXml builds from the material elements of a database file; its
        /// rows feed the material combo.
        /// </summary>
        private string MATERIAL_TABLE_NAME = "material";
        /// <summary>
        /// Column shown as the material combo text; the blank first row gets an empty string in it.
        /// </summary>
        private string CMB_MEMBER_COL_NAME = "name";
        #endregion
        #region ### プロパティ - プライベート ###
        /// <summary>
        /// コンポーネント一覧
        /// </summary>
        Dictionary<string, List<Component2>> ComponentDictionary = new Dictionary<string, List<Component2>>();
        /// <summary>
        /// Grid keys (path plus configuration), filled in the same order as the rows
        /// LoadAssemblyDoc adds.
        /// </summary>
        private List<string> gridKeyList = new List<string>();
        /// <summary>
        /// One DataTable per database, named by its display name. It holds a blank row 0, then the
        /// material rows with an added classification column carrying the category name.
        /// </summary>
        private DataSet materialNameList = new DataSet();
        /// <summary>
        /// Per database display name, the distinct property display names in first-seen order, each
        /// with the upper-cased name of the table it came from. cmbMaterialDb_SelectedIndexChanged
        /// turns these into the extra grid columns.
        /// </summary>
        private Dictionary<string, List<sctColumnInfo>> dicPropertyNames = new Dictionary<string, List<sctColumnInfo>>();
        #endregion

        #region ### イベント ###
        /// <summary>
        /// コマンド実行終了
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region ### 構造体 ###
        /// <summary>
        /// One flagged grid row, built by GetEntryList and written by WriteAssemblyDoc. FileName +
        /// ConfigName rebuilds the ComponentDictionary key.
        /// </summary>
        private struct StructPartsMaterial
        {
            public string FileName;
            public string ConfigName;
            /// <summary>
            /// Display name from the grid; WriteAssemblyDoc maps DEFULT_SW_DB_EXPRESS_NAME back to
            /// DEFULT_SW_DB_NAME.
            /// </summary>
            public string DbName;
            public string MaterialName;
        }
        /// <summary>
        /// Describes one dynamic property column: its header text, and the tag used to look up a
        /// unit tooltip.
        /// </summary>
        private struct sctColumnInfo
        {
            public string TagName;
            public string PropertyName;

            public sctColumnInfo(string _tag, string _name)
            {
                // Upper-cased so it matches the upper-case keys of GetUnitTooltipTable; for
                // example, a table named "ex" becomes "EX".
                TagName = _tag.ToUpper();
                PropertyName = _name;
            }
        }
        #endregion
        #region ### 画面イベント ###
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMain(SldWorks swApp)
        {
            InitializeComponent();
            // Kept for every later document call; the form has no other path to SolidWorks.
            _swApp = swApp;
        }

        /// <summary>
        /// [イベント]Form Load
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //画面情報初期化処理
            FormInit();
            // Keeps the dialog above other windows, the SolidWorks window included, while rows are
            // checked and components are highlighted.
            this.TopMost = true;

            //ドロップアイテムを作成
            CreateMaterialComboBox();

            //対象パーツの材料情報を取得
            if (!this.GetPartsMaterial())
            {
                // Covers every failure path of GetPartsMaterial: no active document, an unsaved
                // file, a document that is not an assembly, or parts that are not loaded. Close
                // still runs FrmMain_FormClosed, so CommandFinished is raised even then.
                this.Close();
                return;
            }
            //選択状態の解除
            ((ModelDoc2)_swApp.ActiveDoc).ClearSelection2(true);

            //連動処理用フラグオン
            initFlg = true;
        }

        /// <summary>
        /// [イベント]コンボボックス[材料DB]変更
        /// </summary>
        private void cmbMaterialDb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Set before any combo changes, so material-combo events caused by the refresh leave
            // the grid alone.
            this.materialCmbChangeflg = true;
            // With no database chosen, the two dependent combos are emptied rather than left
            // showing another database's entries.
            if (this.cmbMaterialDb.SelectedIndex < 0)
            {
                this.cmbCategoryName.DataSource = null;
                this.cmbMaterialName.DataSource = null;
                return;
            }
            // SetCategoryNameCmb selects the first category. The material combo is cleared rather
            // than refilled, so the user must commit a category before a material can be picked.
            // The grid columns are rebuilt separately by cmbMaterialDb_SelectedIndexChanged.
            this.SetCategoryNameCmb(this.cmbMaterialDb.Text);
            this.cmbMaterialName.DataSource = null;
            // Reset only on this success path; the early return above leaves it true.
            this.materialCmbChangeflg = false;
        }

        /// <summary>
        /// [イベント]コンボボックス[]カテゴリ名変更
        /// </summary>
        private void cmbCategoryName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Blocks the SelectedIndex = 0 inside SetMaterialNameCmb from writing the blank
            // material onto checked rows.
            this.materialCmbChangeflg = true;
            if (this.cmbCategoryName.SelectedIndex < 0)
            {
                this.cmbMaterialName.DataSource = null;
                return;
            }
            // Filters materials by the current database and the chosen category text.
            this.SetMaterialNameCmb(this.cmbMaterialDb.Text, this.cmbCategoryName.Text);
            this.materialCmbChangeflg = false;
        }

        /// <summary>
        /// [イベント]コンボボックス[材料名]変更
        /// </summary>
        private void cmbMaterialName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared combo or an empty selection carries no material to apply.
            if (null == this.cmbMaterialName.DataSource)
            {
                return;
            }
            if (this.cmbMaterialName.SelectedIndex < 0)
            {
                return;
            }
            // Ignores the index changes that SetMaterialNameCmb makes while a combo refresh is in
            // progress.
            if (this.materialCmbChangeflg)
            {
                return;
            }

            Dictionary<string, string> dicMatInfo;
            // Sized to the whole column count and filled with "-", so any property the chosen
            // material lacks shows a dash.
            string[] propertyValues = new string[this.grd.ColumnCount];
            int materialId;

            //物性値情報
            for (int ind = 0; ind < propertyValues.Length; ind++)
            {
                propertyValues[ind] = "-";
            }
            // A value is shown only if a database is selected, it has collected property data, and
            // SelectedValue parses as an integer material id. The blank first row has no id, so
            // TryParse fails and every property stays "-".
            if (this.cmbMaterialDb.SelectedIndex >= 0)
            {
                if (this.dicMaterialInfo.ContainsKey(this.cmbMaterialDb.Text))
                {
                    if (int.TryParse(this.cmbMaterialName.SelectedValue.ToString(), out materialId))
                    {
                        if (this.dicMaterialInfo.ContainsKey(this.cmbMaterialDb.Text) && this.dicMaterialInfo[this.cmbMaterialDb.Text].ContainsKey(materialId))
                        {
                            dicMatInfo = this.dicMaterialInfo[this.cmbMaterialDb.Text][materialId];
                            // Dynamic columns start after the CINT_STATIC_COLUMNS fixed ones, and
                            // each header text is a property display name. The value for column
                            // ind goes to slot ind - CINT_STATIC_COLUMNS; for example, column 8
                            // fills propertyValues[1].
                            for (int ind = CINT_STATIC_COLUMNS; ind < this.grd.ColumnCount; ind++)
                            {
                                if (dicMatInfo.ContainsKey(this.grd.Columns[ind].HeaderText))
                                {
                                    propertyValues[ind - CINT_STATIC_COLUMNS] = dicMatInfo[this.grd.Columns[ind].HeaderText];
                                }
                            }
                        }
                    }
                }
            }
            //チェックの入ってた行データ編集
            foreach (DataGridViewRow r in this.grd.Rows)
            {
                // Only checked rows are changed. The cast needs a bool in colSelect;
                // LoadAssemblyDoc adds every row with false.
                if ((bool)r.Cells[this.colSelect.Name].Value)
                {
                    // The row is edited between BeginEdit and EndEdit so all of its cell changes
                    // are committed together.
                    this.grd.BeginEdit(false);
                    r.Cells[this.colDbName.Name].Value = this.cmbMaterialDb.Text;
                    r.Cells[this.colMaterialName.Name].Value = this.cmbMaterialName.Text;
                    // Marks the row so GetEntryList includes it when OK is pressed.
                    r.Cells[this.colChangeFlg.Name].Value = true; //編集フラグ
                    // Reads back the same offset used above. With 10 columns, cells 7, 8 and 9
                    // take propertyValues[0], [1] and [2].
                    for (int ind = CINT_STATIC_COLUMNS; ind < propertyValues.Length; ind++)
                    {
                        r.Cells[ind].Value = propertyValues[ind - CINT_STATIC_COLUMNS];
                    }
                    this.grd.EndEdit();
                }
            }
        }

        /// <summary>
        /// [イベント]グリッド 値 [変更後]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grd_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            bool isSelectChk = false;
            // Ignores changes made while FrmMain_Load is still running.
            if (!this.initFlg)
            {
                return;
            }
            // A negative row index refers to the header row, which has no cells to read.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Only the checkbox column drives selection in the assembly.
            if (e.ColumnIndex == this.colSelect.Index)
            {
                //チェックが入ったらアセンブリ上で選択状態
                isSelectChk = (bool)this.grd.Rows[e.RowIndex].Cells[this.colSelect.Index].Value;
                // Same key as LoadAssemblyDoc: file path directly followed by configuration name.
                string key = this.grd.Rows[e.RowIndex].Cells[this.colFileName.Name].Value.ToString() + this.grd.Rows[e.RowIndex].Cells[this.colConfigName.Name].Value.ToString();

                // Every instance of that part and configuration is selected or deselected
                // together.
                foreach (Component2 GetComp in this.ComponentDictionary[key])
                {
                    if (isSelectChk)
                    {
                        // Select3 with true appends to the current selection, so several checked
                        // rows stay selected at once.
                        GetComp.Select3(true, null);
                    }
                    else
                    {
                        GetComp.DeSelect();
                    }
                }
            }
        }

        /// <summary>
        /// [イベント]グリッド [セルの編集状態変更後]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grd_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Column 0 is colSelect. Committing the dirty checkbox right away makes
            // CellValueChanged fire on the click instead of when the cell loses focus, so the
            // assembly selection follows each click.
            if (this.grd.CurrentCellAddress.X == 0 &&
                this.grd.IsCurrentCellDirty)
            {
                //チェックボックスの変更を即時確定
                this.grd.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// [イベント]ボタン [すべて選択]押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.grd.Rows)
            {
                // Each assignment raises CellValueChanged, so every component in the assembly
                // becomes selected.
                dr.Cells[this.colSelect.Name].Value = true;
            }
        }

        /// <summary>
        /// [イベント]ボタン [すべて解除]押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllNoSelect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.grd.Rows)
            {
                // Each assignment raises CellValueChanged, deselecting every component.
                dr.Cells[this.colSelect.Name].Value = false;
            }
        }

        /// <summary>
        /// [イベント]ボタン [キャンセル]押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FrmMain_FormClosed then clears the selection and raises CommandFinished.
            this.Close();
        }

        /// <summary>
        /// [イベント]ボタン [OK]押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<StructPartsMaterial> entryList = new List<StructPartsMaterial>();

            //入力項目のチェック
            entryList = this.GetEntryList();
            // With no flagged rows, nothing is written, rebuilt or saved.
            if (entryList.Count == 0)
            {
                return;
            }

            // Runs before the flags are cleared, because GetEntryList has already copied the rows.
            this.WriteAssemblyDoc(entryList);

            //編集フラグを解除
            foreach (DataGridViewRow row in this.grd.Rows)
            {
                // Cleared so a second OK does not write the same rows again unless a material is
                // picked for them anew.
                row.Cells[this.colChangeFlg.Name].Value = false;
            }
            #region ###アセンブリ再描画=>保存

            int rebuildErrors = -1;
            int rebuildWarnings = -1;
            // Path of the active assembly; OpenDoc6 below uses it to get that document again,
            // silently.
            string assPathName = ((ModelDoc2)this._swApp.ActiveDoc).GetPathName();

            ModelDoc2 targetAssObj = ((SldWorks)this._swApp).OpenDoc6(
                    assPathName,
                    (int)swDocumentTypes_e.swDocASSEMBLY,
                    (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
                    "",
                    ref rebuildErrors,
                    ref rebuildWarnings);
            this._swApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocASSEMBLY);

            if (null != targetAssObj)
            {
                // Rebuilds every feature, then saves with SaveReferenced so the part files whose
                // materials changed are saved along with the assembly. The error and warning
                // variables from the open are reused for the save.
                targetAssObj.Rebuild((int)swRebuildOptions_e.swRebuildAll); //再構築
                targetAssObj.Save3((int)(swSaveAsOptions_e.swSaveAsOptions_Silent | swSaveAsOptions_e.swSaveAsOptions_SaveReferenced),
                                    ref rebuildErrors,
                                    ref rebuildWarnings);

                targetAssObj.FeatureManager.UpdateFeatureTree(); //デザインツリー更新
                // 選択状態を再設定
                foreach (DataGridViewRow r in this.grd.Rows)
                {
                    // Replays a checkbox change for every row, so each component's selection again
                    // matches its checkbox after the rebuild and save.
                    DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(this.colSelect.Index, r.Index);
                    this.grd_CellValueChanged(this.grd, ev);
                }
            }

            #endregion

        }

        /// <summary>
        /// [イベント]フォーム終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //選択状態の解除
            ((ModelDoc2)_swApp.ActiveDoc)?.ClearSelection2(true);
            // Runs for every way the form closes: Cancel, a failed load, or the window's close
            // box.
            this.OnCommandFinished(e);
        }

        /// <summary>
        /// [イベント] フォーム終了
        /// </summary>
        private void OnCommandFinished(FormClosedEventArgs e)
        {
            // No subscriber means there is nobody to notify.
            if (CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }
        #endregion
        #region ### 共通処理 ###
        /// <summary>
        /// 画面情報初期化処理
        /// </summary>
        private void FormInit()
        {
            this.cmbMaterialDb.DataSource = null;
            this.cmbMaterialName.DataSource = null;
            // Removes all grid rows; the dynamic columns are handled by the database combo.
            this.grd.RowCount = 0;
        }

        /// <summary>
        /// 材料コンボボックスのデータをセット
        /// </summary>
        private void CreateMaterialComboBox()
        {
            List<string> matList = new List<string>();
            // Full file paths of the databases. When it returns null, the combos stay empty and
            // the grid gets no property columns.
            string[] pathNames = (string[])((SldWorks)this._swApp).GetMaterialDatabases();

            if (null == pathNames)
            {
                return;
            }
            foreach (string pathName in pathNames)
            {
                string dbName = this.GetDbName(pathName);
                // Databases are keyed by display name. When two paths give the same name, only the
                // first is read.
                if (!this.materialNameList.Tables.Contains(dbName))
                {
                    matList.Add(dbName);
                    // The table comes back named dbName, so materialNameList.Tables[dbName] finds
                    // it later.
                    materialNameList.Tables.Add(this.GetMaterialName(pathName, matList[matList.Count - 1]));
                }
            }
            // Binding raises SelectedIndexChanged, which builds the property columns. The next
            // line changes the index again, and if it becomes -1 the empty Text makes both Set
            // methods below clear their combos.
            this.cmbMaterialDb.DataSource = matList;
            this.cmbMaterialDb.SelectedIndex = matList.IndexOf(this.DEFULT_SW_DB_EXPRESS_NAME);
            this.SetCategoryNameCmb(this.cmbMaterialDb.Text);
            this.SetMaterialNameCmb(this.cmbMaterialDb.Text, this.cmbCategoryName.Text);
        }
        /// <summary>
        /// DBファイル名を取得する
        /// </summary>
        /// <param name="fullPathFileName">ファイルパスを含めたファイル名</param>
        /// <returns></returns>
        private string GetDbName(string fullPathFileName)
        {
            // Strips folder and extension; for example, "abc.sldmat" gives "abc". Only an exact,
            // case-sensitive match of DEFULT_SW_DB_NAME is renamed.
            string path = string.Empty;
            string retVal = string.Empty;
            string fileName = string.Empty;
            fileName = Path.GetFileName(fullPathFileName);
            path = Path.GetExtension(fullPathFileName);
            retVal = fileName.Replace(path, "");
            if (retVal.Equals(DEFULT_SW_DB_NAME))
            {
                retVal = DEFULT_SW_DB_EXPRESS_NAME;
            }
            return retVal;
        }
        /// <summary>
        /// 材料名datatableを作成する
        /// </summary>
        /// <param name="fullPathFileName"></param>
        /// <param name="dbName"></param>
        private DataTable GetMaterialName(string fullPathFileName, string dbName)
        {
            Dictionary<string, string> classIdName;
            DataSet _ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are skipped and no resolver is set, so reading the file fetches no outside
            // resources.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(fullPathFileName, settings))
            {
                // ReadXml infers one table per nested element type and links them with generated
                // *_Id columns, which is where material_Id, classification_Id and
                // physicalproperties_Id come from.
                _ds.ReadXml(reader);
            }
            DataTable _dt = new DataTable();
            //材料データを1テーブルにする
            _dt.Merge(_ds.Tables[MATERIAL_TABLE_NAME]);
            //材料名に空白を入れる
            DataRow _dr = _dt.NewRow();
            // A blank first row lets the combo show an empty choice; its classification column
            // stays DBNull.
            _dr[CMB_MEMBER_COL_NAME] = string.Empty;
            _dt.Rows.InsertAt(_dr, 0);
            _dt.Columns.Add(TNAME_CLASSIFICATION);
            classIdName = new Dictionary<string, string>();
            int ind = 0;
            // Builds a map from classification id to category name, taken from the first table
            // named classification only.
            foreach (DataTable table in _ds.Tables)
            {
                if (table.TableName == TNAME_CLASSIFICATION)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        string id = row["classification_id"].ToString();
                        string name = row[TCOLN_CLASSIFICATION_NAME].ToString();
                        classIdName.Add(id, name);
                        ind++;
                    }
                    break;
                }
            }
            // For each id, writes the category name into every material row that references it;
            // ind tracks the row position. The blank row has no id and never matches.
            foreach (string key in classIdName.Keys)
            {
                ind = 0;
                foreach (DataRow row in _dt.Rows)
                {
                    string val = row[TCOLN_CLASSIFICATION_ID].ToString();
                    if (key.Equals(val))
                    {
                        _dt.Rows[ind][TNAME_CLASSIFICATION] = classIdName[key];
                    }
                    ind++;
                }
            }
            // The table is named so it can be found in materialNameList by database display name.
            _dt.TableName = dbName;

            // Property values come from the same DataSet, so the file is parsed only once.
            CollectMaterialInfo(dbName, _ds);
            return _dt.Copy();
        }
        /// <summary>
        /// 物性値情報をdicMaterialInfoに格納する
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="dsTarget"></param>
        private void CollectMaterialInfo(string dbName, DataSet dsTarget)
        {
            //物性値IDと材料IDを紐付け用マスタ
            Dictionary<int, int> dicPhysId = new Dictionary<int, int>();
            //T物性値ID
            int materialId, physicId;
            //材料単位で値を持たせる
            //事前チェック
            bool hasMaterialId, hasDispName, hasValue;
            //物性値情報
            string matPropertyName = string.Empty;
            //戻り値用
            Dictionary<int, Dictionary<string, string>> retInfo;
            Dictionary<string, string> matInfo;
            List<sctColumnInfo> matPropertyNames;
            bool hastName = false;
            // Entries for a database that already has data are reused, so reading it again merges
            // into and overwrites them instead of duplicating them.
            if (this.dicMaterialInfo.ContainsKey(dbName))
            {
                retInfo = this.dicMaterialInfo[dbName];
            }
            else
            {
                retInfo = new Dictionary<int, Dictionary<string, string>>();
            }
            if (this.dicPropertyNames.ContainsKey(dbName))
            {
                matPropertyNames = this.dicPropertyNames[dbName];
            }
            else
            {
                matPropertyNames = new List<sctColumnInfo>();
            }
            //物性値IDと材料IDを紐付け用マスタを作成
            foreach (DataRow row in dsTarget.Tables[TNAME_PHYSICAL_ID].Rows)
            {
                // The physicalproperties table links each physicalproperties_Id to its
                // material_Id. Rows where either id does not parse are left out of the map.
                if (int.TryParse(row[TCOLN_MATERIAL_ID].ToString(), out materialId) &&
                    int.TryParse(row[TCOLN_PHYSICAL_ID].ToString(), out physicId))
                {
                    dicPhysId.Add(physicId, materialId);
                }
            }

            // Every table is scanned. A table counts as a property table only if it has
            // displayname, value and physicalproperties_Id columns.
            foreach (DataTable table in dsTarget.Tables)
            {
                //対象テーブルへの事前チェック
                hasMaterialId = false;
                // The flags are reset for each table, and each is set once a matching column name
                // appears.
                hasDispName = false;
                hasValue = false;
                foreach (DataColumn col in table.Columns)
                {
                    if (!hasDispName)
                    {
                        hasDispName = col.ColumnName.Equals(TCOLN_DISPNAME);
                    }
                    if (!hasValue)
                    {
                        hasValue = col.ColumnName.Equals(TCOLN_VALUE);
                    }
                    if (!hasMaterialId)
                    {
                        hasMaterialId = col.ColumnName.Equals(TCOLN_PHYSICAL_ID);
                    }
                }
                if (hasDispName & hasValue & hasMaterialId)
                {
                    //対象は物性値
                    foreach (DataRow row in table.Rows)
                    {
                        // The list is searched by display name so each property becomes only one
                        // column. TagName comes from the first table in which the name appears.
                        matPropertyName = row[TCOLN_DISPNAME].ToString();
                        hastName = false;
                        foreach (sctColumnInfo clInfo in matPropertyNames)
                        {
                            // hastName takes the result of the comparison, and the loop stops at
                            // the first match.
                            if (hastName = clInfo.PropertyName.Equals(matPropertyName))
                            {
                                break;
                            }
                        }
                        if (!hastName)
                        {
                            matPropertyNames.Add(new sctColumnInfo(table.TableName, matPropertyName));
                        }
                        // Traces each value back to its material. For example, if
                        // physicalproperties maps id 5 to material 3, a row with
                        // physicalproperties_Id 5, displayname D and value V gives retInfo[3][D] =
                        // V.
                        if (int.TryParse(row[TCOLN_PHYSICAL_ID].ToString(), out physicId))
                        {
                            materialId = dicPhysId[physicId];
                            if (retInfo.ContainsKey(materialId))
                            {
                                matInfo = retInfo[materialId];
                                //既にあったら上書き
                                if (matInfo.ContainsKey(matPropertyName))
                                {
                                    // A later row with the same display name for the same material
                                    // replaces the earlier value.
                                    matInfo[matPropertyName] = row[TCOLN_VALUE].ToString();
                                }
                                else
                                {
                                    matInfo.Add(matPropertyName, row[TCOLN_VALUE].ToString());
                                }
                                retInfo[materialId] = matInfo;
                            }
                            else
                            {
                                matInfo = new Dictionary<string, string>();
                                matInfo.Add(matPropertyName, row[TCOLN_VALUE].ToString());
                                retInfo.Add(materialId, matInfo);
                            }
                        }
                    }
                }

            }
            //物性値情報
            if (this.dicMaterialInfo.ContainsKey(dbName))
            {
                // Stores the merged dictionaries back under the database display name.
                this.dicMaterialInfo[dbName] = retInfo;
            }
            else
            {
                this.dicMaterialInfo.Add(dbName, retInfo);
            }
            if (this.dicPropertyNames.ContainsKey(dbName))
            {
                this.dicPropertyNames[dbName] = matPropertyNames;
            }
            else
            {
                this.dicPropertyNames.Add(dbName, matPropertyNames);
            }

        }
        /// <summary>
        /// [コンボボックス] 材料名の生成
        /// </summary>
        private void SetMaterialNameCmb(string dbName, string categoryName)
        {
            // An empty database name, as when no database is selected, clears the combo.
            if (string.IsNullOrEmpty(dbName))
            {
                this.cmbMaterialName.DataSource = null;
                return;
            }
            // Clone copies only the columns, so the result holds the new blank row plus the
            // filtered rows.
            DataTable resultTable = this.materialNameList.Tables[dbName].Clone();
            DataRow space = resultTable.NewRow();
            space[CMB_MEMBER_COL_NAME] = string.Empty;
            resultTable.Rows.InsertAt(space, 0);
            // Single quotes are doubled for the filter expression; for example, a'b becomes a''b.
            string filterValue = categoryName == null ? string.Empty : categoryName.Replace("'", "''");
            // Imports only the rows whose classification column equals the category. The source
            // blank row has DBNull there and is never imported.
            foreach (DataRow row in this.materialNameList.Tables[dbName].Select("classification = '" + filterValue + "'"))
            {
                resultTable.ImportRow(row);
            }
            resultTable.TableName = categoryName;
            this.cmbMaterialName.DataSource = resultTable;
            this.cmbMaterialName.DisplayMember = this.CMB_MEMBER_COL_NAME;
            // SelectedValue becomes the material_Id, which cmbMaterialName_SelectedIndexChanged
            // uses as the key into dicMaterialInfo.
            this.cmbMaterialName.ValueMember = TCOLN_MATERIAL_ID;
            // Index 0 is always the blank row, which never writes anything to the grid.
            this.cmbMaterialName.SelectedIndex = 0;
        }
        /// <summary>
        /// [コンボボックス] カテゴリ名の生成
        /// </summary>
        /// <param name="dbName"></param>
        private void SetCategoryNameCmb(string dbName)
        {
            if (string.IsNullOrEmpty(dbName))
            {
                this.cmbCategoryName.DataSource = null;
                return;
            }
            List<string> categoryList = new List<string>();
            // Collects the distinct category names in row order. Row 0 is the blank row, whose
            // DBNull classification gives "", so the first category is always the empty string.
            for (int ind = 0; ind < materialNameList.Tables[dbName].Rows.Count; ind++)
            {
                if (!categoryList.Contains(materialNameList.Tables[dbName].Rows[ind][TNAME_CLASSIFICATION].ToString()))
                {
                    categoryList.Add(materialNameList.Tables[dbName].Rows[ind][TNAME_CLASSIFICATION].ToString());
                }
            }
            this.cmbCategoryName.DataSource = categoryList;
            // Always valid, because row 0 guarantees at least one entry. It picks the "" category.
            this.cmbCategoryName.SelectedIndex = 0;
        }
        /// <summary>
        /// 初期表示情報
        /// </summary>
        /// <returns></returns>
        private bool GetPartsMaterial()
        {
            // No active document means there is nothing to edit; false is returned without a
            // message.
            ModelDoc2 ActiveObject = (ModelDoc2)this._swApp.ActiveDoc;
            if (null == ActiveObject)
            {
                return false;
            }
            string pathName = ActiveObject.GetPathName();
            //未保存のファイル
            if (pathName.Length == 0 || pathName == "")
            {
                // A document that has never been saved has an empty path, which would make the
                // grid keys and the later OpenDoc6 useless.
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(MaterialPropertyEdit.APP_NAME, Resources.MSG_001);
                return false;
            }

            //アセンブリ材料情報を取得
            int errorCount = 0;
            // LoadAssemblyDoc returns false only when the active document is not an assembly.
            if (!this.LoadAssemblyDoc(ref errorCount))
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(MaterialPropertyEdit.APP_NAME, Resources.MSG_002);
                return false;
            }
            // Any part whose model is not loaded stops the dialog, since its material can be
            // neither read nor written.
            if (errorCount > 0)
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(MaterialPropertyEdit.APP_NAME, Resources.MSG_003);
                return false;
            }

            return true;
        }
        /// <summary>
        /// アセンブリの部品と材料をグリッドに読み込む
        /// </summary>
        private bool LoadAssemblyDoc(ref int errorCount)
        {
            // The as-cast yields null for parts and drawings.
            AssemblyDoc assemblyDoc = this._swApp.ActiveDoc as AssemblyDoc;
            if (null == assemblyDoc)
            {
                return false;
            }
            // Both collections are rebuilt from scratch, so keys from an earlier load do not
            // remain.
            this.ComponentDictionary.Clear();
            this.gridKeyList.Clear();
            // GetComponents(false) returns components at every level, including those inside
            // subassemblies.
            foreach (Component2 component in (object[])assemblyDoc.GetComponents(false))
            {
                // Suppressed components are neither listed nor counted as errors.
                if (component.IsSuppressed())
                {
                    continue;
                }
                string pathName = component.GetPathName();
                // Can be null for a component whose model is not loaded; GetModelType then falls
                // back on the file extension.
                ModelDoc2 componentDoc = (ModelDoc2)component.GetModelDoc2();
                //部品のみ対象
                if (this.GetModelType(componentDoc, pathName) != (int)swDocumentTypes_e.swDocPART)
                {
                    continue;
                }
                //読み込まれていない部品
                if (null == componentDoc)
                {
                    // Unloaded parts are counted so GetPartsMaterial can warn and close.
                    errorCount++;
                    continue;
                }
                string configName = component.ReferencedConfiguration;
                // Instances that share a part and configuration share one row. For example, two
                // instances of bolt.sldprt in configuration "Default" give one row and two
                // components under the key.
                string key = pathName + configName;
                if (!this.ComponentDictionary.ContainsKey(key))
                {
                    string dbName;
                    // Reads the material currently assigned to that configuration, together with
                    // its database name.
                    string materialName = ((PartDoc)componentDoc).GetMaterialPropertyName2(configName, out dbName);
                    if (dbName.Equals(DEFULT_SW_DB_NAME))
                    {
                        dbName = DEFULT_SW_DB_EXPRESS_NAME;
                    }
                    this.ComponentDictionary.Add(key, new List<Component2>());
                    this.gridKeyList.Add(key);
                    // Values follow the seven static columns in order: checkbox, title, path,
                    // configuration, database, material, change flag.
                    this.grd.Rows.Add(false, componentDoc.GetTitle(), pathName, configName, dbName, materialName, false);
                }
                // Every instance, including the first, is added to the list under its key.
                this.ComponentDictionary[key].Add(component);
            }
            return true;
        }
        /// <summary>
        /// 部品の材料を書き込む
        /// </summary>
        private void WriteAssemblyDoc(List<StructPartsMaterial> entryList)
        {
            foreach (StructPartsMaterial el in entryList)
            {
                string key = el.FileName + el.ConfigName;
                // Rows whose key is not in ComponentDictionary are skipped.
                if (!this.ComponentDictionary.ContainsKey(key))
                {
                    continue;
                }
                //表示名から標準ライブラリ名に戻す
                string dbName = el.DbName.Equals(DEFULT_SW_DB_EXPRESS_NAME) ? DEFULT_SW_DB_NAME : el.DbName;
                // The material is set on the part document for one configuration, so the first
                // instance's document covers every instance listed under the key.
                PartDoc partDoc = (PartDoc)this.ComponentDictionary[key][0].GetModelDoc2();
                partDoc.SetMaterialPropertyName2(el.ConfigName, dbName, el.MaterialName);
            }
        }
        /// <summary>
        /// モデルタイプ
        /// </summary>
        /// <param name="swModelDoc"></param>
        /// <param name="PathName"></param>
        /// <returns></returns>
        private int GetModelType(ModelDoc2 swModelDoc, string PathName)
        {
            // -1 means the type is unknown: no document and no recognised extension.
            int iRet = -1;
            string ExtName = string.Empty;

            if (swModelDoc != null)
            {
                // A loaded document reports its own type.
                iRet = swModelDoc.GetType();
            }
            else
            {
                ExtName = Path.GetExtension(PathName);

                // The extension check ignores case, so .sldprt and .SLDPRT both count as parts.
                if (ExtName.Equals(".SLDPRT", StringComparison.InvariantCultureIgnoreCase))
                {
                    iRet = (int)swDocumentTypes_e.swDocPART;
                }
                else if (ExtName.Equals(".SLDASM", StringComparison.InvariantCultureIgnoreCase))
                {
                    iRet = (int)swDocumentTypes_e.swDocASSEMBLY;
                }
                else if (ExtName.Equals(".SLDDRW", StringComparison.InvariantCultureIgnoreCase))
                {
                    iRet = (int)swDocumentTypes_e.swDocDRAWING;
                }
            }

            return iRet;
        }


        /// <summary>
        /// 入力項目のチェック後、リストを返す
        /// </summary>
        private List<StructPartsMaterial> GetEntryList()
        {
            List<StructPartsMaterial> entryList = new List<StructPartsMaterial>();

            // Commits any pending cell edit so the grid's current values are read.
            this.grd.EndEdit();

            foreach (DataGridViewRow dr in this.grd.Rows)
            {
                // Only rows flagged by a material pick are returned; checked but unchanged rows
                // are ignored.
                if ((bool)dr.Cells[this.colChangeFlg.Name].Value)
                {
                    StructPartsMaterial el = new StructPartsMaterial();

                    el.FileName = this.ConvertSt(dr.Cells[this.colFileName.Name].Value);
                    el.ConfigName = this.ConvertSt(dr.Cells[this.colConfigName.Name].Value);
                    el.DbName = this.ConvertSt(dr.Cells[this.colDbName.Name].Value);
                    el.MaterialName = this.ConvertSt(dr.Cells[this.colMaterialName.Name].Value);

                    entryList.Add(el);
                }
            }

            return entryList;
        }
        /// <summary>
        /// 引数の値が Null の時は string.Empty を返す
        /// 引数の型（null を持てる型）の ToString メソッド使用
        /// これにより例外をチェックしなくても null 参照例外は発生しない
        /// </summary>
        private string ConvertSt(object val)
        {
            // Turns empty cells into "", so the fields of StructPartsMaterial are never null.
            return val == null ? string.Empty : val.ToString();
        }
        #endregion

        #region ### 物性テーブルの連動チェックボタン ###
        /// <summary>
        /// Runs on every index change, including the ones made in code by CreateMaterialComboBox,
        /// so the property columns always match the database shown.
        /// </summary>
        private void cmbMaterialDb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string vSelectItem;

            if (this.cmbMaterialDb.SelectedIndex < 0)
            {
                return;
            }

            // Trimmed before it is used as the key into dicPropertyNames.
            vSelectItem = this.cmbMaterialDb.Text.Trim();

            // Fetched once per rebuild and used for every added column.
            Dictionary<string, string> propertyUnit = this.GetUnitTooltipTable();
            #region 物性テーブルの列を追加

            // Layout is paused while columns are removed and added, and the finally block resumes
            // it even if adding fails.
            this.grd.SuspendLayout();
            try
            {
                //一旦今の列を消去
                while (this.grd.Columns.Count > CINT_STATIC_COLUMNS)
                {
                    // Removes every dynamic column, and the values it held in each row go with it.
                    this.grd.Columns.RemoveAt(CINT_STATIC_COLUMNS);
                }
                //現在選択しているデータベースになっている列を追加
                if (this.dicPropertyNames.ContainsKey(vSelectItem))
                {
                    // Adds one read-only column per property name, in first-seen order. The header
                    // text is the display name that cmbMaterialName_SelectedIndexChanged matches
                    // against the keys of dicMaterialInfo.
                    foreach (sctColumnInfo info in dicPropertyNames[vSelectItem])
                    {
                        var property = new DataGridViewTextBoxColumn();
                        property.HeaderText = info.PropertyName;
                        property.ReadOnly = true;
                        property.SortMode = DataGridViewColumnSortMode.NotSortable;
                        property.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // A column gets a tooltip only if its upper-cased tag is a key in the unit
                        // table.
                        if (propertyUnit.ContainsKey(info.TagName.ToUpper()))
                        {
                            property.HeaderCell.ToolTipText = propertyUnit[info.TagName.ToUpper()];
                        }
                        this.grd.Columns.Add(property);
                    }
                }
            }
            finally
            { this.grd.ResumeLayout(); }
            #endregion
        }
        /// <summary>
        /// 物性値の単位情報を返す
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetUnitTooltipTable()
        {
            // Maps upper-case property tags to unit text shown as column-header tooltips.
            Dictionary<string, string> retValue = new Dictionary<string, string>();
            // The value that VersionCheck.Year returns decides which table is built.
            VersionCheck versionCheck = new VersionCheck(this._swApp);
            // 17 gives a short table of seven tags; 18 through 28 give the full table; any other
            // value returns an empty dictionary, and no column gets a tooltip.
            switch (versionCheck.Year)
            {
                case 17:
                    // These units differ from those used for 18 through 28; for example, EX shows
                    // N/mm2 here but N/m2 there.
                    retValue.Add("EX", "N/mm2");  //ヤング率
                    retValue.Add("NUXY", ""); //ポアソン比 
                    retValue.Add("GXY", "N/mm2"); //剛性率
                    retValue.Add("DENS", "g/mm3");	//質量密度
                    retValue.Add("KX", "W/mK"); //熱伝導率
                    retValue.Add("C", "J/kgK"); //比熱
                    retValue.Add("SIGXT", "N/mm2"); //引張降伏点
                    break;
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                    // Directional tags such as EX, EY and EZ each get their own entry; tags with
                    // no unit show "N/A".
                    retValue.Add("EX", "N/m2");  //ヤング率 (N/m^2)
                    retValue.Add("EY", "N/m2");  //ヤング率 (N/m^2)
                    retValue.Add("EZ", "N/m2");  //ヤング率 (N/m^2)
                    retValue.Add("NUXY", "N/A"); //ポアソン比 
                    retValue.Add("NUYZ", "N/A"); //ポアソン比 
                    retValue.Add("NUXZ", "N/A"); //ポアソン比 
                    retValue.Add("GXZ", "N/m2"); //剛性率 (N/m^2)
                    retValue.Add("GYZ", "N/m2"); //剛性率 (N/m^2)
                    retValue.Add("GXY", "N/m2"); //剛性率 (N/m^2)
                    retValue.Add("ALPX", "/K");  //線膨張率 (/K)
                    retValue.Add("ALPY", "/K");  //線膨張率 (/K)
                    retValue.Add("ALPZ", "/K");  //線膨張率 (/K)
                    retValue.Add("DENS", "Kg/m3");	//質量密度 (kg/m^3)
                    retValue.Add("KX", "W/(m・K)"); //熱伝導率
                    retValue.Add("KY", "W/(m・K)"); //熱伝導率
                    retValue.Add("KZ", "W/(m・K)"); //熱伝導率
                    retValue.Add("C", "J/(kg・K)"); //比熱
                    retValue.Add("SIGXT", "N/m2"); //引張降伏点
                    retValue.Add("SIGYT", "N/m2"); //引張降伏点
                    retValue.Add("SIGXC", "N/m2"); //圧縮降伏点
                    retValue.Add("SIGYC", "N/m2"); //圧縮降伏点
                    retValue.Add("SIGYLD", "N/m2"); //フォン ミーゼス降伏点
                    retValue.Add("SIGXY", "N/m2"); //せん断降伏点
                    retValue.Add("MC11", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC12", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC13", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC14", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC15", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC16", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC22", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC23", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC24", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC25", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC26", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC33", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC34", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC35", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC36", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC44", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC45", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC46", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC55", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC56", "N/A"); //応力-ひずみ曲線
                    retValue.Add("MC66", "N/A"); //応力-ひずみ曲線
                    retValue.Add("ETAN", "N/m2"); //接線係数
                    retValue.Add("COHESN", "N/m2"); //凝集力
                    retValue.Add("FRCANG", "Deg"); //材料摩擦角
                    retValue.Add("MOONEY_A", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("MOONEY_B", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("MOONEY_C", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("MOONEY_D", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("MOONEY_E", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("MOONEY_F", "N/m2"); //Mooney–Rivlin 係数
                    retValue.Add("ALPH1", "N/A"); //Prony 係数
                    retValue.Add("ALPH2", "N/A"); //Prony 係数
                    retValue.Add("ALPH3", "N/A"); //Prony 係数
                    retValue.Add("ALPH4", "N/A"); //Prony 係数
                    retValue.Add("MU1", "N/m2"); //Prony 係数
                    retValue.Add("MU2", "N/m2"); //Prony 係数
                    retValue.Add("MU3", "N/m2"); //Prony 係数
                    retValue.Add("MU4", "N/m2"); //Prony 係数
                    retValue.Add("G1", "N/A"); //WLF 係数
                    retValue.Add("G2", "N/A"); //WLF 係数
                    retValue.Add("G3", "N/A"); //WLF 係数
                    retValue.Add("G4", "N/A"); //WLF 係数
                    retValue.Add("G5", "N/A"); //WLF 係数
                    retValue.Add("G6", "N/A"); //WLF 係数
                    retValue.Add("G7", "N/A"); //WLF 係数
                    retValue.Add("G8", "N/A"); //WLF 係数
                    retValue.Add("TAUG1", "S"); //WLF 係数
                    retValue.Add("TAUG2", "S"); //WLF 係数
                    retValue.Add("TAUG3", "S"); //WLF 係数
                    retValue.Add("TAUG4", "S"); //WLF 係数
                    retValue.Add("TAUG5", "S"); //WLF 係数
                    retValue.Add("TAUG6", "S"); //WLF 係数
                    retValue.Add("TAUG7", "S"); //WLF 係数
                    retValue.Add("TAUG8", "S"); //WLF 係数
                    retValue.Add("K1", "N/A"); //WLF 係数
                    retValue.Add("K2", "N/A"); //WLF 係数
                    retValue.Add("K3", "N/A"); //WLF 係数
                    retValue.Add("K4", "N/A"); //WLF 係数
                    retValue.Add("K5", "N/A"); //WLF 係数
                    retValue.Add("K6", "N/A"); //WLF 係数
                    retValue.Add("K7", "N/A"); //WLF 係数
                    retValue.Add("K8", "N/A"); //WLF 係数
                    retValue.Add("TAUK1", "S"); //WLF 係数
                    retValue.Add("TAUK2", "S"); //WLF 係数
                    retValue.Add("TAUK3", "S"); //WLF 係数
                    retValue.Add("TAUK4", "S"); //WLF 係数
                    retValue.Add("TAUK5", "S"); //WLF 係数
                    retValue.Add("TAUK6", "S"); //WLF 係数
                    retValue.Add("TAUK7", "S"); //WLF 係数
                    retValue.Add("TAUK8", "S"); //WLF 係数
                    retValue.Add("REFTEMP", "K"); //参照温度
                    retValue.Add("VC1", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("VC2", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST1", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST2", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST3", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST4", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST5", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST6", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("CREEPCONST7", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("RK", "N/A"); //バージャー・ボイスの係数
                    retValue.Add("SIGT_S1", "N/m2"); //ひずみ率
                    retValue.Add("SIGT_F1", "N/m2"); //強度
                    retValue.Add("SIGT_S2", "N/m2"); //ひずみ率
                    retValue.Add("SIGT_F2", "N/m2"); //強度
                    retValue.Add("SIGC_S1", "N/m2"); //ひずみ率
                    retValue.Add("SIGC_F1", "N/m2"); //強度
                    retValue.Add("SIGC_S2", "N/m2"); //ひずみ率
                    retValue.Add("SIGC_F2", "N/m2"); //強度
                    retValue.Add("EUL", "N/A"); //オイラー数
                    retValue.Add("BETAT_1", "N/A"); //2 方向の 2D 線形異方性塑性の熱膨張係数
                    retValue.Add("BETAT_2", "N/A"); //2 方向の 2D 線形異方性塑性の熱膨張係数
                    retValue.Add("BETAC_1", "N/A"); //2 方向の 2D 線形異方性塑性の圧縮/引張係数
                    retValue.Add("BETAC_2", "N/A"); //2 方向の 2D 線形異方性塑性の圧縮/引張係数
                    retValue.Add("MDAMP", "N/A"); //材料減衰比
                    break;
            }
            return retValue;
        }
        #endregion

    }
}
