/*
 * Shows the component list passed to the constructor as a tree grid, lets the user tick rows for
 * conversion, choose an output format and, for Parasolid, a version, and writes those choices and
 * an output folder back into the list's entries. On load, entry 0 becomes the root row,
 * func_CreateNode builds the child rows from the flat list by each entry's level,
 * setConvertDataAllNodes fills rows and the folder box from settings stored earlier, and
 * setEnableAllNodes greys out repeated rows. The display, disable, check and save walks all go
 * depth-first from the root and share checkList, which each of them clears first. Entry 0's
 * extension fixes the mode for the whole form: a drawing gives 2D formats and the 2D folder box,
 * anything else gives 3D.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using ComponentTree;
using TemplateDesign.Common;

namespace TemplateDesign.convertData
{
    public partial class Frm_convertData : Form
    {
        #region private変数
        private SldWorks swApp;
        private Cls_Sw clsSW;
        /// <summary>
        /// Holds the file/configuration pairs already visited in the current tree walk. Because
        /// every walk clears it first and visits rows in the same depth-first order, the first row
        /// for a pair is the one that is displayed and saved, and later rows for that pair count as
        /// repeats.
        /// </summary>
        private List<CheckData> checkList = new List<CheckData>();
        /// <summary>
        /// Offered in every row's version combo. The leading empty string lets the cell stay blank,
        /// which checkConvertData rejects only for ticked Parasolid rows.
        /// </summary>
        private List<string> paraVersion = new List<string>() {"","8.0","9.0","9.1","10.0","11.0","11.1","12.0","12.1","13.0","14.0",
            "15.0","15.1","16.0","16.1","17.1","18.1","19.1","20.0","21.0","22.0","23.0","24.0","25.0","26.0","27.0"};
        /// <summary>
        /// The leading empty entry means no format chosen; checkConvertData rejects it on ticked
        /// rows.
        /// </summary>
        private List<string> convFormat_2D = new List<string>() {"","DXF","PDF"};
        /// <summary>
        /// Only "Parasolid" unlocks the version cell, in tgv_CompTree_CellValueChanged.
        /// </summary>
        private List<string> convFormat_3D = new List<string>() {"","Parasolid","STEP203","STEP214","IGES","STL"};
        #endregion

        #region publicメンバ変数
        //大本の部品表内容データ
        public ComponentTree.ComponentTree changeAfterCompsInfo;
        //対象が3Dデータか
        public bool is3DModel;
        /// <summary>
        /// Reset by btn_Enter_Click before the check walk and set by checkConvertData when any
        /// row's target cell is "1".
        /// </summary>
        public bool isChecked;
        #endregion

        #region Constものクラス
        /// <summary>
        ///	[Const]データ変換ダイアログコレクション
        /// </summary>
        private const int D_CHANGETARGET_IDX = (0);				//変換対象
        /// <summary>
        /// These indices, together with the target index 0 above, must match the order in which the
        /// designer adds the columns: col_Target, col_Model, col_Format, col_paraVer.
        /// </summary>
        private const int D_MODEL_IDX = (1);						//モデル構成
        private const int D_CHANGEFORMAT_IDX = (2);				//変換形式
        private const int D_PARAVERSION_IDX = (3);				//バージョン
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Needs a list with at least one entry, because entry 0 is read here and becomes the root
        /// row in Frm_convertData_Load.
        /// </summary>
        public Frm_convertData(ComponentTree.ComponentTree _changeAfterCompsInfo)
        {
            InitializeComponent();

            clsSW = new Cls_Sw();
            swApp = (SldWorks)clsSW._swApp;

            changeAfterCompsInfo = _changeAfterCompsInfo;

            // A case-insensitive ".slddrw" extension on entry 0 alone sets 2D mode. Any other
            // extension, including none, sets 3D mode.
            string extention = System.IO.Path.GetExtension(changeAfterCompsInfo[0].pathName);
            if (extention.Equals(".slddrw",StringComparison.OrdinalIgnoreCase))
            {
                is3DModel = false;
            }
            else
            {
                is3DModel = true;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// load時の処理
        /// </summary>
        private void Frm_convertData_Load(object sender, EventArgs e)
        {
            //ノードの作成
            TreeGridNode node = new TreeGridNode();
            tgv_CompTree.Nodes.Add(node);

            //アセンブリのノード名
            DataGridViewComboBoxCell formatCell = (DataGridViewComboBoxCell)node.Cells[D_CHANGEFORMAT_IDX];
            // Drawing rows show the bare component name. Other rows show "name(configuration)",
            // which later walks split at the last "(" to get the pair back.
            if (System.IO.Path.GetExtension(changeAfterCompsInfo[0].pathName).Equals(".slddrw", StringComparison.OrdinalIgnoreCase))
            {
                //流出はファイルのみ
                node.Cells[D_MODEL_IDX].Value = changeAfterCompsInfo[0].compName;
            }
            else
            {
                //ファイル名(コンポーネント名)で表示
                node.Cells[D_MODEL_IDX].Value = changeAfterCompsInfo[0].compName + "(" + changeAfterCompsInfo[0].configration + ")";
            }
            // "0" is the check column's FalseValue, so each row starts unticked.
            node.Cells[D_CHANGETARGET_IDX].Value = "0";
            if (is3DModel)
            {
                // Each row gets its own copy of the format list, chosen by the form-wide mode and
                // not by this row's extension.
                formatCell.Items.AddRange(convFormat_3D.ToArray());
            }
            else
            {
                formatCell.Items.AddRange(convFormat_2D.ToArray());
            }
            DataGridViewComboBoxCell ParaVerCell = (DataGridViewComboBoxCell)node.Cells[D_PARAVERSION_IDX];
            ParaVerCell.Items.AddRange(paraVersion.ToArray());

            // Version starts locked. Only choosing Parasolid in the format cell unlocks it.
            node.Cells[D_PARAVERSION_IDX].ReadOnly = true;


            //ノードの展開
            func_CreateNode(node, 1, 0);
            // func_CreateNode was called with index 1 and level 0, so every later entry deeper
            // than level 0 hangs under this root. The stored settings are shown before repeats are
            // disabled, so repeated rows end up cleared and grey.
            node.Expand();

            //データ情報の表示
            setConvertDataAllNodes(tgv_CompTree.Nodes[0]);

            //選択不可制御
            setEnableAllNodes(tgv_CompTree.Nodes[0]);
        }


        /// <summary>
        /// Reacts only to the format column on data rows; row index -1 is the header. Any
        /// non-Parasolid value locks the version and clears it, so a version chosen earlier does
        /// not stay with another format.
        /// </summary>
        private void tgv_CompTree_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == D_CHANGEFORMAT_IDX && e.RowIndex != -1)
            {
                //データ形式をParasolidに設定した場合は、バージョンを入力可に設定
                if (Cls_Utility.func_ValueToString(tgv_CompTree[D_CHANGEFORMAT_IDX, e.RowIndex].Value).Equals("Parasolid")) 
                {
                    tgv_CompTree[D_PARAVERSION_IDX, e.RowIndex].ReadOnly = false;
                }
                else
                {
                    tgv_CompTree[D_PARAVERSION_IDX, e.RowIndex].ReadOnly = true;
                    tgv_CompTree[D_PARAVERSION_IDX, e.RowIndex].Value = null;
                }
            }
        }
        private void tgv_CompTree_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 選択したのがデータ形式かバージョンのセルだったら F4 キーを送信する（1回クリックでコンボボックスを編集状態にする）
            var _C = (TreeGridView)sender;
            // The grid edits on enter, so the combo is already editing when the cell is entered.
            // F4 then drops its list, and one click is enough to choose.
            if ((_C.Columns[e.ColumnIndex].Name == "col_Format" && _C.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) || (_C.Columns[e.ColumnIndex].Name == "col_paraVer" && _C.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                SendKeys.Send("{F4}");
            }
        }
        /// <summary>
        /// The picker always opens at C:\, whatever the box holds. The read-only box changes only
        /// when the user confirms with OK.
        /// </summary>
        private void btn_ref_3D_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog frmFolder = new FolderBrowserDialog();
            frmFolder.Description = "フォルダを指定してください。";
            frmFolder.SelectedPath = @"C:\";					//初期フォルダの指定
            frmFolder.ShowNewFolderButton = true;		//新規フォルダのボタン
            if (frmFolder.ShowDialog(this) == DialogResult.OK)
            {
                txt_3DdataSavePath.Text = frmFolder.SelectedPath;
            }
        }
        private void btn_ref_2D_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog frmFolder = new FolderBrowserDialog();
            frmFolder.Description = "フォルダを指定してください。";
            frmFolder.SelectedPath = @"C:\";					//初期フォルダの指定
            frmFolder.ShowNewFolderButton = true;		//新規フォルダのボタン
            if (frmFolder.ShowDialog(this) == DialogResult.OK)
            {
                txt_2DdataSavePath.Text = frmFolder.SelectedPath;
            }
        }
        /// <summary>
        /// Close raises FormClosing, so this button also asks for confirmation.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Runs on every close, including the title-bar button; answering No keeps the form open.
        /// btn_Enter_Click detaches this handler before closing after a successful save, so that
        /// close happens without the question.
        /// </summary>
        private void Frm_convertData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Cls_Message.ShowYesNoMessage("確認", "設定が保存されていません。" + Environment.NewLine + "入力値がリセットされますがよろしいですか？") == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Order is: check the folder for the current mode, run the check walk, require at least
        /// one ticked row, then run the save walk. Each early return leaves the form open without
        /// the final message.
        /// </summary>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            bool isSuccess = true;

            string savePath = string.Empty;
            try
            {
                // Only the folder box for the current mode is checked and passed on; the other box
                // is ignored.
                if(is3DModel)
                {
                    //必須チェック
                    if (txt_3DdataSavePath.Text == string.Empty)
                    {
                        Cls_Message.ShowErrorMessage("Error", "「3Dデータ変換先」の指定が空です。");
                        return;
                    }
                    //存在チェック
                    if (!Cls_Utility.func_ExistFolder(txt_3DdataSavePath.Text))
                    {
                        Cls_Message.ShowErrorMessage("Error", "「3Dデータ変換先」に指定したフォルダが存在しません。");
                        return;
                    }
                    savePath = txt_3DdataSavePath.Text;
                }
                else
                {
                    //必須チェック
                    if (txt_2DdataSavePath.Text == string.Empty)
                    {
                        Cls_Message.ShowErrorMessage("Error", "「2Dデータ変換先」の指定が空です。");
                        return;
                    }
                    //存在チェック
                    if (!Cls_Utility.func_ExistFolder(txt_2DdataSavePath.Text))
                    {
                        Cls_Message.ShowErrorMessage("Error", "「2Dデータ変換先」に指定したフォルダが存在しません。");
                        return;
                    }
                    savePath = txt_2DdataSavePath.Text;
                }
                
                //選択されているかチェック
                this.isChecked = false;
                //チェック
                isSuccess = checkConvertDataAllNodes(tgv_CompTree.Nodes[0]);
                // checkConvertData has already shown the reason for the failure.
                if (!isSuccess)
                {
                    return;
                }
                // isChecked was set during the check walk just above.
                if(!this.isChecked)
                {
                    Cls_Message.ShowErrorMessage("Error", "「変換対象」にチェックがありません。");
                    return;
                }

                //受け渡し用のキークラスを保持
                isSuccess = saveConvertDataAllNodes(tgv_CompTree.Nodes[0], savePath);
            }
            catch
            {
                isSuccess = false;
            }

            // The handler is removed before Close so a successful save closes without the
            // unsaved-settings prompt.
            if(isSuccess)
            {
                Cls_Message.ShowOKMessage("データ変換", "データ変換情報の設定を完了しました。");
                this.FormClosing -= new FormClosingEventHandler(this.Frm_convertData_FormClosing);
                this.Close();
            }
            else
            {
                Cls_Message.ShowErrorMessage("データ変換", "データ変換情報の設定に失敗しました。");
            }
        }
        #endregion

        #region imformation
        /// <summary>
        /// モデル構成の表示のために階層化
        /// </summary>
        private int func_CreateNode(TreeGridNode parentNode, int idx, int level)
        {
            // Turns the flat, depth-first list into a tree by comparing each entry's level with
            // the next one, and returns the index of the last entry it used. With levels 0,1,2,2,1
            // at indices 0 to 4, the call (root,1,0) adds entry 1, then recurses and adds 2 and 3
            // under it, returning 3. It then adds 4 under the root, giving root{1{2,3},4}.
            bool endFlag = false;
            // 現在の処理階層
            var levelNow = level;
            int cnt = 0;
            TreeGridNode node = null;
            for (int i = idx; i < changeAfterCompsInfo.Count; i++)
            {
                // モデル数が処理階層より下がった場合、LOOPを抜ける
                if (levelNow >= changeAfterCompsInfo[i].level)
                {
                    // Entry i belongs to an ancestor's level, which happens when a nested call
                    // returns after climbing more than one level. Returning i-1 lets the caller's
                    // loop increment land back on i.
                    cnt = i - 1;
                    endFlag = true;
                    break;
                }

                // モデル数分ノードを作成
                if (i == changeAfterCompsInfo.Count - 1 ||
                    changeAfterCompsInfo[i].level == changeAfterCompsInfo[i + 1].level)
                {
                    // ノードを作成
                    node = setNode(parentNode, i);
                }
                else if (changeAfterCompsInfo[i].level < changeAfterCompsInfo[i + 1].level)
                {
                    // ノードを作成
                    node = setNode(parentNode, i);

                    // 一つ下の階層で作成したノードを指定してノードを作成する
                    cnt = func_CreateNode(node, i + 1, changeAfterCompsInfo[i].level);
                    // Skips the entries the nested call already placed; the loop's i++ moves to
                    // the next unplaced entry.
                    i = cnt;
                }
                else
                {
                    // ノードを作成
                    node = setNode(parentNode, i);
                    // The next entry is shallower, so this is the last sibling at this level.
                    // Returning i lets the caller go on with i+1.
                    cnt = i;
                    endFlag = true;
                    break;
                }
            }
            if (!endFlag)
            {
                // The list ran out inside this level, so the last index used is the final entry.
                cnt = changeAfterCompsInfo.Count - 1;
            }
            return cnt;
        }
        /// <summary>
        /// ノードの作成
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="cmpCnt"></param>
        /// <returns></returns>
        private TreeGridNode setNode(TreeGridNode parentNode, int cmpCnt)
        {
            TreeGridNode node = new TreeGridNode();
            parentNode.Nodes.Add(node);
            DataGridViewComboBoxCell formatCell = (DataGridViewComboBoxCell)node.Cells[D_CHANGEFORMAT_IDX];
            node.Cells[D_CHANGETARGET_IDX].Value = "0";
            // The display form depends on this entry's own extension, but the format list below
            // depends on the form-wide mode.
            if (System.IO.Path.GetExtension(changeAfterCompsInfo[cmpCnt].pathName).Equals(".slddrw", StringComparison.OrdinalIgnoreCase))
            {
                //流出はファイルのみ
                node.Cells[D_MODEL_IDX].Value = changeAfterCompsInfo[cmpCnt].compName;
            }
            else {
                //ファイル名(コンポーネント名)で表示
                node.Cells[D_MODEL_IDX].Value = changeAfterCompsInfo[cmpCnt].compName + "(" + changeAfterCompsInfo[cmpCnt].configration + ")";
            }
            if (is3DModel)
            {
                formatCell.Items.AddRange(convFormat_3D.ToArray());
            }
            else
            {
                formatCell.Items.AddRange(convFormat_2D.ToArray());
            }
            DataGridViewComboBoxCell ParaVerCell = (DataGridViewComboBoxCell)node.Cells[D_PARAVERSION_IDX];
            ParaVerCell.Items.AddRange(paraVersion.ToArray());

            node.Cells[D_PARAVERSION_IDX].ReadOnly = true;

            return node;
        }
        /// <summary>
        /// データが重複している場合の処理
        /// </summary>
        /// <param name="selfNode"></param>
        private void setEnableAllNodes(TreeGridNode selfNode)
        {
            //選択用リストのクリア
            checkList.Clear();
            // The root is handled first and the children after it, in the same depth-first order
            // as the other walks, so "first occurrence" means the same row in each walk.
            setEnableStatus(selfNode);

            if (selfNode.Nodes.Count > 0)
            {
                setEnableAllChildNodes(selfNode);
            }
        }
        private void setEnableAllChildNodes(TreeGridNode selfNode)
        {
            // Pre-order recursion: each node is handled before its own children.
            foreach (TreeGridNode node in selfNode.Nodes)
            {
                setEnableStatus(node);

                if (node.Nodes.Count > 0)
                {
                    setEnableAllChildNodes(node);
                }
            }

            return;
        }
        private void setEnableStatus(TreeGridNode node)
        {
            var fileName  = string.Empty;
            var configurationName = string.Empty;
            //コンポーネントの場合
            if (Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).IndexOf("(") != -1)
            {
                // Splits at the last "(" and takes the configuration between it and the last ")".
                // For example, "Base(Default)" gives "Base" and "Default". Rows without "(" keep
                // configurationName as string.Empty.
                fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(0, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("("));
                configurationName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") + 1, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf(")") - Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") - 1);
            }
            else
            {
                fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value);
            }

            //選択されていたら
            if (checkList.FindIndex(a => a.fileName.Equals(fileName) && a.configurationName.Equals(configurationName)) != -1) 
            {
                // A repeated pair is unticked, its format and version are cleared, and the row is
                // greyed and made read-only, so only its first row can be edited.
                node.Cells[D_CHANGETARGET_IDX].Value = "0";
                node.Cells[D_CHANGEFORMAT_IDX].Value = string.Empty;
                node.Cells[D_PARAVERSION_IDX].Value = string.Empty;

                node.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                node.ReadOnly = true;
            }
            else
            {
                //選択していなかったら
                CheckData data = new CheckData();
                data.fileName = fileName;
                data.configurationName = configurationName;
                checkList.Add(data);
            }
        }
        /// <summary>
        //	全てのノードの値の検証
        /// </summary>
        private bool checkConvertDataAllNodes(TreeGridNode selfNode)
        {
            bool isSuccess = true;
            //選択用リストのクリア
            checkList.Clear();

            // Stops at the first row that fails. checkConvertData has already shown that row's
            // message.
            isSuccess = checkConvertData(selfNode);

            if (selfNode.Nodes.Count > 0)
            {
                if (isSuccess)
                {
                    isSuccess = checkConvertDataAllChildNodes(selfNode);
                }
            }

            return isSuccess;
        }
        private bool checkConvertDataAllChildNodes(TreeGridNode selfNode)
        {
            bool isSuccess = true;
            // Depth-first with an early exit, so later rows are not checked after a failure.
            foreach (TreeGridNode node in selfNode.Nodes)
            {
                isSuccess = checkConvertData(node);
                if (!isSuccess)
                {
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    isSuccess = checkConvertDataAllChildNodes(node);
                    if (!isSuccess)
                    {
                        break;
                    }
                }
            }

            return isSuccess;
        }

        private bool checkConvertData(TreeGridNode node)
        {
            bool isSuccess = true;

            try
            {
                // "1" is the check column's TrueValue. Unticked rows pass whatever they hold.
                if (((string)node.Cells[D_CHANGETARGET_IDX].Value) == "1")
                {
                    //チェックフラグを立てる
                    this.isChecked = true;
                    //「変換対象」が「1」であれば必須チェック
                    if (Cls_Utility.func_ValueToString(node.Cells[D_CHANGEFORMAT_IDX].Value) == null || Cls_Utility.func_ValueToString(node.Cells[D_CHANGEFORMAT_IDX].Value) == string.Empty)
                    {
                        Cls_Message.ShowErrorMessage("Error", "変換対象としている行に変換形式の指定がありません。");
                        return false;
                    }
                    // The version is required only when the format is Parasolid.
                    if (Cls_Utility.func_ValueToString(node.Cells[D_CHANGEFORMAT_IDX].Value).Equals("Parasolid"))
                    {
                        if (Cls_Utility.func_ValueToString(node.Cells[D_PARAVERSION_IDX].Value) == null || Cls_Utility.func_ValueToString(node.Cells[D_PARAVERSION_IDX].Value) == string.Empty)
                        {
                            Cls_Message.ShowErrorMessage("Error", "変換対象としている行にバージョンの指定がありません。");
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // An exception here is reported to the caller as false, the same as a failed
                // check.
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        //	データ変換情報を保持
        /// </summary>
        private bool saveConvertDataAllNodes(TreeGridNode selfNode , string savePath)
        {
            bool isSuccess = true;
            //選択用リストのクリア
            checkList.Clear();

            // checkList is cleared first so this walk records pairs from scratch and writes only
            // the first row for each pair.
            isSuccess = saveConvertData(selfNode , savePath);

            if (selfNode.Nodes.Count > 0)
            {
                if (isSuccess)
                {
                    isSuccess = saveConvertDataAllChildNodes(selfNode , savePath);
                }
            }

            return isSuccess;
        }
        private bool saveConvertDataAllChildNodes(TreeGridNode selfNode , string savePath)
        {
            bool isSuccess = true;
            // Same depth-first order as the display walk, which lets stored settings map back to
            // the same rows on the next open.
            foreach (TreeGridNode node in selfNode.Nodes)
            {
                isSuccess = saveConvertData(node , savePath);
                if (!isSuccess)
                {
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    isSuccess = saveConvertDataAllChildNodes(node , savePath);
                    if (!isSuccess)
                    {
                        break;
                    }
                }
            }

            return isSuccess;
        }

        private bool saveConvertData(TreeGridNode node , string savePath)
        {
            bool isSuccess = true;

            try
            {
                var fileName = string.Empty;
                var configurationName = string.Empty;
                //コンポーネントの場合
                if (Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).IndexOf("(") != -1)
                {
                    fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(0, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("("));
                    configurationName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") + 1, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf(")") - Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") - 1);
                }
                else
                {
                    fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value);
                }

                //選択していなかったら
                if (checkList.FindIndex(a => a.fileName.Equals(fileName) && a.configurationName.Equals(configurationName)) == -1)
                {
                    // FindIndex returns the first list entry with this name and configuration, so
                    // only that entry receives the settings.
                    var targetCompIndex = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(fileName) && a.configration.Equals(configurationName));
                    if (targetCompIndex != -1)
                    {
                        // "0" means not ticked. Any other value saves the flag as true.
                        if (((string)node.Cells[D_CHANGETARGET_IDX].Value) == "0")
                        {
                            changeAfterCompsInfo[targetCompIndex].convertInfo.convFlg = false;
                        }
                        else
                        {
                            changeAfterCompsInfo[targetCompIndex].convertInfo.convFlg = true;
                        }

                        // Every first-occurrence row that matches an entry gets the folder, even
                        // if it is not ticked. setConvertData relies on this path to tell that
                        // settings exist.
                        changeAfterCompsInfo[targetCompIndex].convertInfo.convertPath = savePath;
                        changeAfterCompsInfo[targetCompIndex].convertInfo.outputFormat = Cls_Utility.func_ValueToString(node.Cells[D_CHANGEFORMAT_IDX].Value);
                        changeAfterCompsInfo[targetCompIndex].convertInfo.paraVer = Cls_Utility.func_ValueToString(node.Cells[D_PARAVERSION_IDX].Value);
                    }

                    //選択されていなかったら
                    CheckData data = new CheckData();
                    data.fileName = fileName;
                    data.configurationName = configurationName;
                    checkList.Add(data);
                }
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }
        /// <summary>
        /// 保持済みのデータ変換情報の表示
        /// </summary>
        /// <param name="selfNode"></param>
        private void setConvertDataAllNodes(TreeGridNode selfNode)
        {
            //選択用リストのクリア
            checkList.Clear();

            // Runs before setEnableAllNodes, so repeated rows may be filled here and are then
            // cleared there.
            setConvertData(selfNode);

            if (selfNode.Nodes.Count > 0)
            {
                setConvertDataAllChildNodes(selfNode);
            }
        }
        private void setConvertDataAllChildNodes(TreeGridNode selfNode)
        {
            foreach (TreeGridNode node in selfNode.Nodes)
            {
                setConvertData(node);

                if (node.Nodes.Count > 0)
                {
                    setConvertDataAllChildNodes(node);
                }
            }

            return;
        }
        private void setConvertData(TreeGridNode node)
        {
            var fileName  = string.Empty;
            var configurationName = string.Empty;
            //コンポーネントの場合
            if (Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).IndexOf("(") != -1)
            {
                fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(0, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("("));
                configurationName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).Substring(Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") + 1, Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf(")") - Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value).LastIndexOf("(") - 1);
            }
            else
            {
                fileName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value);
            }

            //選択していなかったら
            if (checkList.FindIndex(a => a.fileName.Equals(fileName) && a.configurationName.Equals(configurationName)) == -1)
            {
                var targetCompIndex = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(fileName) && a.configration.Equals(configurationName));
                if (targetCompIndex != -1)
                {
                    //パスが入っていたらデータが存在している
                    if (changeAfterCompsInfo[targetCompIndex].convertInfo.convertPath != string.Empty)
                    {
                        if (is3DModel)
                        {
                            // Fills the box for the current mode. If several entries carry a path,
                            // the last one visited wins.
                            txt_3DdataSavePath.Text = changeAfterCompsInfo[targetCompIndex].convertInfo.convertPath;
                        }
                        else
                        {
                            txt_2DdataSavePath.Text = changeAfterCompsInfo[targetCompIndex].convertInfo.convertPath;
                        }

                        if (!changeAfterCompsInfo[targetCompIndex].convertInfo.convFlg)
                        {
                            node.Cells[D_CHANGETARGET_IDX].Value = "0";
                        }
                        else
                        {
                            node.Cells[D_CHANGETARGET_IDX].Value = "1";
                        }
                        // Setting the format here raises CellValueChanged like a user edit would.
                        node.Cells[D_CHANGEFORMAT_IDX].Value = changeAfterCompsInfo[targetCompIndex].convertInfo.outputFormat;
                        // The stored version is written after the format, so it is set once the
                        // format has been restored.
                        node.Cells[D_PARAVERSION_IDX].Value = changeAfterCompsInfo[targetCompIndex].convertInfo.paraVer;
                    }
                }

                //選択されていなかったら
                CheckData data = new CheckData();
                data.fileName = fileName;
                data.configurationName = configurationName;
                checkList.Add(data);
            }
        }
        #endregion

        /// <summary>
        /// The key for checkList. Both parts are compared with string Equals, which is
        /// case-sensitive.
        /// </summary>
        private class CheckData
        {
            public string fileName { get; set; }
            public string configurationName { get; set; }
        }
    }
}
