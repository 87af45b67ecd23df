/*
 * Lets the user keep a set of hole tables for the active SolidWorks drawing, one per view, datum
 * pair and hole type. Each table is backed by a CSV file in the drawing's folder, and the file's
 * name encodes the drawing name, the tap, hole and countersink header letters, the digit count,
 * the view, both datums and a one-letter type. On load the folder is scanned to rebuild the datum
 * grid and a list of entries kept in the same order. If no file matches, the header defaults come
 * from an INI file and the form starts in create mode until the settings are confirmed. Adding
 * runs a child form and creates an empty CSV; editing runs another child form and re-reads the CSV
 * into the preview grid when it finishes; entering a datum row picks which CSV is previewed.
 * Showing inserts a table annotation built from the preview and tags it with a hidden title, so a
 * later show or delete can find it, and deleting removes matching notes, that table, the CSV and
 * the entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable {
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FrmMain : Form {
        // 構造体
        public struct SelDatumInfo {
            public double distanceFromX;
            public double distanceFromY;
            public int holeStandard;
            public int holeFastenerType;
            public string holeFastenerSize;
            public double holeTapDrillDiameter;
            public double holeDrillAngle;
            public int holeEndCondition;
            public double holeTapDrillDepth;
            public double holeThreadDepth;
            public double holeNearCounterSinkDiameter;
            public double holeNearCounterSinkAngle;
            public int holeHoleFit;
            public double holeHoleDiameter;
            public double holeHoleDepth;
            public double holeHeadClearance; // 今回は値を使わない
            public double holeCounterSinkDiameter;
            public double holeCounterSinkAngle;
        }
        // 情報取得クラス
        public struct ViewDatamInfo {
            /// <summary>
            /// One entry per datum grid row, at the same index. tableType holds the add form's
            /// one-letter code ("T" tap, "H" hole, anything else countersink), and tableFileName
            /// holds the full path of that row's CSV.
            /// </summary>
            public string viewName;
            public string datumName1;
            public string datumName2;
            public string tableType;
            public string tableFileName;
        }

        public struct DeleteInfo {
            /// <summary>
            /// noteName comes from the first preview column of a detail row and is compared with
            /// note text by DeleteNote; featName takes the hidden last preview column.
            /// </summary>
            public string featName;
            public string noteName;
        }

        /// <summary>
        /// Raised from FormClosed through OnCommandFinished, so a listener learns the command ended
        /// whichever way the form was closed.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        private SldWorks swApp;
        /// <summary>
        /// swDDoc and swDoc are the same active document seen through two interfaces: swDDoc for
        /// views and table insertion, swDoc for selection and deletion.
        /// </summary>
        private DrawingDoc swDDoc;
        private ModelDoc2 swDoc;

        /// <summary>
        /// Entry i describes grid row i. Every handler indexes both with the same row index, so any
        /// add or remove must change the grid and this list together.
        /// </summary>
        private List<ViewDatamInfo> rViewDatamInfoList;
        /// <summary>
        /// Scratch entry filled before each Add; being a struct, the list stores a copy, so reusing
        /// this field does not alter stored entries.
        /// </summary>
        private ViewDatamInfo rViewDatamInfo;
        /// <summary>
        /// Refilled by btnDelete_Click just before DeleteNote reads it.
        /// </summary>
        private List<DeleteInfo> deleteList;

        /// <summary>
        /// Set on load from the drawing path. Every table file lies in FigFilePath and starts with
        /// FigFileName, which is how GetDatumData tells this drawing's files from others in the
        /// same folder.
        /// </summary>
        private string FigFileName;              // 図面の名前
        private string FigFilePath;              // 図面のパス名

        /// <summary>
        /// Header row count from the last ReadCsv; btnDelete_Click starts collecting note names at
        /// this row, so header rows are skipped.
        /// </summary>
        private int headerNum;                // ヘッダー部の個数
        /// <summary>
        /// Title taken from the tablename line of the last CSV read.
        /// </summary>
        private string tableName;                // 表題文字列
        private const string CSV_FILE_NAME = "DigitNumPrefix.csv";
        /// <summary>
        /// Command folder from AppFolder; CreateHoleTable.ini lives here.
        /// </summary>
        private string commnadFolder;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ビューデータ情報を取得するプロパティ
        /// </summary>
        public List<ViewDatamInfo> ViewDatamInfoList{ 
            // Hands out the list itself rather than a copy, so a caller's changes show up in this
            // form's entries.
            get{
                return rViewDatamInfoList;
            }
            set{
                rViewDatamInfoList = value;
            }
        }
        /// <summary>
        /// The form works on the active drawing, and closing that drawing closes the form.
        /// </summary>
        public FrmMain(SldWorks _swApp) {
            swApp = _swApp;
            // ActiveDoc is cast straight to DrawingDoc, so the form has to be created while a
            // drawing is the active document.
            swDoc = (ModelDoc2)swApp.ActiveDoc;
            swDDoc = (DrawingDoc)swDoc;
            rViewDatamInfoList = new List<ViewDatamInfo>();
            deleteList = new List<DeleteInfo>();
            // Subscribed for the life of the form and removed in FrmMain_FormClosed, so the
            // drawing stops calling into a closed form.
            swDDoc.DestroyNotify += swDraw_DestroyNotify;
            InitializeComponent();
        }

        /// <summary>
        /// Closing the form ends the command.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e) {
            swDDoc.DestroyNotify -= swDraw_DestroyNotify;
            OnCommandFinished(e);
        }

        /// <summary>
        /// ロード時にに呼ばれるメソッド
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e) {
            // SetValue runs first, so the digit combo already holds "1" to "4" when GetDatumData
            // or SetDigitInfo sets its text.
            SetValue();
            // The drawing path must contain a folder separator. Otherwise idx is -1 and Remove throws.
            string figPathName = swDoc.GetPathName();
            int idx = figPathName.LastIndexOf(Path.DirectorySeparatorChar);
            // For "D:\dwg\A1.SLDDRW" this gives FigFilePath "D:\dwg" and FigFileName "A1".
            FigFilePath = figPathName.Remove(idx);
            FigFileName = Path.GetFileNameWithoutExtension(figPathName);
            // GetDatumData attaches the RowEnter handler only at its end, so the rows it adds
            // while loading do not each start a preview read.
            GetDatumData(FigFilePath);
        }
        
        protected void OnCommandFinished(EventArgs e) {
            if (CommandFinished != null) {
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// Called when the drawing is destroyed; Close runs FrmMain_FormClosed, which unsubscribes
        /// and raises CommandFinished.
        /// </summary>
        private int swDraw_DestroyNotify(){
            Close();
            return 0;
        }
        
        /// <summary>
        /// 表作成が終わると表示されるフォームを閉じる
        /// </summary>
        private void frm_Finished(object sender,EventArgs e ){
            ((AddDatum)sender).Committed -= new CommitEventHandler(frm_Committed);
            ((AddDatum)sender).Finished -= new FinishEventHandler(frm_Finished);            
        }
        /// <summary>
        /// 閉じるボタンを押した時
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// データ追加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            // The add form gets this form as owner. Its Committed event lands in frm_Committed,
            // which adds the entry; Finished only unhooks both handlers again.
            AddDatum frm = new AddDatum(this, swApp);
            frm.Committed += new CommitEventHandler(frm_Committed);
            frm.Finished += new FinishEventHandler(frm_Finished);
            frm.Show(this);
            // TopMost keeps this form above other windows while the child form is in use.
            TopMost = true;
        }

        /// <summary>
        /// データ削除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            // 削除していいの？
            DialogResult ret = Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_017);
            if (ret != DialogResult.Yes) {
                return;
            }
            // 削除対象の寸法値を保存
            // Only this table's numbers are kept, so notes of tables deleted earlier are not
            // looked for again.
            deleteList.Clear();
            // Only rows from headerNum down are detail rows; each gives its column 0 text and its
            // hidden last column. With headerNum 2 and 5 preview rows, rows 2, 3 and 4 are
            // collected.
            for (int i = headerNum; i < dgvPreView.Rows.Count; i++) {
                DeleteInfo info = new DeleteInfo();
                info.noteName = (string)dgvPreView.Rows[i].Cells[0].Value;
                info.featName = (string)dgvPreView.Rows[i].Cells[dgvPreView.Columns.Count - 1].Value;
                deleteList.Add(info);
            }
            // The current datum row drives every step below. Its view name picks the view for
            // DeleteNote, and its four cells form the hidden table title for DeleteCustomTable.
            // Its index then removes the grid row, the CSV file and the list entry, in that order.
            int currentRow = dgvDatum.CurrentCell.RowIndex;

            //寸法値、ノートを削除
            DeleteNote((string)dgvDatum.Rows[currentRow].Cells[0].Value);
            
            // 自動表題表作成文字列を作成
            string tableTitle =
                (string)dgvDatum.Rows[currentRow].Cells[0].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[1].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[2].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[3].Value;
            // 作成済みの表を削除
            DeleteCustomTable(tableTitle);            
            
            // 対象のラインの削除
            dgvDatum.Rows.Remove(dgvDatum.Rows[currentRow]);
            // 対象ファイルの削除
            File.Delete(rViewDatamInfoList[currentRow].tableFileName); 
            // 保存してる情報の削除
            rViewDatamInfoList.Remove(rViewDatamInfoList[currentRow]);
            // 再描写
            dgvDatum.Refresh();
            dgvPreView.Refresh();
            // 行がなくなったら
            if(dgvDatum.Rows.Count == 0){
                // With no rows left the preview is emptied and Edit and Delete are turned off,
                // since both handlers index the list by the selected row.
                dgvPreView.Rows.Clear();// 明細を削除
                dgvPreView.Columns.Clear();// 明細を削除
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }else{
                // 行を選択状態にする
                // The row is left first so it is entered again now that the list matches the
                // grid; the row enter fired by the removal may have read the deleted entry.
                dgvDatum.CurrentCell = null;
                dgvDatum.CurrentCell = dgvDatum[0, 0];
            }
        }
        /// <summary>
        /// 決定ボタンを押した時
        /// </summary>
        private void btnDetermination_Click(object sender, EventArgs e) {
            AppFolder appFolder = new BRIVIMEX.ES.SWAT.Common.AppFolder();
            commnadFolder = appFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);
            // Built from the same command folder as in SetDigitInfo, so both read and write one
            // INI file.
            string tempfileName = commnadFolder + "\\CreateHoleTable.ini";

            // 既存ファイルがない場合は、新規作成する
            if (!File.Exists(tempfileName)) {
                using (FileStream fs = File.Create(tempfileName)) {
                    if (fs != null) fs.Close();
                }
            }

            // INIファイルに保存
            Utility.SetIniFileString("NOTE_SETTING", "HeaderTap", this.txtTap.Text.ToString(), tempfileName);
            Utility.SetIniFileString("NOTE_SETTING", "HeaderHole", this.txtHole.Text.ToString(), tempfileName);
            Utility.SetIniFileString("NOTE_SETTING", "DigitNum", this.cmbDigit.Text.ToString(), tempfileName);
            Utility.SetIniFileString("NOTE_SETTING", "HeaderCounterSink", this.txtCounterSink.Text.ToString(), tempfileName);
            // Edit mode locks the header letters and digit count, which go into every table file
            // name added from now on. Edit stays off because no entry exists yet at this point.
            SetControlEdit();
            btnEdit.Enabled = false;
        }
        
        /// <summary>
        /// 表示追加ボタンを押した時
        /// </summary>
        private void btnDispAdd_Click(object sender, EventArgs e) {
            // 検査指示書を作成する？
            DialogResult ret = Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_024);
            if (ret != DialogResult.Yes) {
                return;
            }
            // Works on the current datum row. Its title is built as in btnDelete_Click, and any
            // table already carrying that title is deleted first, so showing again replaces the
            // table instead of adding a second one.
            int currentRow = dgvDatum.CurrentCell.RowIndex;
            // 自動表題表作成文字列を作成
            string tableTitle =
                (string)dgvDatum.Rows[currentRow].Cells[0].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[1].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[2].Value + "_" +
                (string)dgvDatum.Rows[currentRow].Cells[3].Value;
            // 作成済みの表を削除
            DeleteCustomTable(tableTitle);            
            //図面上に表示する
            TableAnnotation swAnn = (TableAnnotation)swDDoc.InsertTableAnnotation2(false,0, 0, 3, null, dgvPreView.Rows.Count, dgvPreView.Columns.Count - 1);
            string strFontName = dgvPreView.Font.Name;
            double Height1 = dgvPreView.Font.SizeInPoints;
            // テキストフォーマットの高さを減らす
            TextFormat txtFmt = swAnn.GetTextFormat();
            txtFmt.TypeFaceName = strFontName;
            // The point size is truncated to int, so 9.75 pt becomes 9.
            txtFmt.CharHeightInPts = (int)Height1;
            swAnn.SetTextFormat(false,txtFmt);
            for (int i = 0; i < dgvPreView.Rows.Count; i++) {
                // Preview heights are pixels; px * 0.0254 / 96 converts at 96 px per inch to
                // meters, the API's length unit. A 21 px row gives about 0.00556 m.
                double tHei = ((dgvPreView.Rows[i].Height) * 0.0254 / 96);
                swAnn.SetRowHeight(i, tHei, 0);
            }
            for (int i = 0; i < dgvPreView.Columns.Count; i++) {
                // Widths use the same conversion; an 80 px column becomes about 0.0212 m.
                double tWid = ((dgvPreView.Columns[i].Width) * 0.0254 / 96);
                swAnn.SetColumnWidth(i, tWid, 0);
            }
            swAnn.BorderLineWeight = 0;
            // 明細行の挿入
            for (int i = 0; i < dgvPreView.Rows.Count; i++) {
                for (int j = 0; j < dgvPreView.Columns.Count; j++) {
                    // Empty preview cells are skipped, so they get neither text nor a
                    // justification from the preview.
                    if (dgvPreView.Rows[i].Cells[j].Value != null) {
                        swAnn.set_Text(i, j, dgvPreView.Rows[i].Cells[j].Value.ToString());
                        swAnn.set_CellTextHorizontalJustification(i, j, ChrPositionHorizontal(i, j));
                        swAnn.set_CellTextVerticalJustification(i, j, ChrPositionVertical(i, j));
                    }
                }
            }

            // The title is what DeleteCustomTable matches later; hiding it keeps it off the sheet.
            swAnn.Title = tableTitle;
            swAnn.TitleVisible = false;
            // 自動生成された表の値を保存しておく。選択削除の引っ掛けとして使用
            SaveTableTitle(tableTitle, rViewDatamInfoList[currentRow].tableFileName);
            Message.ShowOKMessage(CreateHoleTable.DLL_NAME, Resources.MSG_025);
        }


        /// <summary>
        /// 編集ボタンを押した時
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            // 行がない場合はこの先は進まない
            if (dgvDatum.Rows.Count == 0) {
                return;
            }
            // The edit form is created before the row checks but is shown only once a row index is
            // known.
            EditTableData etd = new EditTableData(this, swApp);
            // 列をクリックした場合の処理
            int rowIndex = 0;
            // 行がない場合はこの先は進まない
            if (dgvDatum.Rows.Count == 0) {
                return;
            }
            // 選択行の情報を渡す
            foreach (DataGridViewRow dr in dgvDatum.SelectedRows) {
                // MultiSelect is off and selection takes whole rows, so at most one row is found;
                // with none selected, rowIndex stays 0.
                rowIndex = dr.Index;
            }
            // Passes the selected entry plus the current header letters and digit count, the same
            // values that make up that entry's file name.
            etd.ViewName = rViewDatamInfoList[rowIndex].viewName;
            etd.Datum1Name = rViewDatamInfoList[rowIndex].datumName1;
            etd.Datum2Name = rViewDatamInfoList[rowIndex].datumName2;
            etd.TableFileName = rViewDatamInfoList[rowIndex].tableFileName;
            etd.DispType = rViewDatamInfoList[rowIndex].tableType;
            etd.TapHeader = txtTap.Text;
            etd.HoleHeader = txtHole.Text;
            etd.CsHeader = txtCounterSink.Text;
            // Parses the combo text, which normally holds one of the items "1" to "4" added in
            // SetValue.
            etd.DigitHeader = int.Parse(cmbDigit.Text);

            // データム数が2の場合
            if (GetDatumCount(rViewDatamInfoList[rowIndex].viewName) == 2) {
                etd.AutoAddFlg = true;
            } else {
                etd.AutoAddFlg = false;
            }
            try {
                // etd_Committed does nothing; the preview is refreshed in etd_Finished.
                etd.Committed += new CommitEventHandler(etd_Committed);
                etd.Finished += new FinishEventHandler(etd_Finished);
                etd.Show(this);
            } catch (Exception) {
                ;
            }
            TopMost = true;
        }

        /// <summary>
        /// 初期設定値をセットする
        /// </summary>
        private void SetValue() {
            // Centers the headers of the four datum grid columns added in InitializeComponent; the
            // bound 3 is the last column index.
            for (int i = 0; i <= 3; i++) {
                dgvDatum.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // 有効桁数（コンボボックス）
            cmbDigit.Items.Add("1");
            cmbDigit.Items.Add("2");
            cmbDigit.Items.Add("3");
            cmbDigit.Items.Add("4");
        }

        /// <summary>
        /// データを作成するときにコントロールの表示制御
        /// </summary>
        private void SetControlCreate() {
            // Create mode: Add, Delete, Edit and Show stay off until btnDetermination_Click
            // switches to edit mode.
            this.txtTap.Enabled = true;
            this.txtHole.Enabled = true;
            this.cmbDigit.Enabled = true;
            this.btnDetermination.Enabled = true;
            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDispAdd.Enabled = false;
            this.btnCancel.Enabled = true;
            this.txtCounterSink.Enabled = true;
        }

        /// <summary>
        /// 既存のデータを編集することができるの表示制御
        /// </summary>
        private void SetControlEdit() {
            // Edit mode locks the header letters and digit count and opens Add, Delete and Edit.
            // Show stays off here and is enabled by the row-enter and load paths once a preview
            // has rows.
            this.txtTap.Enabled = false;
            this.txtHole.Enabled = false;
            this.cmbDigit.Enabled = false;
            this.btnDetermination.Enabled = false;
            this.btnAdd.Enabled = true;
            this.btnDelete.Enabled = true;
            this.btnEdit.Enabled = true;
            this.btnDispAdd.Enabled = false;
            this.btnCancel.Enabled = true;
            this.txtCounterSink.Enabled = false;
            // Delete needs a selected row, so it is turned off when the grid is empty.
            if (dgvDatum.Rows.Count == 0) {
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// フォームが終了してから実行される
        /// </summary>
        private void frm_Committed(object sender, EventArgs e) {
            // The duplicate check compares view, both datums and the displayed type name, so the
            // add form's one-letter type is first turned into that name. An identical entry shows
            // a warning and nothing is added.
            if (dgvDatum.Rows.Count > 0) {
                string aaa = "";
                if (((AddDatum)sender).Type == "T" ) {
                    aaa = CreateHoleTable.TAP_NAME;
                }else if (((AddDatum)sender).Type == "H"){
                    aaa = CreateHoleTable.HOLE_NAME;
                }else{
                    aaa = CreateHoleTable.COUNTERSINK_NAME;
                }

                for (int i = 0; i < dgvDatum.Rows.Count; i++) {
                    if (dgvDatum.Rows[i].Cells[0].Value.ToString() == ((AddDatum)sender).ViewName &&
                        dgvDatum.Rows[i].Cells[1].Value.ToString() == ((AddDatum)sender).Detam1Name &&
                        dgvDatum.Rows[i].Cells[2].Value.ToString() == ((AddDatum)sender).Detam2Name &&
                        dgvDatum.Rows[i].Cells[3].Value.ToString() == aaa) {
                        // もうデータがあります。
                        Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_026);
                        return;
                    }
                }
            }
            string s = "";
            // The entry is filled from the add form and then appended to the list before any grid
            // change, so the list already holds it when the grid rows are written.
            rViewDatamInfo.viewName = ((AddDatum)sender).ViewName;
            rViewDatamInfo.datumName1 = ((AddDatum)sender).Detam1Name;
            rViewDatamInfo.datumName2 = ((AddDatum)sender).Detam2Name;
            // The name follows the pattern in the comment below. Drawing "A1", letters T, H and S,
            // digits 2, view "View1", datums "A" and "B" and type "T" give
            // "A1_T_H_S_2_View1_A_B_T.csv" in the drawing's folder, a form GetDatumData parses
            // back on load.
            rViewDatamInfo.tableType = ((AddDatum)sender).Type;
            // 図面名_タップ_ホール_カウンターシンク_有効桁数_ビュー名_データム1_データム2_タイプ.csv
            rViewDatamInfo.tableFileName =
                FigFilePath + Path.DirectorySeparatorChar +
                FigFileName + "_" +
                txtTap.Text + "_" +
                txtHole.Text + "_" +
                txtCounterSink.Text + "_" +
                cmbDigit.Text + "_" +
                ((AddDatum)sender).ViewName + "_" + 
                ((AddDatum)sender).Detam1Name + "_" + 
                ((AddDatum)sender).Detam2Name + "_" +
                ((AddDatum)sender).Type + ".csv";
            // csvファイルの新規作成      
            rViewDatamInfoList.Add(rViewDatamInfo);
            // Three cases. A single row whose first cell is empty is filled in place; a single
            // filled row gets a second row and row 1 is selected; otherwise a row is added and the
            // new last row is selected. Each case first creates the new entry's empty CSV.
            if (dgvDatum.RowCount == 1) {
                if (dgvDatum.Rows[0].Cells[0].Value == null) {
                    // 画面操作(データムの追加)を行っていない場合
                    s = rViewDatamInfoList[0].tableFileName;
                    MakeCsvFile(s);
                    dgvDatum.Rows[0].Cells[0].Value = rViewDatamInfoList[0].viewName;
                    dgvDatum.Rows[0].Cells[1].Value = rViewDatamInfoList[0].datumName1;
                    dgvDatum.Rows[0].Cells[2].Value = rViewDatamInfoList[0].datumName2;
                    if (rViewDatamInfoList[0].tableType == "T") {
                        dgvDatum.Rows[0].Cells[3].Value = CreateHoleTable.TAP_NAME;
                    } else if (rViewDatamInfoList[0].tableType == "H") {
                        dgvDatum.Rows[0].Cells[3].Value = CreateHoleTable.HOLE_NAME;
                    } else {
                        dgvDatum.Rows[0].Cells[3].Value = CreateHoleTable.COUNTERSINK_NAME;
                    }
                } else {
                    // 新規csvファイルの作成
                    s = rViewDatamInfoList[rViewDatamInfoList.Count - 1].tableFileName;
                    MakeCsvFile(s);

                    dgvDatum.Rows.Add();
                    // Every grid row is rewritten from the list, keeping grid row i equal to list
                    // entry i.
                    for (int rowCount = 0; rowCount < rViewDatamInfoList.Count; rowCount++) {
                        dgvDatum.Rows[rowCount].Cells[0].Value = rViewDatamInfoList[rowCount].viewName;
                        dgvDatum.Rows[rowCount].Cells[1].Value = rViewDatamInfoList[rowCount].datumName1;
                        dgvDatum.Rows[rowCount].Cells[2].Value = rViewDatamInfoList[rowCount].datumName2;
                        if (rViewDatamInfoList[rowCount].tableType == "T") {
                            dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.TAP_NAME;
                        } else if (rViewDatamInfoList[rowCount].tableType == "H") {
                            dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.HOLE_NAME;
                        } else {
                            dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.COUNTERSINK_NAME;
                        }
                    }
                    // Selecting the new row fires RowEnter, which previews its CSV; the new file
                    // is empty, so the preview is cleared and Show is turned off.
                    dgvDatum.CurrentCell = dgvDatum[0, 1]; 
                }
            } else {
                // dgvNum is the row count after the Rows.Add below, so dgvNum - 1 is the new row.
                // With 0 rows before, dgvNum is 1 and row 0 is selected.
                int dgvNum = dgvDatum.RowCount + 1;
                
                s = rViewDatamInfoList[rViewDatamInfoList.Count - 1].tableFileName;
                MakeCsvFile(s);

                dgvDatum.Rows.Add();
                for (int rowCount = 0; rowCount < rViewDatamInfoList.Count; rowCount++) {
                    dgvDatum.Rows[rowCount].Cells[0].Value = rViewDatamInfoList[rowCount].viewName;
                    dgvDatum.Rows[rowCount].Cells[1].Value = rViewDatamInfoList[rowCount].datumName1;
                    dgvDatum.Rows[rowCount].Cells[2].Value = rViewDatamInfoList[rowCount].datumName2;
                    if (rViewDatamInfoList[rowCount].tableType == "T") {
                        dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.TAP_NAME;
                    } else if (rViewDatamInfoList[rowCount].tableType == "H") {
                        dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.HOLE_NAME;
                    } else {
                        dgvDatum.Rows[rowCount].Cells[3].Value = CreateHoleTable.COUNTERSINK_NAME;
                    }
                }
                dgvDatum.CurrentCell = dgvDatum[0, dgvNum - 1]; 
            }

            btnDelete.Enabled = true;
            btnEdit.Enabled = true;
        }        
        /// <summary>
        /// 編集フォームが終了してから実行される
        /// </summary>
        private void etd_Committed(object sender,EventArgs e ){
        }

        /// <summary>
        /// 編集フォームが終了しました
        /// </summary>
        private void etd_Finished(object sender, EventArgs e) {
            ((EditTableData)sender).Committed -= new CommitEventHandler(etd_Committed);
            ((EditTableData)sender).Finished -= new FinishEventHandler(etd_Finished);
            // The selected row is found as in btnEdit_Click, and its CSV is read again into the
            // preview; Show is enabled only if that gives rows.
            int rowIndex = 0;
            foreach (DataGridViewRow dr in dgvDatum.SelectedRows) {
                System.Console.WriteLine(dr.Index);
                rowIndex = dr.Index;
            }
            this.ReadCsv(rViewDatamInfoList[rowIndex].tableFileName);
            if(dgvPreView.Rows.Count > 0){
                btnDispAdd.Enabled = true;
            }else{
                btnDispAdd.Enabled = false;
            }
        }
        /// <summary>
        /// 図面のフォルダから表のcsvファイルを読み込む
        /// </summary>
        private void GetDatumData(string FigFilePath) {
            // Only the top folder is searched. Every .csv there is tried, and files whose name
            // does not begin with this drawing's name are passed over.
            string[] files = Directory.GetFiles(FigFilePath, "*.csv", SearchOption.TopDirectoryOnly);
            if (files.Length != 0) {
                string sTap = "";
                string sHole = "";
                string sCounterSink = "";
                string sDigitNum = "";

                for (int i = 0; i < files.Length; i++) {
                    try {
                        // A name splits on '_' into drawing name, tap, hole, countersink, digits,
                        // view, datum 1, datum 2 and type. The last eight parts are always read
                        // from the end, so any extra parts belong to the drawing name.
                        string[] fileLen = Path.GetFileNameWithoutExtension(files[i]).Split('_');

                        // ファイル名のチェック
                        string composeWord = fileLen[0];
                        // （タップ_ホール_カウンターシンク_有効桁数_ビュー名_データム1_データム2_タイプ）にアンダーバーが入っているために分解してる
                        if (fileLen.Length > 9) {
                            // Example: drawing "A_B" and file "A_B_T_H_S_2_View1_D1_D2_T" give 10
                            // parts, so j takes only the value 1 and composeWord becomes "A_B".
                            for (int j = 1; j < fileLen.Length - 8; j++) {
                                composeWord = composeWord + "_" + fileLen[j];
                            }
                        }

                        // When the name matches but has fewer than nine parts, the reads from the
                        // end go below index 0 and throw, which lands in the catch below.
                        if (composeWord == FigFileName) {
                            string type = "";
                            int lenCnt = fileLen.Length;
                            if (fileLen[lenCnt - 1] == "T") {
                                type = CreateHoleTable.TAP_NAME;
                            } else if (fileLen[lenCnt - 1] == "H") {
                                type = CreateHoleTable.HOLE_NAME;
                            } else {
                                type = CreateHoleTable.COUNTERSINK_NAME;
                            }

                            // "@@" in the view part is turned back into ":" for the grid and the
                            // entry, while the rebuilt tableFileName keeps the part as it stands
                            // in the file name.
                            dgvDatum.Rows.Add(new object[] { fileLen[lenCnt - 4].Replace("@@", ":"), fileLen[lenCnt - 3], fileLen[lenCnt - 2], type });

                            rViewDatamInfo.viewName = fileLen[lenCnt - 4].Replace("@@", ":");
                            rViewDatamInfo.datumName1 = fileLen[lenCnt - 3];
                            rViewDatamInfo.datumName2 = fileLen[lenCnt - 2];
                            rViewDatamInfo.tableType = fileLen[lenCnt - 1];
                            rViewDatamInfo.tableFileName =
                                FigFilePath + Path.DirectorySeparatorChar +
                                FigFileName + "_" +
                                fileLen[lenCnt - 8] + "_" +
                                fileLen[lenCnt - 7] + "_" +
                                fileLen[lenCnt - 6] + "_" +
                                fileLen[lenCnt - 5] + "_" +
                                fileLen[lenCnt - 4] + "_" +
                                fileLen[lenCnt - 3] + "_" +
                                fileLen[lenCnt - 2] + "_" +
                                fileLen[lenCnt - 1] + ".csv";
                            rViewDatamInfoList.Add(rViewDatamInfo);

                            // The header letters and digit count are taken from each matching
                            // file, so with several files the last match wins.
                            sTap = fileLen[lenCnt - 8];
                            sHole = fileLen[lenCnt - 7];
                            sCounterSink = fileLen[lenCnt - 6];
                            sDigitNum = fileLen[lenCnt - 5];

                            txtTap.Text = sTap;
                            txtHole.Text = sHole;
                            txtCounterSink.Text = sCounterSink;
                            cmbDigit.Text = sDigitNum;
                            // RowEnter is not attached yet, so the preview is read directly. Each
                            // match re-selects row 0 and reads the first entry, and after the loop
                            // the preview shows the first table.
                            SetControlEdit();
                            dgvDatum.CurrentCell = dgvDatum[0, 0];
                            this.ReadCsv(rViewDatamInfoList[0].tableFileName);
                            if(dgvPreView.Rows.Count > 0){
                                btnDispAdd.Enabled = true;
                            }else{
                                btnDispAdd.Enabled = false;
                            }
                        }
                    } catch {
                        // Any exception while handling a file, in parsing or in ReadCsv, shows an
                        // error and disables the three group boxes and Show. The return comes
                        // before RowEnter is attached, so only Close is left working.
                        Message.ShowErrorMessage(CreateHoleTable.DLL_NAME, Resources.MSG_033);
                        this.groupBox1.Enabled = false;
                        this.groupBox2.Enabled = false;
                        this.groupBox3.Enabled = false;
                        this.btnDispAdd.Enabled = false;
                        return;
                    }
                }
                // 図面に表がない場合は、0個なので、初期値をセットする
                if (dgvDatum.Rows.Count == 0) {
                    this.SetDigitInfo();
                }
            } else {
                this.SetDigitInfo();
            }

            // dgvDatumのフォーカスセルを変更＝csvファイル読み込み処理キック
            dgvDatum.RowEnter += new DataGridViewCellEventHandler(dvgDatum_RowEnter);
        }

        /// <summary>
        /// 有効桁数設定値を取得。新規作成の初期値として使用
        /// </summary>
        private void SetDigitInfo() {
            AppFolder appFolder = new BRIVIMEX.ES.SWAT.Common.AppFolder();
            commnadFolder = appFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);
            string tempfileName = commnadFolder + "\\CreateHoleTable.ini";

            // INIファイルの存在チェック
            if (File.Exists(tempfileName)) {

                this.txtTap.Text = Utility.GetIniFileString("NOTE_SETTING", "HeaderTap", tempfileName);
                this.txtHole.Text = Utility.GetIniFileString("NOTE_SETTING", "HeaderHole", tempfileName);
                this.cmbDigit.Text = Utility.GetIniFileString("NOTE_SETTING", "DigitNum", tempfileName);
                // The countersink key is compared with the text "Error", which is taken as a
                // missing value and replaced by "S".
                string counterSink = Utility.GetIniFileString("NOTE_SETTING", "HeaderCounterSink", tempfileName);
                if (counterSink == "Error") {
                    this.txtCounterSink.Text = "S";
                } else {
                    this.txtCounterSink.Text = counterSink;
                }
            } else {
                // Without the INI file the defaults are T, H, S and 2 digits.
                this.txtTap.Text = "T";
                this.txtHole.Text = "H";
                this.cmbDigit.Text = "2";
                this.txtCounterSink.Text = "S";
            }
            // Ends in create mode, so these settings are confirmed before any entry can be added.
            SetControlCreate();
        }

        /// <summary>
        /// 分割したcsvファイルを読み込んでdgvにセットする
        /// </summary>
        public void ReadCsv(string fp) {
            // The file is read as Shift-JIS.
            StreamReader fs = new StreamReader(fp, System.Text.Encoding.GetEncoding("SHIFT-JIS"));
            // 一度、行，列をクリアしてから書き込み処理が終わったらSET
            dgvPreView.Rows.Clear();
            // Clearing rows and columns first means a file with no lines, as MakeCsvFile creates,
            // leaves the preview empty.
            dgvPreView.Columns.Clear();
            int lineCount = 0;
            int formColumnCount = 0;
            int formRowCount = 0;
            string rl;
            do {
                rl = fs.ReadLine();
                if (rl != null) {
                    // 1行目はヘッダー用
                    if (lineCount == 1) {
                        string[] spl = rl.Split(',');
                        // Creates formColumnCount + 1 columns and hides the last one. Line "4,2"
                        // gives five columns with column 4 hidden, and 2 header rows.
                        formColumnCount = int.Parse(spl[0]);// 列数
                        formRowCount = int.Parse(spl[1]);// ヘッダー部の行数
                        headerNum = int.Parse(spl[1]);// ヘッダー部の行数(m_carray.size)

                        // 列数分つくる
                        for (int columnCount = 0; columnCount <= formColumnCount; columnCount++) {
                            // 列の作成
                            DataGridViewColumn col = new DataGridViewTextBoxColumn();
                            string t = columnCount.ToString();
                            col.HeaderText = "column" + t;
                            col.Name = "column" + t;
                            dgvPreView.Columns.Add(col);
                        }
                        dgvPreView.Columns[dgvPreView.Columns.Count - 1].Visible = false;
                    } else if (lineCount == 2) {
                        string[] spl = rl.Split(',');
                        // 列幅
                        for (int columnCount = 0; columnCount <= spl.GetLength(0) - 1; columnCount++) {
                            if (columnCount < dgvPreView.Columns.Count) {
                                // Widths beyond the created columns are ignored.
                                dgvPreView.Columns[columnCount].Width = int.Parse(spl[columnCount]);
                            }
                        }
                    } else if (lineCount > 2) {
                        string[] spl = rl.Split(',');

                        // 表題を検出
                        if (spl[0] == "tablename") {
                            // The tablename line appended by SaveTableTitle ends reading, so
                            // nothing after it is shown.
                            tableName = spl[1];
                            break;
                        }

                        dgvPreView.Rows.Add();
                        // csvから持ってきた値をセルにセット
                        for (int rowCount = 0; rowCount <= spl.GetLength(0) - 1; rowCount++) {
                            if (rowCount == spl.GetLength(0) - 1) {
                                // The line's last field is written to the hidden last column. This
                                // happens at the final loop step, after any value that column got
                                // earlier in the loop.
                                dgvPreView.Rows[lineCount - 3].Cells[dgvPreView.Columns.Count - 1].Value = ReadReplaceStr(spl[rowCount]);
                            }
                            // 常に列数は多いため、少ないほうの値を検出する
                            if (rowCount < dgvPreView.Columns.Count) {
                                // Field 0 is the row height, so column c takes its text from field
                                // c + 1 and its alignment code from field c + formColumnCount + 1.
                                // With formColumnCount 4, column 0 reads text from field 1 and
                                // alignment from field 5.
                                dgvPreView.Rows[lineCount - 3].Cells[rowCount].Value = ReadReplaceStr(spl[rowCount + 1]);
                                // Styleの設定
                                DataGridViewContentAlignment styl = GetStyle(spl[rowCount + formColumnCount + 1]);
                                dgvPreView.Rows[lineCount - 3].Cells[rowCount].Style.Alignment = styl;

                                // ヘッダー部分の背景色を変更
                                if (lineCount < (formRowCount + 3)) {
                                    dgvPreView.Rows[lineCount - 3].Cells[rowCount].Style.BackColor = Color.Gainsboro;
                                }
                            }
                        }
                        // 行の高さ
                        dgvPreView.Rows[lineCount - 3].Height = int.Parse(spl[0]);
                    }
                    lineCount++;
                }
            } while (rl != null);

            // After the file is closed, the last header row is frozen when there are header rows,
            // so the header stays in view while detail rows scroll.
            fs.Close();
            
            // ヘッダーが存在したら
            if (formRowCount != 0) {
                // 最後の行を固定する
                dgvPreView.Rows[formRowCount - 1].Frozen = true;
            }
        }

        private void MakeCsvFile(string csvFileName) {
            // File.Create truncates an existing file, so an entry added again under the same name
            // starts with an empty CSV.
            using (FileStream fs = File.Create(csvFileName)) {
                if (fs != null) fs.Close();
            }
        }
        /// <summary>
        /// dgvDatumのフォーカスセルを変更したときによばれるっ
        /// </summary>
        private void dvgDatum_RowEnter(object sender, DataGridViewCellEventArgs e) {
            int rowIndex = 0;
            // 行がない場合はこの先は進まない
            if (dgvDatum.Rows.Count == 0) {
                return;
            }
            // The row entered picks which table file is previewed.
            rowIndex = e.RowIndex;
            // e.RowIndex is used directly as a list index, so grid order and list order must match
            // whenever a row is entered.
            this.ReadCsv(rViewDatamInfoList[rowIndex].tableFileName);
            if (dgvPreView.Rows.Count > 0) {
                btnDispAdd.Enabled = true;
            } else {
                btnDispAdd.Enabled = false;
            }
        }
        /// <summary>
        /// Styleを振り分ける
        /// </summary>
        private DataGridViewContentAlignment GetStyle(string colStyle) {
            DataGridViewContentAlignment dgvAlign;

            // A code is a vertical letter T, M or B followed by a horizontal letter L, C or R;
            // anything else, including an empty field, gives NotSet.
            switch (colStyle) {
                case "TL":
                    dgvAlign = DataGridViewContentAlignment.TopLeft;
                    break;
                case "TC":
                    dgvAlign = DataGridViewContentAlignment.TopCenter;
                    break;
                case "TR":
                    dgvAlign = DataGridViewContentAlignment.TopRight;
                    break;
                case "ML":
                    dgvAlign = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case "MC":
                    dgvAlign = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case "MR":
                    dgvAlign = DataGridViewContentAlignment.MiddleRight;
                    break;
                case "BL":
                    dgvAlign = DataGridViewContentAlignment.BottomLeft;
                    break;
                case "BC":
                    dgvAlign = DataGridViewContentAlignment.BottomCenter;
                    break;
                case "BR":
                    dgvAlign = DataGridViewContentAlignment.BottomRight;
                    break;
                default:
                    dgvAlign = DataGridViewContentAlignment.NotSet;
                    break; 
            }
            return dgvAlign;
        }

        /// <summary>
        /// データム数を取得
        /// </summary>
        private int GetDatumCount(string viewName) {
            // Walks the views from GetFirstView and returns the datum tag count of the first view
            // whose name matches, or 0 when none matches.
            View vi = (View)swDDoc.GetFirstView();
            string cpViewName = "";
            int tagDatumCnt = 0;
            while (vi != null) {
                cpViewName = vi.Name;
                if (viewName == cpViewName) {
                    tagDatumCnt = vi.GetDatumTagCount();
                    return tagDatumCnt;
                }
                vi = (View)vi.GetNextView();
            }
            return tagDatumCnt;
        }

        private void DeleteNote(string delViewName) {
            // Every view is walked, but only views named delViewName are searched for notes.
            View swView = (View)swDDoc.GetFirstView();
            while (swView != null) {
                if (swView.Name == delViewName) {
                    int annoCnt;
                    annoCnt = swView.GetAnnotationCount();
                    object[] swAnns = (object[])swView.GetAnnotations();
                    // 削除対象の注記を削除
                    for (int i = 0; i < annoCnt; i++) {
                        Annotation swAnn;
                        swAnn = (Annotation)swAnns[i];
                        // 注記のノート
                        if (swAnn.GetType() == (int)swAnnotationType_e.swNote) {
                            Note swNote = (Note)swAnn.GetSpecificAnnotation();
                            for (int j = 0; j < deleteList.Count; j++) {
                                if (swNote.GetText() == deleteList[j].noteName) {
                                    // The note is selected as its name plus "@" plus the view
                                    // name. Append is false, so the selection holds only this note
                                    // when EditDelete runs.
                                    swDoc.Extension.SelectByID2(swNote.GetName() + "@" + delViewName, "NOTE", 0, 0, 0, false, 0, null, 0);
                                    swDoc.EditDelete();
                                }
                            }
                        }
                    }
                }
                swView = (View)swView.GetNextView();
            }
        }
        /// <summary>
        /// 自動生成した表の表題をCSVファイルに出力する
        /// </summary>
        private void SaveTableTitle(string tableName, string saveFile) {
            // 書き込むファイルを開く（ファイルが無い時は、ファイルを作成する）
            StreamWriter sw = new StreamWriter(saveFile, true, Encoding.GetEncoding("SHIFT-JIS"));
            string writeStr = "";

            writeStr = "tablename," + tableName;
            writeStr += System.Environment.NewLine;
            sw.Write(writeStr);
            // ファイルを閉じる
            sw.Close();
        }

        /// <summary>
        /// tableのタイトルから該当の表を選択し削除
        /// </summary>
        private void DeleteCustomTable(string tableTitle) {
            if (tableTitle == "") {
                return;
            }
            // All views are searched. The first table annotation whose title equals tableTitle is
            // selected as "name@view" of type ANNOTATIONTABLES and deleted, then the search stops,
            // so at most one table is removed per call.
            View swView = (View)swDDoc.GetFirstView();
            while (swView != null) {
                int annoCnt;
                annoCnt = swView.GetAnnotationCount();
                object[] swAnns = (object[])swView.GetAnnotations();
                for (int i = 0; i < annoCnt; i++) {
                    Annotation swAnn;
                    swAnn = (Annotation)swAnns[i];
                    if (swAnn.GetType() == (int)swAnnotationType_e.swTableAnnotation) {
                        TableAnnotation swTAnn = (TableAnnotation)swAnn.GetSpecificAnnotation();
                        // The table's general Annotation supplies the name used for selection.
                        Annotation swTAnno = (Annotation)swTAnn.GetAnnotation();
                        // ビュー名_データム1_データム2_表表示タイプ
                        if (swTAnn.Title == tableTitle) {
                            swDoc.Extension.SelectByID2(swTAnno.GetName() + "@" + swView.Name, "ANNOTATIONTABLES", 0, 0, 0, false, 0, null, 0);
                            swDoc.EditDelete();
                            return;
                        }// 表題が合致した場合
                    }// SwTableの表記のみ検出
                }
                swView = (View)swView.GetNextView();
            }// ビュー
        }// DeleteCustomTable

        /// <summary>
        /// Ø記号の操作用のstring変換
        /// </summary>
        private string SaveReplaceStr(string replaceString) {
            return replaceString.Replace("Ø", "@DIA");
        }
        /// <summary>
        /// Ø記号の操作用のstring変換
        /// </summary>
        private string ReadReplaceStr(string replaceString) {
            // Turns the "@DIA" marker found in CSV fields back into the diameter sign, for the
            // preview and for the inserted table.
            return replaceString.Replace("@DIA", "Ø");
        }

        /// <summary>
        /// TrueType文字の横位置をセット
        /// </summary>
        private int ChrPositionHorizontal(int cRow, int cCol) {
            // Left alignments give 1, center 2, right 3, and NotSet 0. The result goes to
            // set_CellTextHorizontalJustification in btnDispAdd_Click.
            if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomLeft ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleLeft ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopLeft) {
                return 1;
            } else if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomCenter ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleCenter ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopCenter) {
                return 2;
            } else if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomRight ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleRight ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopRight) {
                return 3;
            } else {
                return 0;
            }
        }
        /// <summary>
        /// TrueType文字の縦位置をセット
        /// </summary>
        private int ChrPositionVertical(int cRow, int cCol) {
            //上:0, 中:1, 下:2となる
            if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomCenter ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomLeft ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.BottomRight) {
                // Bottom alignments give 2, middle 1 and top 0; NotSet also falls through to 2,
                // the same as bottom.
                return 2;
            } else if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleCenter ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleLeft ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.MiddleRight) {
                return 1;
            } else if (dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopCenter ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopLeft ||
                dgvPreView.Rows[cRow].Cells[cCol].Style.Alignment == DataGridViewContentAlignment.TopRight) {
                return 0;
            } else {
                return 2;
            }
        }
        /// <summary>
        /// Disposes the designer's component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, applies the localized resources, and wires the button clicks, Load
        /// and FormClosed. The RowEnter handler of dgvDatum is wired in GetDatumData, not here.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        	this.groupBox3 = new System.Windows.Forms.GroupBox();
        	this.btnDetermination = new System.Windows.Forms.Button();
        	this.cmbDigit = new System.Windows.Forms.ComboBox();
        	this.label65 = new System.Windows.Forms.Label();
        	this.txtCounterSink = new System.Windows.Forms.TextBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.txtHole = new System.Windows.Forms.TextBox();
        	this.label64 = new System.Windows.Forms.Label();
        	this.txtTap = new System.Windows.Forms.TextBox();
        	this.label63 = new System.Windows.Forms.Label();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.btnDispAdd = new System.Windows.Forms.Button();
        	this.groupBox2 = new System.Windows.Forms.GroupBox();
        	this.dgvPreView = new System.Windows.Forms.DataGridView();
        	this.btnEdit = new System.Windows.Forms.Button();
        	this.groupBox1 = new System.Windows.Forms.GroupBox();
        	this.dgvDatum = new System.Windows.Forms.DataGridView();
        	this.View_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.DATUM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.DATAM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.Disp_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.btnAdd = new System.Windows.Forms.Button();
        	this.btnDelete = new System.Windows.Forms.Button();
        	this.groupBox3.SuspendLayout();
        	this.groupBox2.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgvPreView)).BeginInit();
        	this.groupBox1.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgvDatum)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// groupBox3
        	// 
        	resources.ApplyResources(this.groupBox3, "groupBox3");
        	this.groupBox3.Controls.Add(this.btnDetermination);
        	this.groupBox3.Controls.Add(this.cmbDigit);
        	this.groupBox3.Controls.Add(this.label65);
        	this.groupBox3.Controls.Add(this.txtCounterSink);
        	this.groupBox3.Controls.Add(this.label1);
        	this.groupBox3.Controls.Add(this.txtHole);
        	this.groupBox3.Controls.Add(this.label64);
        	this.groupBox3.Controls.Add(this.txtTap);
        	this.groupBox3.Controls.Add(this.label63);
        	this.groupBox3.Name = "groupBox3";
        	this.groupBox3.TabStop = false;
        	// 
        	// btnDetermination
        	// 
        	resources.ApplyResources(this.btnDetermination, "btnDetermination");
        	this.btnDetermination.Name = "btnDetermination";
        	this.btnDetermination.UseVisualStyleBackColor = true;
        	this.btnDetermination.Click += new System.EventHandler(this.btnDetermination_Click);
        	// 
        	// cmbDigit
        	// 
        	resources.ApplyResources(this.cmbDigit, "cmbDigit");
        	this.cmbDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbDigit.FormattingEnabled = true;
        	this.cmbDigit.Name = "cmbDigit";
        	// 
        	// label65
        	// 
        	resources.ApplyResources(this.label65, "label65");
        	this.label65.Name = "label65";
        	// 
        	// txtCounterSink
        	// 
        	resources.ApplyResources(this.txtCounterSink, "txtCounterSink");
        	this.txtCounterSink.Name = "txtCounterSink";
        	// 
        	// label1
        	// 
        	resources.ApplyResources(this.label1, "label1");
        	this.label1.Name = "label1";
        	// 
        	// txtHole
        	// 
        	resources.ApplyResources(this.txtHole, "txtHole");
        	this.txtHole.Name = "txtHole";
        	// 
        	// label64
        	// 
        	resources.ApplyResources(this.label64, "label64");
        	this.label64.Name = "label64";
        	// 
        	// txtTap
        	// 
        	resources.ApplyResources(this.txtTap, "txtTap");
        	this.txtTap.Name = "txtTap";
        	// 
        	// label63
        	// 
        	resources.ApplyResources(this.label63, "label63");
        	this.label63.Name = "label63";
        	// 
        	// btnCancel
        	// 
        	resources.ApplyResources(this.btnCancel, "btnCancel");
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.UseVisualStyleBackColor = true;
        	this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        	// 
        	// btnDispAdd
        	// 
        	resources.ApplyResources(this.btnDispAdd, "btnDispAdd");
        	this.btnDispAdd.Name = "btnDispAdd";
        	this.btnDispAdd.UseVisualStyleBackColor = true;
        	this.btnDispAdd.Click += new System.EventHandler(this.btnDispAdd_Click);
        	// 
        	// groupBox2
        	// 
        	resources.ApplyResources(this.groupBox2, "groupBox2");
        	this.groupBox2.Controls.Add(this.dgvPreView);
        	this.groupBox2.Controls.Add(this.btnEdit);
        	this.groupBox2.Name = "groupBox2";
        	this.groupBox2.TabStop = false;
        	// 
        	// dgvPreView
        	// 
        	resources.ApplyResources(this.dgvPreView, "dgvPreView");
        	this.dgvPreView.AllowUserToAddRows = false;
        	this.dgvPreView.AllowUserToDeleteRows = false;
        	this.dgvPreView.AllowUserToResizeColumns = false;
        	this.dgvPreView.AllowUserToResizeRows = false;
        	this.dgvPreView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgvPreView.ColumnHeadersVisible = false;
        	this.dgvPreView.Name = "dgvPreView";
        	this.dgvPreView.ReadOnly = true;
        	this.dgvPreView.RowHeadersVisible = false;
        	this.dgvPreView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        	this.dgvPreView.RowTemplate.Height = 21;
        	this.dgvPreView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        	// 
        	// btnEdit
        	// 
        	resources.ApplyResources(this.btnEdit, "btnEdit");
        	this.btnEdit.Name = "btnEdit";
        	this.btnEdit.UseVisualStyleBackColor = true;
        	this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        	// 
        	// groupBox1
        	// 
        	resources.ApplyResources(this.groupBox1, "groupBox1");
        	this.groupBox1.Controls.Add(this.dgvDatum);
        	this.groupBox1.Controls.Add(this.btnAdd);
        	this.groupBox1.Controls.Add(this.btnDelete);
        	this.groupBox1.Name = "groupBox1";
        	this.groupBox1.TabStop = false;
        	// 
        	// dgvDatum
        	// 
        	resources.ApplyResources(this.dgvDatum, "dgvDatum");
        	this.dgvDatum.AllowUserToAddRows = false;
        	this.dgvDatum.AllowUserToDeleteRows = false;
        	this.dgvDatum.AllowUserToResizeColumns = false;
        	this.dgvDatum.AllowUserToResizeRows = false;
        	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvDatum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        	this.dgvDatum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgvDatum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.View_Name,
			this.DATUM1,
			this.DATAM2,
			this.Disp_Type});
        	dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        	dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        	dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        	this.dgvDatum.DefaultCellStyle = dataGridViewCellStyle2;
        	this.dgvDatum.MultiSelect = false;
        	this.dgvDatum.Name = "dgvDatum";
        	this.dgvDatum.ReadOnly = true;
        	dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.dgvDatum.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        	dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
        	this.dgvDatum.RowsDefaultCellStyle = dataGridViewCellStyle4;
        	this.dgvDatum.RowTemplate.Height = 21;
        	this.dgvDatum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        	// 
        	// View_Name
        	// 
        	dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        	this.View_Name.DefaultCellStyle = dataGridViewCellStyle5;
        	resources.ApplyResources(this.View_Name, "View_Name");
        	this.View_Name.Name = "View_Name";
        	this.View_Name.ReadOnly = true;
        	// 
        	// DATUM1
        	// 
        	dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        	this.DATUM1.DefaultCellStyle = dataGridViewCellStyle6;
        	resources.ApplyResources(this.DATUM1, "DATUM1");
        	this.DATUM1.Name = "DATUM1";
        	this.DATUM1.ReadOnly = true;
        	// 
        	// DATAM2
        	// 
        	dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        	this.DATAM2.DefaultCellStyle = dataGridViewCellStyle7;
        	resources.ApplyResources(this.DATAM2, "DATAM2");
        	this.DATAM2.Name = "DATAM2";
        	this.DATAM2.ReadOnly = true;
        	// 
        	// Disp_Type
        	// 
        	dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        	this.Disp_Type.DefaultCellStyle = dataGridViewCellStyle8;
        	resources.ApplyResources(this.Disp_Type, "Disp_Type");
        	this.Disp_Type.Name = "Disp_Type";
        	this.Disp_Type.ReadOnly = true;
        	// 
        	// btnAdd
        	// 
        	resources.ApplyResources(this.btnAdd, "btnAdd");
        	this.btnAdd.Name = "btnAdd";
        	this.btnAdd.UseVisualStyleBackColor = true;
        	this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        	// 
        	// btnDelete
        	// 
        	resources.ApplyResources(this.btnDelete, "btnDelete");
        	this.btnDelete.Name = "btnDelete";
        	this.btnDelete.UseVisualStyleBackColor = true;
        	this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        	// 
        	// FrmMain
        	// 
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.groupBox3);
        	this.Controls.Add(this.btnCancel);
        	this.Controls.Add(this.btnDispAdd);
        	this.Controls.Add(this.groupBox2);
        	this.Controls.Add(this.groupBox1);
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "FrmMain";
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        	this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
        	this.Load += new System.EventHandler(this.FrmMain_Load);
        	this.groupBox3.ResumeLayout(false);
        	this.groupBox3.PerformLayout();
        	this.groupBox2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.dgvPreView)).EndInit();
        	this.groupBox1.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.dgvDatum)).EndInit();
        	this.ResumeLayout(false);
        }
        /// <summary>
        /// Controls created by InitializeComponent; the three group boxes are disabled together
        /// when reading table files fails on load.
        /// </summary>
        private GroupBox groupBox3;
        private Button btnDetermination;
        private ComboBox cmbDigit;
        private Label label65;
        private TextBox txtHole;
        private Label label64;
        private TextBox txtTap;
        private Label label63;
        private Button btnCancel;
        private Button btnDispAdd;
        private GroupBox groupBox2;
        private DataGridView dgvPreView;
        private Button btnEdit;
        private GroupBox groupBox1;
        /// <summary>
        /// Its rows stay index-for-index with rViewDatamInfoList.
        /// </summary>
        private DataGridView dgvDatum;
        private Button btnAdd;
        private Button btnDelete;
        private DataGridViewTextBoxColumn View_Name;
        private DataGridViewTextBoxColumn DATUM1;
        private DataGridViewTextBoxColumn DATAM2;
        private DataGridViewTextBoxColumn Disp_Type;
        private TextBox txtCounterSink;
        private Label label1;
    }
}
