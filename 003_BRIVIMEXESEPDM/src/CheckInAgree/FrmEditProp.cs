using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EPDM.Interop.epdm;
using SolidWorks.Interop.swdocumentmgr;
using BRIVIMEX.ES.EPDM.Common;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// Chooses the custom properties a file must fill in before it is added to a folder: those the
    /// folder's files of the type already carry, and any other name typed in. Props gives the
    /// checked names.
    /// </summary>
    public class FrmEditProp : Form
    {
        private CheckedListBox lstProps = new CheckedListBox { Location = new Point(12, 12), Size = new Size(260, 214), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, CheckOnClick = true };
        private TextBox txtName = new TextBox { Location = new Point(12, 234), Size = new Size(179, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public FrmEditProp(string fld, string[] exts, string props)
        {
            Text = "Required properties";
            ClientSize = new Size(284, 296);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            Button add = new Button { Text = "Add", Location = new Point(197, 232), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            add.Click += (sender, e) => AddName(txtName.Text.Trim(), true);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 262), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 262), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { lstProps, txtName, add, ok, cancel });
            CancelButton = cancel;

            foreach (string name in props.Split(CheckInAgree.PROP_SEP))
            {
                AddName(name.Trim(), true);
            }
            foreach (string name in FolderPropertyNames(fld, exts))
            {
                AddName(name, false);
            }
        }

        public string[] Props
        {
            get { return lstProps.CheckedItems.Cast<string>().ToArray(); }
        }

        private void AddName(string name, bool check)
        {
            if (name.Length == 0) return;
            int index = lstProps.Items.IndexOf(name);
            if (index < 0) index = lstProps.Items.Add(name);
            if (check) lstProps.SetItemChecked(index, true);
        }

        /// <summary>The custom property names of the folder's files with those extensions.</summary>
        private string[] FolderPropertyNames(string fld, string[] exts)
        {
            try
            {
                string rightPath = "";
                EdmVault5 vault = new EdmVault5();
                vault.LoginAuto(CheckInAgree.GetVaultName(fld, ref rightPath), Handle.ToInt32());
                IEdmFolder5 folder = vault.GetFolderFromPath(vault.RootFolderPath + rightPath);
                SwDMApplication dm = DmUtility.GetDocumentManagerApplication(Properties.Resources.APP_010);
                return Directory.GetFiles(folder.LocalPath)
                    .Where(f => exts.Contains(Path.GetExtension(f).ToUpper()))
                    .SelectMany(f =>
                    {
                        SwDmDocumentOpenError error;
                        SwDMDocument doc = dm.GetDocument(f, (SwDmDocumentType)CheckInAgree.JudgeFileType(f), true, out error);
                        return doc == null ? new string[0] : (string[])doc.GetCustomPropertyNames() ?? new string[0];
                    })
                    .Distinct().ToArray();
            }
            catch (Exception)
            {
                // Without the vault or the folder only the names typed in can be chosen.
                return new string[0];
            }
        }
    }
}
