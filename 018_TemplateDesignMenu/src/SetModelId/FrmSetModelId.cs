using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;

namespace TemplateDesign.SetModelId
{
    /// <summary>
    /// モデルID設定フォーム：開いているモデルのファイルプロパティ SizeDefModelId / PropertyDefModelId を設定する
    /// </summary>
    public class FrmSetModelId : Form
    {
        /// <summary>寸法定義のモデルIDのプロパティ名（形状変更が読む）</summary>
        public const string D_PROPERTY_NAME_SIZE_MODEL_ID = "SizeDefModelId";
        /// <summary>プロパティ定義のモデルIDのプロパティ名（プロパティ変更が読む）</summary>
        public const string D_PROPERTY_NAME_PROPERTY_MODEL_ID = "PropertyDefModelId";

        private readonly SldWorks swApp;
        private readonly Cls_Sw clsSW = new Cls_Sw();
        private ModelDoc2 swModel;
        private readonly Label lbl_Model = new Label { Location = new Point(12, 15), Size = new Size(360, 20) };
        private readonly TextBox txt_SizeDefModelId = new TextBox { Location = new Point(170, 45), Size = new Size(200, 23) };
        private readonly TextBox txt_PropertyDefModelId = new TextBox { Location = new Point(170, 80), Size = new Size(200, 23) };
        private readonly Button btn_OK = new Button { Text = "OK", Location = new Point(214, 120), Size = new Size(75, 28) };
        private readonly Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(295, 120), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };

        public FrmSetModelId(SldWorks _swApp)
        {
            swApp = _swApp;
            Text = "Model ID";
            ClientSize = new Size(384, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lbl_Model);
            Controls.Add(new Label { Text = "Size definition ID", Location = new Point(12, 48), Size = new Size(150, 20) });
            Controls.Add(txt_SizeDefModelId);
            Controls.Add(new Label { Text = "Property definition ID", Location = new Point(12, 83), Size = new Size(150, 20) });
            Controls.Add(txt_PropertyDefModelId);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
            CancelButton = btn_Cancel;
            btn_OK.Click += btn_OK_Click;
            Load += FrmSetModelId_Load;
        }

        private void FrmSetModelId_Load(object sender, EventArgs e)
        {
            swModel = swApp.ActiveDoc;
            lbl_Model.Text = "Model: " + swModel.GetTitle();
            txt_SizeDefModelId.Text = clsSW.func_GetPropertyValueByName(swModel, "", D_PROPERTY_NAME_SIZE_MODEL_ID);
            txt_PropertyDefModelId.Text = clsSW.func_GetPropertyValueByName(swModel, "", D_PROPERTY_NAME_PROPERTY_MODEL_ID);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_SizeDefModelId.Text.Trim() == string.Empty && txt_PropertyDefModelId.Text.Trim() == string.Empty)
            {
                Cls_Message.ShowErrorMessage(Text, "Enter a model ID.");
                return;
            }

            if (!clsSW.func_SetPropertyValue(swModel, "", new[] { D_PROPERTY_NAME_SIZE_MODEL_ID, D_PROPERTY_NAME_PROPERTY_MODEL_ID },
                new object[] { txt_SizeDefModelId.Text.Trim(), txt_PropertyDefModelId.Text.Trim() }))
            {
                Cls_Message.ShowErrorMessage(Text, "The model ID could not be set.");
                return;
            }

            Cls_Message.ShowOKMessage(Text, "The model ID was set.");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
