using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        /// <summary>
        /// 元のコンフィギュレーションをコピーしてコンフィギュレーションを追加する
        /// </summary>
        public bool func_AddConfiguration(ModelDoc2 swModel, string baseConfigName, string newConfigName, uint options)
        {
            try
            {
                func_ChangeConfiguration(swModel, baseConfigName);
                return swModel.AddConfiguration3(newConfigName, "", "", (int)options);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// コンポーネントの参照コンフィギュレーションを変更する
        /// </summary>
        public bool func_ChangeComponentConfiguration(Component2 swComp, string configName)
        {
            try
            {
                swComp.ReferencedConfiguration = configName;
                return swComp.ReferencedConfiguration == configName;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// アセンブリ（ルートコンポーネント）から指定したコンポーネントを削除する
        /// </summary>
        public bool func_DeleteComponent(Component2 rootComp, Component2[] swComps)
        {
            try
            {
                ModelDoc2 swModel = (ModelDoc2)rootComp.GetModelDoc2();
                swModel.ClearSelection2(true);
                foreach (Component2 comp in swComps)
                {
                    comp.Select4(true, null, false);
                }
                return swModel.DeleteSelection(false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 抑制されたコンポーネントをすべて抑制解除する（抑制解除で現れた子も）
        /// </summary>
        public bool func_DerepressionComponent(string topFilePath, int ParentLevel, bool topOnly)
        {
            try
            {
                bool changed = true;
                while (changed)
                {
                    changed = false;
                    List<string> filePath = null, configName = null;
                    List<int> level = null;
                    List<bool> isSuppression = null;
                    foreach (Component2 comp in func_GetComponent(topFilePath, ParentLevel, topOnly, ref filePath, ref configName, ref level, ref isSuppression))
                    {
                        if (comp.IsSuppressed())
                        {
                            comp.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                            changed = true;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
