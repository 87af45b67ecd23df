using System;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Asks for the name a table template is saved under.
    /// </summary>
    public class SaveNameSet : Form
    {
        private Form owner;
        private TextBox txtName;

        public SaveNameSet(Form _owner)
        {
            owner = _owner;
            InitializeComponent();
        }

        public string NewFileName
        {
            get { return txtName.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (NewFileName == "")
            {
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_006);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            txtName = new TextBox { Location = new Point(80, 12), Size = new Size(238, 21) };
            Button btnOK = new Button { Text = "OK", Location = new Point(162, 45), Size = new Size(75, 23) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(243, 45), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { new Label { Text = "File name", Location = new Point(12, 15), Size = new Size(65, 15) }, txtName, btnOK, btnCancel });
            Text = "Save template";
            ClientSize = new Size(330, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
