/*
 * Edits SolidWorks custom properties of models and their components in a grid: one row per model
 * and configuration, and one column per property name, with configuration-specific properties in
 * columns prefixed with "*". Load picks the source (the active document, all open documents, or
 * chosen files), and SetComboConfig fills the configuration box, whose change handler rebuilds
 * everything through DataInput. DataInput gathers rows through GetFileInfo and the recursive
 * component walks, builds the columns and rows, and snapshots the cells. btnUpdate_Click checks
 * the cells that differ from that snapshot, writes them, offers to save, then rebuilds. Integer
 * flags tell user events apart from events raised during a reload.
 */
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PropertyEdit.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.PropertyEdit
{
    public partial class FrmPropertyEdit : Form
    {
        /// <summary>
        /// Where the rows come from: the active document, every visible saved open document, or
        /// files picked in an open dialog. Only Load and rdoActive_CheckedChanged set it, and
        /// GetFileInfo and SetComboConfig branch on it.
        /// </summary>
        public enum OpenFileKind
        {
            ActiveFile,
            AllFile,
            SelectFile
        }

        // 他の実行ファイルから起動される、SolidWorksのインスタンスを格納します。
        private static SldWorks swApp;

        /// <summary>
        /// Cell texts as they stood right after the last DataInput, indexed [row, column], with an
        /// empty cell stored as "". btnUpdate_Click treats every cell from column 3 on that differs
        /// from this as an edit, so it must be taken again after every rebuild.
        /// </summary>
        private string[,] iniCells;
        /// <summary>
        /// 1 once the user has edited a cell since the last rebuild. While it is set, the combo,
        /// radio buttons, select button and form closing ask before discarding edits.
        /// </summary>
        private int cellChangeFlg;
        /// <summary>
        /// 0 while the grid is being filled or the open documents are being listed, and 1 after
        /// Load or a reload completes. A cell change counts as an edit, and a committed combo
        /// choice is acted on, only while it is 1.
        /// </summary>
        private int lordFlg;
        /// <summary>
        /// Set to 1 just before a reload is wanted. cmbTopAssemConfig_SelectedIndexChanged rebuilds
        /// only when it is 1 and then sets it back to 0, so a Text change made while it is 0 only
        /// records the undo text.
        /// </summary>
        private int cmbFlg;
        /// <summary>
        /// Guards rdoActive_CheckedChanged against the events it raises itself while flipping the
        /// radio buttons back after a cancel.
        /// </summary>
        private int rdoFlg;
        /// <summary>
        /// Combo text to go back to when the user cancels a configuration change that would discard
        /// edits.
        /// </summary>
        private string cmbUndoText;

        // アセンブリファイル情報格納
        public struct StructAssemblyInfo
        {
            /// <summary>
            /// One more than the list count when the entry was built. An entry inserted mid-list
            /// keeps that number, so it need not match its row.
            /// </summary>
            public int Index; //番号                      
            /// <summary>
            /// 1 for a listed document and also for its direct components, then one more for each
            /// nested assembly below them.
            /// </summary>
            public int Level;  //階層                     
            /// <summary>
            /// Level times two spaces, from SetSpace, followed by the file name.
            /// </summary>
            public string CompName;  //ファイル名(階層付き)  
            public string PathName;  //パス名               
            /// <summary>
            /// Set only for listed documents (1 for a part, 2 for an assembly). Component entries
            /// leave it 0, so a test on 2 picks out only top-level assemblies.
            /// </summary>
            public int FileType;  //ファイルタイプ         
            public string FileTypeName;  //ファイルタイプ名   
            public string FileName;  //ファイル名            
            public string FolderName;  //フォルダ名          
            /// <summary>
            /// Holds the parent's file name as split off by GetFileName, not its path, and "" for a
            /// listed document. SetRowVisible compares it.
            /// </summary>
            public string ParentName;  //親のパスネーム
            /// <summary>
            /// May be null for a component whose model is not loaded. DataInput then gives the row
            /// empty property entries.
            /// </summary>
            public ModelDoc2 swModel1; //モデルデータ        
            public Component2 swComp1; //コンポーネントデータ
            /// <summary>
            /// The configuration whose properties fill the row's "*" columns, and whose manager
            /// btnUpdate_Click writes those columns to.
            /// </summary>
            public string ConfigName;  //コンフィグ名
        }

        // オープン中モデル情報格納
        public struct StructOpenModels
        {
            public int Index; //番号    
            public string PathName; //パス名
            public ModelDoc2 swModel; //モデルデータ
            /// <summary>
            /// True only for the active document. In ActiveFile mode GetFileInfo skips every entry
            /// where it is false.
            /// </summary>
            public bool IsActive; //アクティブ判定
            /// <summary>
            /// The model's active configuration when it was listed. It is used for the active or
            /// saved combo choice, and it is shown again after GetFileInfo switches configurations
            /// for a walk.
            /// </summary>
            public string ConfigName;  //コンフィグ名
        }

        // 追加プロパティ（タイトルバー）情報格納
        public struct StructColumnInfo
        {
            /// <summary>
            /// The grid header text, with a "*" prefix for configuration properties. Its index in
            /// ListColumnInfo equals the grid column index.
            /// </summary>
            public string ColumnName1;
            /// <summary>
            /// The type GetAll reported for the first model that had the property. It is 0 for the
            /// three fixed columns, and it becomes 30 when a later model reports a different type.
            /// New properties are added with this type.
            /// </summary>
            public int ColumnProp1;
        }

        // family filename プロパティ情報格納
        public struct StructPropInfo
        {            
            /// <summary>
            /// The raw name, value and type arrays that CustomPropertyManager.GetAll fills by
            /// reference. DataInput casts them to string[] and int[].
            /// </summary>
            public object PropNames;
            public object PropValues;
            public object PropTypes;
            /// <summary>
            /// GetAll's return value, the number of properties. InputValue loops this many times
            /// over the names.
            /// </summary>
            public int PropNum;
        }
        
        // family filename コンフィグ情報格納
        public struct StructPropConfigInfo
        {
            /// <summary>
            /// The same as StructPropInfo, but read from the manager of the row's configuration.
            /// </summary>
            public object PropConfigNames;
            public object PropConfigValues;
            public object PropConfigTypes;
            public int PropConfigNum;
        }

        // 変更セル用構造体
        private struct ChageCell
        {
            /// <summary>
            /// Grid row, which is also the index into ListAssmInfo.
            /// </summary>
            public int x;
            /// <summary>
            /// Grid column, which is also the index into ListColumnInfo.
            /// </summary>
            public int y;
            public int flg; // 0:行全体、1:アセンブリのみ
            public int AddDelFlg; // 0:書込、1:削除、2:HdMenge書込み処理
            /// <summary>
            /// The property name, without the "*" prefix for configuration columns.
            /// </summary>
            public string propName;
            public string propValue;
            /// <summary>
            /// A swCustomInfoType_e value or, for a new property, the type recorded for its column.
            /// </summary>
            public int propType;
        }

        // アセンブリ情報リスト
        private List<StructAssemblyInfo> ListAssmInfo;
        // カラム情報リスト
        private List<StructColumnInfo> ListColumnInfo;
        // カスタムプロパティ（プロパティ）リスト
        private List<StructPropInfo> ListPropInfo;
        // カスタムプロパティ（コンフィグ）リスト
        private List<StructPropConfigInfo> ListPropConfigInfo;
        //　カスタムプロパティ　パーツ
        private PartDoc swPart;
        //　カスタムプロパティ　アセンブリ
        private AssemblyDoc swAssem;
        //　オープンしているモデルのリスト
        private List<StructOpenModels> ListOpenModels;
        // アクティブ、オープン、直接選択判定
        private OpenFileKind _OpenFileKind;

        /// <summary>
        /// Raised from FormClosed through OnFinish, so the caller learns that the form has closed.
        /// </summary>
        public event FinishEventHandler Finished;

        #region プロパティ

        /// <summary>
        /// Combo item texts loaded from resources by the SldWorks constructor. GetFileInfo compares
        /// the combo text against them to choose how configurations are covered.
        /// </summary>
        private string CMB_ALLCONF;
        private string CMB_ACTIVECONF;
        private string CMB_SAVECONF;

        #endregion

        #region フォーム処理

        /// <summary>
        /// Chooses the source mode from whether a document is active, shows the matching controls,
        /// and lets SetComboConfig trigger the first grid fill. lordFlg is set to 1 only at the
        /// end, so nothing done here counts as a user edit.
        /// </summary>
        private void FrmPropertyEdit_Load(object sender, EventArgs e)
        {
            // Keeps the form above other windows, including the SolidWorks window whose documents
            // it edits.
            this.TopMost = true;

            ModelDoc2 swModel;
            // ActiveDoc is null when no document is open, and that selects file-picking mode
            // below.
            swModel = (ModelDoc2)swApp.ActiveDoc;

            ListOpenModels = new List<StructOpenModels>();

            // With no active document the user must pick files, so the radio buttons are hidden
            // and the configuration box stays disabled until btnSelect_Click has loaded files.
            if (swModel == null)
            {
                btnSelect.Show();
                rdoActive.Hide();
                rdoAll.Hide();
                cmbTopAssemConfig.Enabled = false;

                _OpenFileKind = OpenFileKind.SelectFile;
            }
            else
            {
                btnSelect.Hide();
                rdoActive.Show();
                rdoAll.Show();
                cmbTopAssemConfig.Enabled = true;

                rdoActive.Checked = true;

                _OpenFileKind = OpenFileKind.ActiveFile;

                // Lists the active document first, then the other visible saved documents, before
                // the combo asks for a reload.
                GetOpenFiles();
            }

            // Sets cmbFlg and the combo text, which raises SelectedIndexChanged and so runs
            // DataInput.
            SetComboConfig(_OpenFileKind);

            // In file-picking mode no models are listed yet, so the first fill has no rows and
            // SetVisible hides every column, the three fixed ones included. They are shown again
            // here so the empty grid still has headers.
            if (swModel == null)
            {
                dataGridViewEditProperty.Columns[0].Visible = true;
                dataGridViewEditProperty.Columns[1].Visible = true;
                dataGridViewEditProperty.Columns[2].Visible = true;
            }

            lordFlg = 1;
        }

        /// <summary>
        /// Tells DataInput whether a property already has a column: 0 means add one, 1 means it
        /// exists, and 2 means it exists but this model reports a different type, in which case the
        /// column's type becomes 30. Matching uses header text, and ListColumnInfo is scanned in
        /// step with the grid columns. UNIT_OF_MEASURE and *UNIT_OF_MEASURE match the first column
        /// at once; its type is 0, so they return 1 and never get a column of their own.
        /// </summary>
        private int InputPropertyCheck(string propName, ref int propType)
        {
            int i;
            int j;
            DataTable dt;
            StructColumnInfo columnInfo;

            dt = (DataTable)this.dataGridViewEditProperty.DataSource;
            i = dt.Rows.Count;
            j = dt.Columns.Count;

            columnInfo = new StructColumnInfo();
            // 今あるプロパティと、繰り返したときのプロパティが一緒かどうか
            for (i = 0; i < j; i++)
            {
                if (propName == this.dataGridViewEditProperty.Columns[i].HeaderText || propName == "UNIT_OF_MEASURE" || propName == "*UNIT_OF_MEASURE")
                {
                    // A recorded type of 0 never conflicts, so the fixed columns are never
                    // changed. Example: a column first seen as a date and then met as a number on
                    // another model is rewritten with type 30 at the same index.
                    if (propType != ListColumnInfo[i].ColumnProp1 && ListColumnInfo[i].ColumnProp1 != 0)
                    {
                        // Removing the entry and inserting it again at i keeps the list aligned
                        // with the grid columns. This is needed because an element of a List of a
                        // struct type cannot be changed in place.
                        ListColumnInfo.RemoveAt(i);
                        columnInfo.ColumnProp1 = 30;
                        columnInfo.ColumnName1 = propName;
                        ListColumnInfo.Insert(i, columnInfo);

                        return 2;
                    }

                    return 1;
                }
            }

            return 0;
        }

        // ファイル名、フォルダ名分割
        private void GetFileName(string PathName, out string FileName, out string FolderPath)
        {
            int pos;

            // Scans back to the last folder separator (a backslash on Windows): "C:\a\b.sldprt" gives FileName "b.sldprt" and
            // FolderPath "C:\a", without the trailing backslash.
            pos = PathName.Length - 1;

            while (pos >= 0)
            {
                if (PathName.Substring(pos, 1) == Path.DirectorySeparatorChar.ToString())
                {
                    break;
                }
                pos--;
            }
            // A path that ends in the separator gives an empty FileName.
            FileName = PathName.Substring(pos + 1);
            // PathName must contain a separator. Otherwise pos ends at -1 and Substring(0, -1)
            // throws ArgumentOutOfRangeException.
            FolderPath = PathName.Substring(0, pos);
        }

        // データ入力
        private void InputValue(string FileName, string FolderName, string activeConfigName, string[] PropNamesStr, string[] PropValuesStr, int NumProps)
        {
            int i;
            int j;
            DataTable dt;
            DataRow newRow;
            int Rows;
            int Columns;
            string alias;

            // Appends one grid row for a model: file name, folder and configuration go in the
            // first three cells, then each property value whose name equals a column's recorded
            // name. Only plain names are passed here, so the "*" configuration columns stay empty
            // until ChangeValue fills them. NumProps bounds the scan, so a model with 0 properties
            // gets only the fixed cells.
            dt = (DataTable)this.dataGridViewEditProperty.DataSource;
            newRow = dt.NewRow();
            Rows = dt.Rows.Count;
            Columns = dt.Columns.Count;
            alias = this.cmbTopAssemConfig.Text;

            if (FileName != null || FileName != "")
            {
                newRow[0] = FileName;
            }
            if (FolderName != null || FolderName != "")
            {
                newRow[1] = FolderName;
            }
            if (activeConfigName != null || activeConfigName != "")
            {
                newRow[2] = activeConfigName;
            }

            // Cells and columns are tied by the ListColumnInfo index, which equals the DataTable
            // column index because DataInput adds both together.
            for (i = 0; i < Columns; i++)
            {
                for (j = 0; j < NumProps; j++)
                {
                    if (ListColumnInfo[i].ColumnName1 == PropNamesStr[j])
                    {
                        newRow[i] = PropValuesStr[j];
                    }
                }
            }
            // The row's position matches the entry's position in ListAssmInfo because DataInput
            // adds rows in list order. SetRowVisible and btnUpdate_Click rely on that.
            dt.Rows.Add(newRow);
        }

        #endregion

        #region btn_Click

        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Closing goes through FrmPropertyEdit_FormClosing, which may ask before discarding
            // edits.
            this.Close();
        }

        /// <summary>
        /// Writes grid edits back to the models in two passes. First every changed cell is checked
        /// and queued in changList; then, only if no check failed, the queued writes are applied,
        /// the user may save, and the grid is rebuilt from the models.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DataTable dt;
            CustomPropertyManager swCustPropMgr;
            StringBuilder valSB = new StringBuilder();
            StringBuilder addSB = new StringBuilder();
            StringBuilder confSB = new StringBuilder();
            StringBuilder hdmSB = new StringBuilder();
            int dataGridX;
            int dataGridY;
            int dataGridRows;
            int dataGridCols;
            bool flg;
            double typeFlg;
            DateTime dateFlg;
            string chackPropVal;
            string chackPropValOut;
            int flgDt = 0;
            int flgAdd = 0;
            int flgHdm = 0;

            // Each builder starts with its heading message and collects "file / property" lines
            // for one kind of failure. Only the first kind found is shown.
            valSB.Append(Resources.MSG_001 + "\r\n\r\n");
            confSB.Append(Resources.MSG_002 + "\r\n\r\n");
            hdmSB.Append(Resources.MSG_003 + "\r\n\r\n");

            string orgPropVal;
            string orgPropValOut;
            int type;
            double checkValD;
            double checkAdd;

            List<ChageCell> changList = new List<ChageCell>();

            string[,] cells;

            dt = (DataTable)dataGridViewEditProperty.DataSource;
            dataGridRows = dt.Rows.Count;
            dataGridCols = dt.Columns.Count;

            // Current cell texts in the same layout as iniCells, so the two can be compared cell
            // by cell. An empty formatted value becomes "".
            cells = new string[dataGridRows + 1, dataGridCols + 1];

            for (dataGridY = 0; dataGridY < dataGridRows; dataGridY++)
            {
                for (dataGridX = 0; dataGridX < dataGridCols; dataGridX++)
                {
                    if ((string)dataGridViewEditProperty.Rows[dataGridY].Cells[dataGridX].FormattedValue != "")
                    {
                        cells[dataGridY, dataGridX] = (string)dataGridViewEditProperty.Rows[dataGridY].Cells[dataGridX].Value;
                    }
                    else
                    {
                        cells[dataGridY, dataGridX] = "";
                    }
                }
            }

            for (dataGridY = 0; dataGridY < dataGridRows; dataGridY++)
            {
                // Column 3 is the first property column. The file, folder and configuration
                // columns are read-only and are never compared.
                for (dataGridX = 3; dataGridX < dataGridCols; dataGridX++)
                {
                    if (iniCells[dataGridY, dataGridX] != cells[dataGridY, dataGridX])
                    {
                        ChageCell changCell;
                        changCell = new ChageCell();

                        // プロパティ変更　
                        if (dataGridViewEditProperty.Columns[dataGridX].HeaderText.Substring(0, 1) != "*")
                        {
                            // A header without the leading "*" is a file-level property, so it is
                            // handled through the manager for the empty configuration name.
                            swCustPropMgr = ((ModelDocExtension)ListAssmInfo[dataGridY].swModel1.Extension).get_CustomPropertyManager("");

                            // An emptied cell queues a delete of the property instead of writing
                            // an empty value.
                            if (cells[dataGridY, dataGridX] == "") //セルが空の場合は、プロパティを削除
                            {
                                changCell.x = dataGridY;
                                changCell.y = dataGridX;
                                changCell.flg = 0;
                                changCell.AddDelFlg = 1;
                                changCell.propName = ListColumnInfo[dataGridX].ColumnName1;
                                changCell.propValue = "";
                                changCell.propType = 0;
                                changList.Add(changCell);
                            }
                            else
                            {
                                // 変更セルのプロパティタイプ判定
                                type = swCustPropMgr.GetType2(ListColumnInfo[dataGridX].ColumnName1);

                                // The type is read from the model itself, not from the column, so
                                // the same column can be checked differently for different rows. A
                                // GetType2 result of 0 is handled further down as a property the
                                // model does not have yet.
                                changCell.x = dataGridY;
                                changCell.y = dataGridX;
                                changCell.flg = 0;
                                changCell.propName = ListColumnInfo[dataGridX].ColumnName1;
                                changCell.propValue = cells[dataGridY, dataGridX];

                                // 日付の場合
                                if (type == (int)swCustomInfoType_e.swCustomInfoDate)
                                {
                                    // A value that DateTime cannot parse is reported and not
                                    // queued.
                                    flg = DateTime.TryParse(cells[dataGridY, dataGridX], out dateFlg);

                                    if (flg == true)
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoDate;
                                        changList.Add(changCell);
                                    }
                                    else if (flg == false)
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 数値の場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoDouble || type == (int)swCustomInfoType_e.swCustomInfoNumber)
                                {
                                    // Example: "12.5" parses, is written for a moment, and is read
                                    // back resolved. If the resolved text also parses to 12.5, the
                                    // change is queued; otherwise it is reported in the third
                                    // message.
                                    flg = double.TryParse(cells[dataGridY, dataGridX], out typeFlg);

                                    if (flg == true)
                                    {
                                        // The trial write changes the live model. The original
                                        // text read here is put back by the Set after the
                                        // comparison, whatever the comparison gives.
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1, out orgPropVal, out orgPropValOut);
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1, cells[dataGridY, dataGridX]);
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1, out chackPropVal, out chackPropValOut);
                                        checkValD = double.Parse(cells[dataGridY, dataGridX]);
                                        checkAdd = double.Parse(chackPropValOut);                                        
                                        if (checkValD != checkAdd)
                                        {
                                            hdmSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                            flgHdm = 1;
                                            flg = false;
                                        }
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1, orgPropVal);
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = type;
                                        changList.Add(changCell);
                                    }
                                    else if (flg == false)
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 文字列の場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoText)
                                {
                                    flg = true;

                                    // The cell is known to be non-empty here, so reading its first
                                    // and last characters is in range.
                                    int chackTarget = cells[dataGridY, dataGridX].Length;
                                    // Only a value wrapped in double quotes is test-written, and
                                    // it is reported and not queued if its resolved output equals
                                    // its raw text. Any other text is queued without a test.
                                    if (cells[dataGridY, dataGridX].Substring(0, 1) == "\"" && cells[dataGridY, dataGridX].Substring(chackTarget - 1, 1) == "\"")
                                    {
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1, out orgPropVal, out orgPropValOut);
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1, cells[dataGridY, dataGridX]);
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1, out chackPropVal, out chackPropValOut);
                                        if (chackPropVal == chackPropValOut)
                                        {
                                            confSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                            flgAdd = 1;
                                            flg = false;
                                        }

                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1, orgPropVal);
                                    }

                                    if (flg == true)
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoText;
                                        changList.Add(changCell);
                                    }
                                }
                                // ブールの場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoYesOrNo)
                                {
                                    // Accepted without regard to case, so "YES" and "no" both
                                    // pass. The text is written exactly as typed.
                                    if (cells[dataGridY, dataGridX].ToLower() == "yes" || cells[dataGridY, dataGridX].ToLower() == "no")
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoYesOrNo;
                                        changList.Add(changCell);
                                    }
                                    else
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 新しいプロパティの場合
                                else if (type == 0)
                                {
                                    // AddDelFlg 2 queues a creation through Add2 with the type the
                                    // column recorded. A type that matches none of these branches
                                    // queues nothing, so that edit is neither written nor
                                    // reported.
                                    changCell.AddDelFlg = 2;
                                    changCell.propType = ListColumnInfo[dataGridX].ColumnProp1;
                                    changList.Add(changCell);
                                }
                            }
                        }
                        else // コンフィグ変更
                        {
                            // Configuration columns use the manager of the configuration named in
                            // the row's third cell, and their property names drop the leading "*".
                            // The checks below repeat the file-level ones.
                            swCustPropMgr = ((ModelDocExtension)ListAssmInfo[dataGridY].swModel1.Extension).get_CustomPropertyManager((string)dataGridViewEditProperty.Rows[dataGridY].Cells[2].Value);

                            if (cells[dataGridY, dataGridX] == "") //セルが空の場合は、プロパティを削除
                            {
                                changCell.x = dataGridY;
                                changCell.y = dataGridX;
                                changCell.flg = 1;
                                changCell.AddDelFlg = 1;
                                changCell.propName = ListColumnInfo[dataGridX].ColumnName1.Substring(1);
                                changCell.propValue = "";
                                changCell.propType = 0;
                                changList.Add(changCell);
                            }
                            else
                            {
                                // 変更セルのプロパティタイプ判定
                                type = swCustPropMgr.GetType2(ListColumnInfo[dataGridX].ColumnName1.Substring(1));

                                changCell.x = dataGridY;
                                changCell.y = dataGridX;
                                changCell.flg = 1;
                                changCell.propName = ListColumnInfo[dataGridX].ColumnName1.Substring(1);
                                changCell.propValue = cells[dataGridY, dataGridX];

                                // 日付の場合
                                if (type == (int)swCustomInfoType_e.swCustomInfoDate)
                                {
                                    flg = DateTime.TryParse(cells[dataGridY, dataGridX], out dateFlg);

                                    if (flg == true)
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoDate;
                                        changList.Add(changCell);
                                    }
                                    else if (flg == false)
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 数値の場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoDouble || type == (int)swCustomInfoType_e.swCustomInfoNumber)
                                {
                                    flg = double.TryParse(cells[dataGridY, dataGridX], out typeFlg);

                                    if (flg == true)
                                    {
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1.Substring(1), out orgPropVal, out orgPropValOut);
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1.Substring(1), cells[dataGridY, dataGridX]);
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1.Substring(1), out chackPropVal, out chackPropValOut);
                                        checkValD = double.Parse(cells[dataGridY, dataGridX]);
                                        checkAdd = double.Parse(chackPropValOut);                                        
                                        if (checkValD != checkAdd)
                                        {
                                            hdmSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                            flgHdm = 1;
                                            flg = false;
                                        }
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1.Substring(1), orgPropVal);
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = type;
                                        changList.Add(changCell);
                                    }
                                    else if (flg == false)
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 文字列の場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoText)
                                {
                                    flg = true;

                                    int chackTarget = cells[dataGridY, dataGridX].Length;
                                    if (cells[dataGridY, dataGridX].Substring(0, 1) == "\"" && cells[dataGridY, dataGridX].Substring(chackTarget - 1, 1) == "\"")
                                    {
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1.Substring(1), out orgPropVal, out orgPropValOut);
                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1.Substring(1), cells[dataGridY, dataGridX]);
                                        swCustPropMgr.Get2(ListColumnInfo[dataGridX].ColumnName1.Substring(1), out chackPropVal, out chackPropValOut);
                                        if (chackPropVal == chackPropValOut)
                                        {
                                            confSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                            flgAdd = 1;
                                            flg = false;
                                        }

                                        swCustPropMgr.Set(ListColumnInfo[dataGridX].ColumnName1.Substring(1), orgPropVal);
                                    }

                                    if (flg == true)
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoText;
                                        changList.Add(changCell);
                                    }
                                }
                                // ブールの場合
                                else if (type == (int)swCustomInfoType_e.swCustomInfoYesOrNo)
                                {
                                    if (cells[dataGridY, dataGridX].ToLower() == "yes" || cells[dataGridY, dataGridX].ToLower() == "no")
                                    {
                                        changCell.AddDelFlg = 0;
                                        changCell.propType = (int)swCustomInfoType_e.swCustomInfoYesOrNo;
                                        changList.Add(changCell);
                                    }
                                    else
                                    {
                                        valSB.Append(cells[dataGridY, 0] + " / " + ListColumnInfo[dataGridX].ColumnName1 + "\r\n");
                                        flgDt = 1;
                                    }
                                }
                                // 新しいプロパティの場合
                                else if (type == 0)
                                {
                                    changCell.AddDelFlg = 2;
                                    changCell.propType = ListColumnInfo[dataGridX].ColumnProp1;
                                    changList.Add(changCell);
                                }
                            }
                        }

                    }
                }
            }

            // Any failed check stops everything before a single write, so a partly invalid grid
            // changes no model. The checks are reported in this order and only one message is
            // shown; the edits stay in the grid and cellChangeFlg stays set.
            if (flgDt == 1)
            {
                Message.ShowWarningMessage(PropertyEdit.DLL_NAME, valSB.ToString());                
                return;
            }
            else if (flgAdd == 1)
            {
                Message.ShowWarningMessage(PropertyEdit.DLL_NAME, confSB.ToString());                
                return;
            }
            else if (flgHdm == 1)
            {
                Message.ShowWarningMessage(PropertyEdit.DLL_NAME, hdmSB.ToString());                
                return;
            }
            else if (changList.Count == 0)
            {
                // Nothing differed from the snapshot, so the edited flag is cleared and no reload
                // happens.
                cellChangeFlg = 0;
                return;
            }

            int Flg;
            for (Flg = 0; Flg < changList.Count; Flg++)
            {
                swCustPropMgr = null;
                // The manager is looked up again for each entry with the same rule as the check
                // pass: file level for flg 0, and the row's configuration for flg 1.
                if (changList[Flg].flg == 0)
                {
                    swCustPropMgr = ((ModelDocExtension)ListAssmInfo[changList[Flg].x].swModel1.Extension).get_CustomPropertyManager("");
                }
                else if (changList[Flg].flg == 1)
                {
                    swCustPropMgr = ((ModelDocExtension)ListAssmInfo[changList[Flg].x].swModel1.Extension).get_CustomPropertyManager((string)dataGridViewEditProperty.Rows[changList[Flg].x].Cells[2].Value);
                }

                if (changList[Flg].AddDelFlg == 1)
                {
                    swCustPropMgr.Delete(changList[Flg].propName);
                }
                else if (changList[Flg].AddDelFlg == 0)
                {
                    swCustPropMgr.Set(changList[Flg].propName, changList[Flg].propValue);
                }
                else if (changList[Flg].AddDelFlg == 2)
                {
                    // A return of 0 from Add2 is taken as failure, and the property is added once
                    // more as text.
                    int typeFlgChack = swCustPropMgr.Add2(changList[Flg].propName, changList[Flg].propType, changList[Flg].propValue);
                    if (typeFlgChack == 0)
                    {
                        typeFlgChack = swCustPropMgr.Add2(changList[Flg].propName, (int)swCustomInfoType_e.swCustomInfoText, changList[Flg].propValue);
                    }
                }
            }

            DialogResult result;
            // Cancel skips only the save. The writes above are already in the open models, and the
            // reload below shows them.
            result = Message.ShowOKCancelMessage(PropertyEdit.DLL_NAME, Resources.MSG_004);
            if (result == DialogResult.OK)
            {
                // Every listed model is saved, components included, and a component whose model
                // is not loaded is skipped. A model listed once per configuration is saved once
                // per entry.
                int arg0 = (int)swSaveAsOptions_e.swSaveAsOptions_SaveReferenced;
                int arg1 = 1;                    
                int arg2 = 2;
                foreach (StructAssemblyInfo item in ListAssmInfo)
                {
                    item.swModel1?.Save3(arg0, ref arg1, ref arg2);
                }
            }

            // The four lists are index-aligned with the grid, so they are all cleared together
            // before DataInput rebuilds them.
            ListAssmInfo.Clear();
            ListColumnInfo.Clear();
            ListPropInfo.Clear();
            ListPropConfigInfo.Clear();

            // Unbinding before DataInput lets it bind a fresh table and clear the grid's columns.
            this.dataGridViewEditProperty.DataSource = null;
            this.dataGridViewEditProperty.DataMember = "";
            this.dataGridViewEditProperty.Refresh();

            DataInput();

            // After the rebuild the grid matches the new snapshot, so the edited flag is cleared
            // and edits are tracked again.
            cellChangeFlg = 0;
            lordFlg = 1;
        }

        /// <summary>
        /// Reloads the grid for the combo's current choice, but only when cmbFlg is 1;
        /// SetComboConfig, cmbTopAssemConfig_SelectionChangeCommitted and btnSelect_Click set it
        /// first. With cmbFlg at 0, the handler only records the text as the value to restore after
        /// a later cancel.
        /// </summary>
        private void cmbTopAssemConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUndoText = cmbTopAssemConfig.Text;

            if (cmbFlg == 0)
            {                
                return;
            }
            cmbFlg = 1;

            // cmbFlg stays 1 through DataInput, so CellValueChanged ignores the writes that fill
            // the grid.
            cellChangeFlg = 0;

            ListAssmInfo.Clear();
            ListColumnInfo.Clear();
            ListPropInfo.Clear();
            ListPropConfigInfo.Clear();

            this.dataGridViewEditProperty.DataSource = null;
            this.dataGridViewEditProperty.DataMember = "";
            this.dataGridViewEditProperty.Refresh();

            DataInput();

            cellChangeFlg = 0;
            // Resetting cmbFlg and setting lordFlg turn edit tracking back on and let the next
            // committed combo choice be handled.
            cmbFlg = 0;
            lordFlg = 1;
        }

        private void ChangeValue(string FileName, string configName, string[] PropNamesConfigStr, string[] PropValuesConfigStr, int cnt, int flg)
        {
            DataTable dt;
            DataRow newRow;
            int i;
            int j;
            int k;
            int Rows;
            int Cols;
            string[] chackFlg;
            string[] chackFlg2;

            // Writes one model's configuration property values into the rows that InputValue
            // already added. Rows are matched on file name and configuration only, so every row
            // with that pair is written, and a later model with the same pair overwrites an
            // earlier one. With flg 1 each "*" cell is cleared and then set from the matching
            // name; with flg 0 the plain columns are set, and left unchanged when no name matches.
            // DataInput calls it only with 1.
            dt = (DataTable)this.dataGridViewEditProperty.DataSource;
            newRow = dt.NewRow();

            Rows = dt.Rows.Count;
            Cols = dt.Columns.Count;

            chackFlg = new string[Rows + 1];
            chackFlg2 = new string[Rows + 1];

            for (i = 0; i < Rows; i++)
            {
                chackFlg[i] = (string)dataGridViewEditProperty.Rows[i].Cells[0].Value;
                chackFlg2[i] = (string)dataGridViewEditProperty.Rows[i].Cells[2].Value;
            }

            for (i = 0; i < Rows; i++)
            {
                if (chackFlg[i] == FileName && chackFlg2[i] == configName)
                {
                    for (j = 0; j < Cols; j++)
                    {
                        if (ListColumnInfo[j].ColumnName1.Substring(0, 1) == "*" && flg == 1) //コンフィグプロパティ値の書換(値がnullなら"")
                        {
                            // Cleared first, so a configuration that lacks the property shows an
                            // empty cell and not a value left by an earlier write.
                            dataGridViewEditProperty.Rows[i].Cells[j].Value = "";
                            for (k = 0; k < cnt; k++)
                            {
                                if (ListColumnInfo[j].ColumnName1 == "*" + PropNamesConfigStr[k])
                                {
                                    dataGridViewEditProperty.Rows[i].Cells[j].Value = PropValuesConfigStr[k];
                                }
                            }
                        }
                        else if (ListColumnInfo[j].ColumnName1.Substring(0, 1) != "*" && flg == 0)　//プロパティ値の書換
                        {
                            for (k = 0; k < cnt; k++)
                            {
                                if (ListColumnInfo[j].ColumnName1 == PropNamesConfigStr[k])
                                {
                                    dataGridViewEditProperty.Rows[i].Cells[j].Value = PropValuesConfigStr[k];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks an edit only when loading has finished and no reload is under way. It colours the
        /// current cell light green until the next rebuild recreates the rows.
        /// </summary>
        private void dataGridViewEditProperty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (lordFlg == 1 && cmbFlg == 0)
            {
                cellChangeFlg = 1;
                if (dataGridViewEditProperty.CurrentCell != null)
                {
                    dataGridViewEditProperty.CurrentCell.Style.BackColor = Color.LightGreen;
                }
            }            
        }

        /// <summary>
        /// Runs when the user picks a combo item. Setting cmbFlg to 1 is what lets the
        /// SelectedIndexChanged handler reload. If edits would be lost and the user cancels, cmbFlg
        /// goes back to 0 and the old text is restored, so the index change raised by that restore
        /// only records the text.
        /// </summary>
        private void cmbTopAssemConfig_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (lordFlg == 0)
            {
                return;
            }
            cmbFlg = 1;

            if (cellChangeFlg == 1)
            {
                DialogResult result;
                result = Message.ShowOKCancelMessage(PropertyEdit.DLL_NAME, Resources.MSG_005);
                if (result == DialogResult.Cancel)
                {
                    cmbFlg = 0;
                    cmbTopAssemConfig.Text = cmbUndoText;
                    return;
                }
            }
        }

        /// <summary>
        /// Records the text before the user picks, so a cancelled choice can be undone.
        /// </summary>
        private void cmbTopAssemConfig_Click(object sender, EventArgs e)
        {
            cmbUndoText = cmbTopAssemConfig.Text;
        }

        #endregion

        #region 情報取得

        // トップレベルアセンブリ下の全てのコンポーネントを再帰的に検索
        private bool getComponent(ref List<StructAssemblyInfo> _ListAssmInfo, ModelDoc2 swModel, int Level, string ParentName, bool ins)
        {
            // Walks the component features of an assembly in feature order and adds one entry for
            // each distinct path and referenced configuration, recursing into subassemblies with
            // Level one higher. Suppressed components at Level 1 are skipped; deeper suppressed
            // ones are set to resolved for a moment so their model can be read, then set back to
            // their old state. It returns true in every case.
            int supFlg = 0;
            int supType = 0;

            if (((AssemblyDoc)swModel).GetComponentCount(true) > 0)
            {
                Feature swFeat;
                swFeat = (Feature)swModel.FirstFeature();
                while ((Feature)swFeat != null)
                {
                    // Only features with these type names are components; the rest of the feature
                    // tree is passed over.
                    if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                    {
                        string PathName;
                        string FileTypeName;
                        string FileName;
                        string FolderName;
                        StructAssemblyInfo AssmInfo;
                        AssmInfo = new StructAssemblyInfo();

                        Component2 swComp;
                        swComp = (Component2)swFeat.GetSpecificFeature2();
                        if (swComp.IsSuppressed() == false || Level != 1)
                        {
                            PathName = swComp.GetPathName();
                            bool flg = true;
                            //コンフィグ名の取得
                            string swCompConf = swComp.ReferencedConfiguration;

                            // A component already listed with the same path and referenced
                            // configuration, compared without regard to case, is skipped along
                            // with its subtree. A part used many times in one configuration
                            // therefore appears once.
                            foreach (StructAssemblyInfo p in _ListAssmInfo)
                            {
                                if (p.PathName.Equals(PathName, StringComparison.CurrentCultureIgnoreCase) && p.ConfigName.Equals(swCompConf, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    flg = false;
                                    break;
                                }
                            }
                            if (flg)
                            {
                                // ParentName is the parent's full path, and only its file name
                                // part is kept for the entry.
                                GetFileName(ParentName, out FileName, out FolderName);

                                if (swComp.IsSuppressed() == true && Level != 1)
                                {
                                    supType = swComp.GetSuppression();
                                    // Resolving lets GetModelDoc return the model of a suppressed
                                    // component below the top level. supType keeps the old state
                                    // so it can be restored.
                                    swComp.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                                    supFlg = 1;
                                }

                                ModelDoc2 swTmpModel;
                                swTmpModel = (ModelDoc2)swComp.GetModelDoc();
                                if (swTmpModel != null)
                                {
                                    if (swTmpModel.GetType() == (int)swDocumentTypes_e.swDocPART)
                                    {
                                        FileTypeName = "Model";
                                    }
                                    else if (swTmpModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                                    {
                                        FileTypeName = "Assem";
                                    }
                                    else
                                    {
                                        FileTypeName = "";
                                    }
                                }
                                else
                                {
                                    FileTypeName = "";
                                }

                                // FileInfo is used only to split the path into the file name and
                                // folder.
                                System.IO.FileInfo Dat = new System.IO.FileInfo(PathName);

                                AssmInfo.swModel1 = swTmpModel;
                                AssmInfo.swComp1 = swComp;
                                AssmInfo.Index = ListAssmInfo.Count + 1;
                                AssmInfo.Level = Level;
                                AssmInfo.CompName = SetSpace(Level) + Dat.Name;
                                AssmInfo.PathName = PathName;
                                AssmInfo.FileTypeName = FileTypeName;
                                AssmInfo.FileName = Dat.Name;
                                AssmInfo.FolderName = Dat.DirectoryName;
                                AssmInfo.ParentName = FileName;
                                AssmInfo.ConfigName = swCompConf;

                                // The suppression is restored before the recursion, so the walk
                                // below runs with the component back in its original state.
                                if (supFlg == 1)
                                {
                                    swComp.SetSuppression(supType);
                                    supType = 0;
                                    supFlg = 0;
                                }
                                AddListAssmInfo(ref _ListAssmInfo, AssmInfo, ins);

                                if (swComp.IGetChildrenCount() > 0)
                                {
                                    // The child model is switched to the configuration this
                                    // component references before its components are walked, and
                                    // it is not switched back here.
                                    swTmpModel.ShowConfiguration2(swCompConf);
                                    // The child's full path becomes the ParentName of its own
                                    // components.
                                    getComponent(ref _ListAssmInfo, swTmpModel, Level + 1, PathName, ins);
                                }
                                Dat = null;
                                swTmpModel = null;
                                swComp = null;
                            }
                        }
                    }
                    swFeat = (Feature)swFeat.GetNextFeature();
                }
            }

            return true;
        }

        private bool getAllComponent(ref List<StructAssemblyInfo> _ListAssmInfo, ModelDoc2 swModel, int Level, string ParentName, bool ins)
        {
            // Performs the same walk as getComponent, but each component adds one entry for every
            // configuration of its model, and AddListAssmInfo drops pairs of path and
            // configuration that are already listed. It does not skip components that are already
            // listed before recursing, and it never switches configurations, so a subassembly met
            // twice is walked twice.
            int supFlg = 0;
            int supType = 0;

            if (((AssemblyDoc)swModel).GetComponentCount(true) > 0)
            {
                Feature swFeat;
                swFeat = (Feature)swModel.FirstFeature();
                while ((Feature)swFeat != null)
                {
                    if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                    {
                        string PathName;
                        string FileTypeName;
                        string FileName;
                        string FolderName;
                        StructAssemblyInfo AssmInfo;
                        AssmInfo = new StructAssemblyInfo();

                        Component2 swComp;
                        swComp = (Component2)swFeat.GetSpecificFeature2();
                        if (swComp.IsSuppressed() == false || Level != 1)
                        {
                            PathName = swComp.GetPathName();

                            GetFileName(ParentName, out FileName, out FolderName);

                            if (swComp.IsSuppressed() == true && Level != 1)
                            {
                                supType = swComp.GetSuppression();
                                swComp.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                                supFlg = 1;
                            }

                            ModelDoc2 swTmpModel;
                            swTmpModel = (ModelDoc2)swComp.GetModelDoc();
                            if (swTmpModel != null)
                            {
                                if (swTmpModel.GetType() == (int)swDocumentTypes_e.swDocPART)
                                {
                                    FileTypeName = "Model";
                                }
                                else if (swTmpModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                                {
                                    FileTypeName = "Assem";
                                }
                                else
                                {
                                    FileTypeName = "";
                                }
                            }
                            else
                            {
                                FileTypeName = "";
                            }

                            System.IO.FileInfo Dat = new System.IO.FileInfo(PathName);

                            AssmInfo.swModel1 = swTmpModel;
                            AssmInfo.swComp1 = swComp;
                            AssmInfo.Index = ListAssmInfo.Count + 1;
                            AssmInfo.Level = Level;
                            AssmInfo.CompName = SetSpace(Level) + Dat.Name;
                            AssmInfo.PathName = PathName;
                            AssmInfo.FileTypeName = FileTypeName;
                            AssmInfo.FileName = Dat.Name;
                            AssmInfo.FolderName = Dat.DirectoryName;
                            AssmInfo.ParentName = FileName;

                            string[] swCompConfs;
                            if (AssmInfo.swModel1 != null)
                            {
                                swCompConfs = (string[])AssmInfo.swModel1.GetConfigurationNames();
                                // Example: a part with configurations A and B gives two entries
                                // that differ only in ConfigName, and with ins true the second one
                                // goes right after the first.
                                for (int swCompConfsCnt = AssmInfo.swModel1.GetConfigurationCount(), swCompConfsNo = 0; swCompConfsNo < swCompConfsCnt; swCompConfsNo++)
                                {
                                    AssmInfo.ConfigName = swCompConfs[swCompConfsNo];
                                    AddListAssmInfo(ref _ListAssmInfo, AssmInfo, ins);
                                }
                            }

                            if (supFlg == 1)
                            {
                                swComp.SetSuppression(supType);
                                supType = 0;
                                supFlg = 0;
                            }

                            if (swComp.IGetChildrenCount() > 0)
                            {
                                // The recursion uses the component's model as loaded, with no
                                // configuration switched.
                                getAllComponent(ref _ListAssmInfo, swTmpModel, Level + 1, PathName, ins);
                            }
                            Dat = null;
                            swTmpModel = null;
                            swComp = null;
                        }
                    }
                    swFeat = (Feature)swFeat.GetNextFeature();
                }
            }

            return true;
        }

        private string SetSpace(int Count)
        {
            // Two spaces per level, so Level 2 gives four spaces. A Level of 0 or less gives an
            // empty string.
            string space;
            space = "";
            for (int i = 0; i < Count; i++)
            {
                space += "  ";
            }
            return space;
        }

        // event メソッド
        protected void OnFinish(EventArgs e)
        {
            // Raised only when a handler is attached. FormClosed calls it once.
            if (this.Finished != null)
            {
                this.Finished(this, e);
            }
        }

        #endregion           

        #region 表示設定

        private void SetVisible()
        {
            int i;
            int j;
            int flg;
            DataTable dt;

            // Hides every column, the fixed ones included, whose cells are empty in every row, and
            // shows the rest, so property columns whose cells are all empty disappear. With no
            // rows, every column is hidden.
            dt = (DataTable)dataGridViewEditProperty.DataSource;
            flg = 0;

            for (i = 0; i < dt.Columns.Count; i++)
            {
                flg = 0; //表示判定を初期化
                for (j = 0; j < dt.Rows.Count; j++)
                {
                    if ((string)dataGridViewEditProperty.Rows[j].Cells[i].FormattedValue != "")
                    {
                        flg = 1;
                    }
                }
                if (flg == 0)
                {
                    dataGridViewEditProperty.Columns[i].Visible = false;
                }
                else
                {
                    dataGridViewEditProperty.Columns[i].Visible = true;
                }
            }
        }

        private void SetRowVisible()
        {
            int i;
            int Count;
            int flg;
            DataTable dt;

            // Hides a row that repeats an earlier row's file name, configuration and parent name
            // within the current block, where a block starts at each Level 1 assembly entry.
            // Example: with rows top.sldasm (a Level 1 assembly), a.sldprt, and a.sldprt again
            // with the same configuration and parent, row 1 finds no match and stays visible,
            // while row 2 matches row 1 and is hidden. Hidden rows keep their data.
            dt = (DataTable)dataGridViewEditProperty.DataSource;
            flg = 0;

            for (i = 0; i < dt.Rows.Count; i++)
            {
                if (ListAssmInfo[i].Level == 1 && ListAssmInfo[i].FileTypeName == "Assem")
                {
                    dataGridViewEditProperty.Rows[i].Visible = true;
                    // flg marks the row above the block start, so the backward scan below reaches
                    // back as far as the assembly row and no further.
                    flg = i - 1;
                }
                else
                {
                    // Before any Level 1 assembly row is seen, flg is 0, so row 0 is outside every
                    // scan.
                    for (Count = i - 1; Count > flg; Count--)
                    {
                        if ((string)dataGridViewEditProperty.Rows[i].Cells[0].Value == (string)dataGridViewEditProperty.Rows[Count].Cells[0].Value
                        && (string)dataGridViewEditProperty.Rows[i].Cells[2].Value == (string)dataGridViewEditProperty.Rows[Count].Cells[2].Value
                        && ListAssmInfo[i].ParentName == ListAssmInfo[Count].ParentName)
                        {
                            dataGridViewEditProperty.Rows[i].Visible = false;
                            break;
                        }
                        dataGridViewEditProperty.Rows[i].Visible = true;
                    }
                }
            }
        }

        private void DataInput()
        {
            // Rebuilds the grid from scratch. It gathers the entries, reads both property sets for
            // each, adds the three fixed columns and one column per distinct property name, and
            // adds one row per entry; then it hides empty columns, snapshots the cells and hides
            // repeated rows. The caller must clear ListAssmInfo and ListColumnInfo first, because
            // GetFileInfo and the column code here only append to them.
            int i;
            int j;
            int Columns = 0;
            CustomPropertyManager swCustPropMgr;
            int Count;
            StructColumnInfo columnInfo;
            columnInfo = new StructColumnInfo();
            StructPropInfo propInfo;
            propInfo = new StructPropInfo();
            StructPropConfigInfo propConfigInfo;
            propConfigInfo = new StructPropConfigInfo();

            GetFileInfo(ref ListAssmInfo, _OpenFileKind);

            ListPropInfo.Clear();
            ListPropConfigInfo.Clear();
            foreach (StructAssemblyInfo fileInfo in ListAssmInfo)
            {
                // A component without a loaded model still gets empty entries, so ListPropInfo and
                // ListPropConfigInfo stay index-aligned with ListAssmInfo. Its row then shows only
                // the fixed cells.
                if (fileInfo.swModel1 == null)
                {
                    ListPropInfo.Add(new StructPropInfo());
                    ListPropConfigInfo.Add(new StructPropConfigInfo());
                    continue;
                }
                // The manager for the empty name gives the file-level properties, and the one for
                // ConfigName gives the configuration's own. The two sets feed the plain columns
                // and the "*" columns.
                swCustPropMgr = ((ModelDocExtension)fileInfo.swModel1.Extension).get_CustomPropertyManager("");                
                propInfo.PropNum = swCustPropMgr.GetAll(ref propInfo.PropNames, ref propInfo.PropTypes, ref propInfo.PropValues);
                ListPropInfo.Add(propInfo);

                swCustPropMgr = ((ModelDocExtension)fileInfo.swModel1.Extension).get_CustomPropertyManager(fileInfo.ConfigName);                
                propConfigInfo.PropConfigNum = swCustPropMgr.GetAll(ref propConfigInfo.PropConfigNames, ref propConfigInfo.PropConfigTypes, ref propConfigInfo.PropConfigValues);
                ListPropConfigInfo.Add(propConfigInfo);
            }

            // From here until the caller sets lordFlg back to 1, grid writes are not taken as
            // edits.
            lordFlg = 0;

            DataTable dt;
            dt = new DataTable();
            dt.DefaultView.AllowNew = false;
            dt.DefaultView.AllowDelete = false;
            // The table's column names are left empty. The grid shows the header texts set below,
            // and ListColumnInfo holds the names used for matching.
            this.dataGridViewEditProperty.DataSource = dt;
            this.dataGridViewEditProperty.Columns.Clear();
            this.dataGridViewEditProperty.Invalidate();

            // 固定カラム
            Columns = 0;
            dt.Columns.Add(new System.Data.DataColumn(@"", typeof(string)));
            AddGridColumn(dt);
            this.dataGridViewEditProperty.Columns[Columns].Width = 150;
            this.dataGridViewEditProperty.Columns[Columns].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewEditProperty.Columns[Columns].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewEditProperty.Columns[Columns].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            // Only the file name column is frozen, so it stays in view when the grid is scrolled
            // sideways.
            this.dataGridViewEditProperty.Columns[Columns].Frozen = true;
            this.dataGridViewEditProperty.Columns[Columns].ReadOnly = true;
            columnInfo.ColumnName1 = Resources.column1;
            columnInfo.ColumnProp1 = 0;
            ListColumnInfo.Add(columnInfo);
            // Columns++ after each column keeps it equal to the index of the next column to add,
            // which is also the ListColumnInfo count.
            this.dataGridViewEditProperty.Columns[Columns++].HeaderText = columnInfo.ColumnName1;
            dt.Columns.Add(new System.Data.DataColumn(@"", typeof(string)));
            AddGridColumn(dt);
            this.dataGridViewEditProperty.Columns[Columns].Width = 150;
            this.dataGridViewEditProperty.Columns[Columns].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewEditProperty.Columns[Columns].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewEditProperty.Columns[Columns].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEditProperty.Columns[Columns].ReadOnly = true;
            columnInfo.ColumnName1 = Resources.column2;
            columnInfo.ColumnProp1 = 0;
            ListColumnInfo.Add(columnInfo);
            this.dataGridViewEditProperty.Columns[Columns++].HeaderText = columnInfo.ColumnName1;
            dt.Columns.Add(new System.Data.DataColumn(@"", typeof(string)));
            AddGridColumn(dt);
            this.dataGridViewEditProperty.Columns[Columns].Width = 150;
            this.dataGridViewEditProperty.Columns[Columns].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewEditProperty.Columns[Columns].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewEditProperty.Columns[Columns].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEditProperty.Columns[Columns].ReadOnly = true;
            columnInfo.ColumnName1 = Resources.column3;
            columnInfo.ColumnProp1 = 0;
            ListColumnInfo.Add(columnInfo);
            this.dataGridViewEditProperty.Columns[Columns++].HeaderText = columnInfo.ColumnName1;

            // Prop情報
            for (i = 0; i < ListPropInfo.Count; i++)
            {
                // Columns are added in the order names first appear across entries: file-level
                // names first, then configuration names with a "*" prefix. A name seen again on a
                // later model adds nothing, though InputPropertyCheck may change its recorded
                // type.
                if (!(ListPropInfo[i].PropNames == null))
                {
                    string[] propNames;
                    propNames = (string[])ListPropInfo[i].PropNames;

                    int[] propTypes;
                    propTypes = (int[])ListPropInfo[i].PropTypes;

                    for (j = 0; j < propNames.Length; j++)
                    {
                        if (InputPropertyCheck(propNames[j], ref propTypes[j]) == 0)
                        {
                            dt.Columns.Add(new System.Data.DataColumn(@"", typeof(string)));
                            AddGridColumn(dt);
                            this.dataGridViewEditProperty.Columns[Columns].Width = 150;
                            this.dataGridViewEditProperty.Columns[Columns].SortMode = DataGridViewColumnSortMode.NotSortable;
                            this.dataGridViewEditProperty.Columns[Columns].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            columnInfo.ColumnProp1 = propTypes[j];
                            columnInfo.ColumnName1 = propNames[j];
                            ListColumnInfo.Add(columnInfo);
                            this.dataGridViewEditProperty.Columns[Columns++].HeaderText = propNames[j];
                        }
                    }
                }
            }

            // ConfProp情報
            for (i = 0; i < ListPropConfigInfo.Count; i++)
            {
                if (!(ListPropConfigInfo[i].PropConfigNames == null))
                {
                    string[] propConfNames;
                    propConfNames = (string[])ListPropConfigInfo[i].PropConfigNames;

                    int[] propConfTypes;
                    propConfTypes = (int[])ListPropConfigInfo[i].PropConfigTypes;


                    for (j = 0; j < propConfNames.Length; j++)
                    {
                        // The "*" prefix keeps a configuration property separate from a file-level
                        // property with the same name.
                        if (InputPropertyCheck("*" + propConfNames[j], ref propConfTypes[j]) == 0)
                        {
                            dt.Columns.Add(new System.Data.DataColumn(@"", typeof(string)));
                            AddGridColumn(dt);
                            this.dataGridViewEditProperty.Columns[Columns].Width = 150;
                            this.dataGridViewEditProperty.Columns[Columns].SortMode = DataGridViewColumnSortMode.NotSortable;
                            this.dataGridViewEditProperty.Columns[Columns].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // Blue text marks the configuration columns.
                            this.dataGridViewEditProperty.Columns[Columns].DefaultCellStyle.ForeColor = Color.Blue;
                            columnInfo.ColumnProp1 = propConfTypes[j];
                            columnInfo.ColumnName1 = "*" + propConfNames[j];
                            ListColumnInfo.Add(columnInfo);
                            this.dataGridViewEditProperty.Columns[Columns++].HeaderText = "*" + propConfNames[j];
                        }
                    }
                }
            }

            // 各データ入力
            for (Count = 0; Count < ListAssmInfo.Count; Count++)
            {
                // When GetAll gave no arrays, one-element arrays of nulls are passed along with
                // the recorded count, so InputValue still adds the row with its fixed cells.
                if (!(ListPropInfo[Count].PropNames == null && ListPropInfo[Count].PropTypes == null && ListPropInfo[Count].PropValues == null))
                {
                    string[] PropNamesConf;
                    string[] PropValuesConf;
                    PropNamesConf = (string[])ListPropInfo[Count].PropNames;
                    PropValuesConf = (string[])ListPropInfo[Count].PropValues;

                    // Prop情報入力
                    InputValue(ListAssmInfo[Count].FileName, ListAssmInfo[Count].FolderName, ListAssmInfo[Count].ConfigName, PropNamesConf, PropValuesConf, ListPropInfo[Count].PropNum);
                }
                else
                {
                    string[] PropNamesConf;
                    string[] PropValuesConf;
                    PropNamesConf = new string[1];
                    PropValuesConf = new string[1];

                    // Prop情報入力
                    InputValue(ListAssmInfo[Count].FileName, ListAssmInfo[Count].FolderName, ListAssmInfo[Count].ConfigName, PropNamesConf, PropValuesConf, ListPropInfo[Count].PropNum);
                }

                if (!(ListPropConfigInfo[Count].PropConfigNames == null && ListPropConfigInfo[Count].PropConfigTypes == null
                    && ListPropConfigInfo[Count].PropConfigValues == null))
                {
                    string[] PropNamesConfig;
                    string[] PropValuesConfig;
                    PropNamesConfig = (string[])ListPropConfigInfo[Count].PropConfigNames;
                    PropValuesConfig = (string[])ListPropConfigInfo[Count].PropConfigValues;

                    // ConfProp情報入力
                    ChangeValue(ListAssmInfo[Count].FileName, ListAssmInfo[Count].ConfigName, PropNamesConfig, PropValuesConfig, ListPropConfigInfo[Count].PropConfigNum, 1);
                }
                else
                {
                    string[] PropNamesConfig;
                    string[] PropValuesConfig;
                    PropNamesConfig = new string[1];
                    PropValuesConfig = new string[1];

                    // ConfProp情報入力
                    ChangeValue(ListAssmInfo[Count].FileName, ListAssmInfo[Count].ConfigName, PropNamesConfig, PropValuesConfig, ListPropConfigInfo[Count].PropConfigNum, 1);
                }
            }

            // SetVisible must run after every row and configuration value is in place, because it
            // decides from the cell contents.
            SetVisible();

            // 変更があったかどうかの一時保存
            DataTable dataGridView;
            int Rows;
            int Cols;
            int i2;
            int i3;
            dataGridView = (DataTable)dataGridViewEditProperty.DataSource;
            Rows = dataGridView.Rows.Count;
            Cols = dataGridView.Columns.Count;

            // The snapshot is taken after all values are in place and before the user can edit.
            // btnUpdate_Click compares the grid against it.
            this.iniCells = new string[Rows + 1, Cols + 1];

            for (i2 = 0; i2 < Rows; i2++)
            {
                for (i3 = 0; i3 < Cols; i3++)
                {
                    if ((string)dataGridViewEditProperty.Rows[i2].Cells[i3].FormattedValue != "")
                    {
                        iniCells[i2, i3] = (string)dataGridViewEditProperty.Rows[i2].Cells[i3].Value;
                    }
                    else
                    {
                        iniCells[i2, i3] = "";
                    }
                }
            }

            // SetRowVisible indexes ListAssmInfo by grid row, so it relies on the rows having been
            // added in list order above.
            SetRowVisible();
            dataGridViewEditProperty.Update();
        }

        /// <summary>
        /// Gives the grid the column of the data column just added when the grid has not made it
        /// itself: Mono's grid does not follow columns added to a table it is bound to.
        /// </summary>
        private void AddGridColumn(DataTable dt)
        {
            // When the grid has already created the column from the binding, the counts are equal
            // and nothing is added. Calling this after each dt.Columns.Add keeps the grid and
            // table column indexes equal either way.
            if (dataGridViewEditProperty.Columns.Count < dt.Columns.Count)
            {
                dataGridViewEditProperty.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dt.Columns[dt.Columns.Count - 1].ColumnName });
            }
        }

        /// <summary>
        /// Handler for the active document's DestroyNotify. Closing goes through FormClosing, so
        /// the user may still be asked about unsaved edits; it returns 0.
        /// </summary>
        private int swPart_DestroyNotify()
        {
            this.Close();
            return 0;
        }
        #endregion

        #region オープンモデル情報取得

        private void SetComboConfig(OpenFileKind openfile)
        {
            // Refills the configuration box for the mode and selects a default item with cmbFlg at
            // 1, so the SelectedIndexChanged it causes reloads the grid. ActiveFile lists the
            // active document's configurations plus CMB_ALLCONF and selects the active
            // configuration; AllFile offers CMB_ACTIVECONF and CMB_ALLCONF; SelectFile offers
            // CMB_SAVECONF and CMB_ALLCONF.
            ModelDoc2 swModel;
            String[] swConfNames;
            int swConfnum;
            Configuration swConf;

            var swItems = cmbTopAssemConfig.Items;
            swItems.Clear();
            cmbTopAssemConfig.SuspendLayout();
            switch (openfile)
            {
                case OpenFileKind.ActiveFile:                    
                    
                    // The configuration names come from the document active at this moment, not
                    // from ListOpenModels.
                    swModel = (ModelDoc2)swApp.ActiveDoc;
                    swConfNames = (string[])swModel.GetConfigurationNames();
                    swConfnum = swModel.GetConfigurationCount();
                    swConf = (Configuration)swModel.GetActiveConfiguration();

                    for (int i = 0; i < swConfnum; i++)
                    {
                        swItems.Add(swConfNames[i]);

                    }
                    swItems.Add(CMB_ALLCONF);
                    cmbFlg = 1;
                    // Setting Text while cmbFlg is 1 raises SelectedIndexChanged, which runs the
                    // reload.
                    cmbTopAssemConfig.Text = swConf.Name;                                       
                    break;
                case OpenFileKind.AllFile:
                    swItems.Add(CMB_ACTIVECONF);
                    swItems.Add(CMB_ALLCONF);
                    cmbFlg = 1;
                    cmbTopAssemConfig.Text = CMB_ACTIVECONF;                                       
                    break;
                case OpenFileKind.SelectFile:
                    swItems.Add(CMB_SAVECONF);
                    swItems.Add(CMB_ALLCONF);
                    cmbFlg = 1;
                    cmbTopAssemConfig.Text = CMB_SAVECONF;                                       
                    break;
            }
            cmbTopAssemConfig.ResumeLayout();
        }

        private void GetOpenFiles()
        {
            ModelDoc2 swModel;
            EnumDocuments2 swEnumDocuments;
            ModelDoc2 swTmpModel;
            int fch;     
            string swModelName;
            bool flg;

            // Builds ListOpenModels: the active document first, marked active, then each visible
            // document from EnumDocuments2 that is not yet listed, compared by path without regard
            // to case. Documents with an empty path are left out, so an unsaved active document
            // gives no rows in ActiveFile mode.
            swModel = (ModelDoc2)swApp.ActiveDoc;
            swModelName = swModel.GetPathName();
            if (!string.IsNullOrEmpty(swModelName))
            {
                SetOpenFiles(ref ListOpenModels, swModel, 1, true);
            }

            swEnumDocuments = (EnumDocuments2)swApp.EnumDocuments2();
            if (swEnumDocuments != null)
            {
                while (true)
                {
                    swTmpModel = null;
                    fch = 0;
            
                    // Documents are fetched one at a time, and a null model ends the enumeration.
                    swEnumDocuments.Next(1, out swTmpModel, ref fch);
                    if (swTmpModel == null)
                    {
                        break;
                    }                    

                    // Documents that are not visible are skipped.
                    if (swTmpModel.Visible)
                    {
                        swModelName = swTmpModel.GetPathName();
                        if (!string.IsNullOrEmpty(swModelName))
                        {
                            flg = true;

                            foreach (StructOpenModels p in ListOpenModels)
                            {
                                if (p.PathName.Equals(swModelName, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    flg = false;
                                    break;
                                }
                            }
                            if (flg)
                            {
                                SetOpenFiles(ref ListOpenModels, swTmpModel, 1, false);
                            }
                        }
                    }
                }
            }
            // lordFlg 0 keeps the form in its loading state until Load or a reload sets it back to
            // 1.
            lordFlg = 0;
        }

        private bool GetSelectFiles()
        {
            OpenFileDialog FileDialog;
            // Lets the user pick parts and assemblies, refuses the whole choice if any file is
            // read-only, then opens each file silently and appends it to ListOpenModels as not
            // active. It returns false on cancel or on a read-only file, and in that case nothing
            // is opened; files that fail to open are left out without a message.
            FileDialog = new OpenFileDialog();

            // 複数の選択
            FileDialog.Multiselect = true;

            // 初期設定 
            FileDialog.FileName = "";
            FileDialog.InitialDirectory = @"C:\";

            // 拡張子指定
            FileDialog.Filter = Resources.dlg_Filter1 + "(*.asm;*.sldasm)|*.asm;*.sldasm" + "|" + Resources.dlg_Filter2 + "(*.prt;*.sldprt)|*.prt;*.sldprt";
            FileDialog.Title = Resources.dlg_Title;
            if (FileDialog.ShowDialog() != DialogResult.OK)
            {                
                return false;
            }
            // All files are checked before any is opened, so one read-only file stops the whole
            // selection.
            foreach (string swChackFile in FileDialog.FileNames)
            {
                if (Utility.IsRaedOnlyFile(swChackFile))
                {
                    Message.ShowErrorMessage(PropertyEdit.DLL_NAME, Resources.MSG_009);
                    
                    return false;
                }
            }

            string  swFileName;
            int iDocType;
            int iErrorCode = 0;
            int iWarning = 0;
            ModelDoc2 swModel;
            foreach (string swFileName_Tmp in FileDialog.FileNames)
            {
                swFileName = swFileName_Tmp;
                string sExt = System.IO.Path.GetExtension(swFileName).ToUpper();
                iDocType = 0;
                if (sExt == ".PRT" || sExt == ".SLDPRT")
                {
                    iDocType = (int)swDocumentTypes_e.swDocPART;
                }
                else if (sExt == ".ASM" || sExt == ".SLDASM")
                {
                    iDocType = (int)swDocumentTypes_e.swDocASSEMBLY;
                }
    
                int iArg8 = (int)swOpenDocOptions_e.swOpenDocOptions_Silent;
                
                // Document display for this type is switched off only for the open, so the model
                // opens without a window, and it is switched back on afterward.
                swApp.DocumentVisible(false, iDocType);
                swModel = swApp.OpenDoc6(swFileName, iDocType, iArg8, "", ref iErrorCode, ref iWarning);
                swApp.DocumentVisible(true, iDocType);
                if (swModel != null)
                {
                    // ListOpenModels is not cleared here, so models from earlier selections stay
                    // listed. An entry whose path and configuration repeat is later dropped by
                    // AddListAssmInfo.
                    SetOpenFiles(ref ListOpenModels, swModel, 1, false);                    
                }
            }

            return true;
        }

        //Documentのリスト化
        private void SetOpenFiles(ref List<StructOpenModels> _LisOpenModels, ModelDoc2 swModel, int level, bool active)
        {
            // Records a model with its path, whether it is the active one, and the name of its
            // active configuration at this moment. That name later serves the active or saved
            // combo choice and is the configuration shown again after a walk.
            StructOpenModels openInfo;
            openInfo = new StructOpenModels();
            openInfo.Index = _LisOpenModels.Count + 1;
            openInfo.PathName = swModel.GetPathName();
            openInfo.swModel = swModel;
            openInfo.IsActive = active;
            openInfo.ConfigName = ((Configuration)swModel.GetActiveConfiguration()).Name;

            _LisOpenModels.Add(openInfo);            
        }

        //アセンブリ情報取得
        private void GetFileInfo(ref List<StructAssemblyInfo> _ListAssmInfo, OpenFileKind openfile)
        {
            // Turns ListOpenModels into grid entries. Each listed model gets a Level 1 entry (only
            // the active one in ActiveFile mode), and assemblies add their components; how
            // configurations are covered depends on the combo text. Entries are appended to the
            // list passed in, which the caller clears first.
            StructAssemblyInfo AssmInfo;
            AssmInfo = new StructAssemblyInfo();
            int Count;

            foreach (StructOpenModels filepath in ListOpenModels)
            {
                bool flg = true;
                //アクティブ時
                if (openfile == OpenFileKind.ActiveFile && !filepath.IsActive)
                {
                    flg = false;
                }
                if (flg)
                {
                    AssmInfo = new StructAssemblyInfo();
                    AssmInfo.Index = (_ListAssmInfo.Count + 1);
                    AssmInfo.Level = 1;
                    AssmInfo.PathName = filepath.PathName;
                    AssmInfo.FileName = Path.GetFileName(AssmInfo.PathName);
                    AssmInfo.CompName = AssmInfo.FileName;
                    AssmInfo.FolderName = Path.GetDirectoryName(AssmInfo.PathName);
                    // Only parts and assemblies set FileType; any other type leaves it 0 and
                    // FileTypeName null.
                    if (filepath.swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
                    {
                        AssmInfo.FileType = 1;
                        AssmInfo.FileTypeName = "Model";
                    }
                    else if (filepath.swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {
                        AssmInfo.FileType = 2;
                        AssmInfo.FileTypeName = "Assem";
                    }
                    AssmInfo.ParentName = "";
                    AssmInfo.swModel1 = filepath.swModel;
                    AssmInfo.swComp1 = null;
                    Component2 RootComponent;
                    RootComponent = (Component2)AssmInfo.swModel1.ConfigurationManager.ActiveConfiguration.GetRootComponent();

                    // All configurations of chosen files: the model gets one entry per
                    // configuration, grouped by ins, and getAllComponent adds every configuration
                    // of every component without switching the shown configuration.
                    if (cmbTopAssemConfig.Text == CMB_ALLCONF && _OpenFileKind == OpenFileKind.SelectFile)
                    {
                        string[] swConfNames;
                        swConfNames = (string[])AssmInfo.swModel1.GetConfigurationNames();
                        int swConfnum;
                        for (swConfnum = AssmInfo.swModel1.GetConfigurationCount(), Count = 0; Count < swConfnum; Count++)
                        {
                            AssmInfo.ConfigName = swConfNames[Count];
                            AddListAssmInfo(ref _ListAssmInfo, AssmInfo, true);
                        }
                        if (AssmInfo.FileType == 2)
                        {
                            getAllComponent(ref _ListAssmInfo, AssmInfo.swModel1, 1, AssmInfo.PathName, true);                            
                        }
                    }
                    else if (cmbTopAssemConfig.Text == CMB_ALLCONF && _OpenFileKind != OpenFileKind.SelectFile)
                    {
                        // All configurations of open documents: each configuration is shown in
                        // turn and walked with getComponent, so the components come from each
                        // configuration's references. The configuration recorded at listing is
                        // shown again at the end.
                        string[] swConfNames;
                        swConfNames = (string[])AssmInfo.swModel1.GetConfigurationNames();
                        int swConfnum;
                        for (swConfnum = AssmInfo.swModel1.GetConfigurationCount(), Count = 0; Count < swConfnum; Count++)
                        {
                            AssmInfo.swModel1.ShowConfiguration2(swConfNames[Count]);
                            AssmInfo.ConfigName = swConfNames[Count];
                            AddListAssmInfo(ref _ListAssmInfo, AssmInfo, true);

                            if (AssmInfo.FileType == 2)
                            {
                                getComponent(ref _ListAssmInfo, AssmInfo.swModel1, 1, AssmInfo.PathName, true);
                            }
                        }
                        AssmInfo.swModel1.ShowConfiguration2(filepath.ConfigName);
                    }
                    else if (cmbTopAssemConfig.Text == CMB_ACTIVECONF || cmbTopAssemConfig.Text == CMB_SAVECONF)
                    {                        
                        // Active or saved configuration: the configuration recorded when the model
                        // was listed is used as it is, and no other is shown.
                        AssmInfo.ConfigName = filepath.ConfigName;
                        AddListAssmInfo(ref _ListAssmInfo, AssmInfo, false);
                        if (AssmInfo.FileType == 2)
                        {
                            getComponent(ref _ListAssmInfo, AssmInfo.swModel1, 1, AssmInfo.PathName, false);
                        }
                    }
                    else
                    {
                        // A configuration name picked in ActiveFile mode: that configuration is
                        // shown for the walk, then the recorded one is shown again. Only a real
                        // configuration name reaches this branch, since the other items are caught
                        // above.
                        AssmInfo.swModel1.ShowConfiguration2(cmbTopAssemConfig.Text);
                        AssmInfo.ConfigName = cmbTopAssemConfig.Text;
                        AddListAssmInfo(ref _ListAssmInfo, AssmInfo, false);
                        if (AssmInfo.FileType == 2)
                        {
                            getComponent(ref _ListAssmInfo, AssmInfo.swModel1, 1, AssmInfo.PathName, false);
                        }
                        AssmInfo.swModel1.ShowConfiguration2(filepath.ConfigName);
                    }
                }
            }

        }

        #endregion

        private void AddListAssmInfo(ref List<StructAssemblyInfo> _ListAssmInfo, StructAssemblyInfo _AssmInfo, bool ins)
        {           
            // Adds an entry unless one with the same path and configuration is already listed,
            // compared without regard to case. With ins true, an entry whose path is already
            // listed under another configuration goes right after the last such entry, so a file's
            // configurations stay together; otherwise it goes at the end. Example: with the list
            // [top, p1/Default], adding p1/Alt with ins finds p1 at position 2 and inserts at
            // index 2, right after p1/Default.
            int idx = 0;
            int i = 0;

            foreach (StructAssemblyInfo p in _ListAssmInfo)
            {
                // i is one-based, so at a match it equals the index just after the matched entry.
                i++;
                if (p.PathName.Equals(_AssmInfo.PathName, StringComparison.CurrentCultureIgnoreCase))
                {
                    //　同一コンフィグは追加しない
                    if (p.ConfigName.Equals(_AssmInfo.ConfigName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return;
                    }
                    else if (ins)
                    {
                        idx = i;
                    }
                }
            }
            if(idx == 0)
            {
                _ListAssmInfo.Add(_AssmInfo);
            }
            else
            {
                _ListAssmInfo.Insert(idx, _AssmInfo);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Asks before discarding edits, lets the user pick files, and on success reloads
            // directly through the combo handler with cmbFlg forced to 1, using whatever
            // configuration item is selected, then enables the combo. If the dialog is cancelled
            // or the files are refused, the grid is left as it is.
            if (cellChangeFlg == 1)
            {
                DialogResult result;
                result = Message.ShowOKCancelMessage(PropertyEdit.DLL_NAME, Resources.MSG_005);
                if (result == DialogResult.Cancel)
                {                    
                    return;
                }
            }
            if (!GetSelectFiles())
            {
                return;
            }

            cmbFlg = 1;
            cmbTopAssemConfig_SelectedIndexChanged(sender, e);
            cmbTopAssemConfig.Enabled = true;
        }

        private void rdoActive_CheckedChanged(object sender, EventArgs e)
        {
            // Raised for rdoActive only, but clicking rdoAll unchecks rdoActive, so both choices
            // arrive here. It returns at once while rdoFlg is 1.
            if (rdoFlg == 1)
            {
                return;
            }

            if (cellChangeFlg == 1)
            {
                DialogResult result;
                result = Message.ShowOKCancelMessage(PropertyEdit.DLL_NAME, Resources.MSG_005);
                if (result == DialogResult.Cancel)
                {
                    // On cancel the buttons are flipped back with rdoFlg at 1, so the events
                    // raised by the flipping return at once.
                    rdoFlg = 1;
                    rdoActive.Checked = !rdoActive.Checked;
                    rdoAll.Checked = !rdoActive.Checked;
                    rdoFlg = 0;
                    return;
                }
            }

            if (rdoActive.Checked)
            {
                _OpenFileKind = OpenFileKind.ActiveFile;
            }
            else
            {
                _OpenFileKind = OpenFileKind.AllFile;
            }
            // SetComboConfig refills the combo and triggers the reload for the new mode. It uses
            // the documents listed at Load, so documents opened since then are not included.
            SetComboConfig(_OpenFileKind);
        }

        private void FrmPropertyEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks before closing over unsaved edits, and cancelling keeps the form open. After a
            // successful update cellChangeFlg is 0, so no question is asked.
            if (cellChangeFlg == 1)
            {
                DialogResult result;
                result = Message.ShowOKCancelMessage(PropertyEdit.DLL_NAME, Resources.MSG_005);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }            
        }

        public FrmPropertyEdit()
        {
            // Builds only the controls. The lists, combo labels and swApp that the handlers need
            // are set by the SldWorks overload.
            InitializeComponent();
        }

        public FrmPropertyEdit(SldWorks _swApp) : this()
        {
            // swApp is static, so every instance of the form shares the last one passed in.
            swApp = _swApp;

            // Created once here, then cleared rather than replaced on each reload.
            ListAssmInfo = new List<StructAssemblyInfo>();
            ListColumnInfo = new List<StructColumnInfo>();
            ListPropInfo = new List<StructPropInfo>();
            ListPropConfigInfo = new List<StructPropConfigInfo>();

            CMB_ALLCONF = Resources.CMB_ALLCONF;
            CMB_ACTIVECONF = Resources.CMB_ACTIVECONF;
            CMB_SAVECONF = Resources.CMB_SAVECONF;

            // The form closes when the active part or assembly is closed.
            swPart = swApp.ActiveDoc as PartDoc;
            swAssem = swApp.ActiveDoc as AssemblyDoc;
            if (swPart != null)
            {
                swPart.DestroyNotify += swPart_DestroyNotify;
            }
            if (swAssem != null)
            {
                swAssem.DestroyNotify += swPart_DestroyNotify;
            }
        }

        private void FrmPropertyEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handlers attached in the constructor, then raises Finished.
            if (swPart != null)
            {
                swPart.DestroyNotify -= swPart_DestroyNotify;
            }
            if (swAssem != null)
            {
                swAssem.DestroyNotify -= swPart_DestroyNotify;
            }
            OnFinish(EventArgs.Empty);
        }

        public bool CheckShowDialog()
        {
            ModelDoc2 swModel;

            // Tells the caller whether the form may open. It returns true when no document is
            // active, since files are picked later and checked in GetSelectFiles; otherwise it
            // returns false, after an error message, when any listed open document is read-only.
            swModel = (ModelDoc2)swApp.ActiveDoc;

            if (swModel == null)
            {
                return true;
            }

            bool result = true;
            // GetOpenFiles fills this list, which is set to null afterward; Load creates a new
            // list before using it.
            ListOpenModels = new List<StructOpenModels>();

            GetOpenFiles();

            foreach (StructOpenModels filepath in ListOpenModels)
            {
                if (Utility.IsRaedOnlyFile(filepath.PathName))
                {
                    Message.ShowErrorMessage(PropertyEdit.DLL_NAME, Resources.MSG_009);
                    result = false;
                    break;
                }
            }

            ListOpenModels = null;

            return result;
        }
    }
}
