using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using TemplateDesign.SetModelId;

namespace TemplateDesign.PropertyDefinition
{
    /// <summary>
    /// プロパティ定義作成/編集フォーム：開いているモデルのプロパティから、モデルIDのプロパティ定義
    /// （ユーザ定義、コンフィギュレーション特有）を PropertyDefinitionFile.xml に登録する
    /// </summary>
    public class FrmCreatePropertyDefinition : Form
    {
        /// <summary>ファイル全体のプロパティ</summary>
        public const string D_TYPE_USER = "ユーザ定義";
        /// <summary>コンフィギュレーション毎のプロパティ</summary>
        public const string D_TYPE_CONFIGURATION = "コンフィギュレーション特有";

        private readonly SldWorks swApp;
        private readonly Cls_IniInfo clsIniInfo;
        private readonly Cls_Sw clsSW = new Cls_Sw();
        private XmlDefinitionFileInfo propertyDefinition;
        private string modelId;
        private readonly Label lbl_ModelId = new Label { Location = new Point(12, 12), Size = new Size(460, 20) };
        private readonly Label lbl_DefFilePath = new Label { Location = new Point(12, 34), Size = new Size(460, 20) };
        private readonly DataGridView dgv_PropertyList = new DataGridView
        {
            Location = new Point(12, 60), Size = new Size(460, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
        };
        private readonly Button btn_Save = new Button { Text = "Save", Location = new Point(316, 372), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly Button btn_Close = new Button { Text = "Close", Location = new Point(397, 372), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public FrmCreatePropertyDefinition(SldWorks _swApp, Cls_IniInfo _clsIniInfo)
        {
            swApp = _swApp;
            clsIniInfo = _clsIniInfo;
            Text = "Property definition";
            ClientSize = new Size(484, 412);
            StartPosition = FormStartPosition.CenterScreen;
            dgv_PropertyList.Columns.Add(new DataGridViewCheckBoxColumn { Name = "col_Select", HeaderText = "Use", Width = 40 });
            dgv_PropertyList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_PropertyType", HeaderText = "Type", Width = 170, ReadOnly = true });
            dgv_PropertyList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_PropertyName", HeaderText = "Property name", Width = 230, ReadOnly = true });
            Controls.AddRange(new Control[] { lbl_ModelId, lbl_DefFilePath, dgv_PropertyList, btn_Save, btn_Close });
            btn_Save.Click += btn_Save_Click;
            btn_Close.Click += (s, e) => Close();
            Load += FrmCreatePropertyDefinition_Load;
        }

        private void FrmCreatePropertyDefinition_Load(object sender, EventArgs e)
        {
            ModelDoc2 swModel = swApp.ActiveDoc;
            modelId = clsSW.func_GetPropertyValueByName(swModel, "", FrmSetModelId.D_PROPERTY_NAME_PROPERTY_MODEL_ID);
            if (modelId == string.Empty)
            {
                Cls_Message.ShowErrorMessage(Text, "The model ID is not set. Set it with the model ID setting first.");
                Close();
                return;
            }

            string path = Path.Combine(clsIniInfo._PropertyDefFilePath, XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME);
            lbl_ModelId.Text = "Model ID: " + modelId;
            lbl_DefFilePath.Text = "Definition file: " + path;
            propertyDefinition = XmlDefinitionFileInfo.Load(path);
            XmlDefinitionFileInfo.Model model = propertyDefinition.GetDefByModelId(modelId);

            // ファイル全体のプロパティ、全コンフィギュレーションのプロパティ（同じ名前は一つ）
            List<string> name = new List<string>(), text = new List<string>(), value = new List<string>();
            clsSW.func_GetPropertyValue(swModel, "", ref name, ref text, ref value);
            AddRows(model, D_TYPE_USER, name);
            List<string> configNames = new List<string>();
            foreach (string config in (string[])swModel.GetConfigurationNames() ?? new string[0])
            {
                clsSW.func_GetPropertyValue(swModel, config, ref name, ref text, ref value);
                configNames.AddRange(name.Where(n => !configNames.Contains(n)));
            }
            AddRows(model, D_TYPE_CONFIGURATION, configNames);
        }

        private void AddRows(XmlDefinitionFileInfo.Model model, string type, List<string> names)
        {
            List<string> defined = model == null || model.Types == null ? new List<string>() : propertyDefinition.GetPropertyDefByPropertyType(model, type);
            foreach (string name in names)
            {
                dgv_PropertyList.Rows.Add(defined.Contains(name), type, name);
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            dgv_PropertyList.EndEdit();
            var selected = dgv_PropertyList.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value)).ToList();
            if (selected.Count == 0)
            {
                Cls_Message.ShowErrorMessage(Text, "Select at least one property.");
                return;
            }

            foreach (string type in new[] { D_TYPE_USER, D_TYPE_CONFIGURATION })
            {
                List<XmlDefinitionFileInfo.Property> properties = selected.Where(r => (string)r.Cells[1].Value == type)
                    .Select(r => new XmlDefinitionFileInfo.Property((string)r.Cells[2].Value)).ToList();
                propertyDefinition.SetPropertyDef(properties, modelId, type);
            }
            if (XmlDefinitionFileInfo.Save(propertyDefinition))
            {
                Cls_Message.ShowOKMessage(Text, "The property definition was saved.");
            }
            else
            {
                Cls_Message.ShowErrorMessage(Text, "The property definition could not be saved: " + propertyDefinition.FilePath);
            }
        }
    }
}
