using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// Changes a file's target folder: the current one, or one of the folders that the rules allow
    /// for its file type.
    /// </summary>
    public class FrmEditTo : Form
    {
        public ComboBox cmbTo = new ComboBox { Location = new Point(12, 30), Size = new Size(400, 21), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };

        public FrmEditTo(DsAgree ds, string topath, CheckInAgree.FileType_e ftyp)
        {
            Text = "Target folder";
            ClientSize = new Size(424, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Text = "Folder in the vault:", Location = new Point(12, 10), AutoSize = true });
            cmbTo.Items.Add(topath);
            cmbTo.Items.AddRange(ds.TFOLDER.Where(r => r.id_typ == (int)ftyp && r.Path != topath).Select(r => (object)r.Path).ToArray());
            cmbTo.Text = topath;
            Controls.Add(cmbTo);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(256, 62), Size = new Size(75, 24) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(337, 62), Size = new Size(75, 24) };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
