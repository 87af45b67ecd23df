using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// Picks a folder of the vaults on this computer; txtFld gets its path ("vault\folder\...").
    /// </summary>
    public class FrmRefFld : Form
    {
        public TextBox txtFld = new TextBox { Location = new Point(12, 300), Size = new Size(360, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
        private TreeView tvFolders = new TreeView { Location = new Point(12, 12), Size = new Size(360, 280), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, HideSelection = false };

        public FrmRefFld(string fld)
        {
            Text = "Select a folder";
            ClientSize = new Size(384, 362);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            txtFld.Text = fld;
            tvFolders.AfterSelect += (sender, e) => txtFld.Text = e.Node.FullPath;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 328), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 328), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { tvFolders, txtFld, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Load += (sender, e) => CheckInAgree.MakeVaultTree(tvFolders, this, false);
        }
    }
}
