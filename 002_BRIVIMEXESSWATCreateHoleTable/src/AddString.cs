using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Asks for a text to add to one column of every data row, before or after the value.
    /// </summary>
    public class AddString : Form
    {
        private Form owner;
        private ComboBox cmbColumn;
        private TextBox txtString;
        private RadioButton rdoFront;
        private RadioButton rdoBack;

        public AddString(Form _owner)
        {
            owner = _owner;
            InitializeComponent();
        }

        /// <summary>
        /// The columns to choose from.
        /// </summary>
        public List<string> CmbSetVal
        {
            set
            {
                cmbColumn.Items.Clear();
                cmbColumn.Items.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// 0 puts the text before the value, 1 after it.
        /// </summary>
        public int AddPosition
        {
            get { return rdoFront.Checked ? 0 : 1; }
        }

        /// <summary>
        /// Index of the chosen column in the list given.
        /// </summary>
        public int SelRows
        {
            get { return cmbColumn.SelectedIndex; }
        }

        public string AddStringVal
        {
            get { return txtString.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbColumn.SelectedIndex < 0)
            {
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_036);
                return;
            }
            if (txtString.Text == "")
            {
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_035);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            cmbColumn = new ComboBox { Location = new Point(80, 12), Size = new Size(238, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            txtString = new TextBox { Location = new Point(80, 41), Size = new Size(238, 21) };
            rdoFront = new RadioButton { Text = "Before the value", Location = new Point(80, 70), Size = new Size(125, 20) };
            rdoBack = new RadioButton { Text = "After the value", Location = new Point(210, 70), Size = new Size(108, 20), Checked = true };
            Button btnOK = new Button { Text = "OK", Location = new Point(162, 102), Size = new Size(75, 23) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(243, 102), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] {
                new Label { Text = "Column", Location = new Point(12, 15), Size = new Size(65, 15) }, cmbColumn,
                new Label { Text = "Text", Location = new Point(12, 44), Size = new Size(65, 15) }, txtString,
                rdoFront, rdoBack, btnOK, btnCancel });
            Text = "Add text";
            ClientSize = new Size(330, 137);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
