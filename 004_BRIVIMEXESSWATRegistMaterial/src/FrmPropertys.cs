/*
 * Shows a modal checklist of property names supplied by the caller and returns the ones the user
 * ticks. The constructor keeps the list and the Load handler turns each entry into one grid row.
 * The select-all and clear-all buttons set every check cell at once. Execute collects the checked
 * names into LstReturn in grid order and closes with OK only when at least one is ticked, so
 * LstReturn should be read only after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using PRO = BRIVIMEX.ES.SWAT.RegistMaterial.Properties;

namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    /// <summary>
    /// プロパティ選択ダイアログクラス
    /// </summary>
    public partial class FrmPropertys : Form
    {

        private List<string> lstPropertyes;

        /// <summary>
        /// Returns the same list that btnExecute_Click fills, not a copy.
        /// </summary>
        public List<string> LstReturn
        {
            get { return lstReturn; }
        }
        private List<string> lstReturn = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPropertys(List<string> _lstPropertys)
        {
            // Kept by reference; rows are built from it only when the form loads.
            this.lstPropertyes = _lstPropertys;
            InitializeComponent();
        }

        /// <summary>
        /// ロード後にコントロールを初期化します
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void FrmPropertys_Load(object sender, EventArgs e)
        {
            if (lstPropertyes == null || lstPropertyes.Count.Equals(0))
            {
                this.Close();
            }

            this.dgvSubMain.SuspendLayout();

            try
            {
                this.dgvSubMain.Rows.Clear();
                foreach (string m in lstPropertyes)
                {
                    // Adds one empty row, which becomes the last row, so RowCount - 1 indexes it.
                    this.dgvSubMain.Rows.Add(1);
                    DataGridViewRow dr = this.dgvSubMain.Rows[this.dgvSubMain.RowCount - 1];
                    // A null check cell counts as unchecked in btnExecute_Click.
                    dr.Cells[this.colCheck.Index].Value = null;
                    dr.Cells[this.colPropertyName.Index].Value = m;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while filling the grid is shown as the list-build message followed
                // by the exception text.
                BRIVIMEX.ES.SWAT.Common.Message.ShowErrorMessage(PRO.Resources.DLL_NAME,
                    PRO.Resources.MSG_053 + ex.Message);
            }
            finally
            {
                this.dgvSubMain.ResumeLayout();
            }

            this.TopMost = true;
        }

        /// <summary>
        /// [全選択]ボタンクリックイベント
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dgvSubMain.Rows)
            {
                dr.Cells[this.colCheck.Index].Value = true;
            }
        }

        /// <summary>
        /// [全解除]ボタンクリックイベント
        /// </summary>
        private void btnUnselAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dgvSubMain.Rows)
            {
                dr.Cells[this.colCheck.Index].Value = false;
            }
        }

        /// <summary>
        /// [実行]ボタンクリックイベント
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            lstReturn.Clear();
            foreach (DataGridViewRow dr in this.dgvSubMain.Rows)
            {
                // Rows the user never touched still hold the null set at load, so the null test
                // must come before the cast. For example, rows A, B and C with A and C ticked give
                // LstReturn = [A, C].
                if (dr.Cells[this.colCheck.Index].Value != null && (bool)dr.Cells[this.colCheck.Index].Value)
                {
                    lstReturn.Add(dr.Cells[this.colPropertyName.Index].Value.ToString());
                }
            }

            // With nothing ticked, DialogResult is left unset, so the dialog stays open.
            if (lstReturn.Count.Equals(0))
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// [キャンセル]ボタンクリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
