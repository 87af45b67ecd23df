/*
 * Runs a chosen set of SolidWorks edits on a copy of the active model rather than on the source
 * files. On load, a six-row grid shows which steps have prepared settings and lets the user tick
 * which ones to run. Pressing execute copies the model and its references into a new timestamped
 * folder with Pack and Go, closes the sources and opens the copy. It then runs recombination,
 * shape, property, status, conversion and save in that fixed order, each reading the constructor's
 * lists and mapping file names onto the work folder. The first failing step closes the copy and
 * the form; full success sets isExecComplete.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentTree;
using TemplateDesign.Common;

namespace TemplateDesign.Menu
{
    /// <summary>
    /// 一括実行フォーム処理
    /// </summary>
    public partial class FrmExeCute : Form
    {
        /// <summary>
        /// Application object taken from clsSW in the constructor. Every step uses it to activate,
        /// open and export documents, so a SolidWorks session must be reachable before the form is
        /// built.
        /// </summary>
        SldWorks swApp;
        /// <summary>
        /// Helper wrapper created once per form. All steps share its open, close, save,
        /// configuration and property helpers.
        /// </summary>
        Cls_Sw clsSW;

        /// <summary>共通ライブラリ：初期設定情報</summary>
        private Cls_IniInfo clsIniInfo;

        /// <summary>
        /// Set by the constructor. They tell the Load handler which of the first five grid rows
        /// have prepared settings; a false flag greys out its row and locks its execute cell.
        /// </summary>
        private bool reCombineComp;
        private bool changeSize;
        private bool changeProperty;
        private bool changeStatus;
        private bool convertData;

        /// <summary>
        /// Per-component target settings (sizes, properties, status, conversion) read by the shape,
        /// property, status and conversion steps. setVisibleComponents and setSupressionComponents
        /// pair index j of this tree with index j of compList, so both must follow the same
        /// component order.
        /// </summary>
        private ComponentTree.ComponentTree changeAfterCompsInfo;
        /// <summary>
        /// One row of the Parasolid output table: the version text the user chose and the integer
        /// written to the Parasolid output version preference.
        /// </summary>
        private class parasolidVersion
        {
            public String inputVersion { get; set; }
            public int setVersion { get; set; }
            public parasolidVersion(string _inputVersion, int _setVersion)
            {
                inputVersion = _inputVersion;
                setVersion = _setVersion;
            }
        }
        /// <summary>
        /// Filled by SetParasolidVersion each time conversion runs. The Clear call at the start
        /// keeps repeated runs from duplicating entries.
        /// </summary>
        private List<parasolidVersion> ParasolidVersions = new List<parasolidVersion>();

        /// <summary>
        /// Ordered rows describing the recombination. Each row carries a level, a parent path, a
        /// component name and an optional process with configurations and a replacement path.
        /// exeCuteRecombine reads it from top to bottom and uses the levels to find each row's
        /// parent.
        /// </summary>
        public List<RecombineCompoInfo> recombineCompoList;

        /// <summary>
        /// Reset to zero before each status pass.
        /// </summary>
        private int treeCompsCnt;

        /// <summary>
        /// Stays false unless every chosen step succeeds. It can be read after the form closes to
        /// tell whether the batch finished.
        /// </summary>
        public bool isExecComplete = false;

        /// <summary>
        /// Components in the order built by setVisibleComponents and makeFeatureList.
        /// setSupressionComponents reads the same list, so the visibility pass must run first in
        /// each status pass.
        /// </summary>
        private List<object> compList = new List<object>();


        /// <summary>部品表プロパティ情報 category列</summary>
        private const string D_PROCESS_REFERENCE_SWITCHING = "参照切替";
        /// <summary>部品表プロパティ情報 category列</summary>
        private const string D_PROCESS_REPLACEMENT = "置換";
        /// <summary>部品表プロパティ情報 category列</summary>
        private const string D_PROCESS_DELETE = "削除";
        /// <summary>部品表プロパティ情報 category列</summary>
        private const string D_PROCESS_ADD = "追加";
        /// <summary>
        /// Appended to the source name without its extension to form each export path. For example,
        /// "Bracket.SLDPRT" exported as STEP becomes "Bracket.step" in the target folder.
        /// </summary>
        private const string D_CONV_DXF_EXT = ".dxf";
        private const string D_CONV_PDF_EXT = ".pdf";
        private const string D_CONV_PARASOLID_EXT = ".x_t";
        private const string D_CONV_STEP_EXT = ".step";
        private const string D_CONV_IGES_EXT = ".igs";
        private const string D_CONV_STL_EXT = ".stl";

        /// <summary>
        /// Only stores its arguments; the grid is filled later by the Load handler. The flags only
        /// decide which rows are enabled, while the two lists hold the data the steps consume.
        /// </summary>
        public FrmExeCute(bool _reCombineComp, bool _changeSize, bool _changeProperty, bool _changeStatus,
            bool _convertData, Cls_IniInfo _clsIniInfo, ComponentTree.ComponentTree _changeAfterCompsInfo,
            List<RecombineCompoInfo> _recombineCompoList)
        {
            // The designer controls must exist before the rest of the form is touched.
            InitializeComponent();
            clsSW = new Cls_Sw();
            // Casts the wrapper's application object; if the cast fails, it throws before the form
            // is shown.
            swApp = (SldWorks)clsSW._swApp;

            clsIniInfo = _clsIniInfo;
            reCombineComp = _reCombineComp;
            changeSize = _changeSize;
            changeProperty = _changeProperty;
            changeStatus = _changeStatus;
            convertData = _convertData;
            changeAfterCompsInfo = _changeAfterCompsInfo;
            recombineCompoList = _recombineCompoList;
        }

        /// <summary>
        /// Fills the grid that btn_ExeCute_Click later reads cell by cell, so the row order set
        /// here fixes which step each row triggers.
        /// </summary>
        private void FrmExeCute_Load(object sender, EventArgs e)
        {

            // Starts from the configured default work folder. The user may change it with the
            // browse button.
            this.txt_workDefPath.Text = this.clsIniInfo._WorkfolderDefFilePath;

            // Creates exactly six rows, indexes 0 to 5. Both checkbox columns are set to false, so
            // every cell holds a bool before the click handler casts it.
            for (var i = 0; i <= 5; i++)
            {
                this.dgv_exeCuteSetting.Rows.Add();
                this.dgv_exeCuteSetting[1, i].Value = false;
                this.dgv_exeCuteSetting[2, i].Value = false;
            }

            // Row index to step: 0 recombination, 1 shape change, 2 property change, 3 status
            // change, 4 data conversion, 5 file save. The click handler checks column 2 of these
            // rows in the same order.
            this.dgv_exeCuteSetting[0, 0].Value = "構成部品組み換え";
            this.dgv_exeCuteSetting[0, 1].Value = "形状変更";
            this.dgv_exeCuteSetting[0, 2].Value = "プロパティ変更";
            this.dgv_exeCuteSetting[0, 3].Value = "ステータス変更";
            this.dgv_exeCuteSetting[0, 4].Value = "データ変換";
            this.dgv_exeCuteSetting[0, 5].Value = "ファイル保存";


            // For a step with settings, both the done box and the execute box start ticked.
            // Otherwise the whole row is painted grey and its execute cell is locked at false, so
            // that step can never run.
            if (this.reCombineComp)
            {
                this.dgv_exeCuteSetting[1, 0].Value = true;
                this.dgv_exeCuteSetting[2, 0].Value = true;
            }
            else
            {
                for (var i = 0; i < this.dgv_exeCuteSetting.Columns.Count; i++)
                {
                    this.dgv_exeCuteSetting[i, 0].Style.BackColor = Color.LightGray;
                }
                this.dgv_exeCuteSetting[2, 0].ReadOnly = true;
            }
            if (this.changeSize)
            {
                this.dgv_exeCuteSetting[1, 1].Value = true;
                this.dgv_exeCuteSetting[2, 1].Value = true;
            }
            else
            {
                for (var i = 0; i < this.dgv_exeCuteSetting.Columns.Count; i++)
                {
                    this.dgv_exeCuteSetting[i, 1].Style.BackColor = Color.LightGray;
                }
                this.dgv_exeCuteSetting[2, 1].ReadOnly = true;
            }
            if (this.changeProperty)
            {
                this.dgv_exeCuteSetting[1, 2].Value = true;
                this.dgv_exeCuteSetting[2, 2].Value = true;
            }
            else
            {
                for (var i = 0; i < this.dgv_exeCuteSetting.Columns.Count; i++)
                {
                    this.dgv_exeCuteSetting[i, 2].Style.BackColor = Color.LightGray;
                }
                this.dgv_exeCuteSetting[2, 2].ReadOnly = true;
            }
            if (this.changeStatus)
            {
                this.dgv_exeCuteSetting[1, 3].Value = true;
                this.dgv_exeCuteSetting[2, 3].Value = true;
            }
            else
            {
                for (var i = 0; i < this.dgv_exeCuteSetting.Columns.Count; i++)
                {
                    this.dgv_exeCuteSetting[i, 3].Style.BackColor = Color.LightGray;
                }
                this.dgv_exeCuteSetting[2, 3].ReadOnly = true;
            }
            if (this.convertData)
            {
                this.dgv_exeCuteSetting[1, 4].Value = true;
                this.dgv_exeCuteSetting[2, 4].Value = true;
            }
            else
            {
                for (var i = 0; i < this.dgv_exeCuteSetting.Columns.Count; i++)
                {
                    this.dgv_exeCuteSetting[i, 4].Style.BackColor = Color.LightGray;
                }
                this.dgv_exeCuteSetting[2, 4].ReadOnly = true;
            }
            // The save row has no flag of its own. Its execute box starts ticked and stays
            // editable, while its column 1 stays false.
            this.dgv_exeCuteSetting[2, 5].Value = true;
        }

        /// <summary>
        /// Closes without running anything, which leaves isExecComplete false.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user pick a different parent folder. The dialog opens at the current text, and
        /// the text changes only when OK is pressed.
        /// </summary>
        private void btn_ref_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            dlg.Description = "フォルダを指定してください。";
            dlg.SelectedPath = txt_workDefPath.Text;
            dlg.ShowNewFolderButton = true;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txt_workDefPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Runs the ticked steps in row order on a fresh copy of the active model. A failing step
        /// shows an error, closes the copied top document, closes the form and returns. Later steps
        /// are then skipped, and earlier edits in the work folder stay as they are.
        /// </summary>
        private void btn_ExeCute_Click(object sender, EventArgs e)
        {
            // Shown modeless so its message can be updated between steps. Every return path below
            // closes it.
            ProgressDialog prgrsDlg = new ProgressDialog();

            prgrsDlg.Show(this, "実行中です。\nしばらくお待ちください。");

            // The document that was active when the button was pressed is the source of the copy.
            var activeDoc = swApp.ActiveDoc as ModelDoc2;

            Configuration swConfiguration = null;

            // Drawings skip this, so swConfiguration stays null for them and the copy is later
            // opened with an empty configuration name.
            if (!activeDoc.GetType().Equals((int)swDocumentTypes_e.swDocDRAWING))
            {
                swConfiguration = activeDoc.ConfigurationManager.ActiveConfiguration;
            }

            // Each run gets a new subfolder under the chosen folder, named by the current time as
            // 14 digits from year to second. Two runs within the same second therefore share one
            // folder.
            var pcDateTime = DateTime.Now;
            string strDateTime = pcDateTime.ToString("yyyyMMddHHmmss");
            var workFolder = Path.Combine(this.txt_workDefPath.Text, strDateTime);

            // Creates the folder only if it is absent. If creation fails, the run aborts before
            // any file is copied.
            if (!Directory.Exists(workFolder))
            {
                if (!Cls_Utility.func_CreateFolder(workFolder))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "作業フォルダの作成に失敗しました。");
                    Close();
                    return;
                }
            }

            // パックアンドゴ実行

            var copyFileList = new List<string>();
            // Copies the model and every referenced file, flat, into workFolder. copyFileList
            // receives the source paths that Pack and Go reported.
            if (!func_PackAndGo(activeDoc, workFolder, ref copyFileList))
            {
                prgrsDlg.Close();
                Cls_Message.ShowErrorMessage("Error", "ファイルのコピーに失敗しました。");
                Close();
                return;
            }

            // パックアンドゴ後、変換先モデルをアクティベートする。
            string tgtTopPath = Path.Combine(workFolder, Path.GetFileName(activeDoc.GetPathName()));
            // Remembers the configuration the user was on, so the copy opens in the same
            // configuration.
            string tgtConfig = "";
            if (swConfiguration != null)
                tgtConfig = swConfiguration.Name;
            // Closes each source document, so the files opened from now on come from the work
            // folder. DoEvents lets the CAD application process each close.
            foreach (string copyFilePath in copyFileList)
            {
                clsSW.func_CloseDoc(copyFilePath, false);
                Application.DoEvents();
            }

            // パックアンドゴ後、アクティベート時にコンフィグ指定してアクティブにする。
            clsSW.func_OpenDoc(tgtTopPath, tgtConfig);
            // Gives the open call time to finish before the active document is read.
            Application.DoEvents();
            // Read again because the document opened from the work folder is now active. All later
            // steps edit this copy, not the original.
            activeDoc = (ModelDoc2)swApp.ActiveDoc;

            Application.DoEvents();

            // Column 2 is the execute checkbox. A row locked by the Load handler still holds false
            // here.
            if ((bool)this.dgv_exeCuteSetting[2, 0].Value)
            {
                prgrsDlg.func_SetMessage("構成部品組み替え実行中");
                if (!exeCuteRecombine(activeDoc, workFolder, copyFileList))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "構成部品組み換えに失敗しました。");
                    // From here on the copy is open, so each failure path also closes it.
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }
            if ((bool)this.dgv_exeCuteSetting[2, 1].Value)
            {
                prgrsDlg.func_SetMessage("形状変更実行中");
                if (!exeCuteChangeSize(activeDoc, workFolder))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "形状変更に失敗しました。");
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }
            if ((bool)this.dgv_exeCuteSetting[2, 2].Value)
            {
                prgrsDlg.func_SetMessage("プロパティ変更実行中");

                // Unlike the other steps, this one receives only the folder and looks each
                // document up among those already open.
                if (!exeCuteChangeProperty(workFolder))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "プロパティ変更に失敗しました。");
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }
            if ((bool)this.dgv_exeCuteSetting[2, 3].Value)
            {
                prgrsDlg.func_SetMessage("ステータス変更実行中");
                if (!exeCuteChangestatus(activeDoc, workFolder))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "ステータス変更に失敗しました。");
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }
            if ((bool)this.dgv_exeCuteSetting[2, 4].Value)
            {
                prgrsDlg.func_SetMessage("データ変換実行中");
                // Writes each export to the component's own convertPath, not to the work folder.
                if (!exeCuteConvertData(workFolder, strDateTime))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "データ変換に失敗しました。");
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }
            // No progress message is set for saving, so the dialog keeps the previous text.
            if ((bool)this.dgv_exeCuteSetting[2, 5].Value)
            {
                // Runs last, so the edits from all earlier steps are written out together.
                if (!this.exeCuteSaveFiles(activeDoc))
                {
                    prgrsDlg.Close();
                    Cls_Message.ShowErrorMessage("Error", "ファイル保存に失敗しました。");
                    clsSW.func_CloseDoc(tgtTopPath, false);
                    Close();
                    return;
                }
            }

            // Rebuilds the copy once after all steps; the call's result is not checked.
            activeDoc.ForceRebuild3(false);

            prgrsDlg.Close();
            Cls_Message.ShowOKMessage("一括実行", "一括実行が完了しました。");
            // Set before Close, so it is already true when the caller reads it after the form
            // closes.
            isExecComplete = true;
            Close();
        }

        /// <summary>
        /// 構成部品組み替え処理
        /// </summary>
        /// <param name="swTopModel">swModel（作成したアセンブリにしておく）</param>
        /// <param name="copyFileList">コピー対象ファイルリスト</param>
        /// <returns>成功=true/失敗=fale</returns>
        private bool exeCuteRecombine(ModelDoc2 swTopModel, string workFolder, List<string> copyFileList)
        {
            // Starts true and is combined with each helper's result through &=. One failed
            // operation fails the whole step while the remaining rows still run, and any exception
            // ends the step with false.
            var bret = true;

            // Keyed by the work-folder parent assembly path, it records the component names
            // already handled. A component listed twice under the same parent is therefore
            // processed only once.
            Dictionary<string, List<string>> changedAssyAndCompsName = new Dictionary<string, List<string>>();

            try
            {
                // First pass: any replacement or added file not already copied is activated
                // (opened if needed) and packed into workFolder too. This appends its references
                // to copyFileList.
                foreach (var recombineCompoInfo in this.recombineCompoList)
                {
                    string afterPathName = recombineCompoInfo.afterPathName;
                    if (!string.IsNullOrEmpty(afterPathName))
                    {
                        if (!copyFileList.Contains(afterPathName))
                        {
                            // Only ensures the document is open; the reference is replaced by the
                            // active document after activation.
                            var tgtModel = func_GetOpenDocumentByName(afterPathName, "");
                            int warning1 = 0;
                            swApp.ActivateDoc3(afterPathName, false,
                                (int)swRebuildOnActivation_e.swDontRebuildActiveDoc, ref warning1);

                            tgtModel = (ModelDoc2)swApp.ActiveDoc;
                            func_PackAndGo(tgtModel, workFolder, ref copyFileList);
                        }
                    }
                }
                // Closes every listed document, both the sources and the ones just packed, before
                // the copies are edited.
                foreach (var copyFile in copyFileList)
                {
                    clsSW.func_CloseDoc(copyFile, false);
                }

                // Filled during the walk and deleted in a single call at the end, so deletions do
                // not change the child lists still being searched.
                var delCompsPath = new List<Component2>();
                var delWorkCompsPath = new List<string>();
                ModelDoc2 parentDoc2 = default(ModelDoc2);
                Component2 parentComp = null;
                List<Component2> childComps = null;
                // Maps a level to the component last matched at that level; level 0 is the root. A
                // row at level n looks up its parent under key n-1: after matching a subassembly
                // at level 1, a level 2 row searches that subassembly's children.
                Dictionary<int, Component2> level0ParentMap = new Dictionary<int, Component2>();
                // Root of the top model's active configuration; deletions and level 0 lookups both
                // go through it.
                Component2 rootComp = swTopModel.ConfigurationManager.ActiveConfiguration.GetRootComponent3(true);
                level0ParentMap[0] = rootComp;
                // Set after a replace or delete. Following rows deeper than that row's level are
                // skipped, because they describe children of a component that was replaced or
                // removed.
                var delCmpsChg = false;
                var level = 0;
                var delLevel = 0;
                // Starts at index 1, so the first row of the list is never processed in this loop.
                for (var l = 1; l < this.recombineCompoList.Count; l++)
                {
                    var recombineCompoInfo = this.recombineCompoList[l];
                    // Example: rows at levels 1 (delete), 2, 2, 1. Level stays 1 while the two
                    // level 2 rows are skipped. The next level 1 row clears the flag and is
                    // processed.
                    if (delCmpsChg)
                    {
                        if (level < recombineCompoInfo.level)
                        {
                            continue;
                        }
                        delCmpsChg = false;
                    }
                    string process = recombineCompoInfo.process;
                    string compoName = recombineCompoInfo.compoName;
                    string work_parentPath = null;
                    if (recombineCompoInfo.parentPathName != null)
                    {
                        // Maps the parent onto the flat work folder: a parent named "Top.SLDASM"
                        // in any source folder becomes workFolder\Top.SLDASM.
                        work_parentPath = workFolder + "\\" + Path.GetFileName(recombineCompoInfo.parentPathName);
                    }
                    Component2 currentComp = null;
                    if (changedAssyAndCompsName.ContainsKey(work_parentPath))
                    {
                        var changedCompoNames = changedAssyAndCompsName[work_parentPath];
                        if (changedCompoNames.Contains(compoName))
                        {
                            continue;
                        }
                    }
                    // The parent and its child list are refreshed only when the level changes, so
                    // consecutive siblings reuse the same child list.
                    if (level != recombineCompoInfo.level)
                    {
                        // If a row is more than one level deeper than any level matched so far,
                        // the key is missing, and the exception ends the step with false.
                        parentComp = level0ParentMap[recombineCompoInfo.level - 1];
                        parentDoc2 = (ModelDoc2)parentComp.GetModelDoc2();
                        childComps = new List<object>((object[])parentComp.GetChildren()).ConvertAll(a => (Component2)a);
                    }
                    if (compoName != null)
                    {
                        // Children are matched by the display name that func_PathToDispName builds
                        // from Name2. A match also becomes the parent for the next deeper level;
                        // with no match, currentComp stays null.
                        foreach (var _childComp in childComps)
                        {
                            if (compoName.Equals(func_PathToDispName(_childComp.Name2)))
                            {
                                currentComp = _childComp;
                                level0ParentMap[recombineCompoInfo.level] = currentComp;
                                break;
                            }
                        }
                    }
                    // Only rows with a process change the model; other rows just keep the parent
                    // map current.
                    if (process != null)
                    {
                        var configuration = recombineCompoInfo.configuration;
                        var afterConfiguration = recombineCompoInfo.afterConfiguration;
                        var afterPathName = recombineCompoInfo.afterPathName;
                        var work_afterPathName = afterPathName != null ? Path.Combine(workFolder, Path.GetFileName(afterPathName)) : null;
                        // Records the name before acting, so a later duplicate under the same
                        // parent is skipped by the check above.
                        if (changedAssyAndCompsName.ContainsKey(work_parentPath))
                        {
                            List<string> compNames = changedAssyAndCompsName[work_parentPath];
                            compNames.Add(compoName);
                            changedAssyAndCompsName[work_parentPath] = compNames;
                        }
                        else
                        {
                            List<string> compNames = new List<string>();
                            compNames.Add(compoName);
                            changedAssyAndCompsName.Add(work_parentPath, compNames);
                        }

                        // Reference switching keeps the component but points it at another
                        // configuration. The helper creates that configuration from the current
                        // one in the component's model when it does not exist yet.
                        if (D_PROCESS_REFERENCE_SWITCHING.Equals(process))
                        {
                            var tgtModel = (ModelDoc2)currentComp.GetModelDoc2();
                            var cfgNameList = (string[])tgtModel.GetConfigurationNames();
                            if (Array.IndexOf(cfgNameList, afterConfiguration) < 0)
                            {
                                bret &= clsSW.func_AddConfiguration(tgtModel, configuration, afterConfiguration, 256u);
                            }
                            bret &= clsSW.func_ChangeComponentConfiguration(currentComp, afterConfiguration);
                            delCmpsChg = false;
                        }

                        // Activates the parent assembly and resolves lightweight components so
                        // they can be selected. It finds the child by display name among the
                        // parent's direct children, then replaces it with the work-folder copy of
                        // the new file in the given configuration. An exception marks the step as
                        // failed, but the loop continues.
                        if (D_PROCESS_REPLACEMENT.Equals(process))
                        {
                            try
                            {
                                int warning1 = delLevel;
                                swApp.ActivateDoc3(parentDoc2.GetPathName(), false,
                                    (int)swRebuildOnActivation_e.swDontRebuildActiveDoc, ref warning1);

                                var asmDoc = (AssemblyDoc)parentDoc2;
                                asmDoc.ResolveAllLightweight();

                                var compTop = parentDoc2.ConfigurationManager.ActiveConfiguration.GetRootComponent3(true);
                                var AllchildComps = new List<object>((object[])compTop.GetChildren()).ConvertAll(a => (Component2)a);

                                Component2 targetComp = null;
                                foreach (var targetChildComp in AllchildComps)
                                {
                                    if (compoName.Equals(func_PathToDispName(targetChildComp.Name2)))
                                    {
                                        targetComp = targetChildComp;
                                        break;
                                    }
                                }
                                parentDoc2.ClearSelection2(true);
                                bret &= targetComp.Select4(false, null, false);
                                bret &= asmDoc.ReplaceComponents(work_afterPathName, afterConfiguration, false, true);
                            }
                            catch
                            {
                                bret = false;
                            }
                            delCmpsChg = true;
                        }

                        // Deletion is deferred: the component is queued, and its file path is kept
                        // so the file can be removed later if nothing references it.
                        if (D_PROCESS_DELETE.Equals(process))
                        {
                            delCompsPath.Add(currentComp);
                            delWorkCompsPath.Add(currentComp.GetPathName());
                            delCmpsChg = true;
                        }

                        // Added components go into the top model, not into the row's parent
                        // assembly.
                        if (D_PROCESS_ADD.Equals(process))
                        {
                            bret &= addComponet(swTopModel, work_afterPathName, afterConfiguration);
                        }
                    }
                    // Updated only for rows that were not skipped. This is what lets the skip
                    // check compare against the replaced or deleted row's level.
                    level = recombineCompoInfo.level;
                }
                // All queued components are deleted at once through the root component.
                if (delCompsPath.Count > 0)
                {
                    bret &= clsSW.func_DeleteComponent(rootComp, delCompsPath.ToArray());
                }

                // Reactivates the top model, since a replacement may have left a subassembly
                // active, and then rebuilds it.
                int warning2 = delLevel;
                swApp.ActivateDoc3(swTopModel.GetPathName(), false,
                    (int)swRebuildOnActivation_e.swDontRebuildActiveDoc, ref warning2);

                bret &= clsSW.func_RebuildModel(swTopModel.GetPathName(), false);

                #region 不要なファイルを削除する。

                // A deleted component's file is removed from disk only when it no longer appears
                // in the file list the helper returns. Read-only files are made writable first,
                // and a failed delete is ignored.
                if (delCompsPath.Count > 0)
                {
                    List<string> fList = null;
                    List<string> existCompFolderList = null;
                    List<int> refCountList = null;
                    List<bool> isNewestList = null;
                    clsSW.func_GetComponent("", 0, false, ref fList, ref existCompFolderList, ref refCountList, ref isNewestList);

                    foreach (var delWorkCompPath in delWorkCompsPath)
                    {
                        if (!fList.Contains(delWorkCompPath))
                        {
                            var fileinfo = new FileInfo(delWorkCompPath);
                            if (fileinfo.Exists)
                            {
                                if ((fileinfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                {
                                    fileinfo.Attributes = FileAttributes.Normal;
                                }
                                try { fileinfo.Delete(); }
                                catch { }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                bret = false;
            }

            return bret;
        }

        private bool exeCuteChangeSize(ModelDoc2 swTopModel, string workFolderPath)
        {
            // For each tree entry with size settings, opens its work-folder copy and sets every
            // matching dimension in the entry's configuration. It then writes the same names and
            // values as equations. Any exception ends the step with false.
            var bret = true;

            try
            {
                var tree = this.changeAfterCompsInfo;
                // Entries with an empty sizeList are skipped, so their files are not opened here.
                for (var i = 0; i < tree.Count; i++)
                {
                    if (tree[i].sizeList.Count > 0)
                    {
                        var filePath = Path.Combine(workFolderPath, Path.GetFileName(tree[i].pathName));

                        ModelDoc2 swOpenDoc = SwUtil.OpenDocument(filePath);

                        // Walks every feature. For each one it reads the feature's display
                        // dimensions and the display dimensions of each of its sub-features.
                        Feature swFeat = swOpenDoc.FirstFeature();
                        while (swFeat != null)
                        {
                            DisplayDimension disp = (DisplayDimension)swFeat.GetFirstDisplayDimension();

                            if (disp != null)
                            {
                                while (disp != null)
                                {
                                    Dimension dim = disp.GetDimension2(0);
                                    string dimName = dim.FullName.Substring(0, dim.FullName.LastIndexOf("@"));
                                    var findIdx = tree[i].sizeList.FindIndex(a => a.sizeName.Equals(dimName));
                                    if (findIdx != -1)
                                    {
                                        // Only the configuration named in the entry gets the new
                                        // value.
                                        dim.SetValue3(tree[i].sizeList[findIdx].dimVal, (int)swSetValueInConfiguration_e.swSetValue_InSpecificConfigurations, tree[i].configration);
                                    }

                                    // This sub-feature scan sits inside the loop over the
                                    // feature's display dimensions, so it runs once per display
                                    // dimension. A feature with no display dimensions never has
                                    // its sub-features scanned.
                                    Feature swSubFeat = (Feature)swFeat.GetFirstSubFeature();
                                    if (swSubFeat != null)
                                    {
                                        while (swSubFeat != null)
                                        {
                                            DisplayDimension swSubFeatDisp = (DisplayDimension)swSubFeat.GetFirstDisplayDimension();
                                            if (swSubFeatDisp != null)
                                            {
                                                while (swSubFeatDisp != null)
                                                {

                                                    Dimension swSubDim = swSubFeatDisp.GetDimension2(0);
                                                    string SubdimName = swSubDim.FullName.Substring(0, swSubDim.FullName.LastIndexOf("@"));

                                                    var findSubIdx = tree[i].sizeList.FindIndex(a => a.sizeName.Equals(SubdimName));
                                                    if (findSubIdx != -1)
                                                    {
                                                        swSubDim.SetValue3(tree[i].sizeList[findSubIdx].dimVal, (int)swSetValueInConfiguration_e.swSetValue_InSpecificConfigurations, tree[i].configration);
                                                    }

                                                    // Moves to the next dimension of the same
                                                    // sub-feature.
                                                    swSubFeatDisp = (DisplayDimension)swSubFeat.GetNextDisplayDimension(swSubFeatDisp);
                                                }
                                            }

                                            swSubFeat = (Feature)swSubFeat.GetNextSubFeature();
                                        }
                                    }

                                    // Moves to the next dimension of the parent feature.
                                    disp = (DisplayDimension)swFeat.GetNextDisplayDimension(disp);
                                }
                            }

                            swFeat = (Feature)swFeat.GetNextFeature();
                        }

                        // GetComponents(false) returns components at every level. If the file is
                        // one of them, equations are set through in-context part editing and the
                        // assembly edit is restored afterwards. If the top model is a part or an
                        // assembly without components, equations are set directly on the opened
                        // document.
                        Component2[] comps = swTopModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY ? Cls_Utility.func_ObjectToArray<Component2>(((AssemblyDoc)swTopModel).GetComponents(false)) : new Component2[0];
                        if (comps.Length != 0)
                        {
                            bool bExists = false;
                            swTopModel.ClearSelection2(true);

                            foreach (Component2 swComp in comps)
                            {
                                // Compares case-insensitively with the work-folder path; only the
                                // first matching component is selected.
                                if (swComp.GetPathName().Equals(filePath, StringComparison.OrdinalIgnoreCase))
                                {
                                    swComp.Select(false);
                                    bExists = true;
                                    break;
                                }
                            }
                            if (bExists)
                            {
                                int warnings = 0;
                                // Equations are set in context only when EditPart2 returns 0, and
                                // EditAssembly then leaves part editing. Any other return value
                                // sets nothing and leaves the step's result unchanged.
                                if (((AssemblyDoc)swTopModel).EditPart2(true, true, ref warnings) == 0)
                                {
                                    // Calls the helper once per size, each time with one-element
                                    // name and value arrays.
                                    for (var k = 0; k < tree[i].sizeList.Count; k++)
                                    {
                                        string[] dimNames = new string[] { tree[i].sizeList[k].sizeName };
                                        object[] dimVals = new object[] { tree[i].sizeList[k].dimVal };

                                        clsSW.func_SetEquationValue(swOpenDoc, dimNames, dimVals);
                                    }
                                    ((AssemblyDoc)swTopModel).EditAssembly();
                                }
                            }
                        }
                        else
                        {
                            for (var k = 0; k < tree[i].sizeList.Count; k++)
                            {
                                string[] dimNames = new string[] { tree[i].sizeList[k].sizeName };
                                object[] dimVals = new object[] { tree[i].sizeList[k].dimVal };
                                clsSW.func_SetEquationValue(swOpenDoc, dimNames, dimVals);
                            }
                        }
                    }
                }
            }
            catch
            {
                bret = false;
            }

            return bret;
        }


        private bool exeCuteChangeProperty(string workFolderPath)
        {
            // For each tree entry with property changes, takes the already open work-folder copy
            // and replaces the listed values, one helper call per property group. Documents are
            // only looked up here, never opened.
            var bret = true;

            try
            {
                var cnt = this.changeAfterCompsInfo.Count;
                for (var i = 0; i < cnt; i++)
                {
                    if (this.changeAfterCompsInfo[i].propList.Count > 0)
                    {
                        // Looks up the copy by its work-folder path among the open documents.
                        ModelDoc2 swOpenDoc = swApp.GetOpenDocumentByName(Path.Combine(workFolderPath, Path.GetFileName(changeAfterCompsInfo[i].pathName)));

                        for (var k = 0; k < changeAfterCompsInfo[i].propList.Count; k++)
                        {
                            // Names and values are parallel lists: index k of one belongs with
                            // index k of the other.
                            string[] changePropNames = changeAfterCompsInfo[i].propList[k].changePropNameList.ToArray();
                            string[] changePropValues = changeAfterCompsInfo[i].propList[k].changePropValueList.ToArray();
                            string configName = string.Empty;
                            // A group whose configName is the literal "ユーザ定義" is sent with an
                            // empty configuration name. Any other value is sent unchanged.
                            if (changeAfterCompsInfo[i].propList[k].configName != "ユーザ定義")
                            {
                                configName = changeAfterCompsInfo[i].propList[k].configName;
                            }

                            clsSW.func_ReplacePropertyValue(swOpenDoc, configName, changePropNames, changePropValues);
                        }
                    }
                }
            }
            catch
            {
                bret = false;
            }

            return bret;
        }

        private bool exeCuteChangestatus(ModelDoc2 swTopModel, string workFolderPath)
        {
            // Sets the visibility and suppression of each component in the copy to match the tree.
            // The visibility pass must run first because it builds compList.
            var bret = true;

            try
            {
                // Only an assembly file, judged by extension with case ignored, gets this helper
                // call before the two passes.
                if (Path.GetExtension(swTopModel.GetPathName()).Equals(".sldasm", StringComparison.OrdinalIgnoreCase))
                {
                    clsSW.func_DerepressionComponent(swTopModel.GetPathName(), 0, false);
                }
                treeCompsCnt = 0;
                this.setVisibleComponents(swTopModel);

                treeCompsCnt = 0;
                this.setSupressionComponents(swTopModel);
            }
            catch
            {
                bret = false;
            }
            return bret;
        }


        /// <summary>
        /// For each tree entry flagged for conversion with a non-empty output folder, exports its
        /// open work-folder copy in the chosen format. An existing output file is overwritten only
        /// after the user agrees; a refusal skips that file without failing the step.
        /// </summary>
        private bool exeCuteConvertData(string workFolderPath, string dateTime)
        {
            var bret = true;

            try
            {
                // Rebuilds the version table before any Parasolid export looks it up.
                SetParasolidVersion();

                for (var i = 0; i < this.changeAfterCompsInfo.Count; i++)
                {
                    if (this.changeAfterCompsInfo[i].convertInfo.convFlg)
                    {
                        ModelDoc2 swOpenDoc = swApp.GetOpenDocumentByName(Path.Combine(workFolderPath, Path.GetFileName(changeAfterCompsInfo[i].pathName)));

                        // An empty convertPath skips the entry even when convFlg is set.
                        if (!this.changeAfterCompsInfo[i].convertInfo.convertPath.Equals(string.Empty))
                        {
                            // Treats the document as a drawing and writes one file per sheet,
                            // named source name, underscore, sheet name. For example, sheets
                            // "Sheet1" and "Sheet2" of "A.SLDDRW" give "A_Sheet1.pdf" and
                            // "A_Sheet2.pdf". A non-drawing fails the cast and ends the step with
                            // false.
                            if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("PDF"))
                            {
                                var swDraw = (DrawingDoc)swOpenDoc;
                                string[] sheetNames = (string[])swDraw.GetSheetNames();
                                for (int j = 0; j < sheetNames.Length; j++)
                                {
                                    // Activates the sheet and passes it as the only sheet in the
                                    // export data, so each SaveAs writes just that sheet.
                                    swDraw.ActivateSheet((string)sheetNames[j]);
                                    Application.DoEvents();
                                    DispatchWrapper[] vSheetArry;
                                    vSheetArry = new DispatchWrapper[1];
                                    vSheetArry[0] = new DispatchWrapper((Sheet)swDraw.GetCurrentSheet());
                                    var warnings = 0;
                                    var retStatus = 0;
                                    ExportPdfData swExportPdfData = (ExportPdfData)swApp.GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
                                    swExportPdfData.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets, vSheetArry);
                                    swExportPdfData.ViewPdfAfterSaving = false;
                                    var savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + "_" + sheetNames[j] + D_CONV_PDF_EXT);

                                    if (fileOverrideCheck(savePath))
                                    {
                                        swOpenDoc.Extension.SaveAs(savePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, swExportPdfData, ref retStatus, ref warnings);
                                    }
                                }
                            }
                            else if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("DXF"))
                            {
                                var wanings = 0;
                                var retStatus = 0;

                                // DXF, IGES and STL all call SaveAs without export data, so the
                                // target extension selects the format.
                                var savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + D_CONV_DXF_EXT);
                                if (fileOverrideCheck(savePath))
                                {
                                    var swModelDocExt = swOpenDoc.Extension;
                                    swModelDocExt.SaveAs(savePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref retStatus, ref wanings);
                                }
                            }
                            else if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("IGES") || this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("STL"))
                            {
                                var warnings = 0;
                                var retStatus = 0;

                                var savePath = string.Empty;
                                if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("IGES"))
                                {
                                    savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + D_CONV_IGES_EXT);
                                }
                                else
                                {
                                    savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + D_CONV_STL_EXT);
                                }
                                if (fileOverrideCheck(savePath))
                                {
                                    swOpenDoc.Extension.SaveAs(savePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref retStatus, ref warnings);
                                }
                            }
                            else if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("Parasolid"))
                            {
                                var warnings = 0;
                                var retStatus = 0;

                                // Reads the current Parasolid output version, replaces it with the
                                // table value for the chosen text, and restores it after saving;
                                // "9.1" selects 3. Text missing from the table makes FindIndex
                                // return -1, the indexer throws, and the step returns false.
                                var activeVersion = swApp.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swParasolidOutputVersion);
                                var setVersion = this.ParasolidVersions[ParasolidVersions.FindIndex(a => a.inputVersion.Equals(changeAfterCompsInfo[i].convertInfo.paraVer))].setVersion;
                                swApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swParasolidOutputVersion, setVersion);
                                var savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + D_CONV_PARASOLID_EXT);
                                if (fileOverrideCheck(savePath))
                                {
                                    swOpenDoc.Extension.SaveAs(savePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref retStatus, ref warnings);
                                }
                                swApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swParasolidOutputVersion, activeVersion);
                            }
                            else if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("STEP203") || this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("STEP214"))
                            {
                                // STEP203 writes 203 and STEP214 writes 214 into the STEP AP
                                // preference. The previous value is put back after saving.
                                var warning = 0;
                                var retVal = 0;
                                var ver = 0;
                                if (this.changeAfterCompsInfo[i].convertInfo.outputFormat.Equals("STEP203"))
                                {
                                    ver = 203;
                                }
                                else
                                {
                                    ver = 214;
                                }
                                var activeVersion = swApp.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swStepAP);
                                swApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swStepAP, ver);
                                var savePath = Path.Combine(this.changeAfterCompsInfo[i].convertInfo.convertPath, Path.GetFileNameWithoutExtension(this.changeAfterCompsInfo[i].pathName) + D_CONV_STEP_EXT);
                                if (fileOverrideCheck(savePath))
                                {
                                    swOpenDoc.Extension.SaveAs(savePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref retVal, ref warning);
                                }
                                swApp.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swStepAP, activeVersion);
                            }
                        }
                    }
                }

            }
            catch
            {
                bret = false;
            }

            return bret;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <returns></returns>
        private bool exeCuteSaveFiles(ModelDoc2 swTopModel)
        {
            // An exception anywhere ends the save step with false.
            var bret = true;

            try
            {
                // Saves the top document first. If that fails, bret is false and no component is
                // saved.
                bret = clsSW.func_SaveDoc(swTopModel.GetPathName(), "");
                if (bret)
                {
                    // Components are saved only after the top document saves, and for assemblies
                    // only. Every component at every level is saved by path, and any failed save
                    // fails the step, except for a suppressed component, whose document the CAD
                    // has unloaded.
                    if (SwUtil.GetDocumentType(swTopModel.GetPathName()) == swDocumentTypes_e.swDocASSEMBLY)
                    {
                        Component2[] swCompArray = Cls_Utility.func_ObjectToArray<Component2>(((AssemblyDoc)swTopModel).GetComponents(false));
                        if (swCompArray.Length != 0)
                        {
                            foreach (Component2 swComp in swCompArray)
                            {
                                // The || makes a suppressed component count as saved whatever the
                                // helper returned.
                                bret &= clsSW.func_SaveDoc(swComp.GetPathName(), "") || swComp.IsSuppressed();
                            }
                        }
                    }
                }
            }
            catch
            {
                bret = false;
            }

            return bret;
        }


        /// <summary>
        /// パックアンドゴ実行
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <param name="workFolder"></param>
        /// <param name="copyFileList"></param>
        /// <returns></returns>
        private bool func_PackAndGo(ModelDoc2 swTopModel, string workFolder, ref List<string> copyFileList)
        {
            // Any document status equal to this value makes the copy fail.
            const int packAndGoErrorStatus = 4;

            var bret = true;

            PackAndGo swPackGo;
            var exts = swTopModel.Extension;
            swPackGo = exts.GetPackAndGo();

            // Pack and Go reports the top document together with its references.
            int nCount = swPackGo.GetDocumentNamesCount();
            var sNames = new object[nCount - 1];
            object fileNames;

            // A false return ends the copy before anything is written.
            bret = swPackGo.GetDocumentNames(out fileNames);

            if (!bret)
            {
                return bret;
            }

            sNames = (object[])fileNames;
            string[] fileArray = (string[])sNames;
            // Appends rather than replaces, so repeated calls from exeCuteRecombine keep extending
            // the same list.
            copyFileList.AddRange(fileArray);

            swPackGo.IncludeDrawings = true;
            swPackGo.IncludeSimulationResults = true;
            swPackGo.IncludeToolboxComponents = true;

            // Sets the destination folder. Files keep their names, which is why other methods find
            // a copy as workFolder plus the source file name.
            bret = swPackGo.SetSaveToName(true, workFolder);
            if (!bret)
            {
                return bret;
            }
            //入れ子構造のフォルダを省く
            swPackGo.FlattenToSingleFolder = true;

            // One status per document; the result is false if any of them equals
            // packAndGoErrorStatus.
            int[] statusArray = (int[])exts.SavePackAndGo(swPackGo);

            if (statusArray
                .Contains(packAndGoErrorStatus))
            {
                bret = false;
            }

            return bret;
        }

        /// <summary>
        /// Returns the document if it is already open, otherwise opens it in configName. If that
        /// also fails, it shows an error and returns null.
        /// </summary>
        private ModelDoc2 func_GetOpenDocumentByName(string pathName, string configName)
        {
            ModelDoc2 swTargetModel = swApp.GetOpenDocumentByName(pathName);

            if (swTargetModel == null)
            {
                swTargetModel = clsSW.func_OpenDoc(pathName, configName, false);
                if (swTargetModel == null)
                {
                    Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                    return swTargetModel;
                }
            }

            return swTargetModel;
        }

        /// <summary>
        /// Adds pathName to the top assembly, then unfixes each new component and switches it to
        /// configName. The configuration is created from the component's referenced configuration
        /// when it is missing. Returns false if nothing was added or any call throws.
        /// </summary>
        private bool addComponet(ModelDoc2 swTopModel, string pathName, string configName)
        {
            var bret = true;

            // Sixteen-value placement passed to AddComponents, where elements 0, 4 and 8 are 1 and
            // all others 0.
            double[] aTransform = new double[16];
            var transform = new List<double>();
            aTransform[0] = 1f;
            aTransform[1] = 0f;
            aTransform[2] = 0f;
            aTransform[3] = 0f;
            aTransform[4] = 1f;
            aTransform[5] = 0f;
            aTransform[6] = 0f;
            aTransform[7] = 0f;
            aTransform[8] = 1f;
            aTransform[9] = 0f;
            aTransform[10] = 0f;
            aTransform[11] = 0f;
            aTransform[12] = 0f;
            aTransform[13] = 0f;
            aTransform[14] = 0f;
            aTransform[15] = 0f;
            transform.AddRange(aTransform);

            string[] paths = new string[] { pathName };
            //Pack and GO後、アクティブドキュメントが入れ替わるのを防ぐ
            try
            {
                // Must run before the cast and AddComponents, both of which act on swTopModel.
                int warning = 0;
                ((SldWorks)clsSW._swApp).ActivateDoc3(swTopModel.GetPathName(), false,
                    (int)swRebuildOnActivation_e.swDontRebuildActiveDoc, ref warning);

                var swAssyDoc = (AssemblyDoc)swTopModel;

                var compsObj = swAssyDoc.AddComponents(paths, transform.ToArray());

                if (compsObj != null && ((object[])compsObj).Length != 0)
                {
                    Component2[] comps = Cls_Utility.func_ObjectToArray<Component2>(compsObj);

                    foreach (var _comp in comps)
                    {
                        swTopModel.ClearSelection2(true);
                        _comp.Select4(false, null, false);
                        // Each added component is selected alone first, because UnfixComponent
                        // acts on the current selection.
                        swAssyDoc.UnfixComponent();

                        var compModel = _comp.GetModelDoc2();

                        var configNameList = (string[])((ModelDoc2)compModel).GetConfigurationNames();

                        if (Array.IndexOf(configNameList, configName) < 0)
                        {
                            bret &= clsSW.func_AddConfiguration((ModelDoc2)compModel, _comp.ReferencedConfiguration, configName, 256u);
                        }
                        bret &= clsSW.func_ChangeComponentConfiguration(_comp, configName);
                    }
                }
                else
                {
                    // A null or empty result is turned into an exception so the catch below
                    // reports failure.
                    throw new Exception();
                }

                // Resolves lightweight components after everything has been added.
                swAssyDoc.ResolveAllLightweight();
            }
            catch (Exception)
            {
                bret = false;
            }

            return bret;
        }

        /// <summary>
        /// Turns a component Name2 into the display form used in the recombination list. Example:
        /// "Sub-1/Part-2" gives the last segment "Part-2", whose last hyphen is at 4, which yields
        /// "Part&lt;2&gt;". A name with no hyphen after its first character is returned unchanged.
        /// </summary>
        private String func_PathToDispName(String path)
        {
            // パスの最終階層を取得
            var splitPath = path.Split('/');
            var dispName = splitPath[splitPath.Length - 1];

            //サプレス状態フルコンパスがハイフンで区切られている場合、最後の要素を取得
            var index = dispName.LastIndexOf('-');
            // Requires index > 0, so a leading hyphen is not treated as the separator.
            if (index > 0)
            {
                var suppFlg = dispName.Substring(index + 1);
                dispName = dispName.Substring(0, index);
                dispName = dispName + "<" + suppFlg + ">";
            }

            return dispName;
        }

        /// <summary>
        /// Maps the Parasolid version text chosen for a component to the preference value written
        /// during export, for example "12.1" to 8. The values rise by one with each row.
        /// </summary>
        private void SetParasolidVersion()
        {
            ParasolidVersions.Clear();
            ParasolidVersions.Add(new parasolidVersion("8.0", 1));
            ParasolidVersions.Add(new parasolidVersion("9.0", 2));
            ParasolidVersions.Add(new parasolidVersion("9.1", 3));
            ParasolidVersions.Add(new parasolidVersion("10.0", 4));
            ParasolidVersions.Add(new parasolidVersion("11.0", 5));
            ParasolidVersions.Add(new parasolidVersion("11.1", 6));
            ParasolidVersions.Add(new parasolidVersion("12.0", 7));
            ParasolidVersions.Add(new parasolidVersion("12.1", 8));
            ParasolidVersions.Add(new parasolidVersion("13.0", 9));
            ParasolidVersions.Add(new parasolidVersion("14.0", 10));
            ParasolidVersions.Add(new parasolidVersion("15.0", 11));
            ParasolidVersions.Add(new parasolidVersion("15.1", 12));
            ParasolidVersions.Add(new parasolidVersion("16.0", 13));
            ParasolidVersions.Add(new parasolidVersion("16.1", 14));
            ParasolidVersions.Add(new parasolidVersion("17.1", 15));
            ParasolidVersions.Add(new parasolidVersion("18.1", 16));
            ParasolidVersions.Add(new parasolidVersion("19.1", 17));
            ParasolidVersions.Add(new parasolidVersion("20.0", 18));
            ParasolidVersions.Add(new parasolidVersion("21.0", 19));
            ParasolidVersions.Add(new parasolidVersion("22.0", 20));
            ParasolidVersions.Add(new parasolidVersion("23.0", 21));
            ParasolidVersions.Add(new parasolidVersion("24.0", 22));
            ParasolidVersions.Add(new parasolidVersion("25.0", 23));
            ParasolidVersions.Add(new parasolidVersion("26.0", 24));
            ParasolidVersions.Add(new parasolidVersion("27.0", 25));

        }

        /// <summary>
        /// Returns true when the file does not exist or the user answers Yes. Any other answer
        /// returns false, and the caller skips that export.
        /// </summary>
        private bool fileOverrideCheck(string savePath)
        {
            var bret = true;

            var fileinfo = new FileInfo(savePath);

            if (fileinfo.Exists)
            {
                if (Cls_Message.ShowYesNoMessage("確認", string.Format("\"{0}\"" + Environment.NewLine + "は既に存在します。上書きしますか？", savePath)) != DialogResult.Yes)
                {
                    bret = false;
                }
            }

            return bret;
        }

        /// <summary>
        /// Rebuilds compList from the root of the active configuration, then compares each tree
        /// entry j with the file name of compList[j]. Only unsuppressed components with matching
        /// names are touched, and visibility changes only when it differs from statusInfo.isHidden.
        /// </summary>
        private bool setVisibleComponents(ModelDoc2 swModel)
        {
            var bret = false;

            this.compList.Clear();

            Component2 swComp = default(Component2);

            swComp = swModel.ConfigurationManager.ActiveConfiguration.GetRootComponent3(true);

            // The root sits at index 0, so tree entry 0 is compared with the root component.
            compList.Add(swComp);

            makeFeatureList(swComp);

            // Loops over the tree's count, so compList must hold at least that many entries. A
            // shorter list throws, and the status step returns false.
            var compCnt = Enumerable.Count<ComponentTree.ComponentTree.CompInfo>(changeAfterCompsInfo);
            for (var j = 0; j < compCnt; j++)
            {
                var _childComp = (Component2)compList[j];
                if (_childComp.IsSuppressed() == false)
                {
                    if (this.changeAfterCompsInfo[j].compName.Equals(Path.GetFileNameWithoutExtension(_childComp.GetPathName()), StringComparison.OrdinalIgnoreCase))
                    {
                        bool isHidden = false;

                        // A Visible value of 0 is read as hidden. When it differs from the target,
                        // the opposite of the current state is set, which equals the tree's
                        // target.
                        if (_childComp.Visible == 0)
                        {
                            isHidden = true;
                        }

                        if (isHidden != this.changeAfterCompsInfo[j].statusInfo.isHidden)
                        {
                            if (isHidden == false)
                            {
                                _childComp.Visible = (int)swComponentVisibilityState_e.swComponentHidden;
                            }
                            else
                            {
                                _childComp.Visible = (int)swComponentVisibilityState_e.swComponentVisible;
                            }
                        }
                    }
                }
            }
            return bret;
        }

        /// <summary>
        /// Appends swComp's children to compList in the order their "Reference" or
        /// "ReferencePattern" features appear in its model's feature tree. A child is matched when
        /// the last segment of its Name2 equals the feature name, so children with no such feature
        /// are never listed.
        /// </summary>
        private void makeFeatureList(Component2 swComp)
        {
            if (swComp.IGetChildrenCount() > 0)
            {
                object[] comps = (object[])swComp.GetChildren();
                var compons = new List<Component2>();
                var compoShapeModel = (ModelDoc2)swComp.GetModelDoc2();
                var modelFeature = (Feature)compoShapeModel.FirstFeature();
                while (modelFeature != null)
                {
                    if (modelFeature.GetTypeName() == "Reference" || modelFeature.GetTypeName() == "ReferencePattern")
                    {
                        var namae = modelFeature.Name;
                        for (var k = 0; k < comps.Length; k++)
                        {
                            var tokon = (Component2)comps[k];
                            var componName = tokon.Name2;
                            // Drops everything up to the last slash. For example, "Asm-1/Sub-1/Part-1"
                            // is compared as "Part-1", which is the feature name.
                            if (componName.IndexOf("/") != -1)
                            {
                                componName = componName.Substring(componName.LastIndexOf("/") + 1);
                            }
                            if (namae == componName)
                            {
                                compons.Add(tokon);
                            }
                        }
                    }
                    modelFeature = (Feature)modelFeature.GetNextFeature();
                }
                // Depth-first: each child is appended and its subtree listed before the next
                // child, giving for example root, A, A's children, B.
                for (var i = 0; i < compons.Count; i++)
                {
                    compList.Add(compons[i]);
                    if (compons[i].IGetChildrenCount() > 0)
                    {
                        makeFeatureList(compons[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Uses compList as left by setVisibleComponents. It suppresses a matching component when
        /// isSuppres is set and the component is not already suppressed. Entries with isSuppres
        /// false are not unsuppressed here.
        /// </summary>
        private bool setSupressionComponents(ModelDoc2 swModel)
        {
            var bret = false;

            var compCnt = Enumerable.Count<ComponentTree.ComponentTree.CompInfo>(changeAfterCompsInfo);

            for (var j = 0; j < compCnt; j++)
            {
                Component2 _childComp = (Component2)compList[j];

                if (this.changeAfterCompsInfo[j].compName.Equals(Path.GetFileNameWithoutExtension(_childComp.GetPathName()), StringComparison.OrdinalIgnoreCase))
                {

                    if (this.changeAfterCompsInfo[j].statusInfo.isSuppres)
                    {
                        // Checking first avoids a suppression call on components that are already
                        // suppressed.
                        if (_childComp.GetSuppression2() != (int)swComponentSuppressionState_e.swComponentSuppressed)
                        {
                            _childComp.SetSuppression2((int)swComponentSuppressionState_e.swComponentSuppressed);
                        }
                    }
                }
            }
            return bret;
        }

    }
}
