/*
 * Shows a component tree built from the flat ComponentTree list, and for the selected component
 * lists the equation variables and dimensions that its size definition names, so the user can type
 * new target values. Load builds the tree and the unit headers. AfterSelect finds or opens the
 * model, reads its equations and display dimensions, and fills the grid with equation rows first
 * (counted in grobalRowsCnt) and dimension rows after. It then restores earlier values from
 * changeAfterCompsInfo and dimSettingList. CellEndEdit stores or removes each edit in
 * dimSettingList, and Enter copies those entries into the sizeList of changeAfterCompsInfo by
 * definition size name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentTree;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TemplateDesign.Common;

namespace TemplateDesign.ChangeSize
{
    /// <summary>
    /// 形状変更フォーム
    /// </summary>
    public partial class Frm_changeSize : Form
    {
        /// <summary>
        /// 定義属性(寸法定義情報の保持)
        /// </summary>
        public class DimensionSettingData
        {
            /// <summary>
            /// 治具、治工具のパス名
            /// </summary>
            public string modelFullPath { get; set; }
            /// <summary>
            /// 治具、治工具のコンフィグ名
            /// </summary>
            public string configName { get; set; }
            /// <summary>
            /// モデルID
            /// </summary>
            public string model_ID { get; set; }
            /// <summary>
            /// 表示寸法名リスト
            /// </summary>
            public List<string> changeDispDimNameList = new List<string>();
            /// <summary>
            /// 変更後寸法値リスト
            /// </summary>
            public List<double> changeDimValueList = new List<double>();
        }

        /// <summary>
        /// SOLIDWORKSアプリケーション操作
        /// </summary>
        SldWorks swApp;
        /// <summary>
        /// SOLIDWORKS wrapper created in the constructor; AfterSelect uses it to open and close
        /// models, read the model-ID custom property and read equations.
        /// </summary>
        Cls_Sw clsSW;
        /// <summary>
        /// 設定情報
        /// </summary>
        Cls_IniInfo clsIniInfo;
        /// <summary>
        /// 寸法定義ファイル
        /// </summary>
        XmlDefinitionFileInfo sizeDefinition;
        /// <summary>
        /// 寸法情報
        /// </summary>
        XmlDefinitionFileInfo.Model sizeDefInfo;
        /// <summary>
        /// 変更後の治具、治工具の寸法一覧
        /// </summary>
        List<DimensionSettingData> dimSettingList = new List<DimensionSettingData>();
        /// <summary>
        /// 変更後の治具、治工具情報
        /// </summary>
        public ComponentTree.ComponentTree changeAfterCompsInfo;
        /// <summary>
        /// グローバル変数の行数
        /// </summary>
        int grobalRowsCnt = 0;
        /// <summary>
        /// モデルIDのアイテム名
        /// </summary>
        const string D_PROPERTY_NAME_MODEL_ID = "SizeDefModelId";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="comps">治具、治工具情報</param>
        /// <param name="_clsIniInfo">設定情報</param>
        public Frm_changeSize(ComponentTree.ComponentTree comps,Cls_IniInfo _clsIniInfo)
        {
            // The designer controls must exist before anything else here, because Load and the
            // event handlers it wires read them.
            InitializeComponent();

            // SOLIDWORKS初期化
            this.clsSW = new Cls_Sw();
            // The application object from the wrapper is used directly for GetOpenDocumentByName
            // and, in func_GetUnitSystemName, for ActiveDoc.
            this.swApp = (SldWorks)clsSW._swApp;
            // Enter writes changed values into the sizeList of these entries. The field is public,
            // so the caller can read the result after the form closes.
            this.changeAfterCompsInfo = comps;

            //iniファイル情報
            clsIniInfo = _clsIniInfo;
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void Frm_changeSize_Load(object sender, EventArgs e)
        {
            //iniにファイルが存在すれば初期表示する
            txt_DefFilePath.Text = System.IO.Path.Combine(clsIniInfo._SizeDefFilePath, "SizeDefinitionFile.xml");

            //treeview作成
            TreeNode root = new TreeNode(this.changeAfterCompsInfo[0].compName + "(" + this.changeAfterCompsInfo[0].configration + ")");
            // Entry 0 is always the tree root, and func_CreateNode places the rest under it
            // starting at index 1 with parent level 0. Any later entry at level 0 or below stops
            // the build, so entries from there on are not shown.
            trv_CompTree.Nodes.Add(root);
            // Nodes are labelled "name(config)", and AfterSelect and CellEndEdit parse that label
            // back, so the format must stay the same in both places.
            func_CreateNode(root, 1, 0);
            root.ExpandAll();


            //単位系をループして、長さ単位の値かを確認する
            string unitName = func_GetUnitSystemName();
            // Units come from the active document's linear-unit setting; with millimetres the
            // header reads "値(現在)(mm)", and a unit not in the switch gives "値(現在)()".
            dgv_DimensionList.Columns[1].HeaderText = "値(現在)(" + unitName + ")";
            dgv_DimensionList.Columns[2].HeaderText = "値(変更後)(" + unitName + ")";
        }

        /// <summary>
        /// ツリー選択時、選択したコンポーネントの寸法一覧を表示
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void trv_CompTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The grid is cleared first, so every early return below leaves an empty list and
            // there are no rows that could be edited.
            dgv_DimensionList.Rows.Clear();

            // The path is checked again at each selection because btn_Ref can change it at any
            // time, and the definition file is reloaded below from whatever path is shown.
            if (this.txt_DefFilePath.Text == string.Empty)
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが指定されていません。");
                return;
            }

            if (!System.IO.File.Exists(this.txt_DefFilePath.Text))
            {
                Cls_Message.ShowErrorMessage("Error", "定義ファイルが存在しません。");
                return;
            }

            // Takes the text between the first "(" and the first ")". For "Part1(Default)", "(" is
            // at 5 and ")" at 13, so Substring(6, 7) gives "Default".
            string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.IndexOf("(") + 1, (trv_CompTree.SelectedNode.Text.IndexOf(")") - trv_CompTree.SelectedNode.Text.IndexOf("(")) - 1);

            string configName = string.Empty;
            // The two default-config spellings ("ﾃﾞﾌｫﾙﾄ" and "default" in any case) turn into an
            // empty configName, which is passed to the open call and to GetValue2. The raw
            // getConfigName is still used for every match against configration and dimSettingList.
            if (!getConfigName.Equals("ﾃﾞﾌｫﾙﾄ") && !getConfigName.Equals("default", StringComparison.OrdinalIgnoreCase))
            {
                configName = getConfigName;
            }

            // idx needs the name to match (ignoring case) and the config to match exactly.
            // idx_root needs only the name and takes the first such entry, and its sizeList
            // supplies the equation-row values further down.
            int idx = this.changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.IndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));
            int idx_root = this.changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.IndexOf("(")), StringComparison.OrdinalIgnoreCase));
            if (idx == -1)
            {
                Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                return;
            }
            ModelDoc2 swMd = null;
            if (idx != -1)
            {
                // An already open document is reused; only when none is found by path is it opened
                // through the wrapper, and such a model is closed again after the grid is filled.
                swMd = swApp.GetOpenDocumentByName(this.changeAfterCompsInfo[idx].pathName);
            }
            if (swMd == null)
            {
                swMd = this.clsSW.func_OpenDoc(this.changeAfterCompsInfo[idx].pathName, configName, false);
                if (swMd == null)
                {
                    Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                    return;
                }
            }

            // The model ID is read from the "SizeDefModelId" custom property with an empty config
            // argument, and it selects which model block of the definition file applies.
            string model_ID = this.clsSW.func_GetPropertyValueByName(swMd, "", D_PROPERTY_NAME_MODEL_ID);
            if (model_ID == string.Empty)
            {
                Cls_Message.ShowErrorMessage("Error", "モデルIDが設定されていません。");
                return;
            }

            this.sizeDefinition = new XmlDefinitionFileInfo();
            // The definition is reloaded on every selection, so a new path or an edited file takes
            // effect without reopening the form.
            this.sizeDefinition = XmlDefinitionFileInfo.Load(this.txt_DefFilePath.Text);

            // If the file has no model with this ID, sizeDefInfo is null and no rows are added.
            // The model still gets a dimSettingList entry further down.
            this.sizeDefInfo = sizeDefinition.GetDefByModelId(model_ID);

            //-----------
            //寸法情報
            //-----------
            List<string> allDimName = new List<string>();
            List<double> allDimVal = new List<double>();


            // Walks every top-level feature, and for each display dimension also walks that
            // feature's sub-features. Because of this nesting, sub-features are scanned once per
            // parent display dimension and only when the parent has one; the name check below
            // keeps repeats out.
            Feature swFeature = swMd.FirstFeature();
            while (swFeature != null)
            {
                DisplayDimension swDisDim = (DisplayDimension)swFeature.GetFirstDisplayDimension();
                if (swDisDim != null)
                {
                    while (swDisDim != null)
                    {
                        string dimName;

                        //表示寸法名をセットし
                        Dimension swDim = (Dimension)swDisDim.GetDimension2(0);
                        dimName = swDim.FullName.Substring(0, swDim.FullName.LastIndexOf("@"));
                        // Only the first occurrence of a name is kept, together with its value,
                        // and the two lists stay parallel by index.
                        if (allDimName.FindIndex(a => a.Equals(dimName)) == -1)
                        {
                            // The value is read for configName, so an empty name (a default
                            // config) and a named config can give different numbers.
                            allDimVal.Add(swDim.GetValue2(configName));
                            allDimName.Add(dimName);
                        }

                        //子フィーチャー
                        Feature swSubFeature = (Feature)swFeature.GetFirstSubFeature();
                        if (swSubFeature != null)
                        {
                            while (swSubFeature != null)
                            {
                                //SubFeatureの寸法名をセット
                                DisplayDimension swSubDisDim = (DisplayDimension)swSubFeature.GetFirstDisplayDimension();
                                if (swSubDisDim != null)
                                {
                                    while (swSubDisDim != null)
                                    {
                                        string subDimName;
                                        Dimension swSubDim = (Dimension)swSubDisDim.GetDimension2(0);
                                        // Sub-feature dimensions are trimmed the same way as
                                        // top-level ones, so they are matched against the
                                        // definition in the same form.
                                        subDimName = swSubDim.FullName.Substring(0, swSubDim.FullName.LastIndexOf("@"));
                                        if (allDimName.FindIndex(a => a.Equals(subDimName)) == -1)
                                        {
                                            allDimVal.Add(swSubDim.GetValue2(configName));
                                            allDimName.Add(subDimName);
                                        }
                                        // Moves to the next display dimension of the same
                                        // sub-feature; null ends this inner loop.
                                        swSubDisDim = (DisplayDimension)swSubFeature.GetNextDisplayDimension(swSubDisDim);
                                    }
                                }

                                // Moves to the next sibling sub-feature; null ends the sub-feature
                                // scan for this parent dimension.
                                swSubFeature = (Feature)swSubFeature.GetNextSubFeature();
                            }
                        }

                        // Advancing the parent's display dimension here re-enters the sub-feature
                        // scan above for the next dimension.
                        swDisDim = (DisplayDimension)swFeature.GetNextDisplayDimension(swDisDim);
                    }
                }

                //次のフィーチャーに更新
                swFeature = (Feature)swFeature.GetNextFeature();
            }

            //----------------
            //グローバル変数
            //----------------
            List<string> eqName = new List<string>();       //変数名
            List<string> eqAssignExpr = new List<string>(); //変数設定式
            List<string> eqCalExpr = new List<string>();    //変数計算式

            // The wrapper fills three parallel lists by index, and only eqName and eqCalExpr are
            // used below.
            this.clsSW.func_GetEquationValue(swMd, ref eqName, ref eqAssignExpr, ref eqCalExpr);


            //--------------------
            //dgvに値書き込みと設定済み値のセット
            //--------------------
            //グローバル変数
            this.grobalRowsCnt = 0;
            // Equation rows are added before any dimension row, so row indexes 0 to
            // grobalRowsCnt-1 are always equations. CellEndEdit and the restore code rely on that
            // split.
            for (int i = 0; i < eqName.Count; i++)
            {
                int chIdx;
                //DBと照合し
                if (this.sizeDefInfo != null)
                {
                    //嵌合寸法定義に一致するモノのみ表示
                    chIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeName.Equals(eqName[i]));
                    if (chIdx != -1)
                    {
                        //グローバル変数の行数をカウント
                        this.grobalRowsCnt++;
                        // Only the first two cells are given; the third (new value) stays blank
                        // until it is restored below or typed in.
                        dgv_DimensionList.Rows.Add(new object[] { this.sizeDefInfo.Sizes[chIdx].SizeDispName, eqCalExpr[i] });
                    }
                }
            }
            //寸法
            if (this.sizeDefInfo != null)
            {
                for (int i = 0; i < allDimName.Count; i++)
                {
                    //嵌合寸法定義に一致するモノのみ表示
                    int chIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeName.Equals(allDimName[i]));
                    if (chIdx != -1)
                    {
                        // A dimension row shows the number read by GetValue2, while an equation
                        // row shows its expression text.
                        dgv_DimensionList.Rows.Add(new object[] { sizeDefInfo.Sizes[chIdx].SizeDispName, allDimVal[i] });
                    }
                }
            }

            //モデルを閉じる
            if (idx != 0)
            {
                // Entry 0, the tree root, is left open; every other selected model is closed after
                // its values are read.
                this.clsSW.func_CloseDoc(changeAfterCompsInfo[idx].pathName, false);
            }

            //変更後の値を表示
            for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
            {
                //DBと照合し
                if (this.sizeDefInfo != null)
                {
                    //嵌合寸法定義に一致するモノのみ表示
                    int chIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeDispName.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, i].Value)));
                    // Each row is matched back to the definition by its display name, taking the
                    // first definition entry with that name, to get the SizeName used as the key
                    // in sizeList.
                    if (chIdx != -1)
                    {
                        if (i < this.grobalRowsCnt)
                        {
                            //モデル自体にあるグローバル変数
                            int matchIdx = changeAfterCompsInfo[idx_root].sizeList.FindIndex(a => a.sizeName.Equals(this.sizeDefInfo.Sizes[chIdx].SizeName));
                            if (matchIdx != -1)
                            {
                                dgv_DimensionList[2, i].Value = this.changeAfterCompsInfo[idx_root].sizeList[matchIdx].dimVal.ToString();
                            }
                        }
                        else
                        {
                            // Values already in changeAfterCompsInfo are shown first. Any values
                            // from dimSettingList below overwrite them.
                            int matchIdx = changeAfterCompsInfo[idx].sizeList.FindIndex(a => a.sizeName.Equals(this.sizeDefInfo.Sizes[chIdx].SizeName));
                            if (matchIdx != -1)
                            {
                                dgv_DimensionList[2, i].Value = this.changeAfterCompsInfo[idx].sizeList[matchIdx].dimVal.ToString();
                            }
                        }
                    }
                }
            }


            //-------------------
            //保存済みの設定値を取得し
            //-------------------
            //モデルのフルパス名、コンフィグ名、保存した設定情報のコンフィグ名が同じモノを探し
            int matchCompIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(this.changeAfterCompsInfo[idx].configration));
            //コンフィグ名が、デフォルトコンフィグ名だった場合は、後にそのモデルにアクティブでないモデルをおだき込む場合があるので、モデルのフルパス名、保存した設定情報のコンフィグ名部分一致を探し
            int matchNoUseConfigNameIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));

            //アクティブでないコンフィグ名なのに、モデルのフルパス名までは一致するかどうかで分岐させる
            if (matchCompIdx == -1 && matchNoUseConfigNameIdx == -1)
            {
                //モデル名、コンフィグ名ともに検索しても見つからなかった場合は現在の設定情報を、プロパティに保存リストへ登録
                DimensionSettingData settingData = new DimensionSettingData();
                // Neither path nor config is known yet, so a fresh entry with empty lists is
                // stored; its configName is the raw label text, the same value CellEndEdit
                // compares against.
                settingData.modelFullPath = this.changeAfterCompsInfo[idx].pathName;
                settingData.configName = getConfigName;
                settingData.model_ID = model_ID;

                // The entry exists before any edit is made, because CellEndEdit only updates
                // entries and never creates one.
                this.dimSettingList.Add(settingData);
            }
            else if (matchCompIdx == -1 && matchNoUseConfigNameIdx != -1)
            {
                //コンフィグ名が検索できなくても、モデル名をプロパティの保存リストに登録
                DimensionSettingData settingData = new DimensionSettingData();
                // Same path under another config: a new entry is added for this config, while
                // equation values are copied from the first path match below, since equation edits
                // are stored per path.
                settingData.modelFullPath = this.changeAfterCompsInfo[idx].pathName;
                settingData.configName = getConfigName;
                settingData.model_ID = model_ID;

                //先にプロパティの保存リストへ登録
                this.dimSettingList.Add(settingData);

                //保存済みの表示寸法名、表示寸法値を画面の寸法一覧へ登録
                for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
                {
                    // Only equation rows are restored here; dimension values from another config
                    // are left out.
                    if (i < this.grobalRowsCnt)
                    {
                        int matchDispDimNameIdx = this.dimSettingList[matchNoUseConfigNameIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_DimensionList[0, i].Value)));
                        if (matchDispDimNameIdx != -1)
                        {
                            //保存済みの値を、寸法一覧に設定する
                            this.dgv_DimensionList[2, i].Value = this.dimSettingList[matchNoUseConfigNameIdx].changeDimValueList[matchDispDimNameIdx].ToString();
                        }
                    }
                }
            }
            else
            {
                //モデルのフルパス名、コンフィグ名が一致する場合は、保存済みの値を、寸法一覧に設定する

                //保存済みの表示寸法名、表示寸法値を画面の寸法一覧へ登録
                for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
                {
                    // Equation rows read from the first entry with this path, which can belong to
                    // another config; this is the same entry CellEndEdit writes equation edits to.
                    if (i < this.grobalRowsCnt)
                    {
                        int matchDispDimNameIdx = this.dimSettingList[matchNoUseConfigNameIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_DimensionList[0, i].Value)));
                        if (matchDispDimNameIdx != -1)
                        {
                            //保存済みの値を、寸法一覧に設定する
                            this.dgv_DimensionList[2, i].Value = this.dimSettingList[matchNoUseConfigNameIdx].changeDimValueList[matchDispDimNameIdx].ToString();
                        }
                    }
                    else
                    {
                        // Dimension rows read from the entry whose path and config both match.
                        int matchDispDimNameIdx = this.dimSettingList[matchCompIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(this.dgv_DimensionList[0, i].Value)));
                        if (matchDispDimNameIdx != -1)
                        {
                            //保存済みの値を、寸法一覧に設定する
                            this.dgv_DimensionList[2, i].Value = this.dimSettingList[matchCompIdx].changeDimValueList[matchDispDimNameIdx].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 寸法定義ファイル指定のための参照ダイアログ実行イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void btn_Ref_Click(object sender, EventArgs e)
        {
            // Opens a file picker starting at the current path and limited by the filter to files
            // named SizeDefinitionFile.xml.
            System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.FileName = System.IO.Path.GetFileName(this.txt_DefFilePath.Text);
            ofd.InitialDirectory = System.IO.Path.GetDirectoryName(this.txt_DefFilePath.Text);
            ofd.Filter = "寸法定義ファイル|SizeDefinitionFile.xml";
            ofd.Title = "寸法定義ファイル選択";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the path text changes here; the grid is refreshed at the next tree
                // selection, and Enter reads this path as well.
                this.txt_DefFilePath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// 設定ボタン実行イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            // Stays true unless an exception is thrown; a failure shows an error and keeps the
            // form open with its edits.
            bool isSuccess = true;

            try
            {
                this.sizeDefinition = new XmlDefinitionFileInfo();
                // The definition is reloaded from the current path, which may differ from the one
                // used when the values were entered.
                this.sizeDefinition = XmlDefinitionFileInfo.Load(this.txt_DefFilePath.Text);

                //設定済みのコンフィグ名を取得
                //寸法情報を
                for (int i = 0; i < dimSettingList.Count; i++)
                {
                    //表示寸法名と値を治具、治工具情報へに入れていく処理
                    int setModelIdx = this.changeAfterCompsInfo.FindIndex(a => a.pathName.Equals(dimSettingList[i].modelFullPath, StringComparison.OrdinalIgnoreCase) && a.configration.Equals(dimSettingList[i].configName));
                    // An entry is applied only when a component matches its path (ignoring case)
                    // and its config exactly; other entries are skipped without a message.
                    if (setModelIdx != -1)
                    {
                        //プロパティに保存された治具、治工具のコンフィグ名に寸法設定がされている場合
                        if (dimSettingList[i].changeDispDimNameList.Count >= 0)
                        {
                            // j walks the name and value lists together; CellEndEdit adds and
                            // removes at matching indexes, so both lists have the same count.
                            for (int j = 0; j < this.dimSettingList[i].changeDispDimNameList.Count; j++)
                            {
                                //モデルIDから定義ファイルのXMLから、モデルIDが一致するものを探し、
                                sizeDefInfo = this.sizeDefinition.GetDefByModelId(this.dimSettingList[i].model_ID);
                                // The lookup uses the model ID recorded when the component was
                                // selected, and an ID missing from the file skips all of that
                                // entry's values.
                                if (sizeDefInfo != null)
                                {
                                    //定義ファイルにある、表示寸法名と変更後の寸法から一致するものを探す
                                    int match_idx = sizeDefInfo.Sizes.FindIndex(a => a.SizeDispName.Equals(this.dimSettingList[i].changeDispDimNameList[j]));
                                    if (match_idx != -1)
                                    {
                                        //定義ファイルの嵌合寸法定義名で治具、治工具情報を検索し
                                        int matchSizeIdx = this.changeAfterCompsInfo[setModelIdx].sizeList.FindIndex(a => a.sizeName.Equals(this.sizeDefInfo.Sizes[match_idx].SizeName));
                                        // An existing size entry with the definition's SizeName is
                                        // overwritten; otherwise a new one is appended below.
                                        if (matchSizeIdx != -1)
                                        {
                                            //治具、治工具情報の変更後の値へ入力された寸法値を登録
                                            this.changeAfterCompsInfo[setModelIdx].sizeList[matchSizeIdx].dimVal = this.dimSettingList[i].changeDimValueList[j];
                                        }
                                        else
                                        {
                                            //無ければ生成して、治具、治工具情報へ登録する
                                            ComponentTree.ComponentTree.SizeInfo sizeInfo = new ComponentTree.ComponentTree.SizeInfo();
                                            // The key stored is the definition SizeName, not the
                                            // display name shown in the grid.
                                            sizeInfo.sizeName = this.sizeDefInfo.Sizes[match_idx].SizeName;
                                            sizeInfo.dimVal = this.dimSettingList[i].changeDimValueList[j];
                                            this.changeAfterCompsInfo[setModelIdx].sizeList.Add(sizeInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the copy loop lands here, and values copied before it remain in
                // changeAfterCompsInfo.
                isSuccess = false;
                Cls_Message.ShowErrorMessage("形状変更", "寸法変更情報の設定に失敗しました。");
            }

            if (isSuccess)
            {
                Cls_Message.ShowOKMessage("形状変更", "寸法変更情報の設定を完了しました。");

                // Removing the closing handler before Close skips the unsaved-changes prompt; the
                // other ways of closing still show it.
                this.FormClosing -= new FormClosingEventHandler(Frm_changeSize_FormClosing);
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタン実行イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the user confirms dropping the edits.
            this.Close();
        }

        /// <summary>
        /// フォームを閉じる時のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void Frm_changeSize_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Ending the edit commits a cell still being typed in, so CellEndEdit runs before the
            // prompt.
            this.dgv_DimensionList.EndEdit();

            //保存メッセージボックス
            DialogResult result = Cls_Message.ShowYesNoMessage("確認", "設定が保存されていません。" + Environment.NewLine + "入力値がリセットされますがよろしいですか？");

            // Choosing No keeps the form open. Choosing Yes closes it, and the edits kept in
            // dimSettingList are not copied into changeAfterCompsInfo.
            if (result == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// DataGridViewCellEvent処理(編集終了)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void dgv_DimensionList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //2列目以外（編集可能欄以外）は、ガードする
            if (dgv_DimensionList.CurrentCell.ColumnIndex != 2)
                return;

            // Only column 2 gets this far. The value is taken as text so both the empty case and
            // the pattern test work on it.
            string inputValue = Cls_Utility.func_ValueToString(this.dgv_DimensionList.CurrentCell.Value);

            // A non-empty value is stored or updated, while an empty cell removes the stored value
            // in the else branch.
            if (!string.IsNullOrEmpty(inputValue))
            {
                //数値以外を入力させない
                if (!Regex.IsMatch(inputValue, @"^[0-9]+$|^[0-9]+\.[0-9]+$"))
                {
                    // Only the cell is cleared on failure. This handler then returns without
                    // touching dimSettingList, so any value stored earlier for this row stays.
                    Cls_Message.ShowErrorMessage("Error", "数値以外は入力できません。");

                    //関連モデルに登録したデータを消去
                    this.dgv_DimensionList.CurrentCell.Value = string.Empty;
                    return;
                }

                // Parses the selected node label the same way as AfterSelect, so the match uses
                // the same name and config.
                string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.IndexOf("(") + 1, (trv_CompTree.SelectedNode.Text.IndexOf(")") - trv_CompTree.SelectedNode.Text.IndexOf("(")) - 1);
                // The component index is only used here to get the model path for the
                // dimSettingList lookup.
                int idx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.IndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));
                if (idx != -1)
                {
                    //行が変数行(グローバル変数)だった場合は、モデルの第一フィーチャーに登録なので、0を指定
                    if (dgv_DimensionList.CurrentCell.RowIndex < this.grobalRowsCnt)
                    {
                        //モデルのフルパス名、コンフィグ名が一致する場合は、保存済みの値を、寸法一覧に設定する
                        int compMatchIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));
                        // Equation rows are looked up by path alone and dimension rows by path
                        // plus config, the same way the restore step in AfterSelect reads them
                        // back.
                        if (compMatchIdx != -1)
                        {
                            //表示寸法名リストに入力した寸法名と一致するものはあったら、入力した数値を代入
                            int compMatchIdx2 = this.dimSettingList[compMatchIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (compMatchIdx2 != -1)
                            {
                                // The display name is the key, so a second edit to the same row
                                // replaces the value.
                                this.dimSettingList[compMatchIdx].changeDimValueList[compMatchIdx2] = Cls_Utility.func_ValueToDouble(inputValue);
                            }
                            else
                            {
                                //無ければリストに保存する
                                this.dimSettingList[compMatchIdx].changeDispDimNameList.Add(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value));
                                // Adding to both lists together keeps the names and the values at
                                // the same index.
                                this.dimSettingList[compMatchIdx].changeDimValueList.Add(Cls_Utility.func_ValueToDouble(inputValue));
                            }
                        }
                    }
                    else
                    {
                        //モデルのフルパス名、コンフィグ名が一致する場合は、保存済みの値を、寸法一覧に設定する
                        int compMatchIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(getConfigName));
                        // The entry was created by AfterSelect with the raw config label, so this
                        // exact match finds it.
                        if (compMatchIdx != -1)
                        {
                            //表示寸法名リストに入力した寸法名と一致するものはあったら、入力した数値を代入
                            int compMatchIdx2 = this.dimSettingList[compMatchIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (compMatchIdx2 != -1)
                            {
                                this.dimSettingList[compMatchIdx].changeDimValueList[compMatchIdx2] = Cls_Utility.func_ValueToDouble(inputValue);
                            }
                            else
                            {
                                //無ければリストに保存する
                                this.dimSettingList[compMatchIdx].changeDispDimNameList.Add(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value));
                                this.dimSettingList[compMatchIdx].changeDimValueList.Add(Cls_Utility.func_ValueToDouble(inputValue));
                            }
                        }
                    }
                }
            }
            else
            {
                // An emptied cell takes the same lookup as a filled one.
                string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.IndexOf("(") + 1, (trv_CompTree.SelectedNode.Text.IndexOf(")") - trv_CompTree.SelectedNode.Text.IndexOf("(")) - 1);
                int idx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.IndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));
                if (idx != -1)
                {
                    //行が変数行(グローバル変数)だった場合は、モデルの第一フィーチャーに登録なので、0を指定
                    if (dgv_DimensionList.CurrentCell.RowIndex < this.grobalRowsCnt)
                    {
                        //モデルのフルパス名、コンフィグ名が一致する場合は、保存済みの値を、寸法一覧に設定する
                        int compMatchIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));
                        // As with storing, equation rows use the first entry with this path.
                        if (compMatchIdx != -1)
                        {
                            //表示寸法名リストに入力した寸法名と一致するものはあったら、リストから消去
                            int compMatchIdx2 = this.dimSettingList[compMatchIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (compMatchIdx2 != -1)
                            {
                                // Removing at the same index in both lists keeps them in step.
                                // After removal, Enter no longer writes this size, and a value
                                // already in changeAfterCompsInfo stays.
                                this.dimSettingList[compMatchIdx].changeDispDimNameList.RemoveAt(compMatchIdx2);
                                this.dimSettingList[compMatchIdx].changeDimValueList.RemoveAt(compMatchIdx2);
                            }
                        }
                    }
                    else
                    {
                        //モデルのフルパス名、コンフィグ名が一致する場合は、保存済みの値を、寸法一覧に設定する
                        int compMatchIdx = this.dimSettingList.FindIndex(a => a.modelFullPath.Equals(this.changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(getConfigName));
                        // Dimension rows need the path and config to match before their stored
                        // value is removed.
                        if (compMatchIdx != -1)
                        {
                            //表示寸法名リストに入力した寸法名と一致するものはあったら、リストから消去
                            int compMatchIdx2 = this.dimSettingList[compMatchIdx].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (compMatchIdx2 != -1)
                            {
                                this.dimSettingList[compMatchIdx].changeDispDimNameList.RemoveAt(compMatchIdx2);
                                this.dimSettingList[compMatchIdx].changeDimValueList.RemoveAt(compMatchIdx2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 長さ単位系を返却
        /// </summary>
        /// <returns>長さ単位系名</returns>
        private string func_GetUnitSystemName()
        {
            string unitName = string.Empty;
            // The linear-unit preference of the active document is read, not that of the selected
            // model, and each known unit value maps to a label.
            switch ((swLengthUnit_e)((ModelDoc2)this.swApp.ActiveDoc).GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear))
            {
                //単位系がmmの場合
                case swLengthUnit_e.swMM:
                    unitName = "mm";
                    break;
                //単位系がcmの場合
                case swLengthUnit_e.swCM:
                    unitName = "cm";
                    break;
                //単位系がmの場合
                case swLengthUnit_e.swMETER:
                    unitName = "m";
                    break;
                //単位系がincchの場合
                case swLengthUnit_e.swINCHES:
                    unitName = "ｲﾝﾁ";
                    break;
                //単位系がfeetの場合
                case swLengthUnit_e.swFEET:
                    unitName = "ﾌｨｰﾄ";
                    break;
                //単位系がfeetinchの場合
                case swLengthUnit_e.swFEETINCHES:
                    unitName = "ﾌｨｰﾄ&ｲﾝﾁ";
                    break;
                //単位系がangstromの場合
                case swLengthUnit_e.swANGSTROM:
                    unitName = "ｵﾝｸﾞｽﾄﾛｰﾑ";
                    break;
                //単位系がnanometerの場合
                case swLengthUnit_e.swNANOMETER:
                    unitName = "ﾅﾉﾒｰﾄﾙ";
                    break;
                //単位系がmicronの場合
                case swLengthUnit_e.swMICRON:
                    unitName = "ﾐｸﾛﾝ";
                    break;
                //単位系がmilの場合
                case swLengthUnit_e.swMIL:
                    unitName = "ﾐﾙ";
                    break;
                //単位系がuinの場合
                case swLengthUnit_e.swUIN:
                    unitName = "ﾏｲｸﾛｲﾝﾁ";
                    break;
            }

            // Returns an empty string for any unit value the switch does not list.
            return unitName;
        }

        /// <summary>
        /// TreeNode作成
        /// </summary>
        /// <param name="parentNode">親ノード</param>
        /// <param name="idx">茶氏のINDEX番号</param>
        /// <param name="level">親のINDEX番号</param>
        /// <returns></returns>
        private int func_CreateNode(TreeNode parentNode, int idx, int level)
        {
            // closeLoop records whether the scan stopped early; if it runs to the end of the list,
            // the last index is returned.
            bool closeLoop = false;
            int loop = level;
            int retIdx = 0;
            TreeNode node = null;

            // Entries are in depth-first order, and each level value gives the nesting depth. For
            // levels [0,1,2,2,1], a call from index 1 puts 1 under the root, 2 and 3 under 1, and
            // 4 under the root.
            for (int i = idx; i < this.changeAfterCompsInfo.Count; i++)
            {
                //TreeNodeが終了
                if (loop >= changeAfterCompsInfo[i].level)
                {
                    // An entry at or above this call's parent level ends this subtree. Returning
                    // i-1 makes the caller's i++ land on that same entry so the caller handles it.
                    retIdx = i - 1;
                    closeLoop = true;
                    break;
                }

                // A last entry, or one followed by a sibling at the same level, has no children
                // and becomes a leaf.
                if (i == this.changeAfterCompsInfo.Count - 1 || changeAfterCompsInfo[i].level == changeAfterCompsInfo[i + 1].level)
                {
                    //現在のレベルと次のレベルが同じ or最終行だったらノード作成後ループ
                    node = new TreeNode(changeAfterCompsInfo[i].compName + "(" + changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                }
                else if (changeAfterCompsInfo[i].level < changeAfterCompsInfo[i + 1].level)
                {
                    //次のレベルが上位だったら子ノード作成
                    node = new TreeNode(changeAfterCompsInfo[i].compName + "(" + changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                    // The recursive call returns the last index it used, and setting i to that
                    // value makes the loop's i++ continue after the subtree.
                    retIdx = func_CreateNode(node, i + 1, changeAfterCompsInfo[i].level);   //子ノード作成後任意の値を連続で行わない為, 次のレベルの開始IDXを戻す
                    i = retIdx;
                }
                else
                {
                    //次のレベルが下位だったら親ノード作成後ループ脱出
                    node = new TreeNode(this.changeAfterCompsInfo[i].compName + "(" + this.changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                    // The next entry is shallower, so this entry is the last child here; returning
                    // its own index lets the caller go on from the next one.
                    retIdx = i;
                    closeLoop = true;
                    break;
                }
            }

            // The loop ran past the end without a break, so the whole rest of the list was used.
            if (!closeLoop)
            {
                //最終行まで検証したノードだったら、最終行の番号をセット
                retIdx = this.changeAfterCompsInfo.Count - 1;
            }
            return retIdx;
        }

        /// <summary>
        /// 全コンポーネントの寸法情報を走査
        /// </summary>
        private void func_showSizeListInfo()
        {
            foreach (ComponentTree.ComponentTree.CompInfo child in this.changeAfterCompsInfo)
            {
                foreach (ComponentTree.ComponentTree.SizeInfo sizeInfo in child.sizeList)
                {
                }
            }
        }
    }
}
