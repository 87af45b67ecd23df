/*
 * Shows a component assembly as a tree of suppress and display checkboxes, and writes the user's
 * choices back into the component list it was given. Load rebuilds the hierarchy from the flat,
 * level-numbered list, then fills each row's checkboxes from the stored status. Clicking a
 * checkbox flips it and pushes the change to descendants and, where needed, to ancestors. On
 * confirm, a pre-order walk copies each row back to the list entry at the same index. This relies
 * on the tree having been built in list order, with nodeCount as the counter both walks share.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using ComponentTree;
using AdvancedDataGridView;
using TemplateDesign.Common;

namespace TemplateDesign.ChangeStatus
{
    public partial class Frm_changeStatus : Form
    {
        SldWorks swApp;
        Cls_Sw clsSW;
        /// <summary>
        /// Flat list in depth-first order: index 0 is the top assembly, and each entry's level
        /// gives its depth. Status edits are written into its entries.
        /// </summary>
        public ComponentTree.ComponentTree changeAfterCompsInfo;
        /// <summary>
        /// Set to true only after a successful save from the confirm button; it stays false when
        /// the form is closed any other way.
        /// </summary>
        public bool isSetting;
        /// <summary>
        /// Blocks the click handler until Load has built and filled the tree.
        /// </summary>
        bool isfirst = true;
        /// <summary>
        /// Running list index shared by the save and fill walks. Each walk resets it to 0 for the
        /// root and increments it before each child row.
        /// </summary>
        int nodeCount;

        /// <summary>
        /// ツリー表の列インデックス
        /// </summary>
        private const int D_MODEL_IDX = 0;
        /// <summary>
        /// These indexes follow the column order fileName, suprression, Display added in
        /// InitializeComponent, so reordering the columns means updating them.
        /// </summary>
        private const int D_SUPPRESS_IDX = 1;
        private const int D_DISP_IDX = 2;

        public Frm_changeStatus(ComponentTree.ComponentTree comps)
        {
            InitializeComponent();

            clsSW = new Cls_Sw();
            swApp = (SldWorks)clsSW._swApp;
            // Kept as given; saveStatusData writes into its entries, which the caller can read
            // after the form closes.
            this.changeAfterCompsInfo = comps;
        }

        private void Frm_changeStatus_Load(object sender, EventArgs e)
        {

            TreeGridNode rootNode = new TreeGridNode();
            tgv_CompTree.Nodes.Add(rootNode);
            // The root row comes from entry 0, labelled as the name followed by the configuration
            // in parentheses; func_CreateNode uses the same label format.
            rootNode.Cells[D_MODEL_IDX].Value = this.changeAfterCompsInfo[0].compName + "(" + this.changeAfterCompsInfo[0].configration + ")";
            // These defaults (not suppressed, displayed) are overwritten by setStatusDataAllNodes
            // below.
            rootNode.Cells[D_SUPPRESS_IDX].Value = "0";
            rootNode.Cells[D_DISP_IDX].Value = "1";

            // Children start at entry 1 under a parent level of 0, so an entry of level 0 or lower
            // ends the walk and does not appear.
            this.func_CreateNode(rootNode, 1, 0);

            rootNode.Expand();
            // Must follow tree construction, since it maps rows to list entries by pre-order
            // position.
            this.setStatusDataAllNodes(this.tgv_CompTree.Nodes[0]);
            // From here on, clicks on checkbox cells are handled.
            isfirst = false;
        }

        private void btn_Enter_Click(object sender, EventArgs e)
        {
            bool isTrue = true;


            try
            {
                // Any exception during the save lands in the catch. Entries written before the
                // failure keep their new values, and the form stays open.
                this.saveStatusDataAllNodes(this.tgv_CompTree.Nodes[0]);//モデルステータス情報格納
            }
            catch
            {
                isTrue = false;
                Cls_Message.ShowErrorMessage("ステータス変更", "ステータス情報の設定に失敗しました。");
            }

            if (isTrue)
            {
                this.isSetting = true;
                Cls_Message.ShowOKMessage("ステータス変更", "ステータス情報の設定を完了しました。");
                // Unhooking the closing handler skips the unsaved-changes prompt, which no longer
                // applies after saving.
                this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.Frm_changeStatus_FormClosing);
                this.Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing goes through Frm_changeStatus_FormClosing, which asks for confirmation and
            // may cancel.
            this.Close();
        }

        private void Frm_changeStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any cell still being edited before the prompt.
            this.tgv_CompTree.EndEdit();
            if(Cls_Message.ShowYesNoMessage("確認", "設定が保存されていません。" + System.Environment.NewLine + "入力値がリセットされますがよろしいですか？") == DialogResult.No)
            {
                // Answering No keeps the form open. Yes closes it without touching the list
                // entries and leaves isSetting false.
                e.Cancel = true;
            }
        }

        private void tgv_CompTree_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the model-name column, header clicks (row -1) and any click made before Load
            // finishes.
            if(!isfirst && e.ColumnIndex != 0 && e.RowIndex >= 0)
            {
                TreeGridNode targetNode = this.tgv_CompTree.GetNodeForRow(e.RowIndex);
                // The handler flips the value itself from the stored string; a cell holding
                // anything other than "0" counts as checked, so it becomes unchecked.
                bool check = this.func_GetNodeCheck(targetNode, e.ColumnIndex) == false ? true : false;
                this.func_SetNodeCheck(targetNode, e.ColumnIndex, check);
                this.func_ReflectCheckAllNodes(targetNode, e.ColumnIndex, check);
            }
        }

        #region ツリー生成

        /// <summary>
        /// 表示ツリー生成メソッド(再起)
        /// </summary>
        /// <param name="parentNode">親ノード</param>
        /// <param name="idx">開始リストインデックス</param>
        /// <param name="level">親ノードのレベル</param>
        /// <returns>作成した枝ツリーの一番最後のリストインデックス</returns>
        private int func_CreateNode(TreeGridNode parentNode, int idx , int level)
        {
            // Walks entries from idx, adding each one under parentNode while entries stay deeper
            // than level, and returns the last index consumed so the caller resumes after it.
            // Example with levels 0,1,2,1: entry 1 is added under the root, and recursion adds
            // entry 2 under it and returns 2 because entry 3 is shallower. The outer loop then
            // adds entry 3 under the root and returns 3.
            bool addfinish = false;
            int nowLevel = level;
            int ret = 0;
            TreeGridNode setNode = null;

            //内部データ作成数分回す
            for (int i = idx; i < this.changeAfterCompsInfo.Count; i++)
            {
                //指定のノードレベルより低い -> どこかで子ノードを抜けた
                if (nowLevel >= this.changeAfterCompsInfo[i].level)
                {
                    //一つ前のリストCompInfoインデックスを保存
                    ret = i - 1;
                    // An entry that is not deeper than this level belongs to an ancestor;
                    // returning i - 1 lets that ancestor's loop resume at i.
                    addfinish = true;
                    break;
                }
                //最後のリスト
                else if (i == this.changeAfterCompsInfo.Count - 1)
                {
                    // The last entry has no successor to compare with. The loop then ends with
                    // addfinish false, so ret becomes Count - 1.
                    setNode = new TreeGridNode();

                    parentNode.Nodes.Add(setNode);
                    setNode.Cells[D_MODEL_IDX].Value = this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")";
                    setNode.Cells[D_SUPPRESS_IDX].Value = "0";
                    setNode.Cells[D_DISP_IDX].Value = "1";
                }
                //次のデータとレベルが同じ
                else if (this.changeAfterCompsInfo[i].level == this.changeAfterCompsInfo[i + 1].level)
                {
                    setNode = new TreeGridNode();

                    parentNode.Nodes.Add(setNode);
                    setNode.Cells[D_MODEL_IDX].Value = this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")";
                    setNode.Cells[D_SUPPRESS_IDX].Value = "0";
                    setNode.Cells[D_DISP_IDX].Value = "1";
                }
                //次のデータが子ノードレベルの時
                else if (this.changeAfterCompsInfo[i].level < this.changeAfterCompsInfo[i + 1].level)
                {
                    setNode = new TreeGridNode();

                    parentNode.Nodes.Add(setNode);
                    setNode.Cells[D_MODEL_IDX].Value = this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")";
                    setNode.Cells[D_SUPPRESS_IDX].Value = "0";
                    setNode.Cells[D_DISP_IDX].Value = "1";

                    //自身のコンポーネントのレベルを引数に再起する
                    ret = this.func_CreateNode(setNode, i + 1, this.changeAfterCompsInfo[i].level);

                    // Jumps past the subtree the recursion consumed; the loop's i++ then moves to
                    // the first entry after it.
                    i = ret;
                }
                else
                {
                    // The next entry is shallower, so this is the last child here. Returning i
                    // hands control back up, and each ancestor loop checks entry i + 1 against its
                    // own level, which also handles a drop of several levels.
                    setNode = new TreeGridNode();

                    parentNode.Nodes.Add(setNode);
                    setNode.Cells[D_MODEL_IDX].Value = this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")";
                    setNode.Cells[D_SUPPRESS_IDX].Value = "0";
                    setNode.Cells[D_DISP_IDX].Value = "1";

                    ret = i;

                    addfinish = true;
                    break;
                }
            }

            if(!addfinish)
            {
                // Reached when the loop ran out of entries, including a one-entry list where idx
                // is already past the end, giving ret 0.
                ret = this.changeAfterCompsInfo.Count - 1;
            }

            return ret;
        }
        #endregion

        #region 選択、チェック表示処理
        private bool func_GetNodeCheck(TreeGridNode node, int colIdx)
        {
            // Values are the strings "0" and "1", matching the columns' FalseValue and TrueValue;
            // null or any other value reads as checked.
            if((string)node.Cells[colIdx].Value == "0")
                return this.func_ChangeChBoxData("0");
                
            return this.func_ChangeChBoxData("1");
        }

        private void func_SetNodeCheck(TreeGridNode node, int colIdx, bool check)
        {
            node.Cells[colIdx].Value = this.func_ChangeChBoxData(check);
        }

        /// <summary>
        /// These overloads convert between bool and the column's string values; only "1" maps to
        /// true.
        /// </summary>
        private string func_ChangeChBoxData(bool check)
        {
            return check == false ? "0" : "1";
        }

        private bool func_ChangeChBoxData(string check)
        {
            return check == "1" ? true : false;
        }

        /// <summary>
        /// Descendants always take the new value. Ancestors change only when a row is displayed or
        /// unsuppressed, so a visible or active row never sits under a hidden or suppressed parent.
        /// Hiding or suppressing a row leaves its ancestors as they are.
        /// </summary>
        private void func_ReflectCheckAllNodes(TreeGridNode selfNode , int colIdx , bool check)
        {
            //子ノードのチェック
            if(selfNode.Nodes.Count > 0)
            {
                this.func_CheckChildNodes(selfNode, colIdx, check);
            }


            //自身をチェックしたとき
            if (colIdx == D_DISP_IDX)
            {
                if (check == true)
                {
                        //親ノードのチェック
                        this.func_CheckParentNodes(selfNode, colIdx, check);
                }
            }
            else if (colIdx == D_SUPPRESS_IDX)
            {
                if (check == false)
                {
                        //親ノードのチェック
                        this.func_CheckParentNodes(selfNode, colIdx, check);
                }
            }
        }

        /// <summary>
        /// 親ノードを辿ってチェック
        /// </summary>
        /// <param name="selfNode"></param>
        /// <param name="check"></param>
        private void func_CheckParentNodes(TreeGridNode selfNode, int colIdx, bool check)
        {
            // Climbs until Parent is null. Rows that already hold the value are left alone, but
            // the climb continues past them.
            TreeGridNode targetNode = selfNode.Parent;
            if (targetNode != null)
            {
                if (this.func_GetNodeCheck(targetNode, colIdx) != check)
                {
                    this.func_SetNodeCheck(targetNode, colIdx, check);
                }
                this.func_CheckParentNodes(targetNode, colIdx, check);
            }
        }


        /// <summary>
        /// 子ノードを辿ってチェック
        /// </summary>
        /// <param name="selfNode"></param>
        /// <param name="check"></param>
        private void func_CheckChildNodes(TreeGridNode selfNode, int colIdx,  bool check)
        {
            // Sets every descendant depth-first, whatever its current value.
            foreach (TreeGridNode childNode in selfNode.Nodes)
            {
                this.func_SetNodeCheck(childNode, colIdx, check);

                if (childNode.Nodes.Count > 0)
                {
                    this.func_CheckChildNodes(childNode, colIdx, check);
                }
            }   
        }
        #endregion

        #region ステータス情報データ格納処理

        private void saveStatusDataAllNodes(TreeGridNode selfNode)
        {
            // The root maps to entry 0, and each child then takes the next index in pre-order,
            // matching the order in which func_CreateNode consumed the list.
            this.nodeCount = 0;

            this.saveStatusData(selfNode);//TopAssyノード情報格納

            if (selfNode.Nodes.Count > 0)//子ノード情報格納
            {
                this.saveStatusDataAllChildNodes(selfNode);
            }
        }

        private void saveStatusDataAllChildNodes(TreeGridNode selfNode)
        {
            foreach (TreeGridNode childNode in selfNode.Nodes)
            {
                this.nodeCount++;

                this.saveStatusData(childNode);

                if (childNode.Nodes.Count > 0)
                {
                    this.saveStatusDataAllChildNodes(childNode);
                }
            }
        }

        private void saveStatusData(TreeGridNode node)
        {
            // A checked suppress cell ("1") sets isSuppres; anything else clears it.
            if((string)node.Cells[D_SUPPRESS_IDX].Value == "1")
            {
                this.changeAfterCompsInfo[this.nodeCount].statusInfo.isSuppres = true;
            }
            else
            {
                this.changeAfterCompsInfo[this.nodeCount].statusInfo.isSuppres = false;
            }

            // Display maps inversely: a checked display cell stores isHidden as false.
            if((string)node.Cells[D_DISP_IDX].Value == "1")
            {
                this.changeAfterCompsInfo[this.nodeCount].statusInfo.isHidden = false;
            }
            else
            {
                this.changeAfterCompsInfo[this.nodeCount].statusInfo.isHidden = true;
            }

        }

        private void setStatusDataAllNodes(TreeGridNode selfNode)
        {
            // Uses the same pre-order counting as the save walk, so row n reads entry n.
            this.nodeCount = 0;

            this.setChangeAfterCompsData(selfNode , this.nodeCount);

            if (selfNode.Nodes.Count > 0)
            {
                this.setStatusDataAllChildNodes(selfNode);
            }
        }

        private void setStatusDataAllChildNodes(TreeGridNode selfNode)
        {
            foreach (TreeGridNode childNode in selfNode.Nodes)
            {
                this.nodeCount++;
                this.setChangeAfterCompsData(childNode, this.nodeCount);

                if (childNode.Nodes.Count > 0)
                {
                    this.setStatusDataAllChildNodes(childNode);
                }
            }
        }

        /// <summary>
        /// Reverse of saveStatusData: isSuppres true gives suppress "1", and isHidden false gives
        /// display "1". The parameter shadows the nodeCount field.
        /// </summary>
        private void setChangeAfterCompsData(TreeGridNode node, int nodeCount)
        {
            if (this.changeAfterCompsInfo[nodeCount].statusInfo.isSuppres == true)
            {
                node.Cells[D_SUPPRESS_IDX].Value = "1";
            }
            else
            {
                node.Cells[D_SUPPRESS_IDX].Value = "0";
            }

            if (this.changeAfterCompsInfo[nodeCount].statusInfo.isHidden == false)
            {
                node.Cells[D_DISP_IDX].Value = "1";
            }
            else
            {
                node.Cells[D_DISP_IDX].Value = "0";
            }
        }

        #endregion
    }

}
