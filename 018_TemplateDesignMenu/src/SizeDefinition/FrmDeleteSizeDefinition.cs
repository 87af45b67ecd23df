using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TemplateDesign.Common;

namespace TemplateDesign.SizeDefinition
{
    /// <summary>
    /// 寸法定義削除フォーム：定義ファイルからモデルIDの定義を削除する（プロパティ定義の削除も同じ画面）
    /// </summary>
    public class FrmDeleteSizeDefinition : Form
    {
        private readonly string defFilePath;
        private XmlDefinitionFileInfo definition;
        private readonly ListBox lst_ModelId = new ListBox { Location = new Point(12, 36), Size = new Size(300, 220) };
        private readonly Button btn_Delete = new Button { Text = "Delete", Location = new Point(156, 264), Size = new Size(75, 28) };
        private readonly Button btn_Close = new Button { Text = "Close", Location = new Point(237, 264), Size = new Size(75, 28) };

        public FrmDeleteSizeDefinition(Cls_IniInfo clsIniInfo)
            : this(Path.Combine(clsIniInfo._SizeDefFilePath, XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME), "Delete size definition")
        {
        }

        protected FrmDeleteSizeDefinition(string path, string title)
        {
            defFilePath = path;
            Text = title;
            ClientSize = new Size(324, 304);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "Model ID", Location = new Point(12, 12), Size = new Size(300, 20) });
            Controls.AddRange(new Control[] { lst_ModelId, btn_Delete, btn_Close });
            btn_Delete.Click += btn_Delete_Click;
            btn_Close.Click += (s, e) => Close();
            Load += (s, e) => func_ReadDefinition();
        }

        private void func_ReadDefinition()
        {
            definition = XmlDefinitionFileInfo.Load(defFilePath);
            if (definition.fileExistFlg == 0)
            {
                Cls_Message.ShowErrorMessage(Text, "The definition file was not found: " + defFilePath);
                Close();
                return;
            }
            lst_ModelId.Items.Clear();
            if (definition.Models != null)
            {
                foreach (XmlDefinitionFileInfo.Model model in definition.Models) lst_ModelId.Items.Add(model.ModelId);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (lst_ModelId.SelectedItem == null)
            {
                Cls_Message.ShowErrorMessage(Text, "Select a model ID.");
                return;
            }
            string modelId = (string)lst_ModelId.SelectedItem;
            if (Cls_Message.ShowYesNoMessage(Text, "Delete the definition of model ID " + modelId + "?") != DialogResult.Yes) return;

            definition.Models.Remove(definition.GetDefByModelId(modelId));
            if (XmlDefinitionFileInfo.Save(definition))
            {
                Cls_Message.ShowOKMessage(Text, "The definition was deleted.");
            }
            else
            {
                Cls_Message.ShowErrorMessage(Text, "The definition file could not be saved: " + defFilePath);
            }
            func_ReadDefinition();
        }
    }
}
