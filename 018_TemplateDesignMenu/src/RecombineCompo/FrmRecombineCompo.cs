using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using ComponentTree;

namespace TemplateDesign.RecombineCompo
{
    /// <summary>
    /// 組換えフォーム：開いているアセンブリの構成部品ツリーと組換え設定（returnCompTree、
    /// returnRecombineCompoList）を作る
    /// </summary>
    public class FrmRecombineCompo : Form
    {
        private readonly SldWorks swApp;
        private List<RecombineCompoInfo> recombineCompoList;
        private readonly TreeView trv_CompTree = new TreeView { Location = new Point(12, 12), Size = new Size(400, 320), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
        private readonly Button btn_Enter = new Button { Text = "OK", Location = new Point(256, 344), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(337, 344), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        /// <summary>組換え後の構成部品ツリー（設定保存前は空）</summary>
        public ComponentTree.ComponentTree returnCompTree = new ComponentTree.ComponentTree();

        /// <summary>組換え設定</summary>
        public List<RecombineCompoInfo> returnRecombineCompoList = new List<RecombineCompoInfo>();

        public FrmRecombineCompo(SldWorks _swApp, List<RecombineCompoInfo> _recombineCompoList)
        {
            swApp = _swApp;
            recombineCompoList = _recombineCompoList;
            Text = "Recombine components";
            ClientSize = new Size(424, 384);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { trv_CompTree, btn_Enter, btn_Cancel });
            btn_Enter.Click += (s, e) => { SettingSave(true); Close(); };
            btn_Cancel.Click += (s, e) => Close();
            Load += (s, e) => frmLoad();
        }

        /// <summary>組換え設定が無ければアクティブなアセンブリから作り、ツリーに表示する</summary>
        public void frmLoad()
        {
            if (recombineCompoList.Count == 0)
            {
                ModelDoc2 swModel = swApp.ActiveDoc;
                Component2 root = swModel.ConfigurationManager.ActiveConfiguration.GetRootComponent3(true);
                recombineCompoList.Add(new RecombineCompoInfo { level = 0, compoName = Path.GetFileNameWithoutExtension(swModel.GetPathName()), pathName = swModel.GetPathName(), configuration = swModel.ConfigurationManager.ActiveConfiguration.Name, beforeConfiguration = swModel.ConfigurationManager.ActiveConfiguration.Name });
                func_AddChildren(root, swModel.GetPathName(), 1);
            }
            trv_CompTree.Nodes.Clear();
            var parents = new Dictionary<int, TreeNodeCollection> { { 0, trv_CompTree.Nodes } };
            foreach (RecombineCompoInfo info in recombineCompoList)
            {
                TreeNode node = parents[info.level].Add(info.compoName + "(" + info.configuration + ")");
                parents[info.level + 1] = node.Nodes;
            }
            trv_CompTree.ExpandAll();
        }

        private void func_AddChildren(Component2 parent, string parentPath, int level)
        {
            foreach (Component2 comp in (object[])parent.GetChildren())
            {
                if (comp.IsSuppressed()) continue;
                recombineCompoList.Add(new RecombineCompoInfo { level = level, compoName = comp.Name2, pathName = comp.GetPathName(), configuration = comp.ReferencedConfiguration, beforeConfiguration = comp.ReferencedConfiguration, parentPathName = parentPath });
                func_AddChildren(comp, comp.GetPathName(), level + 1);
            }
        }

        /// <summary>組換え設定から組換え後の構成部品ツリーを作る（削除される部品は除く）</summary>
        public void SettingSave(bool showMessage)
        {
            returnRecombineCompoList = recombineCompoList;
            returnCompTree = new ComponentTree.ComponentTree();
            foreach (RecombineCompoInfo info in recombineCompoList)
            {
                if (info.process == "削除") continue;
                bool replaced = !string.IsNullOrEmpty(info.afterPathName);
                returnCompTree.Add(new ComponentTree.ComponentTree.CompInfo
                {
                    level = info.level,
                    compName = replaced ? Path.GetFileNameWithoutExtension(info.afterPathName) : info.compoName,
                    pathName = replaced ? info.afterPathName : info.pathName,
                    configration = string.IsNullOrEmpty(info.afterConfiguration) ? info.configuration : info.afterConfiguration,
                    parentName = info.parentPathName
                });
            }
            if (showMessage) TemplateDesign.Common.Cls_Message.ShowOKMessage(Text, "The settings were made.");
        }
    }
}
