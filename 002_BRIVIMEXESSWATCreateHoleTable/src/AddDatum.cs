using System;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using SolidWorks.Interop.sldworks;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Adds a table definition: a drawing view and two of its datum tags, picked in the drawing,
    /// and the kind of holes the table lists.
    /// </summary>
    public class AddDatum : Form
    {
        private SldWorks swApp;
        private Form owner;
        private TextBox txtView;
        private TextBox txtDatum1;
        private TextBox txtDatum2;
        private Button btnView;
        private Button btnDatum1;
        private Button btnDatum2;
        private RadioButton rdoTap;
        private RadioButton rdoHole;
        private RadioButton rdoCS;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// The text box the running pick fills.
        /// </summary>
        private TextBox pickTarget;

        public event CommitEventHandler Committed;
        public event FinishEventHandler Finished;

        public AddDatum(Form _owner, SldWorks _swApp)
        {
            owner = _owner;
            swApp = _swApp;
            InitializeComponent();
        }

        public string ViewName
        {
            get { return txtView.Text; }
        }

        public string Detam1Name
        {
            get { return txtDatum1.Text; }
        }

        public string Detam2Name
        {
            get { return txtDatum2.Text; }
        }

        /// <summary>
        /// T for tapped holes, H for holes, S for countersinks.
        /// </summary>
        public string Type
        {
            get { return rdoTap.Checked ? "T" : rdoHole.Checked ? "H" : "S"; }
        }

        /// <summary>
        /// Picks the view, or a datum tag of the chosen view, in the drawing.
        /// </summary>
        private void btnPick_Click(object sender, EventArgs e)
        {
            if (sender != btnView && txtView.Text == "")
            {
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Resources.MSG_005);
                return;
            }
            pickTarget = sender == btnView ? txtView : sender == btnDatum1 ? txtDatum1 : txtDatum2;
            SelectObject frm = new SelectObject(this, sender == btnView ? SelectObject.ObjectType.View : SelectObject.ObjectType.Datum, swApp);
            frm.ViewName = txtView.Text;
            frm.Committed += new CommitEventHandler(frm_Committed);
            frm.Finished += new FinishEventHandler(frm_Finished);
            frm.Show(this);
        }

        /// <summary>
        /// Takes the pick; datums picked in another view are cleared when the view changes.
        /// </summary>
        private void frm_Committed(object sender, EventArgs e)
        {
            SelectObject frm = (SelectObject)sender;
            if (pickTarget != txtView)
            {
                pickTarget.Text = frm.SelDatumName;
                return;
            }
            if (txtView.Text != frm.SelViewName)
            {
                txtDatum1.Text = "";
                txtDatum2.Text = "";
            }
            txtView.Text = frm.SelViewName;
        }

        private void frm_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(frm_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(frm_Finished);
        }

        /// <summary>
        /// The view and two different datums are needed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = txtView.Text == "" ? Resources.MSG_001
                : txtDatum1.Text == "" ? Resources.MSG_002
                : txtDatum2.Text == "" ? Resources.MSG_003
                : txtDatum1.Text == txtDatum2.Text ? Resources.MSG_004 : null;
            if (msg != null)
            {
                Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, msg);
                return;
            }
            if (Committed != null)
            {
                Committed(this, e);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddDatum_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Finished != null)
            {
                Finished(this, e);
            }
        }

        private void InitializeComponent()
        {
            txtView = AddRow("View", 12, out btnView);
            txtDatum1 = AddRow("Datum 1", 41, out btnDatum1);
            txtDatum2 = AddRow("Datum 2", 70, out btnDatum2);
            GroupBox grpType = new GroupBox { Text = "Holes listed", Location = new Point(12, 100), Size = new Size(306, 48) };
            rdoTap = new RadioButton { Text = CreateHoleTable.TAP_NAME, Location = new Point(10, 19), Size = new Size(95, 20), Checked = true };
            rdoHole = new RadioButton { Text = CreateHoleTable.HOLE_NAME, Location = new Point(110, 19), Size = new Size(85, 20) };
            rdoCS = new RadioButton { Text = CreateHoleTable.COUNTERSINK_NAME, Location = new Point(200, 19), Size = new Size(100, 20) };
            grpType.Controls.AddRange(new Control[] { rdoTap, rdoHole, rdoCS });
            btnOK = new Button { Text = "OK", Location = new Point(162, 160), Size = new Size(75, 23) };
            btnCancel = new Button { Text = "Cancel", Location = new Point(243, 160), Size = new Size(75, 23) };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { grpType, btnOK, btnCancel });
            Text = "Add table";
            ClientSize = new Size(330, 195);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosed += new FormClosedEventHandler(AddDatum_FormClosed);
        }

        /// <summary>
        /// A label, a read-only text box and its pick button, on one line.
        /// </summary>
        private TextBox AddRow(string label, int top, out Button pick)
        {
            TextBox text = new TextBox { Location = new Point(80, top), Size = new Size(157, 21), ReadOnly = true };
            pick = new Button { Text = "Select", Location = new Point(243, top - 1), Size = new Size(75, 23) };
            pick.Click += new EventHandler(btnPick_Click);
            Controls.AddRange(new Control[] { new Label { Text = label, Location = new Point(12, top + 3), Size = new Size(65, 15) }, text, pick });
            return text;
        }
    }
}
