using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using ComponentTree;

namespace TemplateDesign.RecombineCompo
{
    /// <summary>
    /// 組換えフォーム：開いているアセンブリの構成部品（フィーチャーツリー順、抑制を除く）毎に、
    /// 参照コンフィギュレーション変更（参照切替）、置換、削除を設定し、トップへの部品追加（追加）を加える。
    /// 設定から組換え後の構成部品ツリー（returnCompTree）と組換え設定（returnRecombineCompoList）を作る
    /// </summary>
    public class FrmRecombineCompo : Form
    {
        private const string D_PROCESS_REFERENCE_SWITCHING = "参照切替";
        private const string D_PROCESS_REPLACEMENT = "置換";
        private const string D_PROCESS_DELETE = "削除";
        internal const string D_PROCESS_ADD = "追加";

        private readonly SldWorks swApp;
        private readonly Cls_Sw clsSW = new Cls_Sw();
        private readonly List<RecombineCompoInfo> recombineCompoList;
        /// <summary>画面で編集する組換え設定（設定完了まで元のリストは変えない）</summary>
        private List<RecombineCompoInfo> rows = new List<RecombineCompoInfo>();

        private readonly DataGridView dgv_CompoList = new DataGridView { Location = new Point(12, 12), Size = new Size(736, 330), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly Button btn_Add = new Button { Text = "Add...", Location = new Point(12, 352), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Button btn_Ref = new Button { Text = "File...", Location = new Point(108, 352), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Button btn_Enter = new Button { Text = "OK", Location = new Point(592, 352), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(673, 352), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        /// <summary>組換え後の構成部品ツリー（設定完了前は空）</summary>
        public ComponentTree.ComponentTree returnCompTree = new ComponentTree.ComponentTree();

        /// <summary>組換え設定</summary>
        public List<RecombineCompoInfo> returnRecombineCompoList = new List<RecombineCompoInfo>();

        public FrmRecombineCompo(SldWorks _swApp, List<RecombineCompoInfo> _recombineCompoList)
        {
            swApp = _swApp;
            recombineCompoList = _recombineCompoList;
            Text = "Recombine components";
            ClientSize = new Size(760, 392);
            StartPosition = FormStartPosition.CenterScreen;
            dgv_CompoList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_Compo", HeaderText = "Component", Width = 190, ReadOnly = true });
            dgv_CompoList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_Config", HeaderText = "Configuration", Width = 110, ReadOnly = true });
            var process = new DataGridViewComboBoxColumn { Name = "col_Process", HeaderText = "Change", Width = 100 };
            process.Items.AddRange("", D_PROCESS_REFERENCE_SWITCHING, D_PROCESS_REPLACEMENT, D_PROCESS_DELETE, D_PROCESS_ADD);
            dgv_CompoList.Columns.Add(process);
            dgv_CompoList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_AfterPath", HeaderText = "New file", Width = 220 });
            dgv_CompoList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_AfterConfig", HeaderText = "New configuration", Width = 110 });
            Controls.AddRange(new Control[] { dgv_CompoList, btn_Add, btn_Ref, btn_Enter, btn_Cancel });
            btn_Add.Click += btn_Add_Click;
            btn_Ref.Click += btn_Ref_Click;
            btn_Enter.Click += btn_Enter_Click;
            btn_Cancel.Click += (s, e) => Close();
            Load += (s, e) => frmLoad();
        }

        /// <summary>組換え設定が無ければアクティブなアセンブリから作り、一覧に表示する</summary>
        public void frmLoad()
        {
            rows = new List<RecombineCompoInfo>(recombineCompoList);
            if (rows.Count == 0)
            {
                ModelDoc2 swModel = swApp.ActiveDoc;
                string config = swModel.ConfigurationManager.ActiveConfiguration.Name;
                rows.Add(new RecombineCompoInfo { level = 0, compoName = Path.GetFileNameWithoutExtension(swModel.GetPathName()), pathName = swModel.GetPathName(), configuration = config, beforeConfiguration = config });
                func_AddChildren(swModel, 1);
            }
            dgv_CompoList.Rows.Clear();
            foreach (RecombineCompoInfo info in rows)
            {
                int i = dgv_CompoList.Rows.Add(new string(' ', info.level * 4) + info.compoName, info.configuration, info.process, info.afterPathName, info.afterConfiguration);
                // トップモデルは組換えられない
                if (info.level == 0) dgv_CompoList.Rows[i].ReadOnly = true;
            }
        }

        /// <summary>フィーチャーツリー順に抑制されていない構成部品を加える（サブアセンブリは参照コンフィギュレーションで）</summary>
        private void func_AddChildren(ModelDoc2 swModel, int level)
        {
            for (Feature swFeat = swModel.FirstFeature(); swFeat != null; swFeat = swFeat.GetNextFeature())
            {
                Component2 comp = swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern" ? swFeat.GetSpecificFeature2() as Component2 : null;
                if (comp == null || comp.IsSuppressed()) continue;
                rows.Add(new RecombineCompoInfo { level = level, compoName = clsSW.func_ReplacePartName(comp.Name2.Split('/').Last()), pathName = comp.GetPathName(), configuration = comp.ReferencedConfiguration, beforeConfiguration = comp.ReferencedConfiguration, parentPathName = swModel.GetPathName() });
                ModelDoc2 swSubModel = comp.GetModelDoc2();
                if (comp.IGetChildrenCount() > 0 && swSubModel != null)
                {
                    swSubModel.ShowConfiguration2(comp.ReferencedConfiguration);
                    func_AddChildren(swSubModel, level + 1);
                }
            }
        }

        /// <summary>トップアセンブリへ追加する部品を選ぶ</summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string file = func_SelectFile();
            if (file == null) return;
            string config = func_GetActiveConfiguration(file);
            rows.Add(new RecombineCompoInfo { level = 1, compoName = Path.GetFileNameWithoutExtension(file), pathName = file, process = D_PROCESS_ADD, afterPathName = file, afterConfiguration = config, parentPathName = rows[0].pathName });
            dgv_CompoList.Rows.Add(new string(' ', 4) + Path.GetFileNameWithoutExtension(file), "", D_PROCESS_ADD, file, config);
        }

        /// <summary>選択した行の置換先ファイルを選ぶ</summary>
        private void btn_Ref_Click(object sender, EventArgs e)
        {
            if (dgv_CompoList.CurrentRow == null || dgv_CompoList.CurrentRow.Index == 0) return;
            string file = func_SelectFile();
            if (file == null) return;
            DataGridViewRow row = dgv_CompoList.CurrentRow;
            row.Cells["col_Process"].Value = D_PROCESS_REPLACEMENT;
            row.Cells["col_AfterPath"].Value = file;
            row.Cells["col_AfterConfig"].Value = func_GetActiveConfiguration(file);
        }

        private string func_SelectFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "CAD models (*.sldprt;*.sldasm)|*.sldprt;*.sldasm", Title = "Component file" })
            {
                return ofd.ShowDialog(this) == DialogResult.OK ? ofd.FileName : null;
            }
        }

