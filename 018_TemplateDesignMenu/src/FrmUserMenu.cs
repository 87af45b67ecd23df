/*
 * Gathers edit settings for the active SolidWorks document and hands them to a batch run. On load
 * it builds the starting component tree. For an assembly the swap form supplies it; for a part or
 * drawing it is a single root entry. It then looks for a saved XML file named after the document
 * and its active configuration, and offers to reload it when the saved swap list still matches the
 * assembly. Each setting button opens a modal sub-form with the current tree and takes the edited
 * tree back in that form's FormClosed handler. The five red or blue status labels are the only
 * record of which settings are made; saving and running both read them.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TemplateDesign.Common;
using TemplateDesign.convertData;
using TemplateDesign.Menu.Properties;
using TemplateDesign.PropertyDefinition;
using TemplateDesign.RecombineCompo;
using TemplateDesign.SizeDefinition;

namespace TemplateDesign.Menu
{
    public partial class FrmUserMenu : Form
    {

        #region メンバ変数

        /// <summary>XMLファイル作業フォルダのパス</summary>
        private string XML_FOLDERT_PATH = @"C:\Example Vendor\TemplateDesignSupportTool\tmp\".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>設定済</summary>
        private const string D_CONFIGURED = "設定済";

        /// <summary>未設定</summary>
        private const string D_NOT_SET = "未設定";

        /// <summary>メインウィンドウ</summary>
        private SldWorks swApp;

        /// <summary>構成部品組み換え情報</summary>
        private ComponentTree.ComponentTree changeAfterCompsInfo;

        /// <summary>入替え前後の構成情報</summary>
        private List<ComponentTree.RecombineCompoInfo> recombineCompoList;

        /// <summary>設定ファイル情報</summary>
        private Cls_IniInfo _clsIniInfo;

        /// <summary>
        /// 終了
        /// </summary>
        public bool isExecComplete;

        /// <summary>
        /// Record loaded from the XML file in FrmUserMenu_Load. btn_Save_Click passes this same
        /// object to Save after replacing its two lists and five flags. Any other content that Load
        /// put in it is written back unchanged.
        /// </summary>
        private ComponentTree.XmlReCombineCompoInfo xmlInfo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SolidWorksインスタンス</param>
        public FrmUserMenu(SldWorks _swApp, Cls_IniInfo clsIniInfo)
        {
            swApp = _swApp;
            _clsIniInfo = clsIniInfo;
            // Both start empty and FrmUserMenu_Load replaces them. btn_Save_Click treats an empty
            // tree as nothing to save.
            changeAfterCompsInfo = new ComponentTree.ComponentTree();
            recombineCompoList = new List<ComponentTree.RecombineCompoInfo>();
            xmlInfo = new ComponentTree.XmlReCombineCompoInfo();
            InitializeComponent();
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FrmUserMenu_Load(object sender, EventArgs e)
        {
            // Every later path and configuration lookup in this method uses this one active
            // document.
            ModelDoc2 swModel = swApp.ActiveDoc;
            swDocumentTypes_e documentType = SwUtil.GetDocumentType(swModel.GetPathName());
            // For a drawing only property change and data conversion stay enabled. A part also
            // keeps shape change. Swapping and status change are left only for assemblies.
            if (documentType == swDocumentTypes_e.swDocDRAWING)
            {
                btn_Recombine.Enabled = false;
                btn_ChangeSize.Enabled = false;
                btn_ChangeStatus.Enabled = false;
            }
            else if (documentType == swDocumentTypes_e.swDocPART)
            {
                btn_Recombine.Enabled = false;
                btn_ChangeStatus.Enabled = false;
            }

            // Stays empty for a drawing, so its XML name ends in "_.xml". For example, Box.SLDDRW
            // gives Box.SLDDRW_.xml.
            string activeConfiguration = "";
            if (documentType == swDocumentTypes_e.swDocASSEMBLY || documentType == swDocumentTypes_e.swDocPART)
            {
                activeConfiguration = swModel.ConfigurationManager.ActiveConfiguration.Name;
            }

            // ツリー情報の取得
            if (documentType == swDocumentTypes_e.swDocASSEMBLY)
            {
                // The swap form is never shown here. frmLoad and SettingSave(false) are called on
                // it directly, and its returned tree and swap list become this menu's starting
                // state.
                RecombineCompo.FrmRecombineCompo frmRecombineCompo = new FrmRecombineCompo(swApp, recombineCompoList);
                frmRecombineCompo.frmLoad();
                frmRecombineCompo.SettingSave(false);
                changeAfterCompsInfo = frmRecombineCompo.returnCompTree;
                recombineCompoList = frmRecombineCompo.returnRecombineCompoList;
            }
            else
            {
                // A part or drawing gets a one-entry tree at level 0 that names the document
                // itself, using its active configuration (empty for a drawing).
                ComponentTree.ComponentTree compsInfo = new ComponentTree.ComponentTree();
                ComponentTree.ComponentTree.CompInfo compInfo = new ComponentTree.ComponentTree.CompInfo();

                compInfo.level = 0;
                compInfo.compName = Path.GetFileNameWithoutExtension(swModel.GetPathName());
                compInfo.configration = activeConfiguration;
                compInfo.pathName = swModel.GetPathName();
                compsInfo.Add(compInfo);
                changeAfterCompsInfo = compsInfo;
            }

            string fileName = Path.GetFileName(swModel.GetPathName());
            // GetFileName keeps the extension. A part Plate.SLDPRT in configuration Default maps
            // to XML_FOLDERT_PATH + "Plate.SLDPRT_Default.xml".
            string fullPath = XML_FOLDERT_PATH + fileName + "_" + activeConfiguration + ".xml";

            xmlInfo = ComponentTree.XmlReCombineCompoInfo.Load(fullPath);

            // A zero flag means no saved file was found, and the tree built above is kept as it
            // is.
            if (xmlInfo.fileExistFlg == 0)
            {
                return; // フォルダ、ファイルが存在しない場合
            }

            // ツリーを比較して登録した情報と一致しているか確認
            bool isSame = true;

            // Only assemblies are compared. For a part or drawing isSame stays true, so any saved
            // file found for it leads to the reload question.
            if (documentType == swDocumentTypes_e.swDocASSEMBLY)
            {
                // Example: saved entries [root, A level 1, B level 2, C level 1 with add], and the
                // assembly holds A with child B. A matches at index 1 and B at index 2, leaving
                // index at 3. Skip(3) leaves only C, an add entry, so the result is the same.
                int index = 1;
                // Entry 0 of the saved list is never compared. Matching starts at entry 1 against
                // the first unsuppressed top-level component at level 1, and the index is shared
                // through the recursion by ref. Saved entries left after the walk must all be
                // components that the swap adds, which the assembly does not hold yet.
                isSame = compareCompo(swModel, xmlInfo.FrmReCombineCompoSettingList, ref index, 1) && xmlInfo.FrmReCombineCompoSettingList.Skip(index).All(c => FrmRecombineCompo.D_PROCESS_ADD.Equals(c.process));
            }

            // 一致している場合、読込確認メッセージ表示
            if (isSame && Cls_Message.ShowYesNoMessage(Resources.FRM_USER_MENU, Resources.MSG_008) == DialogResult.Yes)
            {
                // Only on Yes is the state just built thrown away and rebuilt from the file. On
                // No, or on a mismatch, the live tree stays and the labels keep their designer
                // text.
                recombineCompoList = new List<ComponentTree.RecombineCompoInfo>();
                // Copies field by field, mirroring what btn_Save_Click writes, so a saved swap
                // list comes back with every field it was stored with.
                foreach (ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo saveCompoInfo in xmlInfo.FrmReCombineCompoSettingList)
                {
                    ComponentTree.RecombineCompoInfo recombineCompoInfo = new ComponentTree.RecombineCompoInfo();
                    recombineCompoInfo.level = saveCompoInfo.level;
                    recombineCompoInfo.compoName = saveCompoInfo.compoName;
                    recombineCompoInfo.pathName = saveCompoInfo.pathName;
                    recombineCompoInfo.configuration = saveCompoInfo.configuration;
                    recombineCompoInfo.beforeConfiguration = saveCompoInfo.beforeConfiguration;
                    recombineCompoInfo.process = saveCompoInfo.process;
                    recombineCompoInfo.afterPathName = saveCompoInfo.afterPathName;
                    recombineCompoInfo.afterConfiguration = saveCompoInfo.afterConfiguration;
                    recombineCompoInfo.parentPathName = saveCompoInfo.parentPathName;
                    recombineCompoList.Add(recombineCompoInfo);
                }
                changeAfterCompsInfo = new ComponentTree.ComponentTree();
                ComponentTree.ComponentTree.CompInfo compInfo = new ComponentTree.ComponentTree.CompInfo();

                foreach (ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo AfterCompoInfo in xmlInfo.AfterRecombineSettingList)
                {
                    // A fresh CompInfo each pass, so no two tree entries share one object.
                    compInfo = new ComponentTree.ComponentTree.CompInfo();
                    compInfo.level = AfterCompoInfo.level;
                    compInfo.compName = AfterCompoInfo.compName;
                    compInfo.pathName = AfterCompoInfo.pathName;
                    compInfo.configration = AfterCompoInfo.configration;
                    compInfo.pathName = AfterCompoInfo.pathName;
                    compInfo.parentName = AfterCompoInfo.parentName;
                    // When the file holds no size list, the entry keeps whatever sizeList the
                    // CompInfo constructor set.
                    if (AfterCompoInfo.sizeList != null)
                    {
                        List<ComponentTree.ComponentTree.SizeInfo> sizeList = new List<ComponentTree.ComponentTree.SizeInfo>();
                        foreach (ComponentTree.XmlReCombineCompoInfo.SizeInfo saveSizeInfo in AfterCompoInfo.sizeList)
                        {
                            ComponentTree.ComponentTree.SizeInfo size = new ComponentTree.ComponentTree.SizeInfo();
                            size.sizeName = saveSizeInfo.sizeName;
                            size.dimVal = saveSizeInfo.dimVal;
                            sizeList.Add(size);
                        }
                        compInfo.sizeList = sizeList;
                    }
                    if (AfterCompoInfo.propList != null)
                    {
                        List<ComponentTree.ComponentTree.PropInfo> propList = new List<ComponentTree.ComponentTree.PropInfo>();
                        foreach (ComponentTree.XmlReCombineCompoInfo.PropInfo propInfo in AfterCompoInfo.propList)
                        {
                            ComponentTree.ComponentTree.PropInfo prop = new ComponentTree.ComponentTree.PropInfo();
                            prop.configName = propInfo.configName;
                            // func_ObjectToArray turns the stored value into a string array, which
                            // is appended to the lists this PropInfo already holds. Names and
                            // values stay paired by position.
                            prop.changePropNameList.AddRange(Cls_Utility.func_ObjectToArray<string>(propInfo.changePropNameList));
                            prop.changePropValueList.AddRange(Cls_Utility.func_ObjectToArray<string>(propInfo.changePropValueList));
                            propList.Add(prop);
                        }
                        compInfo.propList = propList;
                    }
                    // These write into statusInfo and convertInfo in place, so a new CompInfo must
                    // already hold those objects.
                    compInfo.statusInfo.isHidden = AfterCompoInfo.statusInfo.isHidden;
                    compInfo.statusInfo.isSuppres = AfterCompoInfo.statusInfo.isSuppres;
                    compInfo.convertInfo.convFlg = AfterCompoInfo.convertInfo.convFlg;
                    compInfo.convertInfo.convertPath = AfterCompoInfo.convertInfo.convertPath;
                    compInfo.convertInfo.outputFormat = AfterCompoInfo.convertInfo.outputFormat;
                    compInfo.convertInfo.paraVer = AfterCompoInfo.convertInfo.paraVer;

                    changeAfterCompsInfo.Add(compInfo);
                }

                // Only a stored 1 turns a label to 設定済 in blue. Any other value leaves the
                // designer default of 未設定 in red, and the run and save steps read that later.
                if (xmlInfo.ReCombineFlg == 1)
                {
                    lbl_Recombine.Text = D_CONFIGURED;
                    lbl_Recombine.ForeColor = System.Drawing.Color.Blue;
                }
                if (xmlInfo.ChangeSizeFlg == 1)
                {
                    lbl_ChangeSize.Text = D_CONFIGURED;
                    lbl_ChangeSize.ForeColor = System.Drawing.Color.Blue;
                }
                if (xmlInfo.ChangePropertyFlg == 1)
                {
                    lbl_ChangeProperty.Text = D_CONFIGURED;
                    lbl_ChangeProperty.ForeColor = System.Drawing.Color.Blue;
                }
                if (xmlInfo.ChangeStatusFlg == 1)
                {
                    lbl_ChangeStatus.Text = D_CONFIGURED;
                    lbl_ChangeStatus.ForeColor = System.Drawing.Color.Blue;
                }
                if (xmlInfo.ConvertDataFlg == 1)
                {
                    lbl_ConversionData.Text = D_CONFIGURED;
                    lbl_ConversionData.ForeColor = System.Drawing.Color.Blue;
                }
            }
        }

        /// <summary>
        /// 戻るボタン押下時の処理(キャンセル)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_Back_Click(object sender, EventArgs e)
        {
            // Closes without saving. Settings made since the last save are not written anywhere.
            Close();
        }

        /// <summary>
        /// 構成部品組み換えボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_Recombine_Click(object sender, EventArgs e)
        {
            // The menu is hidden while the modal swap form is open and shown again after
            // ShowDialog returns.
            this.Hide();

            FrmRecombineCompo frm_RecombineCompo = new FrmRecombineCompo(swApp, recombineCompoList);
            frm_RecombineCompo.ShowDialog();
            // An empty returned tree counts as a cancel, and nothing changes. Otherwise the new
            // tree and list are taken. The other four labels are reset to 未設定, which matches the
            // notice in the group box that a swap clears the other settings.
            if (frm_RecombineCompo.returnCompTree.Count > 0)
            {
                changeAfterCompsInfo = frm_RecombineCompo.returnCompTree;
                recombineCompoList = frm_RecombineCompo.returnRecombineCompoList;
                lbl_Recombine.Text = D_CONFIGURED;
                lbl_Recombine.ForeColor = System.Drawing.Color.Blue;
                lbl_ChangeSize.Text = D_NOT_SET;
                lbl_ChangeSize.ForeColor = System.Drawing.Color.Red;
                lbl_ChangeProperty.Text = D_NOT_SET;
                lbl_ChangeProperty.ForeColor = System.Drawing.Color.Red;
                lbl_ChangeStatus.Text = D_NOT_SET;
                lbl_ChangeStatus.ForeColor = System.Drawing.Color.Red;
                lbl_ConversionData.Text = D_NOT_SET;
                lbl_ConversionData.ForeColor = System.Drawing.Color.Red;
            }
            this.Show();
        }

        /// <summary>
        /// 形状変更ボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_ChangeSize_Click(object sender, EventArgs e)
        {
            // The edited tree does not come back from ShowDialog here. frm_ChangeSize_FormClosed
            // reads it while the sub-form closes, which happens before ShowDialog returns.
            Form frm_changeSize = new ChangeSize.Frm_changeSize(changeAfterCompsInfo, _clsIniInfo);
            frm_changeSize.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_ChangeSize_FormClosed);
            this.Visible = false;
            frm_changeSize.ShowDialog();

        }

        /// <summary>
        /// 形状変更設定画面閉じたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void frm_ChangeSize_FormClosed(object sender, FormClosedEventArgs e)
        {
            // sender is the shape form itself. Its changeAfterCompsInfo replaces this menu's tree
            // whether the user confirmed or not.
            ChangeSize.Frm_changeSize changeSize = (ChangeSize.Frm_changeSize)sender;
            changeAfterCompsInfo = changeSize.changeAfterCompsInfo;

            // The label turns 設定済 as soon as any entry has a non-empty sizeList. Nothing here sets
            // it back to 未設定, so once set it stays. Every entry must have a non-null sizeList.
            for (int i = 0; i < changeAfterCompsInfo.Count; i++)
            {
                if (changeAfterCompsInfo[i].sizeList.Count > 0)
                {
                    lbl_ChangeSize.Text = D_CONFIGURED;
                    lbl_ChangeSize.ForeColor = System.Drawing.Color.Blue;
                    break;
                }
            }

            // A new delegate with the same target and method removes the one added in
            // btn_ChangeSize_Click, so the closed form keeps no handler into this menu.
            changeSize.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.frm_ChangeSize_FormClosed);
            this.Visible = true;
        }

        /// <summary>
        /// プロパティ変更ボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_ChangeProperty_Click(object sender, EventArgs e)
        {
            // Same flow as shape change: the tree goes in, the menu hides, and
            // frm_ChangeProperty_FormClosed takes the result back.
            Form frm_changeProperty = new ChangeProperty.Frm_changeProperty(changeAfterCompsInfo, _clsIniInfo);
            frm_changeProperty.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_ChangeProperty_FormClosed);
            this.Visible = false;
            frm_changeProperty.ShowDialog();
        }

        /// <summary>
        /// カスタムプロパティ設定画面閉じたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void frm_ChangeProperty_FormClosed(object sender, FormClosedEventArgs e)
        {
            ChangeProperty.Frm_changeProperty frm_changeProperty = (ChangeProperty.Frm_changeProperty)sender;
            changeAfterCompsInfo = frm_changeProperty.changeAfterCompsInfo;

            // The label is set when any property entry lists at least one changed name. The break
            // leaves only the inner loop, and later entries just set the same label again. Every
            // entry needs a non-null propList.
            for (int i = 0; i < changeAfterCompsInfo.Count; i++)
            {
                for (int j = 0; j < changeAfterCompsInfo[i].propList.Count; j++)
                {
                    if (changeAfterCompsInfo[i].propList[j].changePropNameList.Count > 0)
                    {
                        lbl_ChangeProperty.Text = D_CONFIGURED;
                        lbl_ChangeProperty.ForeColor = System.Drawing.Color.Blue;
                        break;
                    }
                }
            }
            frm_changeProperty.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.frm_ChangeProperty_FormClosed);
            this.Visible = true;
        }

        /// <summary>
        /// ダイメンジョン名と変更後の値の設定用クラス
        /// </summary>
        public class DimensionSettingData
        {
            /// <summary>
            /// Identifies the model file and configuration whose dimensions the two lists below
            /// change. Names and values are matched by position in those lists.
            /// </summary>
            public string modelFullPath { get; set; }
            public string configName { get; set; }
            public List<string> changeDimNameList = new List<string>();
            public List<double> changeDimValueList = new List<double>();

        }

        /// <summary>
        /// プロパティとその値の設定用クラス
        /// </summary>
        public class PropertySettingData
        {

        }

        /// <summary>
        /// ステータス設定ボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_ChangeStatus_Click(object sender, EventArgs e)
        {
            // Unlike the shape and property forms, the status form receives only the tree and no
            // settings-file info.
            Form frm_changeStatus = new ChangeStatus.Frm_changeStatus(changeAfterCompsInfo);
            frm_changeStatus.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_ChangeStatus_FormClosed);
            this.Visible = false;
            frm_changeStatus.ShowDialog();
        }

        /// <summary>
        /// ステータス設定画面閉じたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void frm_ChangeStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            ChangeStatus.Frm_changeStatus frm_changeStatus = (ChangeStatus.Frm_changeStatus)sender;
            changeAfterCompsInfo = frm_changeStatus.changeAfterCompsInfo;

            // This label follows the form's own isSetting flag rather than an inspection of the
            // returned tree, so it can be 設定済 even when no entry's status differs.
            if (frm_changeStatus.isSetting)
            {
                lbl_ChangeStatus.Text = D_CONFIGURED;
                lbl_ChangeStatus.ForeColor = System.Drawing.Color.Blue;
            }

            frm_changeStatus.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.frm_ChangeStatus_FormClosed);
            this.Visible = true;
        }

        /// <summary>
        /// データ変換ボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_ConversionData_Click(object sender, EventArgs e)
        {
            // Same pattern again: frm_ConvertData_FormClosed takes the edited tree back and
            // restores the menu.
            Form frm_convertData = new Frm_convertData(changeAfterCompsInfo);
            frm_convertData.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_ConvertData_FormClosed);
            this.Visible = false;
            frm_convertData.ShowDialog();
        }

        /// <summary>
        /// データ変換画面閉じたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void frm_ConvertData_FormClosed(object sender, FormClosedEventArgs e)
        {
            Frm_convertData frm_convertData = (Frm_convertData)sender;
            changeAfterCompsInfo = frm_convertData.changeAfterCompsInfo;

            for (int i = 0; i < changeAfterCompsInfo.Count; i++)
            {
                // Any entry with an output path that is neither null nor empty marks conversion as
                // set. The loop has no break, so the label may be set more than once.
                if (changeAfterCompsInfo[i].convertInfo.convertPath != string.Empty && changeAfterCompsInfo[i].convertInfo.convertPath != null)
                {
                    lbl_ConversionData.Text = D_CONFIGURED;
                    lbl_ConversionData.ForeColor = System.Drawing.Color.Blue;
                }
            }
            frm_convertData.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frm_ConvertData_FormClosed);
            this.Visible = true;
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// 保存ボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // With an empty tree MSG_005 is shown and nothing is written, not even the flags.
            if (changeAfterCompsInfo.Count == 0)
            {
                Cls_Message.ShowErrorMessage(Resources.FRM_USER_MENU, Resources.MSG_005);
                return;
            }

            // The folder is created only when it is missing. If creation fails, an error is shown
            // and saving stops before any file write.
            if (!Directory.Exists(XML_FOLDERT_PATH) && !Cls_Utility.func_CreateFolder(XML_FOLDERT_PATH))
            {
                Cls_Message.ShowErrorMessage("Error", "作業フォルダの作成に失敗しました。");
                return;
            }
            ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo saveCompoInfo = null;

            // The swap list is turned into XML records with the same nine fields that
            // FrmUserMenu_Load copies back, so a save followed by a reload round-trips them.
            List<ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo> FrmReCombineCompoSettingList = new List<ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo>();
            foreach (ComponentTree.RecombineCompoInfo saveCompo in recombineCompoList)
            {
                saveCompoInfo = new ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo();
                saveCompoInfo.level = saveCompo.level;
                saveCompoInfo.compoName = saveCompo.compoName;
                saveCompoInfo.pathName = saveCompo.pathName;
                saveCompoInfo.configuration = saveCompo.configuration;
                saveCompoInfo.beforeConfiguration = saveCompo.beforeConfiguration;
                saveCompoInfo.process = saveCompo.process;
                saveCompoInfo.afterPathName = saveCompo.afterPathName;
                saveCompoInfo.afterConfiguration = saveCompo.afterConfiguration;
                saveCompoInfo.parentPathName = saveCompo.parentPathName;
                FrmReCombineCompoSettingList.Add(saveCompoInfo);
            }

            ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo AfterRecombineCompoSettingInfo = new ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo();

            List<ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo> AfterRecombineCompoSettingList = new List<ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo>();
            // Each entry of the tree becomes one record. Sizes, properties, status and conversion
            // settings are stored per entry.
            foreach (ComponentTree.ComponentTree.CompInfo afterCompo in changeAfterCompsInfo)
            {
                AfterRecombineCompoSettingInfo = new ComponentTree.XmlReCombineCompoInfo.AfterRecombineSettingInfo();
                AfterRecombineCompoSettingInfo.level = afterCompo.level;
                AfterRecombineCompoSettingInfo.compName = afterCompo.compName;
                AfterRecombineCompoSettingInfo.pathName = afterCompo.pathName;
                AfterRecombineCompoSettingInfo.configration = afterCompo.configration;
                AfterRecombineCompoSettingInfo.pathName = afterCompo.pathName;
                AfterRecombineCompoSettingInfo.parentName = afterCompo.parentName;

                List<ComponentTree.XmlReCombineCompoInfo.SizeInfo> sizeList = new List<ComponentTree.XmlReCombineCompoInfo.SizeInfo>();
                // sizeList and propList are iterated directly, so every entry must carry non-null
                // lists when saving.
                foreach (ComponentTree.ComponentTree.SizeInfo sizeInfo in afterCompo.sizeList)
                {
                    ComponentTree.XmlReCombineCompoInfo.SizeInfo size = new ComponentTree.XmlReCombineCompoInfo.SizeInfo();
                    size.sizeName = sizeInfo.sizeName;
                    size.dimVal = sizeInfo.dimVal;
                    sizeList.Add(size);
                }
                AfterRecombineCompoSettingInfo.sizeList = sizeList;

                List<ComponentTree.XmlReCombineCompoInfo.PropInfo> propList = new List<ComponentTree.XmlReCombineCompoInfo.PropInfo>();
                foreach (ComponentTree.ComponentTree.PropInfo propInfo in afterCompo.propList)
                {
                    ComponentTree.XmlReCombineCompoInfo.PropInfo prop = new ComponentTree.XmlReCombineCompoInfo.PropInfo();
                    prop.configName = propInfo.configName;
                    // The two property lists are assigned, not copied, so the XML record refers to
                    // the same list objects as the tree entry.
                    prop.changePropNameList = propInfo.changePropNameList;
                    prop.changePropValueList = propInfo.changePropValueList;
                    propList.Add(prop);
                }
                AfterRecombineCompoSettingInfo.propList = propList;

                ComponentTree.XmlReCombineCompoInfo.StatusInfo statusInfo = new ComponentTree.XmlReCombineCompoInfo.StatusInfo();
                statusInfo.isHidden = afterCompo.statusInfo.isHidden;
                statusInfo.isSuppres = afterCompo.statusInfo.isSuppres;
                AfterRecombineCompoSettingInfo.statusInfo = statusInfo;

                ComponentTree.XmlReCombineCompoInfo.ConvertInfo convertInfo = new ComponentTree.XmlReCombineCompoInfo.ConvertInfo();
                convertInfo.convertPath = afterCompo.convertInfo.convertPath;
                convertInfo.convFlg = afterCompo.convertInfo.convFlg;
                convertInfo.outputFormat = afterCompo.convertInfo.outputFormat;
                convertInfo.paraVer = afterCompo.convertInfo.paraVer;
                AfterRecombineCompoSettingInfo.convertInfo = convertInfo;

                AfterRecombineCompoSettingList.Add(AfterRecombineCompoSettingInfo);
            }

            xmlInfo.FrmReCombineCompoSettingList = FrmReCombineCompoSettingList;
            xmlInfo.AfterRecombineSettingList = AfterRecombineCompoSettingList;


            // The flags are cleared first and then set only from label text. What the labels show
            // at save time is exactly what a later load restores.
            xmlInfo.ReCombineFlg = 0;
            xmlInfo.ChangeSizeFlg = 0;
            xmlInfo.ChangePropertyFlg = 0;
            xmlInfo.ChangeStatusFlg = 0;
            xmlInfo.ConvertDataFlg = 0;
            if (lbl_Recombine.Text.Equals(D_CONFIGURED))
            {
                xmlInfo.ReCombineFlg = 1;
            }

            if (lbl_ChangeSize.Text.Equals(D_CONFIGURED))
            {
                xmlInfo.ChangeSizeFlg = 1;
            }
            if (lbl_ChangeProperty.Text.Equals(D_CONFIGURED))
            {
                xmlInfo.ChangePropertyFlg = 1;
            }
            if (lbl_ChangeStatus.Text.Equals(D_CONFIGURED))
            {
                xmlInfo.ChangeStatusFlg = 1;
            }
            if (lbl_ConversionData.Text.Equals(D_CONFIGURED))
            {
                xmlInfo.ConvertDataFlg = 1;
            }

            // Save's boolean alone decides whether the success message MSG_006 or the failure
            // message MSG_007 is shown.
            if (ComponentTree.XmlReCombineCompoInfo.Save(xmlInfo))
            {
                Cls_Message.ShowOKMessage(Resources.FRM_USER_MENU, Resources.MSG_006);
            }
            else
            {
                Cls_Message.ShowErrorMessage(Resources.FRM_USER_MENU, Resources.MSG_007);
            }
        }

        /// <summary>
        /// 構成部品のパスが一致しているか確認
        /// </summary>
        /// <param name="swModel">対象モデル</param>
        /// <param name="compoList">登録部品構成</param>
        /// <param name="index">インデックス</param>
        private bool compareCompo(ModelDoc2 swModel, List<ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo> compoList, ref int index, int level)
        {
            // Walks the features of swModel in tree order, consuming saved entries through the
            // shared index. Each unsuppressed component must match the next entry by path,
            // referenced configuration (against beforeConfiguration) and depth. It returns false
            // on the first mismatch or when saved entries run out.
            bool isSame = true;
            // Counts only top-level components. An assembly with none returns true without using
            // any saved entry.
            if (((AssemblyDoc)swModel).GetComponentCount(true) > 0)
            {
                Feature swFeat = (Feature)swModel.FirstFeature();
                while (swFeat != null)
                {
                    // Only component features of these two types are checked. All other features
                    // are passed over.
                    if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                    {
                        string modelConfName = "";

                        // A suppressed component is skipped without using a saved entry, so
                        // suppression changes made after saving shift every match after it.
                        if ((swFeat.GetSpecificFeature2() as Component2).IsSuppressed() == false)
                        {
                            // More unsuppressed components than saved entries means the assembly
                            // has grown since saving, so it counts as a mismatch.
                            if (index >= compoList.Count)
                            {
                                isSame = false;
                                break;
                            }
                            ComponentTree.XmlReCombineCompoInfo.FrmReCombineCompoSettingInfo frmList = compoList[index];
                            string pathName = (swFeat.GetSpecificFeature2() as Component2).GetPathName();
                            modelConfName = (swFeat.GetSpecificFeature2() as Component2).ReferencedConfiguration;

                            // Depth must match too. The same part found one level deeper than
                            // saved is a mismatch even when path and configuration agree.
                            if (!pathName.Equals(frmList.pathName) || !modelConfName.Equals(frmList.beforeConfiguration) || level != frmList.level)
                            {
                                isSame = false;
                                break;
                            }
                            ModelDoc2 swSubModel = (ModelDoc2)(swFeat.GetSpecificFeature2() as Component2).GetModelDoc();
                            // The index moves past the match before recursing, so the children
                            // compare against the entries that follow their parent.
                            index++;
                            if ((swFeat.GetSpecificFeature2() as Component2).IGetChildrenCount() > 0)
                            {
                                // Shows the referenced configuration on the sub-model before
                                // walking it, so its feature tree reflects that configuration. As
                                // a side effect, this changes which configuration the sub-model
                                // shows.
                                swSubModel.ShowConfiguration2(modelConfName);
                                // Recursion goes one level deeper and shares the same index. A
                                // false result ends this level's walk too.
                                isSame = compareCompo(swSubModel, compoList, ref index, level + 1);
                                if (!isSame)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Breaks above leave the loop at once. Otherwise the walk continues with the
                    // next feature at this level.
                    swFeat = (Feature)swFeat.GetNextFeature();
                }
            }

            return isSame;
        }

        #endregion

        /// <summary>
        /// Starts the batch run with whatever settings are currently held. No save is needed first.
        /// </summary>
        private void btn_Run_Click(object sender, EventArgs e)
        {
            bool isRecombine = false;
            bool isChangeSize = false;
            bool isChangeProperty = false;
            bool isChangeStatus = false;
            bool isConversionData = false;

            // Each step is switched on only by its label reading 設定済. A label still at 未設定 leaves
            // that step off even if the tree holds data for it.
            if (lbl_Recombine.Text == D_CONFIGURED) isRecombine = true;
            if (lbl_ChangeSize.Text == D_CONFIGURED) isChangeSize = true;
            if (lbl_ChangeProperty.Text == D_CONFIGURED) isChangeProperty = true;
            if (lbl_ChangeStatus.Text == D_CONFIGURED) isChangeStatus = true;
            if (lbl_ConversionData.Text == D_CONFIGURED) isConversionData = true;

            // The executor receives the five switches, the settings-file info, and the current
            // tree and swap list objects themselves.
            FrmExeCute frmExeCute = new FrmExeCute(
                    isRecombine, isChangeSize, isChangeProperty, isChangeStatus, isConversionData
                    , _clsIniInfo, this.changeAfterCompsInfo, this.recombineCompoList);

            // frm_exeCute_FormClosed will detach itself and then close this menu as well.
            frmExeCute.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frm_exeCute_FormClosed);
            this.Visible = false;
            // The menu stays hidden for the whole run.
            frmExeCute.ShowDialog();
        }

        /// <summary>
        /// 一括実行画面閉じたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void frm_exeCute_FormClosed(object sender, FormClosedEventArgs e)
        {
            // sender is the executor that just closed. It is cast back only so its handler can be
            // removed.
            FrmExeCute frmExeCute = (FrmExeCute)sender;

            frmExeCute.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frm_exeCute_FormClosed);
            // Closing the executor closes this menu too, so the menu is not shown again after a
            // run. Mono ignores Close on a form it keeps disabled while the executor is open.
            Enabled = true;
            Close();
        }
    }
}
