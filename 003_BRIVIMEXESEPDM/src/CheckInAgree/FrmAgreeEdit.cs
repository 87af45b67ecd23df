/*
 * Lets a user maintain folder rules in the TFOLDER table of a DsAgree dataset, viewing one file
 * type at a time as chosen by three radio buttons. Selecting a grid row copies its Path, NamePat
 * and Props into the edit fields. Add either inserts a row or overwrites the row with the same
 * Path, and Delete removes the selected row. Helper dialogs fill in the folder, the name pattern
 * and the property list, and CheckInAgree.bEditRight decides which controls can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Common = BRIVIMEX.ES.EPDM.Common;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    public partial class FrmAgreeEdit : Form
    {
        public FrmAgreeEdit(DsAgree ds)
        {
            InitializeComponent();

            // The caller's dataset replaces the designer-created one and the folder binding source
            // is rebound to it, so rows added or removed here change the caller's data.
            dsAgree = ds;
            tFOLDERBindingSource.DataSource = dsAgree;
        }

        private void FrmAgreeEdit_Load(object sender, EventArgs e)
        {
            // Checking this button raises rbs_CheckedChanged, which sets the filters, so the grid
            // opens with only part rows.
            rbPart.Checked = true;

            txtFileNameReg.ReadOnly = txtToFld.ReadOnly = !CheckInAgree.bEditRight;
            btnAdd.Enabled = btnEditProp.Enabled = btnRefToFld.Enabled = CheckInAgree.bEditRight;
        }

        private void btnRefToFld_Click(object sender, EventArgs e)
        {
            using (FrmRefFld frm = new FrmRefFld(txtToFld.Text))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtToFld.Text = frm.txtFld.Text;
                }
            }
        }

        private void btnEditProp_Click(object sender, EventArgs e)
        {
            if (txtToFld.Text.Length > 0)
            {
                // The property dialog receives the folder, the extensions for the selected type
                // and the current comma-joined property list.
                string[] exts = CheckInAgree.GetExtents(GetFileType());
                using (FrmEditProp frm = new FrmEditProp(txtToFld.Text, exts, lblProp.Text))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        lblProp.Text = String.Join(",", frm.Props);
                    }
                }
            }
        }

        /// <summary>
        /// When no button is checked, the final branch gives DRW.
        /// </summary>
        private CheckInAgree.FileType_e GetFileType()
        {
            if (rbPart.Checked)
            {
                return CheckInAgree.FileType_e.PART;
            }
            else if (rbAsm.Checked)
            {
                return CheckInAgree.FileType_e.ASM;
            }
            else
            {
                return CheckInAgree.FileType_e.DRW;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Trimming the trailing separator makes "C:\a\" and "C:\a" match the same row.
            string sFldPath = txtToFld.Text.Trim().TrimEnd(System.IO.Path.DirectorySeparatorChar);

            // An empty result means the path passed the check. Any other result is passed into the
            // error message.
            string sPathChk = CheckInAgree.CheckPathString(sFldPath);
            if (sPathChk.Length == 0)
            {
                // Find searches the filtered view, so a path registered only under another file
                // type is not found and gets a new row. The index doubles as the grid row index
                // because the grid is bound to the same source.
                int index = tFOLDERBindingSource.Find("Path", sFldPath);
                if (index < 0)
                {
                    // 新規登録
                    DsAgree.TFOLDERRow drNew = dsAgree.TFOLDER.NewTFOLDERRow();
                    drNew.id_typ = (int)GetFileType();
                    drNew.Path = sFldPath;
                    drNew.NamePat = txtFileNameReg.Text;
                    drNew.Props = lblProp.Text;
                    dsAgree.TFOLDER.Rows.Add(drNew);
                    // The search runs again to get the new row's position in the view for
                    // selecting it below.
                    index = tFOLDERBindingSource.Find("Path", sFldPath);
                }
                else
                {
                    // 編集
                    dgvToFlds.BeginEdit(true);
                    dgvToFlds.Rows[index].Cells["Path"].Value = sFldPath;
                    dgvToFlds.Rows[index].Cells["NamePat"].Value = txtFileNameReg.Text;
                    dgvToFlds.Rows[index].Cells["Props"].Value = lblProp.Text;
                    dgvToFlds.EndEdit();
                }

                // 選択行
                dgvToFlds.Rows[index].Selected = true;
            }
            else
            {
                Common.Message.ShowErrorMessage(Properties.Resources.APP_010, sPathChk);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvToFlds.SelectedRows.Count > 0)
            {
                // Because the grid is data-bound, removing the row also removes it from the table.
                dgvToFlds.Rows.Remove(dgvToFlds.SelectedRows[0]);
            }
        }

        private void rbs_CheckedChanged(object sender, EventArgs e)
        {
            int i = (int)GetFileType();
            // Both sources share one filter, so the grid lists only rows of the selected type.
            tFILETYPEBindingSource.Filter
                = tFOLDERBindingSource.Filter
                = "id_typ = " + i.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            using (FrmTest frm = new FrmTest(txtFileNameReg.Text))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtFileNameReg.Text = frm.txtReg.Text;
                }
            }
        }

        private void dgvToFlds_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvToFlds.SelectedRows.Count > 0)
            {
                txtToFld.Text = dgvToFlds.SelectedRows[0].Cells["Path"].Value.ToString();
                txtFileNameReg.Text = dgvToFlds.SelectedRows[0].Cells["NamePat"].Value.ToString();
                lblProp.Text = dgvToFlds.SelectedRows[0].Cells["Props"].Value.ToString();
            }
            // Delete requires both edit rights and a selected row.
            btnDel.Enabled = CheckInAgree.bEditRight && dgvToFlds.SelectedRows.Count > 0;
        }
    }
}