        /// <summary>モデルを開いて（開いていなければ非表示で開き、閉じる）アクティブなコンフィギュレーション名を返す</summary>
        private string func_GetActiveConfiguration(string file)
        {
            bool wasOpen = swApp.GetOpenDocumentByName(file) != null;
            ModelDoc2 swModel = wasOpen ? swApp.GetOpenDocumentByName(file) : clsSW.func_OpenDoc(file, "", false);
            if (swModel == null) return "";
            string config = swModel.ConfigurationManager.ActiveConfiguration.Name;
            if (!wasOpen) clsSW.func_CloseDoc(file, false);
            return config;
        }

        private void btn_Enter_Click(object sender, EventArgs e)
        {
            dgv_CompoList.EndEdit();
            var changes = new List<string[]>();
            for (int i = 1; i < rows.Count; i++)
            {
                DataGridViewRow row = dgv_CompoList.Rows[i];
                string process = Cls_Utility.func_ValueToString(row.Cells["col_Process"].Value);
                string afterPath = process == D_PROCESS_REPLACEMENT || process == D_PROCESS_ADD ? Cls_Utility.func_ValueToString(row.Cells["col_AfterPath"].Value) : string.Empty;
                string afterConfig = process == D_PROCESS_DELETE || process == string.Empty ? string.Empty : Cls_Utility.func_ValueToString(row.Cells["col_AfterConfig"].Value);
                if ((process == D_PROCESS_REPLACEMENT || process == D_PROCESS_ADD) && !File.Exists(afterPath))
                {
                    Cls_Message.ShowErrorMessage(Text, "The new file does not exist: " + afterPath);
                    return;
                }
                if (process != string.Empty && process != D_PROCESS_DELETE && afterConfig == string.Empty)
                {
                    Cls_Message.ShowErrorMessage(Text, "Enter the new configuration of " + rows[i].compoName + ".");
                    return;
                }
                changes.Add(new[] { process, afterPath, afterConfig });
            }
            for (int i = 1; i < rows.Count; i++)
            {
                rows[i].process = changes[i - 1][0];
                rows[i].afterPathName = changes[i - 1][1];
                rows[i].afterConfiguration = changes[i - 1][2];
            }
            SettingSave(true);
            Close();
        }

        /// <summary>組換え設定から組換え後の構成部品ツリーを作る（削除、置換した部品の下位は除く）</summary>
        public void SettingSave(bool showMessage)
        {
            returnRecombineCompoList = rows;
            returnCompTree = new ComponentTree.ComponentTree();
            int skipBelow = int.MaxValue;
            foreach (RecombineCompoInfo info in rows)
            {
                if (info.level > skipBelow) continue;
                skipBelow = info.process == D_PROCESS_DELETE || info.process == D_PROCESS_REPLACEMENT ? info.level : int.MaxValue;
                if (info.process == D_PROCESS_DELETE) continue;
                string path = info.afterPathName != string.Empty ? info.afterPathName : info.pathName;
                returnCompTree.Add(new ComponentTree.ComponentTree.CompInfo
                {
                    level = info.level,
                    compName = Path.GetFileNameWithoutExtension(path),
                    pathName = path,
                    configration = info.afterConfiguration != string.Empty ? info.afterConfiguration : info.configuration,
                    parentName = info.parentPathName
                });
            }
            if (showMessage) Cls_Message.ShowOKMessage(Text, "The recombination was set.");
        }
    }
}
