using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using TemplateDesign.SetModelId;

namespace TemplateDesign.SizeDefinition
{
    /// <summary>
    /// 寸法定義作成/編集フォーム：開いているモデルの寸法とグローバル変数から、モデルIDの寸法定義
    /// （SizeName と表示名）を SizeDefinitionFile.xml に登録する
    /// </summary>
    public class FrmCreateSizeDefinition : Form
    {
        private readonly SldWorks swApp;
        private readonly Cls_IniInfo clsIniInfo;
        private readonly Cls_Sw clsSW = new Cls_Sw();
        private XmlDefinitionFileInfo sizeDefinition;
        private string modelId;
        private readonly Label lbl_ModelId = new Label { Location = new Point(12, 12), Size = new Size(560, 20) };
        private readonly Label lbl_DefFilePath = new Label { Location = new Point(12, 34), Size = new Size(560, 20) };
        private readonly DataGridView dgv_SizeList = new DataGridView
        {
            Location = new Point(12, 60), Size = new Size(560, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
        };
        private readonly Button btn_Save = new Button { Text = "Save", Location = new Point(416, 372), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly Button btn_Close = new Button { Text = "Close", Location = new Point(497, 372), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public FrmCreateSizeDefinition(SldWorks _swApp, Cls_IniInfo _clsIniInfo)
        {
            swApp = _swApp;
            clsIniInfo = _clsIniInfo;
            Text = "Size definition";
            ClientSize = new Size(584, 412);
            StartPosition = FormStartPosition.CenterScreen;
            dgv_SizeList.Columns.Add(new DataGridViewCheckBoxColumn { Name = "col_Select", HeaderText = "Use", Width = 40 });
            dgv_SizeList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_SizeName", HeaderText = "Size name", Width = 200, ReadOnly = true });
            dgv_SizeList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_Value", HeaderText = "Value", Width = 100, ReadOnly = true });
            dgv_SizeList.Columns.Add(new DataGridViewTextBoxColumn { Name = "col_SizeDispName", HeaderText = "Display name", Width = 200 });
            Controls.AddRange(new Control[] { lbl_ModelId, lbl_DefFilePath, dgv_SizeList, btn_Save, btn_Close });
            btn_Save.Click += btn_Save_Click;
            btn_Close.Click += (s, e) => Close();
            Load += FrmCreateSizeDefinition_Load;
        }

        private void FrmCreateSizeDefinition_Load(object sender, EventArgs e)
        {
            ModelDoc2 swModel = swApp.ActiveDoc;
            modelId = clsSW.func_GetPropertyValueByName(swModel, "", FrmSetModelId.D_PROPERTY_NAME_SIZE_MODEL_ID);
            if (modelId == string.Empty)
            {
                Cls_Message.ShowErrorMessage(Text, "The model ID is not set. Set it with the model ID setting first.");
                Close();
                return;
            }

            string path = Path.Combine(clsIniInfo._SizeDefFilePath, XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME);
            lbl_ModelId.Text = "Model ID: " + modelId;
            lbl_DefFilePath.Text = "Definition file: " + path;
            sizeDefinition = XmlDefinitionFileInfo.Load(path);
            XmlDefinitionFileInfo.Model model = sizeDefinition.GetDefByModelId(modelId);

            // グローバル変数、寸法の順
            List<string> eqName = new List<string>();
            List<string> eqText = new List<string>();
            List<string> eqValue = new List<string>();
            clsSW.func_GetEquationValue(swModel, ref eqName, ref eqText, ref eqValue);
            for (int i = 0; i < eqName.Count; i++)
            {
                AddRow(model, eqName[i], eqValue[i]);
            }
            foreach (Dimension swDim in func_GetDimensions(swModel))
            {
                AddRow(model, swDim.FullName.Substring(0, swDim.FullName.LastIndexOf("@")), swDim.GetValue2("").ToString());
            }
        }

        private void AddRow(XmlDefinitionFileInfo.Model model, string sizeName, string value)
        {
            XmlDefinitionFileInfo.Size size = model == null ? null : sizeDefinition.GetSizeDefBySizeName(model.Sizes, sizeName);
            dgv_SizeList.Rows.Add(size != null, sizeName, value, size == null ? string.Empty : size.SizeDispName);
        }

        /// <summary>フィーチャーとサブフィーチャーの寸法（同じ名前は一つ）</summary>
        private static List<Dimension> func_GetDimensions(ModelDoc2 swModel)
        {
            List<Dimension> dims = new List<Dimension>();
            for (Feature swFeature = swModel.FirstFeature(); swFeature != null; swFeature = swFeature.GetNextFeature())
            {
                for (Feature swSub = swFeature; swSub != null; swSub = swSub == swFeature ? swFeature.GetFirstSubFeature() : swSub.GetNextSubFeature())
                {
                    for (DisplayDimension swDisDim = (DisplayDimension)swSub.GetFirstDisplayDimension(); swDisDim != null; swDisDim = (DisplayDimension)swSub.GetNextDisplayDimension(swDisDim))
                    {
                        Dimension swDim = (Dimension)swDisDim.GetDimension2(0);
                        if (!dims.Any(d => d.FullName == swDim.FullName)) dims.Add(swDim);
                    }
                }
            }
            return dims;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            dgv_SizeList.EndEdit();
            List<XmlDefinitionFileInfo.Size> sizes = new List<XmlDefinitionFileInfo.Size>();
            foreach (DataGridViewRow row in dgv_SizeList.Rows)
            {
                if (!Convert.ToBoolean(row.Cells[0].Value)) continue;
                string dispName = Cls_Utility.func_ValueToString(row.Cells[3].Value).Trim();
                if (dispName == string.Empty)
                {
                    Cls_Message.ShowErrorMessage(Text, "Enter a display name for " + row.Cells[1].Value + ".");
                    return;
                }
                if (sizes.Any(s => s.SizeDispName == dispName))
                {
                    Cls_Message.ShowErrorMessage(Text, "The display name " + dispName + " is used twice.");
                    return;
                }
                sizes.Add(new XmlDefinitionFileInfo.Size(Cls_Utility.func_ValueToString(row.Cells[1].Value), dispName));
            }
            if (sizes.Count == 0)
            {
                Cls_Message.ShowErrorMessage(Text, "Select at least one size.");
                return;
            }

            sizeDefinition.SetModelDef(new XmlDefinitionFileInfo.Model { ModelId = modelId, Sizes = sizes });
            if (XmlDefinitionFileInfo.Save(sizeDefinition))
            {
                Cls_Message.ShowOKMessage(Text, "The size definition was saved.");
            }
            else
            {
                Cls_Message.ShowErrorMessage(Text, "The size definition could not be saved: " + sizeDefinition.FilePath);
            }
        }
    }
}
