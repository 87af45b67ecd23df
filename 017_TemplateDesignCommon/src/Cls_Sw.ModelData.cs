/*
 * Wraps SolidWorks document operations that read and write custom properties, equations and part
 * materials, switch configurations, and list, edit, replace, suppress or package the components of
 * an assembly. Most methods take a ModelDoc2 the caller already holds and report success as a
 * bool, an empty string or empty lists, so callers rarely see exceptions. The component listers
 * return lists whose entries line up by index, and the feature-tree walkers fill one list shared
 * by reference across recursive calls. The edit, replace and suppress methods each clear the
 * selection and select their targets before calling the assembly command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Microsoft.VisualBasic;
using System.IO;

namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        #region sw関係

        /// <summary>
        /// パッケージアンドゴー
        /// </summary>
        /// <param name="orgFileName">変更元ファイルパス（ルートファイルで対象）</param>
        /// <param name="changeFileName">変更後ファイルパス（ルートファイルで対象）</param>
        /// <returns></returns>
        public bool func_packAndGo(List<string> orgFileName, List<string> changeFileName)
        {
            // Returns true when the save step runs without an exception and every packaged
            // document reports a successful save. Returns false when the source document is not
            // open, when any save status is not success, or when an exception is caught.
            bool retFlg = true;
            PackAndGo swPackAndGo = null;
            object DocumentNames = null;
            object SaveToNames = null;
            string[] docNames = null;
            BStrWrapper[] NewPathName = null;
            try
            {
                // The root document must already be open under the path in orgFileName[0]; an
                // empty orgFileName list throws here and is reported as false by the catch below.
                ModelDoc2 swModel = swApp.GetOpenDocumentByName(orgFileName[0]);
                if (swModel != null)		//引数のファイルパスで開く
                {
                    // Establish pack and go specs
                    swPackAndGo = (PackAndGo)swModel.Extension.GetPackAndGo();
                    // Drawings that reference the packaged models are added to the document list,
                    // so they are matched and renamed by the same loop as the models.
                    swPackAndGo.IncludeDrawings = true;
                    swPackAndGo.GetDocumentNames(out DocumentNames);
                    // List current file locations
                    docNames = (string[])DocumentNames;
                    // Array to hold new file path names
                    NewPathName = new BStrWrapper[docNames.Count()];
                    // Each packaged document keeps its own path unless its file name matches an
                    // entry of orgFileName, in which case it takes the changeFileName entry at the
                    // same index. For example, a packaged "C:\Work\Top.SLDASM" matched by
                    // orgFileName[1] "D:\Lib\top.sldasm" is saved to changeFileName[1].
                    // changeFileName must therefore be at least as long as orgFileName.
                    for (int i = 0; i < docNames.Count(); i++)
                    {
                        NewPathName[i] = new BStrWrapper(docNames[i]);
                        for (int j = 0; j < orgFileName.Count(); j++)
                        {
                            // Only file names are compared, ignoring folders and letter case, so
                            // two source files with the same name in different folders both map to
                            // the first matching entry.
                            if (Path.GetFileName(docNames[i]).ToLower() == Path.GetFileName(orgFileName[j]).ToLower())
                            {
                                NewPathName[i] = new BStrWrapper(changeFileName[j]);
                                // The first matching entry wins; later duplicates in orgFileName
                                // are never used.
                                break;
                            }
                        }
                    }
                    // Insert new path names into pack and go
                    swPackAndGo.SetDocumentSaveToNames(NewPathName);
                    // Apply updated path names to pack and go
                    //DocumentNamesの方には、パッケージ後のファイルパスが出力される。これ以降の処理に影響ある場合は利用を検討。
                    swPackAndGo.GetDocumentSaveToNames(out DocumentNames, out SaveToNames);
                    // SavePackAndGo returns one status per packaged document.
                    int[] saveStatus = (int[])swModel.Extension.SavePackAndGo(swPackAndGo);
                    // A null status array is counted as success; a single status other than
                    // success makes the whole call return false, even though the other documents
                    // may already be written.
                    if (saveStatus != null && saveStatus.Any(s => s != (int)swPackAndGoSaveStatus_e.swPackAndGoSaveStatus_Succeed))
                    {
                        retFlg = false;
                    }
                    //パッケージ後のファイルはオープンされていないので利用が必要ならスワップを検討       
                }
                else
                {
                    // An unopened root document is reported as a failure through the catch below.
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                retFlg = false;
            }
            // The COM wrappers are released on both the success and failure paths.
            docNames = null;
            NewPathName = null;
            swPackAndGo = null;
            return retFlg;
        }

        /// <summary>
        /// 配置図に設置子ファイル情報以外で、引数保存すべきコントロールのデータと値を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_SetPropertyValue(ModelDoc2 swModel, string configName, string[] prpName, object[] prpValue)
        {
            bool rt_bl = true;
            try
            {
                // An empty configName addresses the document-level properties, and a configuration
                // name addresses that configuration's own properties.
                CustomPropertyManager swCustomPropMgr = swModel.Extension.get_CustomPropertyManager(configName);
                for (int i = 0; i < prpName.Count(); i++)
                {
                    // Every value is written as a text property after conversion by
                    // Cls_Utility.func_ValueToString; the delete-and-add option removes an
                    // existing property of the same name, whatever its type, and creates it again.
                    int flag = swCustomPropMgr.Add3(prpName[i], (int)swCustomInfoType_e.swCustomInfoText, Cls_Utility.func_ValueToString(prpValue[i]), (int)swCustomPropertyAddOption_e.swCustomPropertyDeleteAndAdd);
                    // The loop stops at the first failing property, so properties written before
                    // it stay changed. prpValue must have at least as many entries as prpName, or
                    // the index error is caught and false is returned.
                    if (flag != (int)swCustomInfoSetResult_e.swCustomInfoSetResult_Success)
                    {
                        rt_bl = false;
                        break;
                    }
                }
                swCustomPropMgr = null;
            }
            catch
            {
                rt_bl = false;
            }
            return rt_bl;
        }

        /// <summary>
        /// 配置図に設置子ファイル情報以外で、引数保存すべきコントロールのデータと値を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_ReplacePropertyValue(ModelDoc2 swModel, string configName, string[] prpName, object[] prpValue)
        {
            bool rt_bl = true;
            try
            {
                CustomPropertyManager swCustomPropMgr = swModel.Extension.get_CustomPropertyManager(configName);
                for (int i = 0; i < prpName.Count(); i++)
                {
                    // Unlike func_SetPropertyValue, this uses the replace-value option, which
                    // changes the value of an existing property rather than deleting and
                    // re-creating it.
                    int flag = swCustomPropMgr.Add3(prpName[i], (int)swCustomInfoType_e.swCustomInfoText, Cls_Utility.func_ValueToString(prpValue[i]), (int)swCustomPropertyAddOption_e.swCustomPropertyReplaceValue);
                    if (flag != (int)swCustomInfoSetResult_e.swCustomInfoSetResult_Success)
                    {
                        rt_bl = false;
                        break;
                    }
                }
                swCustomPropMgr = null;
            }
            catch
            {
                rt_bl = false;
            }
            return rt_bl;
        }

        /// <summary>
        /// LL配置図情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_GetPropertyValue(ModelDoc2 swModel, string configName, ref List<string> prpName, ref List<string> prpText, ref List<string> prpValue)
        {
            bool rt_bl = true;
            // The lists are replaced before reading, so any contents the caller passed in are
            // discarded.
            prpName = new List<string>();
            prpText = new List<string>();
            prpValue = new List<string>();

            try
            {
                CustomPropertyManager oCustomPropMgr = swModel.Extension.get_CustomPropertyManager(configName);

                // The names array and Count both come from the same manager, and the loop indexes
                // the array up to Count.
                object[] fieldNames = (object[])oCustomPropMgr.GetNames();

                int count = oCustomPropMgr.Count;
                for (int i = 0; i < count; ++i)
                {
                    string strPrpVal = string.Empty;
                    string retVal = string.Empty;
                    bool wasResolved = false;
                    // Passing false asks for a fresh evaluation instead of a cached value. The
                    // first out value is the text as entered and the second is its resolved value.
                    oCustomPropMgr.Get5(Cls_Utility.func_ValueToString(fieldNames[i]),
                                                           false, out strPrpVal,
                                                           out retVal, out wasResolved);
                    // The three lists stay aligned: index i in each refers to the same property.
                    prpName.Add(Cls_Utility.func_ValueToString(fieldNames[i]));
                    prpText.Add(strPrpVal);
                    prpValue.Add(retVal);
                }
                oCustomPropMgr = null;
            }
            catch
            {
                rt_bl = false;
                // On failure all three lists are emptied rather than left partly filled.
                prpName = new List<string>();
                prpText = new List<string>();
                prpValue = new List<string>();
            }
            return rt_bl;
        }

        /// <summary>
        /// アイテムのサイズ取得する
        /// </summary>
        /// <returns></returns>
        public string func_GetPropertyType(ModelDoc2 swModel, string configName, string FieldName)
        {
            string rt_str = string.Empty;

            try
            {
                CustomPropertyManager swCustomPropMgr = swModel.Extension.get_CustomPropertyManager(configName);//比較オブジェクトに格納

                // GetType2 is asked once per branch. Double and Number share one label, Text and
                // Unknown share another, and any other type, or a missing field, yields an empty
                // string.
                if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoDate)
                {
                    rt_str = "日付";
                }
                else if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoDouble)
                {
                    rt_str = "数字";
                }
                else if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoNumber)
                {
                    rt_str = "数字";
                }
                else if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoText)
                {
                    rt_str = "ﾃｷｽﾄ";
                }
                else if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoUnknown)
                {
                    rt_str = "ﾃｷｽﾄ";
                }
                else if (swCustomPropMgr.GetType2(FieldName) == (int)swCustomInfoType_e.swCustomInfoYesOrNo)
                {
                    rt_str = "はい/いいえ";
                }
                else
                {
                    rt_str = String.Empty;
                }
                swCustomPropMgr = null;
            }
            catch
            {
                rt_str = String.Empty;
            }
            return rt_str;
        }

        /// <summary>
        /// 指定した情報の値を取得する
        /// </summary>
        /// <returns></returns>
        public string func_GetPropertyValueByName(ModelDoc2 swModel, string configName, string prpName)
        {
            string rt_str = string.Empty;

            try
            {
                CustomPropertyManager oCustomPropMgr = swModel.Extension.get_CustomPropertyManager(configName);
                string strVal = string.Empty;
                bool wasResolved = false;
                // Only the resolved value is returned; the entered text and the resolved flag are
                // discarded. A missing property leaves the result as reported by Get5, and an
                // exception gives an empty string.
                oCustomPropMgr.Get5(prpName, false, out strVal, out rt_str, out wasResolved);
            }
            catch
            {
                rt_str = String.Empty;
            }
            return rt_str;
        }

        /// <summary>
        /// 配置図に情報取得・保存、最新化すべきコントロールのデータと値を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_SetEquationValue(ModelDoc2 swModel, string[] eqName, object[] eqValue)
        {
            bool rt_bl = true;
            try
            {
                // Every equation of the document is scanned, and each one is compared with every
                // requested name, so one call can update several equations.
                EquationMgr swEquationMgr = swModel.GetEquationMgr();

                for (int i = 0; i < swEquationMgr.GetCount(); i++)
                {
                    // Quotes and spaces are removed, then the text is split at apostrophes and
                    // equals signs. For example, the text "W" = 100'mm becomes W=100'mm and splits
                    // into W, 100 and mm.
                    string[] txtStr = swEquationMgr.Equation[i].Replace("\"", "").Replace(" ", "").Split(new Char[] { '\'', '=' }); ;
                    for (int j = 0; j < eqName.Count(); j++)
                    {                       
                        // Names are compared exactly, including case. An entry whose value
                        // converts to an empty string is skipped, leaving that equation unchanged.
                        if (txtStr[0] == eqName[j]
                            && Cls_Utility.func_ValueToString(eqValue[j]) != "")
                        {
                            string unitText = "";
                            // A third piece exists only when the equation text had an apostrophe,
                            // so only then is the unit carried over to the new text.
                            if (txtStr.Count() == 3)
                            {
                                //元のテキストに含まれる単位の設定が、空だと値が更新されないため取得して付与する
                                unitText = txtStr[2];
                            }
                            // For the example above with a new value of 250, the new text is "W"
                            // =250'mm. The value is joined with its default string conversion, not
                            // through func_ValueToString.
                            string str = "\"" + eqName[j] + "\" =" + eqValue[j] + "'" + unitText ;
                            swEquationMgr.Equation[i] = str;

#pragma warning disable
                            // The text is read back after assignment. Any difference from what was
                            // written throws, which makes the method return false, and equations
                            // already changed in earlier passes stay changed.
                            if (swEquationMgr.Equation[i] != str)
                            {
                                rt_bl = false;
                                txtStr = null;
                                throw new Exception();
                            }
#pragma warning restore
                        }
                    }

                    txtStr = null;
                }
                swEquationMgr = null;
            }
            catch
            {
                rt_bl = false;
            }
            return rt_bl;
        }

        /// <summary>
        /// 配置図から機種、タイプ、サイズ、品名などの情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_GetEquationValue(ModelDoc2 swModel, ref List<string> eqName, ref List<string> eqText, ref List<string> eqValue)
        {
            bool rt_bl = true;
            eqName = new List<string>();
            eqText = new List<string>();
            eqValue = new List<string>();

            try
            {
                EquationMgr swEquationMgr = swModel.GetEquationMgr();

                for (int i = 0; i < swEquationMgr.GetCount(); i++)
                {
                    string txt = swEquationMgr.Equation[i];
                    // The same quote and space removal and split as func_SetEquationValue gives
                    // the name in the first piece and the text after the equals sign in the
                    // second.
                    string[] txtStr = txt.Replace("\"", "").Replace(" ", "").Split(new Char[] { '\'', '=' });

                    // Equations whose name contains an at sign are left out of all three lists.
                    if (txtStr[0].IndexOf("@") == -1)//同名関係でやむなく指定。通常記号では出てこないので可能
                    {
                        // The value is read through the manager's indexer for the same position
                        // and converted with func_ValueToString, while eqText keeps the text after
                        // the equals sign.
                        string mdVal = Cls_Utility.func_ValueToString(swEquationMgr[i]);

                        eqName.Add(txtStr[0]);
                        // An equation text with no equals sign or apostrophe gives only one piece,
                        // so this index throws and the catch returns false with all lists emptied.
                        eqText.Add(txtStr[1]);
                        eqValue.Add(mdVal);
                    }
                    txtStr = null;
                }
                swEquationMgr = null;
            }
            catch
            {
                rt_bl = false;
                eqName = new List<string>();
                eqText = new List<string>();
                eqValue = new List<string>();
            }
            return rt_bl;
        }

        /// <summary>
        ///(製品展開図用)
        ///配置図から機種、タイプ、サイズ、品名などの情報、特にサイズ情報を取得する
        /// </summary>
        /// <returns></returns>
        public bool func_GetEquationValueIncludeSize(ModelDoc2 swModel, out List<string> eqName, out List<string> eqText, out List<string> eqValue)
        {
            bool rt_bl = true;
            eqName = new List<string>();
            eqText = new List<string>();
            eqValue = new List<string>();
            try
            {
                EquationMgr swEquationMgr = swModel.GetEquationMgr();

                for (int i = 0; i < swEquationMgr.GetCount(); i++)
                {
                    string txt = swEquationMgr.Equation[i];
                    // Unlike func_GetEquationValue, no name is filtered out, so names containing
                    // an at sign are included too.
                    string[] txtStr = txt.Replace("\"", "").Replace(" ", "").Split(new Char[] { '\'', '=' });

                    // eqText holds the written text and eqValue holds the value from the indexer,
                    // aligned by index with eqName.
                    string mdVal = Cls_Utility.func_ValueToString(swEquationMgr[i]);

                    eqName.Add(txtStr[0]);
                    eqText.Add(txtStr[1]);
                    eqValue.Add(mdVal);
                    txtStr = null;
                }
                swEquationMgr = null;
            }
            catch
            {
                rt_bl = false;
                eqName = new List<string>();
                eqText = new List<string>();
                eqValue = new List<string>();
            }
            return rt_bl;
        }


        /// <summary>
        /// 他／配置図：SWパーツの材質を指定値に置き換える
        /// </summary>
        /// <param name="swObj"></param>
        public bool func_SetMaterial(ModelDoc2 swModel, string configName, string materialDBName, string materialName)
        {
            bool rt_bl = true;
            try
            {
                // Only a part document is handled. Any other type counts as a failure.
                if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
                {
                    PartDoc swPartDoc = (PartDoc)swModel;
                    // The material is set first and then read back, and success depends only on
                    // the values read back.
                    swPartDoc.SetMaterialPropertyName2(configName, materialDBName, materialName);

                    string retDBName = "";
                    // The material name is returned and the database name comes back through the
                    // out value.
                    string retmatName = swPartDoc.GetMaterialPropertyName2(configName, out retDBName);
                    // The database name is checked only when one was requested; an empty
                    // materialDBName accepts whatever database was used.
                    if (materialDBName != "" && retDBName != materialDBName)
                    {
                        throw new Exception();
                    }
                    // The material name must match exactly, including case, or the call returns
                    // false.
                    if (retmatName != materialName)
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                rt_bl = false;
            }
            return rt_bl;
        }

        /// <summary>
        /// 他／配置図：SWパーツの材質取得
        /// </summary>
        /// <param name="swObj"></param>
        /// <returns></returns>
        public string func_GetMaterial(ModelDoc2 swModel, string configName)
        {
            string rt_str = "";
            try
            {
                // Only part documents have a material; any other document type, or any exception,
                // gives an empty string.
                if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
                {
                    PartDoc swPartDoc = (PartDoc)swModel;
                    string retDBName = "";
                    rt_str = swPartDoc.GetMaterialPropertyName2(configName, out retDBName);
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                rt_str = "";
            }
            return rt_str;
        }

        /// <summary>
        /// 製品展開図・他：引数でパーツの配置を変更する
        /// </summary>
        /// <param name="swObj"></param>
        /// <param name="layerName"></param>
        public bool func_ChangeConfiguration(ModelDoc2 swModel, string configName)
        {
            bool retFlg = true;
            try
            {
                // When the requested configuration is already active nothing is done and true is
                // returned.
                if (swModel.ConfigurationManager.ActiveConfiguration.Name != configName)
                {
                    // The name must appear among the document's configurations before it is shown.
                    // If it does not, or the list is null, nothing changes and true is still
                    // returned.
                    string[] configNames = (string[])swModel.GetConfigurationNames();
                    if(configNames != null)
                    {
                        foreach (string conf in configNames)
                        {
                            if (conf == configName)
                            {
                                // The result is the bool from ShowConfiguration2.
                                retFlg = swModel.ShowConfiguration2(configName);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                retFlg = false;
            }
            return retFlg;
        }

        /// <summary>
        /// 子コンポーネント取得
        /// </summary>
        /// <param name="topFilePath">対象：引数なしで取得⇒輪縄ver用で取得、引数対応⇒同名品対応時はパスを引数指定する想定</param>
        /// <param name="ParentLevel"></param>
        /// <param name="topOnly"></param>
        /// <param name="filePath"></param>
        /// <param name="configName"></param>
        /// <param name="level"></param>
        /// <param name="isSuppression"></param>
        /// <returns></returns>
        public List<Object> func_GetComponent(string topFilePath, int ParentLevel, bool topOnly, ref List<string> filePath, ref List<string> configName, ref List<int> level, ref List<bool> isSuppression)
        {
            ModelDoc2 topModel = null;
            if (string.IsNullOrEmpty(topFilePath))
            {
                //初回は必ずここへ
                topModel = swApp.ActiveDoc;
            }
            else
            {
                // A non-empty path looks up an open document by name; an empty or null path uses
                // the active document instead.
                topModel = swApp.GetOpenDocumentByName(topFilePath);
            }

            List<Component2> ret = new List<Component2>();
            // When no document is found, the out lists are reset and an empty list is returned, so
            // the four lists always match the returned list in length.
            if (topModel == null)
            {
                filePath = new List<string>();
                configName = new List<string>();
                level = new List<int>();
                isSuppression = new List<bool>();
            }
            else
            {
                // The root component of the active configuration is the start of the walk, and
                // ParentLevel is the level given to it.
                Component2 swParentComp = (Component2)topModel.ConfigurationManager.ActiveConfiguration.GetRootComponent3(true);
                ret = func_GetComponentTraverse(swParentComp, ParentLevel, topOnly, out filePath, out configName, out level, out isSuppression);
            }

            // The components are returned as plain objects, in the same order as the parallel
            // lists.
            return ret.ConvertAll(a => (object)a);
        }

        /// <summary>
        /// Walks the component tree depth-first, parent before children, filling four lists that
        /// line up by index with the returned components. For example, with ParentLevel 0, the root
        /// is at level 0, its children at 1 and grandchildren at 2. If an exception occurs at any
        /// node, that node's call returns empty lists, so a failing child subtree is dropped while
        /// its siblings are kept.
        /// </summary>
        private List<Component2> func_GetComponentTraverse(Component2 swParentComp, int ParentLevel, bool topOnly, out List<string> filePath, out List<string> configName, out List<int> level, out List<bool> isSuppression)
        {
            List<Component2> ret = new List<Component2>();
            filePath = new List<string>();
            configName = new List<string>();
            level = new List<int>();
            isSuppression = new List<bool>();

            try
            {
                // The component is always listed, including when it is suppressed.
                ret.Add(swParentComp);
                filePath.Add(swParentComp.GetPathName());
                configName.Add(swParentComp.ReferencedConfiguration);
                level.Add(ParentLevel);
                isSuppression.Add(swParentComp.IsSuppressed());

                // Suppressed components are listed but their children are not visited.
                if (!swParentComp.IsSuppressed())
                {
                    List<Object> swChildList = new List<Object>();                    
                    swChildList.AddRange((object[])swParentComp.GetChildren());
                    // ソート
                    swChildList.Sort(delegate (Object a, Object b) { return ((Component2)a).Name2.CompareTo(((Component2)b).Name2); });

                    // Children are visited in the order of the sort by Name2, so the output order
                    // does not depend on the order GetChildren returns.
                    for (int w = 0; w < swChildList.Count(); w++)
                    {
                        Component2 swChildComp = (Component2)swChildList[w];

                        // With topOnly set, only direct children are added at the next level, and
                        // their own children are not visited.
                        if (topOnly)
                        {
                            ret.Add(swChildComp);
                            filePath.Add(swChildComp.GetPathName());
                            configName.Add(swChildComp.ReferencedConfiguration);
                            level.Add(ParentLevel + 1);
                            isSuppression.Add(swChildComp.IsSuppressed());
                        }
                        else
                        {
                            List<string> ChildFilePath;
                            List<string> ChildConfigName;
                            List<int> ChildLevel;
                            List<bool> ChildIsSuppression;

                            // Recursion goes one level deeper, and the child's lists are appended
                            // after the parent's entries, keeping pre-order.
                            List<Component2> cmp = func_GetComponentTraverse(swChildComp, ParentLevel + 1, topOnly, out ChildFilePath, out ChildConfigName, out ChildLevel, out ChildIsSuppression);

                            ret.AddRange(cmp);
                            filePath.AddRange(ChildFilePath);
                            configName.AddRange(ChildConfigName);
                            level.AddRange(ChildLevel);
                            isSuppression.AddRange(ChildIsSuppression);
                        }
                    }
                    swChildList = null;
                }
            }
            catch
            {
                // On failure every list is replaced with an empty one, so the caller sees this
                // subtree as having no entries.
                ret = new List<Component2>();
                filePath = new List<string>();
                configName = new List<string>();
                level = new List<int>();
                isSuppression = new List<bool>();
            }
            return ret;
        }

        #region FM Tree Function
        /// <summary>
        /// Collects the components of an assembly in feature-tree order by following its Reference
        /// features, appending to the caller's list and going down into any component that has
        /// children.
        /// </summary>
        public void func_GetComponents_FMTree(AssemblyDoc asmDoc, ref List<Object> swCmpList)
        {
            ModelDoc2 swModel = (ModelDoc2)asmDoc;
            ModelDoc2 refDoc = null;
            Component2 refComp = null;
            try
            {
                // Only assemblies with at least one top-level component are walked; otherwise the
                // list is left as it was.
                if (asmDoc.GetComponentCount(true) > 0)
                {
                    Feature swFeature = swModel.FirstFeature();
                    while (swFeature != null)
                    {
                        // Only features of type "Reference" are treated as components; every other
                        // feature is skipped.
                        if (swFeature.GetTypeName2() == "Reference")
                        {
                            // The specific feature of a Reference feature is used as the
                            // component, and its model document is what the recursion walks.
                            refComp = swFeature.GetSpecificFeature2();
                            refDoc = refComp.GetModelDoc2();
                            // Suppressed components are neither listed nor walked.
                            if (!refComp.IsSuppressed())
                            {
                                swCmpList.Add(refComp);
                                if (refComp.IGetChildrenCount() > 0)
                                {
                                    string configNm = refComp.ReferencedConfiguration;
                                    // The referenced configuration is shown in the subassembly
                                    // document before recursing, so its active configuration is
                                    // changed as a side effect of the walk.
                                    refDoc.ShowConfiguration2(configNm);

                                    AssemblyDoc refAssy = (AssemblyDoc)refDoc;
                                    // The same list is passed down, so subassembly entries are
                                    // inserted right after their parent component.
                                    func_GetComponents_FMTree(refAssy, ref swCmpList);
                                }
                            }
                            refDoc = null;
                            refComp = null;
                        }
                        swFeature = swFeature.GetNextFeature();
                    }
                    swFeature = null;
                }
            }
            catch
            {
                // The list is shared by every level of the recursion, so a failure at any depth
                // clears entries gathered by outer calls too, and an outer loop then continues
                // appending after the clear.
                swCmpList.Clear();
            }
        }
        #endregion


        #region DupReply
        //下記の同名品での回数削減版みたい、機能も一緒でbool最終戻り値も無し
        //起動しないと抜けれないので、まずは代用へ
        public void func_GetComponents_fmt_DupOff(AssemblyDoc asmDoc, ref List<Object> swCmpList, ref Dictionary<string, List<string>> asemConfs)
        {
            ModelDoc2 swModel = (ModelDoc2)asmDoc;
            ModelDoc2 refDoc = null;
            Component2 refComp = null;
            try
            {
                // Follows the same walk as func_GetComponents_FMTree, but skips going into a
                // subassembly whose path and configuration are already registered in asemConfs.
                // Unlike that method, it does not show the referenced configuration before
                // recursing.
                if (asmDoc.GetComponentCount(true) > 0)
                {
                    Feature swFeature = swModel.FirstFeature();
                    while (swFeature != null)
                    {
                        if (swFeature.GetTypeName2() == "Reference")
                        {
                            refComp = swFeature.GetSpecificFeature2();
                            refDoc = refComp.GetModelDoc2();

                            //配置（コンフィグ）が同じもの＋パスのペアを調べる。
                            //⇒無い場合は登録、以後の処理を実施する
                            //⇒登録されている場合は、次の対象へ。親子を深く掘り下げないように次へ

                            if (!refComp.IsSuppressed())
                            {
                                // Every unsuppressed component is listed, including repeated ones;
                                // only the descent into their children is skipped.
                                swCmpList.Add(refComp);
                                if (refComp.IGetChildrenCount() > 0)
                                {
                                    //コンポーネント表にあるか調べる方式、呼出前に作っておいて参照の方法に変えた

                                    bool dupFlg = false;
                                    string fileName = refComp.GetPathName();
                                    string configNm = refComp.ReferencedConfiguration;
                                    // The dictionary is passed by reference, so entries registered
                                    // here stay visible to the caller and to later calls, and the
                                    // caller may fill it in advance.
                                    if (asemConfs.ContainsKey(fileName))
                                    {
                                        // A subassembly already registered with this configuration
                                        // is marked as duplicate.
                                        if (asemConfs[fileName].Contains(configNm))
                                        {
                                            dupFlg = true;
                                        }
                                    }
                                    else
                                    {
                                        //パスと構成が一致しないものを登録
                                        List<string> confs = new List<string>();
                                        // A path seen for the first time is registered with its
                                        // configuration. When the path is already registered under
                                        // another configuration, that configuration is not added
                                        // to its list and the subassembly is still walked.
                                        confs.Add(configNm);
                                        asemConfs.Add(fileName, confs);
                                    }


                                    // Only subassemblies not marked as duplicate are walked, so
                                    // each registered path and configuration pair is expanded
                                    // once.
                                    if (!dupFlg)
                                    {
                                        AssemblyDoc refAssy = (AssemblyDoc)refDoc;
                                        func_GetComponents_fmt_DupOff(refAssy, ref swCmpList, ref asemConfs);
                                    }
                                }
                            }
                            refDoc = null;
                            refComp = null;
                        }
                        swFeature = swFeature.GetNextFeature();
                    }
                    swFeature = null;
                }
            }
            catch
            {
                swCmpList.Clear();
            }
        }
        #endregion


        /// <summary>
        /// (製品展開図用)
        /// //その他ツールは製品展開図では削除予定
        /// SW：アセンブリ配置図で、指定したコンポーネントを編集モードにする・しないを設定する
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <param name="swComp"></param>
        /// <param name="startFlg"></param>
        /// <returns></returns>
        public bool func_EditComponent(ModelDoc2 swTopModel, Component2 swComp, bool startFlg)
        {
            bool retFlg = true;
            try
            {
                // The previous selection is cleared so that only this component is the target of
                // the edit command.
                swTopModel.ClearSelection2(true);
                // The component is selected without appending, so it becomes the only selected
                // item.
                swComp.Select4(false, null, false);

                //省略時は非表示扱いになる点要注意=>同じ名称が複数ある場合は変わるかも？（切る）
                //コンポーネントを直接クリックする方法（MClickで取りそうだし）や、モデルオブジェクトに対象コンポーネント
                //を指定する方法もあるが、いったんこれで編集まで促す、他も対応する。
                if (startFlg)
                {
                    // Starting an edit on a subassembly goes back to editing the top assembly
                    // instead of going into it. Parts go into edit mode with EditPart2.
                    if (((ModelDoc2)swComp.GetModelDoc2()).GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {
                        ((AssemblyDoc)swTopModel).EditAssembly();
                    }
                    else
                    {
                        // With startFlg set, a part component is opened for in-context editing
                        // with EditPart2; the error code it returns is ignored, and a subassembly
                        // component or a false startFlg returns to editing the top assembly
                        // instead. Only an exception makes the method return false.
                        int errType = 0;
                        ((AssemblyDoc)swTopModel).EditPart2(true, false, ref errType);
                    }
                }
                else
                {
                    ((AssemblyDoc)swTopModel).EditAssembly();
                }
            }
            catch
            {
                retFlg = false;
            }
            return retFlg;
        }


        /// <summary>
        /// (製品展開図用)
        /// //その他ツールは製品展開図では削除予定
        /// SW：アセンブリ配置図で、指定したコンポーネントを差し替える
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <param name="swComp"></param>
        /// <param name="startFlg"></param>
        /// <returns></returns>
        public bool func_ReplaceComponent(ModelDoc2 swTopModel, Component2 swComp, string replaceFilePath, string replaceConfigName, bool reAttachMates)
        {
            bool retFlg = true;
            try
            {
                // Only the given component is selected, because the replace command acts on the
                // current selection.
                swTopModel.ClearSelection2(true);
                // The third argument false replaces only the selected instance rather than all
                // instances, and reAttachMates decides whether mates are reattached to the new
                // component. The result is the bool that ReplaceComponents returns.
                swComp.Select4(false, null, false);

                //置き換えはreAttatchMates：拘束関係を再接続する、をtrue
                retFlg = ((AssemblyDoc)swTopModel).ReplaceComponents(replaceFilePath, replaceConfigName, false, reAttachMates);

            }
            catch
            {
                retFlg = false;
            }
            return retFlg;
        }

        /// <summary>
        /// (製品展開図用)
        /// //その他ツールは製品展開図では削除予定
        /// SW：アセンブリ配置図で、指定したコンポーネントに抑止状態を変更する
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <param name="swComp"></param>
        /// <param name="startFlg"></param>
        /// <returns></returns>
        public bool func_SuppressedComponent(ModelDoc2 swTopModel, List<Component2> swComps, bool flg)
        {
            bool retFlg = true;
            try
            {
                // All given components are appended to a fresh selection so one suppression call
                // acts on all of them.
                swTopModel.ClearSelection2(true);
                foreach (Component2 comp in swComps)
                {
                    // Passing true appends to the selection, so every component in the list stays
                    // selected.
                    comp.Select4(true, null, false);
                }

                //選択コンポーネントを抑止、または、抑止解除に設定する
                swComponentSuppressionState_e oriState = swComponentSuppressionState_e.swComponentSuppressed;
                // true suppresses the selected components and false sets them to resolved.
                if (flg)
                {
                    oriState = swComponentSuppressionState_e.swComponentSuppressed;
                }
                else
                {
                    oriState = swComponentSuppressionState_e.swComponentResolved;
                }
                // The result is the bool from SetComponentSuppression. An empty list leaves
                // nothing selected before the call.
                retFlg = ((AssemblyDoc)swTopModel).SetComponentSuppression(((int)(oriState)));
            }
            catch
            {
                retFlg = false;
            }
            return retFlg;
        }

        #endregion
    }
}
