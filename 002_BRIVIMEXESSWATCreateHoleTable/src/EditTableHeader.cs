/*
 * Builds the header layout of a hole table in a grid and saves it to a Shift-JIS CSV file in the
 * command folder, or reloads such a file for more editing. The grid's last row is a link row:
 * column 0 holds a fixed read-only entry, and every other cell is a combo box. SetCombLink fills
 * those combos, and their choices depend on which hole type is checked: tap, drill hole or
 * countersink. btnSave writes only after the hole type is locked, either by btnDetermination or by
 * loading a file; both disable grpDispType, and that disabled state is what btnSave checks.
 * SaveCsv and the reader in btnOpen_Click share one record layout, and GetStyle/ChrPosition and
 * ReadReplaceStr/SaveReplaceStr are the matching decode and encode pairs inside it. The calling
 * form stays hidden while this dialog is open and is shown again when it closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using SolidWorks.Interop.sldworks;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// 穴テーブル ヘッダ編集のクラスです。
    /// </summary>
    public class EditTableHeader : Form
    {

        /// <summary>
        /// SOLIDWORKSのアプリケーションを保持します。
        /// </summary>
        private SldWorks swApp;

        /// <summary>
        /// SOLIDWORKSのドロウイングドキュメントを保持します。
        /// </summary>
        private DrawingDoc swDDoc;

        /// <summary>
        /// SOLIDWORKSのドキュメントを保持します。
        /// </summary>
        private ModelDoc2 swDoc;

        /// <summary>
        /// 呼び出し元のフォームを保持します。
        /// </summary>
        private Form owner;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnOpen;
        /// <summary>
        /// Its Enabled state works as the lock on the hole type: btnDetermination and a successful
        /// file load disable it, and btnSave refuses to write while it is still enabled.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDispType;
        private System.Windows.Forms.ComboBox cmbHole;
        private System.Windows.Forms.ComboBox cmbTap;
        private System.Windows.Forms.RadioButton rdoHole;
        private System.Windows.Forms.RadioButton rdoTap;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Shows only the file name of the loaded header, without its folder.
        /// </summary>
        private System.Windows.Forms.TextBox txtHeaderFile;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Holds the header layout being edited. AllowUserToAddRows is off, so Rows.Count counts
        /// only real rows, and the last row is treated as the link row throughout.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvHeader;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnCenter;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnColAdd;
        private System.Windows.Forms.Button btnColDel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnRowAdd;
        private System.Windows.Forms.Button btnRowDel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// The designer's single starting column; loading a file clears it together with all other
        /// columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnDetermination;
        private System.Windows.Forms.ComboBox cmbCS;
        private System.Windows.Forms.RadioButton rdoCS;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// ヘッダフォルダ
        /// </summary>
        private string commnadFolder = "";

        /// <summary>
        /// 穴テーブル ヘッダ編集の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="_owner">呼び出し元のフォーム</param>
        /// <param name="_swApp">SOLIDWORKSのアプリケーション</param>
        public EditTableHeader(Form _owner, SldWorks _swApp)
        {
            // The owner is kept so that the close handlers can make it visible again after it is
            // hidden below.
            owner = _owner;
            swApp = _swApp;
            // These casts assume the active document is a drawing; an explicit cast of a COM
            // object that lacks the interface throws InvalidCastException.
            DrawingDoc activeDrawing = (DrawingDoc)swApp.ActiveDoc;
            swDoc = (ModelDoc2)swApp.ActiveDoc;
            swDDoc = (DrawingDoc)swDoc;

            //フォーム非表示
            owner.Visible = false;

            // Creating the controls also hooks Load to EditTableHeader_Load, so SetValue fills the
            // grid and combos only when the form is first shown.
            InitializeComponent();
        }
        /// <summary>
        /// フォーム表示時の処理
        /// </summary>
        private void EditTableHeader_Load(object sender, EventArgs e)
        {
            //初期値を設定する
            SetValue();
        }
        /// <summary>
        /// クローズボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //ダイアログリザルトの設定
            this.DialogResult = DialogResult.Cancel;

            //フォームのクローズ
            this.Close();

            //フォームを表示
            owner.Visible = true;
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        private void EditTableHeader_FormClosed(object sender, EventArgs e)
        {

            //ダイアログリザルトの設定
            this.DialogResult = DialogResult.Cancel;

            //フォームのクローズ
            this.Close();

            //フォームを表示
            owner.Visible = true;

        }

        /// <summary>
        /// 行追加ボタン
        /// </summary>
        private void btnRowAdd_Click(object sender, EventArgs e)
        {

            //行が１行目の場合は特別な処理を行います。
            if (dgvHeader.Rows.Count == 1)
            {
                // Rows are always inserted above the current row, so the link row stays last. With
                // only the link row present, the blank row goes to index 0. Example: with rows [A,
                // B, link] and the current cell in B, Insert(1, 1) gives [A, new, B, link]; with
                // the current cell in the link row, nothing is added.
                dgvHeader.Rows.Insert(0, 1);
                return;
            }

            //カレントセルが表最終行の場合
            if (dgvHeader.Rows.Count - 1 == dgvHeader.CurrentCell.RowIndex)
            {

                //早期リターン
                return;
            }

            //カレントセルを取得
            int curRow = dgvHeader.CurrentCell.RowIndex;

            //行追加
            dgvHeader.Rows.Insert(curRow, 1);
        }

        /// <summary>
        /// 行削除ボタン
        /// </summary>
        private void btnRowDel_Click(object sender, EventArgs e)
        {

            //カレントセルが表最終行の場合
            if (dgvHeader.Rows.Count - 1 == dgvHeader.CurrentCell.RowIndex)
            {

                //早期リターン
                return;
            }

            //カレントセルを取得
            int curRow = dgvHeader.CurrentCell.RowIndex;

            //現在選択している行を削除
            dgvHeader.Rows.Remove(dgvHeader.Rows[curRow]);

            // The link row cannot be removed, because a current cell on the last row returns early
            // above. Cell [0,0] set next therefore still exists after the removal.
            dgvHeader.Refresh();

            //選択セルを戻す
            dgvHeader.CurrentCell = dgvHeader[0, 0];


        }

        /// <summary>
        /// 列追加ボタン
        /// </summary>
        private void btnColAdd_Click(object sender, EventArgs e)
        {

            //カレントセルを取得
            int curCol = dgvHeader.CurrentCell.ColumnIndex;
            int curRow = dgvHeader.CurrentCell.RowIndex;

            dgvHeader.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();

            // The suffix is the current column index. Example: adding while column 2 is current
            // gives Name "Column2" and HeaderText "Column12"; column headers are hidden by the
            // designer settings.
            string cnt = (curCol).ToString();

            col.Name = "Column" + cnt;
            col.HeaderText = "Column1" + cnt;

            // The new column goes right after the current one, so adding while column 0 is current
            // puts it at index 1, and the fixed column 0 stays first.
            dgvHeader.Columns.Insert(curCol + 1, col);

            dgvHeader.Refresh();

            DataGridViewComboBoxCell cmbCell = new DataGridViewComboBoxCell();

            // The new column's cell in the last row is swapped for a combo cell. This keeps the
            // link row in the layout SetValue and btnOpen_Click create: a text cell in column 0
            // and combos elsewhere.
            GridCell.Replace(dgvHeader.Rows[dgvHeader.Rows.Count - 1], curCol + 1, cmbCell);

            // The choices are fixed now from the hole type checked at this moment; checking
            // another radio later does not refresh this cell.
            this.SetCombLink(cmbCell);

            dgvHeader.Rows[dgvHeader.Rows.Count - 1].Cells[(curCol + 1)].Style.BackColor = Color.Yellow;

            // With DisplayStyle Nothing the drop-down button appears only while the cell is being
            // edited, so the link row looks like plain yellow cells.
            cmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

        }

        /// <summary>
        /// 列削除ボタン
        /// </summary>
        private void btnColDel_Click(object sender, EventArgs e)
        {

            //カレントセルを取得
            if (dgvHeader.CurrentCell.ColumnIndex == 0)
            {

                // Column 0 carries the fixed entry of the link row, so it cannot be deleted.
                return;

            }

            int curCol = dgvHeader.CurrentCell.ColumnIndex;

            dgvHeader.Columns.Remove(dgvHeader.Columns[curCol]);

            dgvHeader.Refresh();

            //選択セルを戻す
            dgvHeader.CurrentCell = dgvHeader[0, 0];


        }

        /// <summary>
        /// 左寄せボタン
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {

            //選択されている全てのセルを行
            foreach (DataGridViewCell cell in dgvHeader.SelectedCells)
            {

                // Only the cell style changes here; when the layout is saved, ChrPosition stores
                // this alignment as the code "ML".
                dgvHeader.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            }
        }

        /// <summary>
        /// 中寄せボタン
        /// </summary>
        private void btnCenter_Click(object sender, EventArgs e)
        {

            //選択されている全てのセルを行
            foreach (DataGridViewCell cell in dgvHeader.SelectedCells)
            {

                // Saved by ChrPosition as the code "MC".
                dgvHeader.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
        }

        /// <summary>
        /// 右寄せボタン
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {

            //選択されている全てのセルを行
            foreach (DataGridViewCell cell in dgvHeader.SelectedCells)
            {

                // Saved by ChrPosition as the code "MR".
                dgvHeader.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
        }

        /// <summary>
        /// Openボタン
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {

            //行数、ヘッダに値があれば該当内容をクリアする
            if (dgvHeader.Rows.Count != 0)
            {

                //確認
                DialogResult res = Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_018);
                // Loading replaces the whole grid, so the user must confirm first; any answer
                // other than Yes leaves the grid untouched.
                if (res != DialogResult.Yes) return;

                //ヘッダフォルダを取得
                AppFolder SWATFolder = new AppFolder();
                // The folder is resolved each time and created if absent, so that the open dialog
                // can start in it.
                commnadFolder = SWATFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);

                //保存フォルダーのチェック
                this.ChkFolder(commnadFolder);

                //OpenFileDialog
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // 複数選択の可否
                    ofd.Multiselect = false;

                    //// ファイル名
                    ofd.FileName = "";

                    //// 初期フォルダー
                    ofd.InitialDirectory = commnadFolder;

                    // フィルタ
                    ofd.Filter = Resources.ofd_Filter + "(*.csv)|*.csv";

                    // タイトル
                    ofd.Title = Resources.ofd_Title;

                    //ファイル名が未入力で保存へボタンを押下
                    if (ofd.ShowDialog() != DialogResult.OK) return;
                    {

                        if (string.IsNullOrEmpty(ofd.FileName)) return;

                        //ファイルパス退避
                        string loadFileName = ofd.FileName;
                        // If the chosen path does not exist, a warning is shown and the grid keeps
                        // its content, because clearing happens only inside this branch.
                        if (File.Exists(loadFileName))
                        {

                            //Fileオープン
                            StreamReader reader = new StreamReader(loadFileName, Encoding.GetEncoding("SHIFT-JIS"));

                            //画面表示のヘッダー情報をクリアする
                            dgvHeader.Rows.Clear();
                            // Columns are cleared too, including the designer's Column1, because
                            // the file's second record recreates every column.
                            dgvHeader.Columns.Clear();

                            //カウンタ
                            int cnt = 0;

                            //データ格納用
                            string line = "";

                            //行数
                            int rowCount = 0;
                            //col数
                            int colCount = 0;
                            // Each pass reads one line, and cnt counts the non-null lines. Record
                            // 0 is the hole type, 1 the column and row counts, 2 the column
                            // widths, and 3 onward one grid row each, with the link row last.
                            do
                            {
                                //１行読み取りを行う
                                line = reader.ReadLine();
                                if (!(line == null))
                                {

                                    if (cnt == 0)
                                    {
                                        //先頭行 読み取り

                                        //コンマで分割
                                        string[] colStr = line.Split(',');
                                        // The first field picks the hole type: "T" for tap, "H"
                                        // for drill hole, anything else for countersink (SaveCsv
                                        // writes "S"). The second field is the type text for the
                                        // matching combo. The radios set here also decide the
                                        // choices SetCombLink gives the link row's combos further
                                        // down.
                                        if (colStr[0] == "T")
                                        {

                                            //タップ穴
                                            this.rdoTap.Checked = true;
                                            this.rdoHole.Checked = false;
                                            this.cmbTap.Text = colStr[1];
                                            this.rdoCS.Checked = false;

                                        }
                                        else if (colStr[0] == "H")
                                        {

                                            //ドリル穴
                                            this.rdoTap.Checked = false;
                                            this.rdoHole.Checked = true;
                                            this.cmbHole.Text = colStr[1];
                                            this.rdoCS.Checked = false;

                                        }
                                        else
                                        {

                                            //ctsk
                                            this.rdoTap.Checked = false;
                                            this.rdoHole.Checked = false;
                                            this.rdoCS.Checked = true;
                                            this.cmbCS.Text = colStr[1];

                                        }

                                    }
                                    else if (cnt == 1)
                                    {
                                        //col数 行数

                                        //col数 行数取得
                                        string[] colStr = line.Split(',');
                                        // Example: the record "3,2" creates three columns and two
                                        // content rows, so the link row is record 3 + 2 = 5, which
                                        // is grid row 2. int.Parse throws FormatException on a
                                        // non-numeric field.
                                        colCount = int.Parse(colStr[0]);
                                        rowCount = int.Parse(colStr[1]);

                                        //var配列分ループ
                                        for (int i = 0; i < colCount; i++)
                                        {
                                            DataGridViewTextBoxColumn textCol = new DataGridViewTextBoxColumn();
                                            string colName = i.ToString();
                                            // Columns are named by position, e.g. column0, column1
                                            // and column2 for a count of three.
                                            textCol.HeaderText = "column" + colName;
                                            textCol.Name = "column" + colName;

                                            //カラム追加
                                            this.dgvHeader.Columns.Add(textCol);


                                        }

                                    }
                                    else if (cnt == 2)
                                    {
                                        //列幅

                                        //コンマで分割
                                        string[] colStr = line.Split(',');

                                        // Widths are applied in column order. Fields beyond the
                                        // column count are skipped, and a shorter record leaves
                                        // the remaining columns at their current width.
                                        for (int i = 0; i <= colStr.GetLength(0) - 1; i++)
                                        {

                                            //カウントがカラム数以上は処理しない
                                            if (i < dgvHeader.Columns.Count)
                                            {

                                                dgvHeader.Columns[i].Width = int.Parse(colStr[i]);

                                            }
                                        }

                                    }
                                    else
                                    {

                                        // Each content record adds one row, so record cnt maps to
                                        // grid row cnt - 3.
                                        dgvHeader.Rows.Add();

                                        //コンマで分割
                                        string[] colStr = line.Split(',');

                                        // With colCount columns, field 0 is the row height, fields
                                        // 1 to colCount are the cell values, and the next colCount
                                        // fields are the alignment codes. Example with colCount 2:
                                        // "21,@DIA5,X,MC,ML" gives height 21, values "Ø5" and "X",
                                        // and alignments MiddleCenter and MiddleLeft.
                                        for (int i = 0; i <= colStr.GetLength(0) - 1; i++)
                                        {

                                            //カウントがカラム数以上は処理しない
                                            if (i < dgvHeader.Columns.Count)
                                            {

                                                //読込文字中の特殊文字を置換
                                                dgvHeader.Rows[cnt - 3].Cells[i].Value = this.ReadReplaceStr(colStr[i + 1]);

                                                //受け取った文字列をもとにStyleの配置を行います
                                                DataGridViewContentAlignment style = GetStyle(colStr[(i + colCount + 1)]);
                                                // GetStyle turns an unknown or empty code into
                                                // NotSet.
                                                dgvHeader.Rows[cnt - 3].Cells[i].Style.Alignment = style;

                                                //該当セルが初期設定のセルなら、固定リンクの設定も行う
                                                if (cnt == 3 + rowCount)
                                                {

                                                    //先頭からの１以上であればComboBoxCellに変更
                                                    if (i > 0)
                                                    {

                                                        // Only the link row (cnt == 3 + rowCount) gets this
                                                        // treatment. Its cells after column 0 become combo
                                                        // cells with the link choices for the type read from
                                                        // record 0, and column 0 stays a text cell.
                                                        DataGridViewComboBoxCell toriCmbCell = new DataGridViewComboBoxCell();

                                                        GridCell.Replace(dgvHeader.Rows[cnt - 3], i, toriCmbCell);

                                                        this.SetCombLink(toriCmbCell);

                                                        toriCmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                                                        // The new combo cell takes the raw field as its
                                                        // value, without the @DIA replacement used for the
                                                        // other cells.
                                                        dgvHeader.Rows[cnt - 3].Cells[i].Value = colStr[i + 1];

                                                    }

                                                    //セル色の設定
                                                    dgvHeader.Rows[cnt - 3].Cells[i].Style.BackColor = Color.Yellow;

                                                }

                                            }
                                        }

                                        //table行 行高さ設定
                                        dgvHeader.Rows[cnt - 3].Height = int.Parse(colStr[0]);

                                    }

                                    //カウンタ(次の行へ)
                                    cnt = cnt + 1;

                                }
                            } while (line != null);

                            //読取終了
                            reader.Close();

                            //最終行の先頭セルを読み取り専用にする
                            dgvHeader.Rows[dgvHeader.Rows.Count - 1].Cells[0].ReadOnly = true;

                            //保存データを、画面表示に反映させます
                            this.rdoTap.Enabled = false;
                            // The type controls are switched off so the loaded type cannot be
                            // changed.
                            this.rdoHole.Enabled = false;
                            this.cmbTap.Enabled = false;
                            this.cmbHole.Enabled = false;

                            //ファイル名の表示
                            string[] fRes = loadFileName.Split('\\');
                            // Only the part after the last backslash is shown; a path ending in
                            // \T_a.csv displays T_a.csv.
                            txtHeaderFile.Text = fRes[(fRes.Length - 1)];
                            txtHeaderFile.Enabled = false;

                            btnDetermination.Enabled = false;
                            // Disabling the group is the same lock btnDetermination sets, so
                            // btnSave accepts the loaded layout without a further confirmation.
                            grpDispType.Enabled = false;

                        }
                        else
                        {
                            //ファイルが存在しない旨表示
                            Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_019);
                        }

                    }
                }

            }

        }

        /// <summary>
        /// ラベル タップ穴ボタン選択設定
        /// </summary>
        private void rdoTap_CheckedChanged(object sender, EventArgs e)
        {

            //checkbox判定
            if(rdoTap.Checked)
            {
                //タップドリル
                cmbTap.Enabled = true;
                // Only the combo of the checked type can be used. This runs when a radio becomes
                // checked, whether by a click, by SetValue or by the file loader; the unchecked
                // radio's handler does nothing because its if fails.
                cmbHole.Enabled = false;
                cmbCS.Enabled = false;

            }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        private void rdoHole_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHole.Checked)
            {
                //ドリル穴
                cmbTap.Enabled = false;
                // Drill hole: only the hole-type combo is usable.
                cmbHole.Enabled = true;
                cmbCS.Enabled = false;
            }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        private void rdoCS_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCS.Checked)
            {
                //CTSK
                cmbTap.Enabled = false;
                // Countersink: only the countersink combo is usable.
                cmbHole.Enabled = false;
                cmbCS.Enabled = true;
            }
        }

        /// <summary>
        /// Determinationボタン
        /// </summary>
        private void btnDetermination_Click(object sender, EventArgs e)
        {
            //TAP穴が選択され、タイプが選ばれている場合
            if (this.rdoTap.Checked == true && cmbTap.Text != "")
            {

                // The type is locked only when the checked type's combo has text; disabling
                // grpDispType is the flag btnSave checks.
                grpDispType.Enabled = false;
                return;
            }

            //D穴が選択され、サイズが選ばれている場合
            if (this.rdoHole.Checked == true && cmbHole.Text != "")
            {

                grpDispType.Enabled = false;
                return;
            }

            //CTSK穴が選択され、サイズが選ばれている場合
            if (this.rdoCS.Checked == true && cmbCS.Text != "")
            {

                grpDispType.Enabled = false;
                return;
            }

            //警告メッセージ表示
            Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_020);

        }

        /// <summary>
        /// 保存へボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With only column 0 there are no link combos to check.
            if (this.dgvHeader.Columns.Count > 1)
            {
                // チェック "datum1" は一度を含むと警告を表示（ダブリ判断）
                bool ckPoints = false;
                // Scans the link row (last row) from column 1. The first DATUM1_LINK_NAME sets
                // ckPoints, and a second one stops the save with MSG_039. Example: link values
                // [fixed, DATUM1, SIZE, DATUM1] warn when i reaches 3.
                for (int i = 1; i < this.dgvHeader.Columns.Count; i++)
                {
                    if (this.dgvHeader.Rows[this.dgvHeader.Rows.Count - 1].Cells[i].Value != null)
                    {
                        if ((string)this.dgvHeader.Rows[this.dgvHeader.Rows.Count - 1].Cells[i].Value == CreateHoleTable.DATUM1_LINK_NAME)
                        {
                            if (ckPoints)
                            {
                                //警告メッセージ表示
                                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_039);
                                return;
                            }
                            ckPoints = true;
                        }
                    }
                }

                // チェック "基準2" は一度を含むと警告を表示（ダブリ判断）
                ckPoints = false;
                // Same duplicate check for DATUM2_LINK_NAME; ckPoints is reset first so that the
                // earlier scan does not count.
                for (int i = 1; i < this.dgvHeader.Columns.Count; i++)
                {
                    if (this.dgvHeader.Rows[this.dgvHeader.Rows.Count - 1].Cells[i].Value != null)
                    {
                        if ((string)this.dgvHeader.Rows[this.dgvHeader.Rows.Count - 1].Cells[i].Value == CreateHoleTable.DATUM2_LINK_NAME)
                        {
                            if (ckPoints)
                            {
                                //警告メッセージ表示
                                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_040);
                                return;
                            }
                            ckPoints = true;
                        }
                    }
                }

            }

            //決定ボタンを押下していない場合は処理を中止
            if (grpDispType.Enabled == true)
            {

                // grpDispType is still enabled only if neither btnDetermination nor a file load
                // has locked the type.
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_021);
                return;

            }

            // SaveNameSet supplies the file name through NewFileName and receives this form as its
            // argument.
            SaveNameSet saveNS = new SaveNameSet(this);

            DialogResult res = saveNS.ShowDialog();

            //キャンセル以外
            if (res == DialogResult.OK)
            {

                string filePass = "";

                //ヘッダフォルダを取得
                AppFolder SWATFolder = new AppFolder();
                // The folder is resolved and created here as well, so saving works without a prior
                // load.
                commnadFolder = SWATFolder.CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable);

                //保存フォルダーのチェック
                this.ChkFolder(commnadFolder);

                //保存ファイルのパスを取得
                if (this.rdoTap.Checked)
                {
                    // The prefix records the type in the file name: T_ for tap, H_ for drill hole,
                    // S_ otherwise. Example: the name "std" with tap checked gives the folder path
                    // followed by T_std.csv.
                    filePass = commnadFolder + Path.DirectorySeparatorChar + "T_" + saveNS.NewFileName + ".csv";

                }
                else if (this.rdoHole.Checked)
                {
                    filePass = commnadFolder + Path.DirectorySeparatorChar + "H_" + saveNS.NewFileName + ".csv";

                }
                else
                {
                    filePass = commnadFolder + Path.DirectorySeparatorChar + "S_" + saveNS.NewFileName + ".csv";

                }

                //存在していたらOKボタン押下で判定する
                if (System.IO.File.Exists(filePass))
                {
                    //確認＞＞はい
                    DialogResult result = Message.ShowYesNoMessage(CreateHoleTable.DLL_NAME, Resources.MSG_022);
                    // Any answer other than Yes cancels the save and leaves the existing file as
                    // it was.
                    if (result != DialogResult.Yes) return;

                }

                //ファイル生成
                using (FileStream fs = File.Create(filePass))
                {
                    // File.Create makes the file or truncates an existing one, and the stream is
                    // closed right away so that SaveCsv can open the path for writing.
                    if (null != fs)
                    {
                        fs.Close();
                    }
                }

                // Writes all records; the success message below follows only when SaveCsv returns
                // without throwing.
                SaveCsv(filePass);



                //正常終了
                Message.ShowOKMessage(CreateHoleTable.DLL_NAME, Resources.MSG_023);

            }
            else
            {

                //フォームを再表示
                this.Show();

            }

        }

        /// <summary>
        /// 初期値を設定する
        /// </summary>
        private void SetValue()
        {
            //ファイル入力欄をクリアする
            this.txtHeaderFile.Text = "";

            //タップ穴がTrueに設定する
            rdoTap.Checked = true;

            //コンボボックス設定
            this.cmbTap.Items.Clear();
            // The tapped-hole standards go in JIS then ISO order; the inch entries for both combos
            // are appended further down.
            cmbTap.Items.Add(CreateHoleTable.JIS_TAPPED_HOLE);
            cmbTap.Items.Add(CreateHoleTable.JIS_BOTTOMING_TAPPED);
            cmbTap.Items.Add(CreateHoleTable.JIS_STRAIGHT_PIPE_TAPPED);
            cmbTap.Items.Add(CreateHoleTable.ISO_TAPPED_HOLE);
            cmbTap.Items.Add(CreateHoleTable.ISO_BOTTOMING_TAPPED);
            cmbTap.Items.Add(CreateHoleTable.ISO_STRAIGHT_PIPE_TAPPED);

            // Drill-hole types: screw clearances, tap drills and drill sizes for JIS, then the
            // same three for ISO.
            cmbHole.Items.Add(CreateHoleTable.JIS_SCREW_CLEARANCES);
            cmbHole.Items.Add(CreateHoleTable.JIS_TAP_DRILLS);
            cmbHole.Items.Add(CreateHoleTable.JIS_DRILL_SIZES);
            cmbHole.Items.Add(CreateHoleTable.ISO_SCREW_CLEARANCES);
            cmbHole.Items.Add(CreateHoleTable.ISO_TAP_DRILLS);
            cmbHole.Items.Add(CreateHoleTable.ISO_DRILL_SIZES);

            // Inch entries are appended after the metric ones, three for taps and eight for drill
            // holes.
            cmbTap.Items.Add(CreateHoleTable.AnsiInch_TAPPED_HOLE);
            cmbTap.Items.Add(CreateHoleTable.AnsiInch_BOTTOMING_TAPPED);
            cmbTap.Items.Add(CreateHoleTable.AnsiInch_STRAIGHT_PIPE_TAPPED);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_SCREW_CLEARANCES);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_TAP_DRILLS);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_ALL_DRILL);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_PIPE_TAP);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_FRANCTIONAL_DRILL);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_NUMBER_DRILL);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_LETTER_DRILL);
            cmbHole.Items.Add(CreateHoleTable.AnsiInch_HELICOIL_TAP);

            //cmbCS
            cmbCS.Items.Add(CreateHoleTable.JIS_CROSS_CTSK_P4);
            // Countersink types: two JIS, three ISO and four inch entries.
            cmbCS.Items.Add(CreateHoleTable.JIS_CROSS_CTSK_P2);
            cmbCS.Items.Add(CreateHoleTable.ISO_CTSK_ISO_7047);
            cmbCS.Items.Add(CreateHoleTable.ISO_CTSK_ISO_10642);
            cmbCS.Items.Add(CreateHoleTable.ISO_CTSK_ISO_7046);
            cmbCS.Items.Add(CreateHoleTable.AnsiInch_OVAL_HEAD);
            cmbCS.Items.Add(CreateHoleTable.AnsiInch_FLAT_HEAD_100);
            cmbCS.Items.Add(CreateHoleTable.AnsiInch_FLAT_HEAD_82);
            cmbCS.Items.Add(CreateHoleTable.AnsiInch_SOCKET_SCREW);


            //行数を設定する
            this.dgvHeader.RowCount = 2;

            //ヘッダ部に振るreadOnlyの設定
            dgvHeader.Rows[1].Cells[0].Style.BackColor = Color.Yellow;
            // RowCount 2 leaves row 0 as an empty editable row and makes row 1 the link row. Its
            // column 0 holds RENBAN and is read-only; btnColDel refuses column 0 and the row
            // buttons never remove or move past the last row, so this cell stays in place.
            dgvHeader.Rows[1].Cells[0].Value = CreateHoleTable.RENBAN;
            dgvHeader.Rows[1].Cells[0].ReadOnly = true;

        }

        /// <summary>
        /// cellのコンボに設定するリンク先を作成します
        /// </summary>
        private void SetCombLink(DataGridViewComboBoxCell cmbcell)
        {

            // Cleared first so that a repeated call does not duplicate choices. Order: five common
            // entries, FIT where it applies, four hole-geometry entries, thread depth for taps,
            // then the countersink entries for the checked type.
            cmbcell.Items.Clear();
            cmbcell.Items.Add(CreateHoleTable.DATUM1_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.DATUM2_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.STANDARD_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.TYPE_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.SIZE_LINK_NAME);
            if (rdoHole.Checked)
            {
                // Drill holes get FIT only when the hole combo shows one of the three
                // screw-clearance types; countersinks always get it, and taps never do.
                if (cmbHole.Text.ToString() == CreateHoleTable.JIS_SCREW_CLEARANCES ||
                    cmbHole.Text.ToString() == CreateHoleTable.ISO_SCREW_CLEARANCES ||
                    cmbHole.Text.ToString() == CreateHoleTable.AnsiInch_SCREW_CLEARANCES)
                {
                    cmbcell.Items.Add(CreateHoleTable.FIT_LINK_NAME);
                }
            }
            else if (rdoCS.Checked)
            {
                cmbcell.Items.Add(CreateHoleTable.FIT_LINK_NAME);
            }
            cmbcell.Items.Add(CreateHoleTable.HOLE_DIAMETER_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.BOTTOM_ANGLE_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.END_CONDITION_LINK_NAME);
            cmbcell.Items.Add(CreateHoleTable.HOLE_DEPTH_LINK_NAME);

            // Thread depth is offered only for tapped holes.
            if (rdoTap.Checked == true)
            {
                cmbcell.Items.Add(CreateHoleTable.THREAD_DEPTH_LINK_NAME);
            }

            //TAP穴もしくはD穴ならC'Bを加える
            if (rdoTap.Checked == true || rdoHole.Checked == true)
            {
                // Tap and drill holes use the *_LINK_NAME countersink entries, while countersink
                // holes use the *_NAME variants plus head clearance. If no radio is checked,
                // neither branch adds anything.
                cmbcell.Items.Add(CreateHoleTable.COUNTERSINK_DIAMETER_LINK_NAME);
                cmbcell.Items.Add(CreateHoleTable.COUNTERSINK_ANGLE_LINK_NAME);

                //CTSK穴なら上記とＣ'bを加える
            }
            else if (rdoCS.Checked == true)
            {
                cmbcell.Items.Add(CreateHoleTable.COUNTERSINK_DIAMETER_NAME);
                cmbcell.Items.Add(CreateHoleTable.COUNTERSINK_ANGLE_NAME);
                cmbcell.Items.Add(CreateHoleTable.HEAD_CLEARANCE_NAME);
            }

        }

        /// <summary>
        /// 配置文字列を取得し、配置情報に変換する
        /// </summary>
        /// <param name="colStyle"></param>
        /// <returns>配置情報</returns>
        private DataGridViewContentAlignment GetStyle(string colStyle)
        {

            DataGridViewContentAlignment alignment;

            // Decodes the two-letter codes written by ChrPosition: the first letter T, M or B
            // gives top, middle or bottom, and the second letter L, C or R gives left, center or
            // right. Any other string gives NotSet.
            switch (colStyle)
            {
                case "TL":
                    alignment = DataGridViewContentAlignment.TopLeft;
                    break;
                case "TC":
                    alignment = DataGridViewContentAlignment.TopCenter;
                    break;
                case "TR":
                    alignment = DataGridViewContentAlignment.TopRight;
                    break;
                case "ML":
                    alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case "MC":
                    alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case "MR":
                    alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                case "BL":
                    alignment = DataGridViewContentAlignment.BottomLeft;
                    break;
                case "BC":
                    alignment = DataGridViewContentAlignment.BottomCenter;
                    break;
                case "BR":
                    alignment = DataGridViewContentAlignment.BottomRight;
                    break;
                default:
                    alignment = DataGridViewContentAlignment.NotSet;
                    break;
            }

            return alignment;

        }

        /// <summary>
        /// Fileを作成します
        /// </summary>
        /// <param name="fp"></param>
        private void SaveCsv(string fp)
        {
            //Fileオープン
            StreamWriter file = new StreamWriter(fp, false, Encoding.GetEncoding("SHIFT-JIS"));

            //１行文字列置き場
            string Res = "";

            //1行目はコンボボックスの値を保存する
            if (rdoTap.Checked)
            {
                // First record: the type letter and the type text, e.g. "T," followed by the
                // selected tap type; countersink is the else branch and writes "S".
                Res = "T,";
                Res = Res + cmbTap.Text;
            }
            else if (rdoHole.Checked)
            {
                Res = "H,";
                Res = Res + cmbHole.Text;
            }
            else
            {
                Res = "S,";
                Res = Res + cmbCS.Text;
            }

            //改行追記
            Res = Res + Environment.NewLine;

            //１行文字列を追加
            file.Write(Res);

            //Fileに書き込み
            Res = "";
            // Second record: the column count and the number of rows before the link row; e.g. 3
            // columns and 3 grid rows give "3,2". The loader uses this count to find the link row.
            Res = dgvHeader.Columns.Count.ToString() + ",";
            Res = Res + (dgvHeader.Rows.Count - 1);

            //改行追記
            Res = Res + Environment.NewLine;

            //1行文字列を追加
            file.Write(Res);

            //Fileに書き込み
            Res = "";

            //列幅
            for (int i = 0; i <= dgvHeader.Columns.Count - 1; i++)
            {

                //最終列
                if (i == (dgvHeader.Columns.Count - 1))
                {
                    // Third record: widths separated by commas with no trailing comma, e.g.
                    // "100,80,80".
                    Res = Res + dgvHeader.Columns[i].Width;

                }
                else
                {
                    Res = Res + dgvHeader.Columns[i].Width + ",";
                }

            }
            //改行追記
            Res = Res + Environment.NewLine;

            //1行文字列を追加
            file.Write(Res);

            //Fileに書き込み
            for (int r = 0; r <= dgvHeader.Rows.Count - 1; r++)
            {
                // Each grid row, the link row last, becomes height, values and alignment codes.
                // Every value is followed by a comma, so a null value leaves an empty field and
                // the codes start right after it; e.g. "21,@DIA5,,MC,ML" for two columns.
                Res = "";

                //行の高さを取得
                Res = Res + dgvHeader.Rows[r].Height + ",";

                //各セルのvalueを順に取得
                for (int c = 0; c <= dgvHeader.Columns.Count - 1; c++)
                {
                    if (dgvHeader.Rows[r].Cells[c].Value != null)
                    {
                        // Ø is written as @DIA; ReadReplaceStr turns it back on load.
                        Res = Res + SaveReplaceStr(dgvHeader.Rows[r].Cells[c].Value.ToString());
                    }
                    Res = Res + ",";

                }

                // Appends the alignment codes, one per column and joined by commas.
                string strStyle = this.ChrPosition(r, dgvHeader.Rows.Count);
                Res = Res + strStyle;

                //改行追記
                Res = Res + Environment.NewLine;

                //1行文字列を追加
                file.Write(Res);

            }


            //Fileクローズ
            file.Close();

        }

        /// <summary>
        /// 列の位置を文字列に変換
        /// </summary>
        /// <param name="cRow">行情報</param>
        /// <param name="colCnt">列情報</param>
        /// <returns>結果[ML...]</returns>
        private string ChrPosition(int cRow, int colCnt)
        {

            string res = "";

            // Encodes each cell's alignment in column order. NotSet and any value outside the nine
            // cases become "ML", so such a cell loads back as MiddleLeft.
            for (int c = 0; c <= dgvHeader.Columns.Count - 1; c++)
            {

                switch (dgvHeader.Rows[cRow].Cells[c].Style.Alignment)
                {
                    case DataGridViewContentAlignment.TopLeft:
                        res = res + "TL";
                        break;
                    case DataGridViewContentAlignment.TopCenter:
                        res = res + "TC";
                        break;
                    case DataGridViewContentAlignment.TopRight:
                        res = res + "TR";
                        break;
                    case DataGridViewContentAlignment.MiddleLeft:
                        res = res + "ML";
                        break;
                    case DataGridViewContentAlignment.MiddleCenter:
                        res = res + "MC";
                        break;
                    case DataGridViewContentAlignment.MiddleRight:
                        res = res + "MR";
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                        res = res + "BL";
                        break;
                    case DataGridViewContentAlignment.BottomCenter:
                        res = res + "BC";
                        break;
                    case DataGridViewContentAlignment.BottomRight:
                        res = res + "BR";
                        break;
                    default:
                        res = res + "ML";
                        break;
                }

                // No comma follows the last code, so each row record ends with the final
                // alignment.
                if (c != (dgvHeader.Columns.Count - 1))
                {
                    res = res + ",";
                }

            }

            return res;

        }

        private void ChkFolder(string folderPass)
        {

            // Creates the folder, including any missing parent folders, only when it is absent; an
            // existing folder is left as it is.
            if (Directory.Exists(folderPass) == false)
            {
                Directory.CreateDirectory(folderPass);

            }
        }

        /// <summary>
        /// ヘッダ内の特殊文字を置換します
        /// </summary>
        private string SaveReplaceStr(string replaceString)
        {
            // Inverse of ReadReplaceStr: "Ø12" is saved as "@DIA12" and read back as "Ø12".
            return replaceString.Replace("Ø", "@DIA");
        }

        /// <summary>
        /// ヘッダ内の特殊文字を置換します
        /// </summary>
        private string ReadReplaceStr(string replaceString)
        {
            // Applied on load to each ordinary cell value before it is placed in the grid.
            return replaceString.Replace("@DIA", "Ø");
        }

        /// <summary>
        /// フォームクローズボタン
        /// </summary>
        private void EditTableHeader_FormClosed(object sender, FormClosedEventArgs e)
        {
            //ダイアログリザルトの設定
            this.DialogResult = DialogResult.Cancel;

            //フォームのクローズ
            this.Close();

            //フォームを表示
            owner.Visible = true;


        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; they are disposed only on explicit
            // disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTableHeader));
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.grpDispType = new System.Windows.Forms.GroupBox();
            this.btnDetermination = new System.Windows.Forms.Button();
            this.cmbCS = new System.Windows.Forms.ComboBox();
            this.cmbHole = new System.Windows.Forms.ComboBox();
            this.rdoCS = new System.Windows.Forms.RadioButton();
            this.cmbTap = new System.Windows.Forms.ComboBox();
            this.rdoHole = new System.Windows.Forms.RadioButton();
            this.rdoTap = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHeaderFile = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnCenter = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.dgvHeader = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnColAdd = new System.Windows.Forms.Button();
            this.btnColDel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnRowAdd = new System.Windows.Forms.Button();
            this.btnRowDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox8.SuspendLayout();
            this.grpDispType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.btnOpen);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            //
            // btnOpen
            //
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            //
            // grpDispType
            //
            this.grpDispType.Controls.Add(this.btnDetermination);
            this.grpDispType.Controls.Add(this.cmbCS);
            this.grpDispType.Controls.Add(this.cmbHole);
            this.grpDispType.Controls.Add(this.rdoCS);
            this.grpDispType.Controls.Add(this.cmbTap);
            this.grpDispType.Controls.Add(this.rdoHole);
            this.grpDispType.Controls.Add(this.rdoTap);
            resources.ApplyResources(this.grpDispType, "grpDispType");
            this.grpDispType.Name = "grpDispType";
            this.grpDispType.TabStop = false;
            //
            // btnDetermination
            //
            resources.ApplyResources(this.btnDetermination, "btnDetermination");
            this.btnDetermination.Name = "btnDetermination";
            this.btnDetermination.UseVisualStyleBackColor = true;
            this.btnDetermination.Click += new System.EventHandler(this.btnDetermination_Click);
            //
            // cmbCS
            //
            this.cmbCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCS.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCS, "cmbCS");
            this.cmbCS.Name = "cmbCS";
            //
            // cmbHole
            //
            this.cmbHole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHole.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHole, "cmbHole");
            this.cmbHole.Name = "cmbHole";
            //
            // rdoCS
            //
            resources.ApplyResources(this.rdoCS, "rdoCS");
            this.rdoCS.Name = "rdoCS";
            this.rdoCS.TabStop = true;
            this.rdoCS.UseVisualStyleBackColor = true;
            this.rdoCS.CheckedChanged += new System.EventHandler(this.rdoCS_CheckedChanged);
            //
            // cmbTap
            //
            this.cmbTap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTap.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTap, "cmbTap");
            this.cmbTap.Name = "cmbTap";
            //
            // rdoHole
            //
            resources.ApplyResources(this.rdoHole, "rdoHole");
            this.rdoHole.Name = "rdoHole";
            this.rdoHole.TabStop = true;
            this.rdoHole.UseVisualStyleBackColor = true;
            this.rdoHole.CheckedChanged += new System.EventHandler(this.rdoHole_CheckedChanged);
            //
            // rdoTap
            //
            resources.ApplyResources(this.rdoTap, "rdoTap");
            this.rdoTap.Name = "rdoTap";
            this.rdoTap.TabStop = true;
            this.rdoTap.UseVisualStyleBackColor = true;
            this.rdoTap.CheckedChanged += new System.EventHandler(this.rdoTap_CheckedChanged);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.txtHeaderFile);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // txtHeaderFile
            //
            this.txtHeaderFile.BackColor = System.Drawing.SystemColors.InactiveBorder;
            resources.ApplyResources(this.txtHeaderFile, "txtHeaderFile");
            this.txtHeaderFile.Name = "txtHeaderFile";
            this.txtHeaderFile.TabStop = false;
            //
            // groupBox3
            //
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.dgvHeader);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            //
            // groupBox4
            //
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnRight);
            this.groupBox4.Controls.Add(this.btnCenter);
            this.groupBox4.Controls.Add(this.btnLeft);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            //
            // btnRight
            //
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            //
            // btnCenter
            //
            resources.ApplyResources(this.btnCenter, "btnCenter");
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.UseVisualStyleBackColor = true;
            this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
            //
            // btnLeft
            //
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            //
            // label32
            //
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // label31
            //
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            //
            // dgvHeader
            //
            this.dgvHeader.AllowUserToAddRows = false;
            resources.ApplyResources(this.dgvHeader, "dgvHeader");
            this.dgvHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeader.ColumnHeadersVisible = false;
            this.dgvHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvHeader.Name = "dgvHeader";
            this.dgvHeader.RowTemplate.Height = 21;
            this.dgvHeader.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            //
            // Column1
            //
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            //
            // groupBox6
            //
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.btnColAdd);
            this.groupBox6.Controls.Add(this.btnColDel);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            //
            // btnColAdd
            //
            resources.ApplyResources(this.btnColAdd, "btnColAdd");
            this.btnColAdd.Name = "btnColAdd";
            this.btnColAdd.UseVisualStyleBackColor = true;
            this.btnColAdd.Click += new System.EventHandler(this.btnColAdd_Click);
            //
            // btnColDel
            //
            resources.ApplyResources(this.btnColDel, "btnColDel");
            this.btnColDel.Name = "btnColDel";
            this.btnColDel.UseVisualStyleBackColor = true;
            this.btnColDel.Click += new System.EventHandler(this.btnColDel_Click);
            //
            // groupBox5
            //
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.btnRowAdd);
            this.groupBox5.Controls.Add(this.btnRowDel);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            //
            // btnRowAdd
            //
            resources.ApplyResources(this.btnRowAdd, "btnRowAdd");
            this.btnRowAdd.Name = "btnRowAdd";
            this.btnRowAdd.UseVisualStyleBackColor = true;
            this.btnRowAdd.Click += new System.EventHandler(this.btnRowAdd_Click);
            //
            // btnRowDel
            //
            resources.ApplyResources(this.btnRowDel, "btnRowDel");
            this.btnRowDel.Name = "btnRowDel";
            this.btnRowDel.UseVisualStyleBackColor = true;
            this.btnRowDel.Click += new System.EventHandler(this.btnRowDel_Click);
            //
            // btnClose
            //
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnSave
            //
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // EditTableHeader
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.grpDispType);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTableHeader";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditTableHeader_FormClosed);
            this.Load += new System.EventHandler(this.EditTableHeader_Load);
            this.groupBox8.ResumeLayout(false);
            this.grpDispType.ResumeLayout(false);
            this.grpDispType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
