/*
 * Lets the user review and change custom properties of the components listed in the shared
 * ComponentTree passed in by the caller. The list is flat and ordered by level, and
 * func_CreateNode rebuilds it as a tree whose node texts have the form "name(config)". Selecting a
 * node opens or finds the SolidWorks model and reads its model ID. The grid then shows only the
 * properties that the XML definition file lists for that ID. Edits are checked in CellEndEdit and
 * held per model path and label in propSettingList, and the 設定完了 button merges them into the
 * shared tree's propList. Import reads Excel rows and replays each one through the same
 * select-node and edit-cell path, so it needs AfterSelect, CellEnter and CellEndEdit to keep
 * working together.
 */
namespace TemplateDesign.ChangeProperty
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using SolidWorks.Interop.sldworks;

    using TemplateDesign.Common;

    public partial class Frm_changeProperty : Form
    {
        /// <summary>
        /// プロパティ名：モデルID
        /// </summary>
        private const string P_PROPERTY_NAME_MODEL_ID = "PropertyDefModelId";

        /// <summary>
        /// プロパティのタイプ：テキスト
        /// </summary>
        private const string PROPERTY_TYPE_NAME_TEXT = "ﾃｷｽﾄ";

        /// <summary>
        /// プロパティのタイプ：日付
        /// </summary>
        private const string PROPERTY_TYPE_NAME_DATE = "日付";

        /// <summary>
        /// プロパティのタイプ：数字
        /// </summary>
        private const string PROPERTY_TYPE_NAME_NUM = "数字";

        /// <summary>
        /// プロパティのタイプ：はい/いいえ
        /// </summary>
        private const string PROPERTY_TYPE_NAME_YESNO = "はい/いいえ";

        /// <summary>
        /// SolidWorksクラスを格納
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>
        /// Wrapper whose _swApp gives the SolidWorks application object, and whose open, close and
        /// property-reading helpers are used by AfterSelect.
        /// </summary>
        private TemplateDesign.Common.Cls_Sw clsSW;

        /// <summary>
        /// 設定ファイル操作クラス
        /// </summary>
        private Cls_IniInfo clsIniInfo;

        /// <summary>
        /// 定義ファイル情報クラス
        /// </summary>
        private XmlDefinitionFileInfo propDefinition;

        /// <summary>
        /// モデルID紐づけの定義
        /// </summary>
        private XmlDefinitionFileInfo.Model propDefInfo;

        /// <summary>
        /// プロパティ保存用クラス
        /// </summary>
        private List<PropertySettingData> propSettingList;

        /// <summary>
        /// 現在のセルの値を保持
        /// </summary>
        private string cellValue;

        /// <summary>
        /// 置換後モデルの情報一覧
        /// </summary>
        public ComponentTree.ComponentTree changeAfterCompsInfo;

        /// <summary>
        /// 選択したノードのパス
        /// </summary>
        private string selectedModelPath;

        /// <summary>
        /// エラーになった行数カウンタ
        /// </summary>
        private int errRowCount;

        /// <summary>
        /// インポート動作中フラグ
        /// </summary>
        private bool importRunning;

        /// <summary>
        /// すべてのモデルのプロパティを取得できたかどうかのフラグ
        /// </summary>
        private bool getAllModel;

        /// <summary>
        /// プロパティ保存用クラス
        /// </summary>
        public class PropertySettingData
        {
            /// <summary>
            ///モデルのパス
            /// </summary>
            public string modelFullPath { get; set; }

            /// <summary>
            /// モデルID
            /// </summary>
            public string model_ID { get; set; }

            /// <summary>
            /// コンフィギュレーション毎の入力値
            /// </summary>
            public List<withConfigrationData> inputSaveList = new List<withConfigrationData>();
        }

        /// <summary>
        /// プロパティ保存用クラス
        /// </summary>
        public class withConfigrationData
        {
            /// <summary>
            /// コンフィギュレーションの名前
            /// </summary>
            public string configName { get; set; }

            /// <summary>
            /// 変更プロパティ名
            /// </summary>
            public List<string> changePropNameList = new List<string>();

            /// <summary>
            /// 変更プロパティ値
            /// </summary>
            public List<string> changePropValueList = new List<string>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="comps"></param>
        /// <param name="_clsIniInfo"></param>
        public Frm_changeProperty(ComponentTree.ComponentTree comps, Cls_IniInfo _clsIniInfo)
        {
            // Starts empty; AfterSelect adds one entry per model path the first time that model is
            // read successfully.
            propSettingList = new List<PropertySettingData>();

            this.InitializeComponent();

            this.clsSW = new Cls_Sw();

            // The cast lets AfterSelect call GetOpenDocumentByName directly to reuse a document
            // that is already open.
            this.swApp = (SolidWorks.Interop.sldworks.SldWorks)this.clsSW._swApp;

            // btn_Enter_Click writes confirmed edits into the propList of this object's elements,
            // and the field is public so the caller can read the result.
            this.changeAfterCompsInfo = comps;

            this.clsIniInfo = _clsIniInfo;
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_changeProperty_Load(object sender, EventArgs e)
        {
            // The default path is built from the ini folder plus a fixed file name; btn_Ref_Click
            // can replace it, and it is read again on every selection.
            this.txt_DefFilePath.Text = Path.Combine(this.clsIniInfo._PropertyDefFilePath, "PropertyDefinitionFile.xml");

            ////構成部品ツリーの作成
            TreeNode rootNode = new TreeNode(this.changeAfterCompsInfo[0].compName + "(" + this.changeAfterCompsInfo[0].configration + ")");
            // Element 0 is the root and gets the same "name(config)" text format that AfterSelect
            // and JudgeNode later take apart at the parentheses.
            this.trv_CompTree.Nodes.Add(rootNode);

            // Building starts at element 1 with parent level 0, so every other element is expected
            // to have a level greater than 0 to be placed under the root.
            this.func_CreateNode(rootNode, 1, 0);

            rootNode.ExpandAll();
        }

        /// <summary>
        /// ｺﾝﾎﾟｰﾈﾝﾄﾂﾘｰ選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trv_CompTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Cleared first so that every early return below leaves an empty grid and an empty
            // path; ImportCurrentNode checks this path to skip models that could not be read.
            this.selectedModelPath = string.Empty;
            this.dgv_PropertyList.Rows.Clear();

            ////定義ファイルのチェック
            if (this.txt_DefFilePath.Text == string.Empty)
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが指定されていません。");
                return;
            }

            // The definition file must exist before any model is opened, because the rows shown
            // depend on it.
            if (!File.Exists(this.txt_DefFilePath.Text))
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが存在しません。");
                return;
            }

            ////コンフィギュレーションの取得
            string tmpStr = this.trv_CompTree.SelectedNode.Text.Substring(this.trv_CompTree.SelectedNode.Text.LastIndexOf("(") + 1, this.trv_CompTree.SelectedNode.Text.LastIndexOf(")") - this.trv_CompTree.SelectedNode.Text.LastIndexOf("(") - 1);
            // The configuration is the text between the last "(" and the last ")", so
            // "Bracket(Config1)" gives "Config1". The two default names are turned into an empty
            // string, and that empty string is what func_OpenDoc receives as the configuration.
            string selectedCompConfig = string.Empty;

            if ((!tmpStr.Equals("ﾃﾞﾌｫﾙﾄ")) && (!tmpStr.Equals("default", StringComparison.OrdinalIgnoreCase)))
            {
                selectedCompConfig = tmpStr;
            }

            // The component is found by the text before the last "(", compared without case, and
            // the first match wins when several elements share a name. This index is used for the
            // rest of the method.
            int idx = this.changeAfterCompsInfo.FindIndex(a => a.compName.Equals(this.trv_CompTree.SelectedNode.Text.Substring(0, this.trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase));

            ////モデルのオープン
            ModelDoc2 doc = null;
            // Records whether this call opened the model, so that only documents opened here are
            // closed again after reading.
            bool openedHere = false;

            if (idx != -1)
            {
                // A document already open in SolidWorks is reused, and nothing is closed for it
                // later.
                doc = this.swApp.GetOpenDocumentByName(this.changeAfterCompsInfo[idx].pathName);
                if (doc != null)
                {
                    this.selectedModelPath = doc.GetPathName();
                }
            }

            if (doc == null)
            {
                // When idx is -1 no open is tried and doc stays null, so the code after this block
                // always has a valid idx.
                doc = idx == -1 ? null : this.clsSW.func_OpenDoc(this.changeAfterCompsInfo[idx].pathName, selectedCompConfig, false);
                if (doc == null)
                {
                    // During import the message boxes are suppressed so that one bad model does
                    // not stop every row; getAllModel instead records the failure for the summary
                    // in btn_Import_Click.
                    if (!this.importRunning)
                    {
                        Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                    }

                    this.getAllModel = false;
                    return;
                }
                else
                {
                    this.selectedModelPath = doc.GetPathName();
                    openedHere = true;
                }
            }

            // Read-only models are refused, so their values cannot be edited or registered.
            if (doc.IsOpenedReadOnly())
            {
                if (!this.importRunning)
                {
                    Cls_Message.ShowErrorMessage("Error", "モデルが読み取り専用です。");
                }

                this.getAllModel = false;
                return;
            }

            ////モデルIDの取得
            string updateModelID = this.clsSW.func_GetPropertyValueByName(doc, string.Empty, P_PROPERTY_NAME_MODEL_ID);

            // The model ID is the file-level property (empty configuration name) named by
            // P_PROPERTY_NAME_MODEL_ID; a model without it shows nothing.
            if (updateModelID == string.Empty)
            {
                if (!this.importRunning)
                {
                    Cls_Message.ShowErrorMessage("Error", "モデルIDが設定されていません。");
                }

                this.getAllModel = false;
                return;
            }

            ////プロパティ定義ﾌｧｲﾙの読込
            this.propDefinition = new XmlDefinitionFileInfo();
            // The definition is loaded fresh on every selection, so a file chosen with
            // btn_Ref_Click takes effect at the next node click.
            this.propDefinition = XmlDefinitionFileInfo.Load(this.txt_DefFilePath.Text);

            // May be null when the ID has no entry in the definition; then no rows are added, but
            // the model is still registered below.
            this.propDefInfo = this.propDefinition.GetDefByModelId(updateModelID);

            ////プロパティ情報の取得
            List<string> addConfigList = new List<string>();

            ////全ｺﾝﾌｨｷﾞｭﾚｰｼｮﾝ共通プロパティ
            List<string> propName = new List<string>();
            List<string> propValue = new List<string>();
            List<string> propEvalValue = new List<string>();

            // File-level properties come first; if reading fails the method returns before the
            // grid rows or the settings entry are created.
            if (!this.clsSW.func_GetPropertyValue(doc, string.Empty, ref propName, ref propValue, ref propEvalValue))
            {
                if (!this.importRunning)
                {
                    Cls_Message.ShowErrorMessage("Error", "プロパティ情報が取得できませんでした。");
                }

                return;
            }

            ////ユーザ定義プロパティ
            if (this.propDefInfo != null)
            {
                for (int i = 0; i < propName.Count; i++)
                {
                    // Only names listed under the type "ユーザ定義" in the definition become rows;
                    // their 適用先 column holds the label "ユーザ定義" rather than a configuration name.
                    int typeIdx = this.propDefInfo.Types.FindIndex(a => a.PropertyType.Equals("ユーザ定義", StringComparison.OrdinalIgnoreCase));

                    if (typeIdx != -1 && this.propDefInfo.Types[typeIdx].Properties.FindIndex(a => a.PropertyName.Equals(propName[i])) != -1)
                    {
                        this.dgv_PropertyList.Rows.Add(propName[i], this.clsSW.func_GetPropertyType(doc, string.Empty, propName[i]), propValue[i], "ユーザ定義");

                        // addConfigList gathers each distinct 適用先 label once, and each label later
                        // becomes one withConfigrationData slot.
                        if (addConfigList.FindIndex(a => a.Equals("ユーザ定義")) == -1)
                        {
                            addConfigList.Add("ユーザ定義");
                        }
                    }
                }
            }

            ////ｺﾝﾌｨｷﾞｭﾚｰｼｮﾝ毎のユーザ定義ﾌﾟﾛﾊﾟﾃｨ
            string[] configurationNames = doc.GetConfigurationNames();
            // A null array gives -1, so the loop below does not run.
            int configCount = configurationNames == null ? -1 : configurationNames.Length;

            for (int i = 0; i < configCount; i++)
            {
                // The same three lists are reused for every configuration, so they are emptied
                // before each read.
                propName.Clear();
                propValue.Clear();
                propEvalValue.Clear();

                if (!this.clsSW.func_GetPropertyValue(doc, configurationNames[i], ref propName, ref propValue, ref propEvalValue))
                {
                    if (!this.importRunning)
                    {
                        Cls_Message.ShowErrorMessage("Error", "プロパティ情報が取得できませんでした。");
                    }

                    return;
                }

                if (this.propDefInfo != null)
                {
                    for (int j = 0; j < propName.Count; j++)
                    {
                        int typeIdx = this.propDefInfo.Types.FindIndex(a => a.PropertyType.Equals("コンフィギュレーション特有", StringComparison.OrdinalIgnoreCase));

                        ////定義ﾌｧｲﾙにある場合は表示、保存情報に今の情報は対象外
                        if (typeIdx != -1 && this.propDefInfo.Types[typeIdx].Properties.FindIndex(a => a.PropertyName.Equals(propName[j])) != -1)
                        {
                            // Configuration-specific rows carry the configuration name in the 適用先
                            // column, which is how CellEndEdit finds the matching slot.
                            this.dgv_PropertyList.Rows.Add(propName[j], this.clsSW.func_GetPropertyType(doc, configurationNames[i], propName[j]), propValue[j], configurationNames[i]);

                            if (addConfigList.FindIndex(a => a.Equals(configurationNames[i])) == -1)
                            {
                                addConfigList.Add(configurationNames[i]);
                            }
                        }
                    }
                }
            }

            ////元の状態に戻す
            if (idx != 0 && openedHere)
            {
                // Element 0 is never closed here. Any other component opened here is closed after reading, so
                // the grid holds only the values read before the close.
                this.clsSW.func_CloseDoc(this.changeAfterCompsInfo[idx].pathName, false);
            }

            ////過去の設定を反映
            for (int i = 0; i < this.dgv_PropertyList.Rows.Count; i++)
            {
                // Values already confirmed by an earlier 設定完了 are shown first and marked yellow.
                // propNameIdx is the position in propList found by the 適用先 label, and configIdx is
                // the position in that entry's name list.
                int propNameIdx = this.changeAfterCompsInfo[idx].propList.FindIndex(a => a.configName.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[3, i].Value)));
                if (propNameIdx != -1)
                {
                    int configIdx = this.changeAfterCompsInfo[idx].propList[propNameIdx].changePropNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[0, i].Value)));
                    if (configIdx != -1)
                    {
                        {
                            this.dgv_PropertyList[2, i].Value = this.changeAfterCompsInfo[idx].propList[propNameIdx].changePropValueList[configIdx].ToString();
                            this.dgv_PropertyList.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                        }
                    }
                }
            }

            ////クラスの登録
            int CompIdx = this.propSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));

            // On the first visit a settings entry is made with one empty slot per 適用先 label shown;
            // CellEndEdit only ever fills slots made here.
            if (CompIdx == -1)
            {
                PropertySettingData tmpdata = new PropertySettingData();

                tmpdata.modelFullPath = this.changeAfterCompsInfo[idx].pathName;
                tmpdata.model_ID = updateModelID;

                if (addConfigList.Count > 0)
                {
                    for (int i = 0; i < addConfigList.Count; i++)
                    {
                        withConfigrationData tmpCfgdata = new withConfigrationData();
                        tmpCfgdata.configName = addConfigList[i];
                        tmpdata.inputSaveList.Add(tmpCfgdata);
                    }
                }

                this.propSettingList.Add(tmpdata);
            }
            else
            {
                // On later visits the edits from this session are applied after the confirmed
                // values, so an unsaved edit wins. For example, confirmed "10" and then edited to
                // "12" shows "12" in yellow.
                for (int i = 0; i < this.dgv_PropertyList.Rows.Count; i++)
                {
                    ////コンフィグリスト取得
                    int configIdx = this.propSettingList[CompIdx].inputSaveList.FindIndex(a => a.configName.Equals(this.dgv_PropertyList[3, i].Value.ToString()));

                    if (configIdx != -1)
                    {
                        ////ﾌﾟﾛﾊﾟﾃｨ名リスト取得
                        int propIdx = this.propSettingList[CompIdx].inputSaveList[configIdx].changePropNameList.FindIndex(a => a.Equals(this.dgv_PropertyList[0, i].Value.ToString()));

                        if (propIdx != -1)
                        {
                            this.dgv_PropertyList[2, i].Value = this.propSettingList[CompIdx].inputSaveList[configIdx].changePropValueList[propIdx].ToString();
                            this.dgv_PropertyList.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [定義ﾌｧｲﾙ]参照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ref_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current definition file, and the filter only accepts files
            // named exactly PropertyDefinitionFile.xml.
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = false;

            ofd.FileName = Path.GetFileName(this.txt_DefFilePath.Text);

            ofd.InitialDirectory = Path.GetDirectoryName(this.txt_DefFilePath.Text);
            ofd.Filter = "プロパティ定義ファイル|PropertyDefinitionFile.xml";
            ofd.Title = "プロパティ定義ファイル選択";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the path changes here; the grid is refreshed at the next node selection.
                this.txt_DefFilePath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// [設定完了]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            bool result = true;

            try
            {
                // Walks every model, label and changed property held in propSettingList; labels
                // with no changed names are skipped.
                for (int comp_i = 0; comp_i < this.propSettingList.Count; comp_i++)
                {
                    for (int config_i = 0; config_i < this.propSettingList[comp_i].inputSaveList.Count; config_i++)
                    {
                        ////変更ﾌﾟﾛﾊﾟﾃｨがある場合
                        if (this.propSettingList[comp_i].inputSaveList[config_i].changePropNameList.Count > 0)
                        {
                            ////該当の構成部品の検索
                            int compIdx = this.changeAfterCompsInfo.FindIndex(a => a.pathName.Equals(this.propSettingList[comp_i].modelFullPath, StringComparison.OrdinalIgnoreCase));

                            // The target component is found by full path without case; a path not
                            // found in the tree is skipped.
                            if (compIdx != -1)
                            {
                                ////該当のｺﾝﾌｨｷﾞｭﾚｰｼｮﾝの検索
                                int propIdx = this.changeAfterCompsInfo[compIdx].propList.FindIndex(a => a.configName.Equals(this.propSettingList[comp_i].inputSaveList[config_i].configName));

                                ////情報のあるコンフィギュレーションの場合
                                if (propIdx != -1)
                                {
                                    ////利用中のプロパティの検索
                                    for (int prop_i = 0; prop_i < this.propSettingList[comp_i].inputSaveList[config_i].changePropNameList.Count; prop_i++)
                                    {
                                        // Existing names get their value replaced and new names
                                        // are appended to the parallel lists. For example, names
                                        // [A] with values [1], merged with settings [A,B] and
                                        // [2,3], becomes [A,B] and [2,3].
                                        int configIdx = this.changeAfterCompsInfo[compIdx].propList[propIdx].changePropNameList.FindIndex(a => a.Equals(this.propSettingList[comp_i].inputSaveList[config_i].changePropNameList[prop_i]));
                                        if (configIdx != -1)
                                        {
                                            this.changeAfterCompsInfo[compIdx].propList[propIdx].changePropValueList[configIdx] = this.propSettingList[comp_i].inputSaveList[config_i].changePropValueList[prop_i].ToString();
                                        }
                                        else
                                        {
                                            ////登録できるプロパティの確認
                                            this.changeAfterCompsInfo[compIdx].propList[propIdx].changePropNameList.Add(this.propSettingList[comp_i].inputSaveList[config_i].changePropNameList[prop_i]);
                                            this.changeAfterCompsInfo[compIdx].propList[propIdx].changePropValueList.Add(this.propSettingList[comp_i].inputSaveList[config_i].changePropValueList[prop_i]);
                                        }
                                    }
                                }
                                else
                                {
                                    ////情報のないコンフィギュレーションの場合
                                    ComponentTree.ComponentTree.PropInfo info = new ComponentTree.ComponentTree.PropInfo();

                                    // A label with no entry in propList yet gets a new PropInfo
                                    // that holds copies of the name and value lists.
                                    info.configName = this.propSettingList[comp_i].inputSaveList[config_i].configName.ToString();
                                    info.changePropNameList.AddRange(this.propSettingList[comp_i].inputSaveList[config_i].changePropNameList);
                                    info.changePropValueList.AddRange(this.propSettingList[comp_i].inputSaveList[config_i].changePropValueList);

                                    ////登録
                                    this.changeAfterCompsInfo[compIdx].propList.Add(info);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // On an exception the form stays open, and any entries already merged before the
                // failure remain in the shared tree.
                result = false;
                Cls_Message.ShowErrorMessage("プロパティ変更", "プロパティ変更情報の設定に失敗しました。");
            }

            if (result)
            {
                Cls_Message.ShowOKMessage("プロパティ変更", "プロパティ変更情報の設定を完了しました。");

                // Unhooking the handler stops the unsaved-data confirmation from appearing when
                // the form closes after a successful merge.
                this.FormClosing -= this.Frm_changeProperty_FormClosing;

                this.Close();
            }
        }

        /// <summary>
        /// [閉じる]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which asks for confirmation before the unsaved edits are
            // discarded.
            this.Close();
        }

        /// <summary>
        /// 画面終了チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_changeProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Committing a cell still being edited runs CellEndEdit first, so its value is checked
            // and stored before the question is asked.
            this.dgv_PropertyList.EndEdit();

            if (Cls_Message.ShowYesNoMessage("確認", "設定が保存されていません。" + System.Environment.NewLine + "入力値がリセットされますがよろしいですか？") == DialogResult.No)
            {
                // Answering No keeps the form and its edits open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_PropertyList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ////第3列目の値入力の場合
            if (this.dgv_PropertyList.CurrentCell.ColumnIndex == 2)
            {
                // Only the value column (index 2) is handled. A non-empty value is checked against
                // the type shown in column 1, and a failed check restores the snapshot that
                // CellEnter took.
                if (this.dgv_PropertyList.CurrentCell.Value != null && this.dgv_PropertyList.CurrentCell.Value.ToString() != string.Empty)
                {
                    ////入力値のチェック
                    if (Cls_Utility.func_ValueToString(this.dgv_PropertyList[1, this.dgv_PropertyList.CurrentCell.RowIndex].Value) == PROPERTY_TYPE_NAME_DATE)
                    {
                        ////日付型の場合のチェック
                        if (!Regex.IsMatch(this.dgv_PropertyList.CurrentCell.Value.ToString(), @"^[0-9]{4}/(0[1-9]|1[0-2])/(0[1-9]|[12][0-9]|3[01])$"))
                        {
                            // Reached when the text is not four digits, "/", a month 01–12, "/",
                            // and a day 01–31.
                            Cls_Message.ShowErrorMessage("Error", "入力形式が正しくありません。" + System.Environment.NewLine + "入力形式：YYYY/MM/DD");
                            this.dgv_PropertyList.CurrentCell.Value = this.cellValue;
                            return;
                        }

                        DateTime tmpDate = new DateTime();

                        if (!DateTime.TryParse(this.dgv_PropertyList.CurrentCell.Value.ToString(), out tmpDate))
                        {
                            // Reached when the pattern matches but the day does not exist, such as
                            // day 31 in a 30-day month; TryParse uses the current culture.
                            Cls_Message.ShowErrorMessage("Error", "日付が正しくありません。");
                            this.dgv_PropertyList.CurrentCell.Value = this.cellValue;
                            return;
                        }
                    }
                    else if (Cls_Utility.func_ValueToString(this.dgv_PropertyList[1, this.dgv_PropertyList.CurrentCell.RowIndex].Value) == PROPERTY_TYPE_NAME_NUM)
                    {
                        ////数字の場合入力チェック
                        if (!Regex.IsMatch(this.dgv_PropertyList.CurrentCell.Value.ToString(), @"^[-]*[0-9]+$|^[-]*[0-9]+\.[0-9]+$"))
                        {
                            // The accepted form is leading '-' characters, then digits, optionally
                            // followed by '.' and more digits; so "-1.5" passes, while ".5" and
                            // "1." are refused.
                            Cls_Message.ShowErrorMessage("Error", "数値以外は入力できません。");
                            this.dgv_PropertyList.CurrentCell.Value = this.cellValue;
                            return;
                        }
                    }
                    else if (Cls_Utility.func_ValueToString(this.dgv_PropertyList[1, this.dgv_PropertyList.CurrentCell.RowIndex].Value) == PROPERTY_TYPE_NAME_YESNO)
                    {
                        if (!Cls_Utility.func_ValueToString(this.dgv_PropertyList.CurrentCell.Value).Equals("Yes") && !Cls_Utility.func_ValueToString(this.dgv_PropertyList.CurrentCell.Value).Equals("No"))
                        {
                            // Only the exact, case-sensitive texts "Yes" and "No" are accepted; a
                            // text-type row has no check.
                            Cls_Message.ShowErrorMessage("Error", "「Yes」または「No」以外は入力できません。");
                            this.dgv_PropertyList.CurrentCell.Value = this.cellValue;
                            return;
                        }
                    }

                    ////変更前と異なるかどうかの確認
                    string afterValue = Cls_Utility.func_ValueToString(this.dgv_PropertyList[2, this.dgv_PropertyList.CurrentCell.RowIndex].Value);

                    // An unchanged value returns without storing anything, so re-entering the same
                    // text does not add an entry or colour the row.
                    if (!this.cellValue.Equals(afterValue))
                    {
                        this.dgv_PropertyList.Rows[this.dgv_PropertyList.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        return;
                    }

                    ////保存用クラスに入力値を格納
                    int idx = this.changeAfterCompsInfo.FindIndex(a => a.compName.Equals(this.trv_CompTree.SelectedNode.Text.Substring(0, this.trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase));

                    // The settings slot is reached through the selected node's component, then its
                    // path, then the 適用先 label in column 3, then the property name in column 0.
                    // Nothing is stored if AfterSelect did not register the model.
                    if (idx != -1)
                    {
                        ////Dataクラスの構成情報の取得
                        int compIdx = this.propSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));

                        if (compIdx != -1)
                        {
                            ////ｺﾝﾌｨｷﾞｭﾚｰｼｮﾝ情報の取得
                            int configIdx = this.propSettingList[compIdx].inputSaveList.FindIndex(a => a.configName.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[3, this.dgv_PropertyList.CurrentCell.RowIndex].Value)));

                            if (configIdx != -1)
                            {
                                ////ﾌﾟﾛﾊﾟﾃｨ名の取得
                                int propIdx = this.propSettingList[compIdx].inputSaveList[configIdx].changePropNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[0, this.dgv_PropertyList.CurrentCell.RowIndex].Value)));

                                // Name and value lists are parallel: an existing name has its
                                // value replaced, and a new name is appended together with its
                                // value.
                                if (propIdx != -1)
                                {
                                    ////ﾌﾟﾛﾊﾟﾃｨがある場合
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropValueList[propIdx] = Cls_Utility.func_ValueToString(this.dgv_PropertyList.CurrentCell.Value);
                                }
                                else
                                {
                                    ////ﾌﾟﾛﾊﾟﾃｨがない場合追加する
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropNameList.Add(Cls_Utility.func_ValueToString(this.dgv_PropertyList[0, this.dgv_PropertyList.CurrentCell.RowIndex].Value));
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropValueList.Add(Cls_Utility.func_ValueToString(this.dgv_PropertyList.CurrentCell.Value));
                                }
                            }
                        }
                    }
                }
                else
                {
                    ////変更前後のセルが空の場合は値はそのまま
                    if (this.cellValue == string.Empty)
                    {
                        // Both the old and the new value are empty, so there is nothing to record.
                        return;
                    }

                    // A yes/no property cannot be cleared, so the old value is put back.
                    if (Cls_Utility.func_ValueToString(this.dgv_PropertyList[1, this.dgv_PropertyList.CurrentCell.RowIndex].Value) == PROPERTY_TYPE_NAME_YESNO)
                    {
                        ////はい/いいえ型で空になることはない。
                        if (Cls_Utility.func_ValueToString(this.dgv_PropertyList.CurrentCell.Value) == string.Empty)
                        {
                            Cls_Message.ShowErrorMessage("Error", "空にはできません。");
                            this.dgv_PropertyList.CurrentCell.Value = this.cellValue;
                            return;
                        }
                    }

                    ////保存用ｸﾗｽに入力値を格納
                    int idx = this.changeAfterCompsInfo.FindIndex(a => a.compName.Equals(this.trv_CompTree.SelectedNode.Text.Substring(0, this.trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase));

                    if (idx != -1)
                    {
                        ////Dataクラスの構成情報の取得
                        int compIdx = this.propSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));

                        if (compIdx != -1)
                        {
                            ////ｺﾝﾌｨｷﾞｭﾚｰｼｮﾝ情報の取得
                            int configIdx = this.propSettingList[compIdx].inputSaveList.FindIndex(a => a.configName.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[3, this.dgv_PropertyList.CurrentCell.RowIndex].Value)));

                            if (configIdx != -1)
                            {
                                ////ﾌﾟﾛﾊﾟﾃｨ名の取得
                                int propIdx = this.propSettingList[compIdx].inputSaveList[configIdx].changePropNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_PropertyList[0, this.dgv_PropertyList.CurrentCell.RowIndex].Value)));

                                // Clearing is recorded as an empty string rather than by removing
                                // the name, so btn_Enter_Click still passes the cleared value on.
                                if (propIdx != -1)
                                {
                                    ////ﾌﾟﾛﾊﾟﾃｨがある場合は入力値を空にする
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropValueList[propIdx] = string.Empty;
                                }
                                else
                                {
                                    ////ﾌﾟﾛﾊﾟﾃｨがない場合追加する
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropNameList.Add(Cls_Utility.func_ValueToString(this.dgv_PropertyList[0, this.dgv_PropertyList.CurrentCell.RowIndex].Value));
                                    this.propSettingList[compIdx].inputSaveList[configIdx].changePropValueList.Add(string.Empty);
                                    // Only a newly added name recolours the row here.
                                    this.dgv_PropertyList.Rows[this.dgv_PropertyList.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// セル選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_PropertyList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CellEnter runs before editing starts and also when ImportCurrentNode moves the
            // current cell, so cellValue always holds the value from before the edit.
            if (this.dgv_PropertyList.CurrentCell.ColumnIndex == 2)
            {
                this.cellValue = Cls_Utility.func_ValueToString(this.dgv_PropertyList[2, this.dgv_PropertyList.CurrentCell.RowIndex].Value);
            }
        }

        /// <summary>
        /// Node生成、ツリー作成
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="idx"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private int func_CreateNode(TreeNode parentNode, int idx, int level)
        {
            ////当前子阶级的最后Id
            bool isFinish = false;

            ////同阶级的ID记录
            int tmpLevel = level;

            ////返回使用
            int output = 0;

            // func_CreateNode places the elements from idx onward under parentNode while their
            // level is greater than level, and returns the index of the last element it consumed.
            TreeNode child = null;

            for (int i = idx; i < this.changeAfterCompsInfo.Count; i++)
            {
                // An element at or above the parent's level belongs to an ancestor, so the
                // previous index is the last one consumed and the loop stops.
                if (tmpLevel >= this.changeAfterCompsInfo[i].level)
                {
                    output = i - 1;
                    isFinish = true;
                    break;
                }
                else
                {
                    ////最后
                    if (i == this.changeAfterCompsInfo.Count - 1)
                    {
                        // The last element of the list is always added as a leaf here.
                        child = new TreeNode(this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")");
                        parentNode.Nodes.Add(child);
                    }
                    else
                    {
                        // When the next element has the same level, the current one is a leaf
                        // sibling.
                        if (this.changeAfterCompsInfo[i].level == this.changeAfterCompsInfo[i + 1].level)
                        {
                            ////同レベルなら次の構成部品
                            child = new TreeNode(this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")");
                            parentNode.Nodes.Add(child);
                        }
                        else
                        {
                            if (this.changeAfterCompsInfo[i].level < this.changeAfterCompsInfo[i + 1].level)
                            {
                                ////子階級を呼出
                                child = new TreeNode(this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")");
                                parentNode.Nodes.Add(child);

                                // A deeper next element means the current node has children: the
                                // recursion consumes them and returns the last index used, and the
                                // loop's i++ continues from the element after that. For example,
                                // levels [0,1,2,2,1] give root → [1 → [2,3], 4].
                                output = this.func_CreateNode(child, i + 1, this.changeAfterCompsInfo[i].level);
                                i = output;
                            }
                            else
                            {
                                ////親の階級なら親の階級に戻る
                                child = new TreeNode(this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")");
                                // When the next element is shallower, the current node is added as
                                // the last child and its index is returned, so the caller carries
                                // on from there.
                                parentNode.Nodes.Add(child);

                                output = i;
                                isFinish = true;
                                break;
                            }
                        }
                    }
                }
            }

            ////例如文字列[1.2.1.1.1 ] 出力:最後のアセンブリ
            if (!isFinish)
            {
                // The list ended without reaching an element at or above the parent's level, so
                // the rest of the list was consumed.
                output = this.changeAfterCompsInfo.Count - 1;
            }

            return output;
        }

        /// <summary>
        /// インポート処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            // importRunning silences the per-model messages in AfterSelect, getAllModel is cleared
            // by AfterSelect when any model fails, and errRowCount is raised by
            // ImportChangeProperty for each refused row. importRunning is reset on every exit.
            this.importRunning = true;
            this.getAllModel = true;
            this.errRowCount = 0;

            string defaultFolder = @"C:\Users\user\Documents\テンプレート設計支援機能\Export";

            string filePath = string.Empty;

            ////定義ファイルのチェック
            if (this.txt_DefFilePath.Text == string.Empty)
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが指定されていません。");
                this.importRunning = false;
                Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }

            if (!File.Exists(this.txt_DefFilePath.Text))
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが存在しません。");
                this.importRunning = false;
                Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }

            ////ファイルの選択ダイアログ
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = false;
            // GetDirectoryName of the folder path makes the dialog open in that folder's parent.
            ofd.InitialDirectory = Path.GetDirectoryName(defaultFolder);
            ofd.Filter = "Excelファイル(*.xlsx;*.xls)|*.xlsx;*.xls|すべてのファイル(*.*)|*.*";
            ofd.Title = "インポート";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                filePath = ofd.FileName;
            }
            else
            {
                this.importRunning = false;
                return;
            }

            // The extension check is case-sensitive, so ".XLSX" is refused.
            if ((!Path.GetExtension(filePath).Equals(".xls")) && (!Path.GetExtension(filePath).Equals(".xlsx")))
            {
                Cls_Message.ShowErrorMessage("Error", "対象外のファイルが選択されました");
                this.importRunning = false;
                Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }

            // Invalid rows do not stop the import; they are only reported through errRowCount in
            // the completion message.
            if (this.ImportChangeProperty(this.trv_CompTree, filePath))
            {
                if (this.errRowCount > 0)
                {
                    Cls_Message.ShowOKMessage("インポート完了", "インポートが完了しました。\r\nインポートされていないプロパティ値が存在します。Excelファイルを確認してください。");
                }
                else
                {
                    Cls_Message.ShowOKMessage("インポート完了", "インポートが完了しました");
                }
            }
            else
            {
                Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
            }

            ////プロパティが取得できない構成部品がある場合
            if (!this.getAllModel)
            {
                // Shown after the completion or abort message whenever at least one selected model
                // could not be read during the import.
                Cls_Message.ShowErrorMessage("Error", "一部の構成部品プロパティが取得できませんでした。構成部品の参照とモデルIDが正しく設定されているかどうか確認してください。");
            }

            this.importRunning = false;
        }

        /// <summary>
        /// インポート処理
        /// </summary>
        /// <param name="cmpTree">ツリービュー</param>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>正常処理終了したかどうか</returns>
        private bool ImportChangeProperty(TreeView cmpTree, string filePath)
        {
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet sheet = null;

            try
            {
                // A hidden Excel instance is started for this import, and it is quit and released
                // on every exit path.
                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;

                workbook = excel.Workbooks.Open(filePath);

                // A read-only workbook is refused because refused rows are marked yellow and the
                // workbook is saved.
                if (workbook.ReadOnly)
                {
                    Cls_Message.ShowErrorMessage("Error", "読み込み専用で開かれています");
                    ExcelUtility.ReleaseComObject(sheet);
                    workbook.Close(false);
                    ExcelUtility.ReleaseComObject(workbook);
                    excel.Quit();
                    ExcelUtility.ReleaseComObject(excel);
                    return false;
                }

                // Only the active sheet is read.
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

                ////ヘッダーのチェック
                List<string> headerData = new List<string>();
                // Row 1, columns A–F must hold the six header texts exactly; together they set the
                // column order used by every data row.
                for (int h = 0; h < 6; h++)
                {
                    headerData.Add(ExcelUtility.GetCellDataString(sheet, 1, h + 1));
                }

                if (headerData[0] != "部品名" || headerData[1] != "種類" || headerData[2] != "プロパティ名" || headerData[3] != "タイプ" || headerData[4] != "値" || headerData[5] != "適用先")
                {
                    Cls_Message.ShowErrorMessage("Error", "ヘッダーが正しく設定されていません");
                    ExcelUtility.ReleaseComObject(sheet);
                    workbook.Close(false);
                    ExcelUtility.ReleaseComObject(workbook);
                    excel.Quit();
                    ExcelUtility.ReleaseComObject(excel);
                    return false;
                }

                ////ExcelファイルのｾﾙからList化
                List<List<string>> allRowData = new List<List<string>>();

                // Data starts at row 2 and stops at the first row whose column A is empty, so a
                // blank line ends the import.
                int row = 2;

                while (true)
                {
                    List<string> partData = new List<string>();

                    if (ExcelUtility.GetCellDataString(sheet, row, 1) == string.Empty)
                    {
                        break;
                    }

                    for (int col = 0; col < 6; col++)
                    {
                        partData.Add(ExcelUtility.GetCellDataString(sheet, row, col + 1));
                    }

                    ////各行のデータが取得
                    if (this.CheckTypeAndValue(partData))
                    {
                        // Valid rows are only collected here and applied after all rows are read,
                        // so the sheet is fully checked first.
                        allRowData.Add(partData);
                    }
                    else
                    {
                        // 背景色を変える
                        for (int i = 0; i < 6; i++)
                        {
                            // Refused rows are highlighted in all six cells of the workbook so
                            // they can be found later.
                            ExcelUtility.SetBackYellow(sheet, row, i + 1);
                        }

                        this.errRowCount++;
                    }

                    row++;
                }

                // Each row is checked against every node of every root, so it reaches every
                // component with the matching name.
                for (int i = 0; i < allRowData.Count(); i++)
                {
                    for (int j = 0; j < this.trv_CompTree.Nodes.Count; j++)
                    {
                        this.ImportAllChildrenNodes(this.trv_CompTree.Nodes[j], allRowData[i]);
                    }
                }

                // The workbook is saved only when rows were highlighted, and it is closed without
                // saving again.
                if (this.errRowCount > 0)
                {
                    workbook.Save();
                }

                ExcelUtility.ReleaseComObject(sheet);
                workbook.Close(false);
                ExcelUtility.ReleaseComObject(workbook);
                excel.Quit();
                ExcelUtility.ReleaseComObject(excel);

                return true;
            }
            catch (Exception)
            {
                // Cleanup is only done when the sheet was obtained. Rows already applied before
                // the exception stay in the grid and in propSettingList.
                if (sheet != null)
                {
                    ExcelUtility.ReleaseComObject(sheet);
                    workbook.Close();
                    ExcelUtility.ReleaseComObject(workbook);
                    excel.Quit();
                    ExcelUtility.ReleaseComObject(excel);
                }

                return false;
            }
        }

        /// <summary>
        /// タイプと値のチェック
        /// </summary>
        /// <param name="data">入力する文字列</param>
        /// <returns>チェック結果</returns>
        private bool CheckTypeAndValue(List<string> data)
        {
            {
                ////trueの場合は処理を進める
                bool result = false;

                ////値の要素数が6以外の場合異常値
                if (data.Count == 6)
                {
                    ////要素に空白がある場合を異常値
                    for (int i = 0; i < data.Count(); i++)
                    {
                        // All six cells must be non-empty; a row of any other length is refused.
                        if (data[i] == string.Empty || data[i] == null)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }

                ////TypeとValueの検査
                if (data[3] == PROPERTY_TYPE_NAME_NUM)
                {
                    // 整数型の値のみ許可
                    result = true;
                    // Numbers from Excel must be digits only, so "12" passes while "-3" and "1.5"
                    // are refused, even though the grid accepts those two.
                    string line = data[4];
                    for (int i = 0; i < line.Length; i++)
                    {
                        char each = line[i];

                        if (!(('0' <= each) && (each <= '9')))
                        {
                            result = false;
                            break;
                        }
                    }

                    return result;
                }
                else if (Cls_Utility.func_IsCompareString(data[3], PROPERTY_TYPE_NAME_TEXT))
                {
                    // A text value is accepted as it is; a type that matches none of the four
                    // names leaves result false.
                    result = true;
                }

                if (data[3] == PROPERTY_TYPE_NAME_DATE)
                {
                    // 文字列を日付に変える
                    DateTime tmpDate;
                    tmpDate = new DateTime();
                    // TryParseExact requires this pattern exactly; "/" stands for the current
                    // culture's date separator.
                    string format = "yyyy/MM/dd";
                    CultureInfo provider = CultureInfo.CurrentCulture;
                    DateTimeStyles style = DateTimeStyles.None;

                    if (DateTime.TryParseExact(data[4], format, provider, style, out tmpDate))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }

                if (data[3] == PROPERTY_TYPE_NAME_YESNO)
                {
                    // Yes/No型はインポートファイルがYesかNoの場合に変更する
                    if (data[4] == "Yes" || data[4] == "No")
                    {
                        // Only the exact texts "Yes" and "No" are accepted, in the same way as in
                        // CellEndEdit.
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// 構成部品ﾂﾘｰの情報の上書き
        /// </summary>
        /// <param name="cNode">TreeView cNode</param>
        /// <param name="data">List<string> data</param>
        private void ImportAllChildrenNodes(TreeNode cNode, List<string> data)
        {
            ////Excelのデータが一致するか
            if (this.JudgeNode(cNode, data))
            {
                ////一致した場合ファイルに書込む
                this.ImportCurrentNode(cNode, data);
            }

            // Depth-first walk, so a row is applied to every node in the subtree whose name
            // matches, not just to the first one.
            if (cNode.Nodes.Count != 0)
            {
                ////全ての構成部品を確認がまだ　再起動
                foreach (TreeNode tn in cNode.Nodes)
                {
                    this.ImportAllChildrenNodes(tn, data);
                }
            }
            else
            {
                ////ﾁｪｯｸ構成部品が終了したため終了
                return;
            }
        }

        /// <summary>
        /// 指定構成部品にプロパティを設定
        /// </summary>
        /// <param name="cNode">TreeViewcNode</param>
        /// <param name="data">List<string>data</param>
        private void ImportCurrentNode(TreeNode cNode, List<string> data)
        {
            // Changing the selection raises AfterSelect, which reloads the grid and
            // selectedModelPath for this node; a model that fails leaves the path empty and is
            // skipped.
            this.trv_CompTree.SelectedNode = cNode;

            if (this.selectedModelPath != string.Empty)
            {
                // The model's file extension must match "." plus the 種類 column, compared with
                // func_IsCompareString.
                if (Cls_Utility.func_IsCompareString(Path.GetExtension(this.selectedModelPath), "." + data[1]))
                {
                    for (int i = 0; i < this.dgv_PropertyList.Rows.Count; i++)
                    {
                        // A grid row matches when its property name, its 適用先 label and its type
                        // (the last compared with func_IsCompareString) all equal the Excel row.
                        if (Cls_Utility.func_ValueToString(this.dgv_PropertyList.Rows[i].Cells[0].Value) == data[2])
                            if (Cls_Utility.func_ValueToString(this.dgv_PropertyList.Rows[i].Cells[3].Value) == data[5])
                                if (Cls_Utility.func_IsCompareString(Cls_Utility.func_ValueToString(this.dgv_PropertyList.Rows[i].Cells[1].Value), data[3]))
                                {
                                    // Making the value cell current raises CellEnter, which saves
                                    // the old value. Then BeginEdit, the new value and EndEdit
                                    // raise CellEndEdit, which checks the value and stores it
                                    // exactly as a manual edit would.
                                    this.dgv_PropertyList.CurrentCell = this.dgv_PropertyList.Rows[i].Cells[2];

                                    ////編集モード
                                    this.dgv_PropertyList.BeginEdit(false);
                                    this.dgv_PropertyList.CurrentCell.Value = data[4];
                                    // Mono's grid commits the editing box's text on EndEdit, even when unchanged.
                                    this.dgv_PropertyList.EditingControl.Text = data[4];

                                    ////編集作業終了
                                    this.dgv_PropertyList.EndEdit();
                                }
                    }
                }
            }

            ////選択をforcus
            this.trv_CompTree.Focus();
        }

        /// <summary>
        ///  選択部品種類と操作
        /// </summary>
        /// <param name="node">TreeView</param>
        /// <param name="list">List<string></param>
        /// <returns>ファイルに書込む判定</returns>
        private bool JudgeNode(TreeNode node, List<string> list)
        {
            // 　リストから文字列を探し、"("の有無次第処理を分岐
            int index = node.Text.IndexOf("(");

            // 　リストから文字列を探し、対象文字列を加工
            string compfix = node.Text.Substring(0, index);

            ////記入の判断
            if (list[0] == compfix)
            {
                // The text before the first "(" must equal the 部品名 column exactly and with case,
                // so "Bracket(Config1)" matches only "Bracket".
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
