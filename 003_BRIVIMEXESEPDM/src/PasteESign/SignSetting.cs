/*
 * Loads, edits, checks and writes the settings in settei.ini: a status output text, a TIFF save
 * folder mode, a sign folder, and a grid of position rows. On load the command folder is resolved
 * and the INI is read if it exists; otherwise "select" mode is preset. Grid cells are checked one
 * at a time as the user leaves them. Save then runs CheckValue, asks for confirmation, runs
 * CheckInfo, and only if both pass does SaveIniInfo rewrite the whole file before the form closes.
 * The two radio handlers keep the fixed-folder text box and browse button enabled only in fixed
 * mode.
 */
using BRIVIMEX.ES.EPDM.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.PasteESign
{
    /// <summary>
    /// 設定画面のクラスです。
    /// </summary>
    public partial class SignSetting : Form
    {
        /// <summary>
        /// 社内ソフト共通作業フォルダ内のコマンドフォルダ格納場所
        /// </summary>
        private string commnadFolder = "";

        /// <summary>
        /// 設定値格納iniファイルパス
        /// </summary>
        private string iniFilePath = "";

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public SignSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定画面ロード時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void SignSetting_Load(object sender, EventArgs e)
        {
            // The INI path built from this command folder is kept in a field so that GetIniInfo
            // and SaveIniInfo read and write the same file.
            AppFolder folder = new AppFolder();
            this.commnadFolder = folder.CreateCommandFolder(AppFolder.EPDMCommand.PasteESign);
            this.iniFilePath = Path.Combine(this.commnadFolder, "settei.ini");

            // Without an INI the grid stays empty and the text boxes stay blank. Checking rdoSet
            // fires rdoSet_CheckedChanged, which clears and disables the fixed-folder controls.
            if (File.Exists(this.iniFilePath))
            {
                this.GetIniInfo();
            }
            else
            {
                this.rdoSet.Checked = true;
            }
            
        }

        /// <summary>
        /// 行を追加するボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnRowAdd_Click(object sender, EventArgs e)
        {
            // With an empty grid a row is appended. Otherwise a blank row is inserted at the
            // current cell's row, which pushes that row and those below it down. For example, with
            // rows 0 to 2 and the current cell in row 1, the new row becomes row 1 and the old row
            // 1 becomes row 2.
            if (this.dgvList.Rows.Count == 0)
            {
                this.dgvList.Rows.Add();
            }
            else
            {
                int index = this.dgvList.CurrentCell.RowIndex;

                this.dgvList.Rows.Insert(index, 1);
            }
        }

        /// <summary>
        /// 行を削除するボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnRowDel_Click(object sender, EventArgs e)
        {
            // An empty grid has nothing to delete, so no confirmation is shown.
            if (this.dgvList.Rows.Count == 0)
            {
                return;
            }

            DialogResult result = BRIVIMEX.ES.EPDM.Common.Message.ShowYesNoMessage(Properties.Resources.APP_006, Properties.Resources.MSG_081);

            if (result != DialogResult.Yes)
            {
                return;
            }

            // The row removed is the one holding the current cell, not necessarily a selected row.
            int index = this.dgvList.CurrentCell.RowIndex;

            this.dgvList.Rows.Remove(this.dgvList.Rows[index]);

            this.dgvList.Refresh();

            // When rows remain, the current cell moves to the first cell of the first row, so the
            // next add or delete has a current row to work from.
            if (this.dgvList.Rows.Count > 0)
            {
                this.dgvList.CurrentCell = this.dgvList[0, 0];
            }
        }

        /// <summary>
        /// Tiffフォルダ選択ボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnTiffFolder_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current text opens it at the folder already chosen. The
            // text box is read-only, so this dialog is the only way the user can change the path.
            this.folderBrowserDialog1.SelectedPath = this.txtSaveFolder.Text;

            DialogResult result = this.folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                // If the dialog is cancelled, the previous folder is left unchanged.
                this.txtSaveFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// 署名日付画像保存フォルダ選択ボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnSignFolder_Click(object sender, EventArgs e)
        {
            // Works the same way as the TIFF folder button, but for the sign folder box, which is
            // also read-only.
            this.folderBrowserDialog2.SelectedPath = this.txtSignFolder.Text;

            DialogResult result = this.folderBrowserDialog2.ShowDialog();

            if (result == DialogResult.OK)
            {
                this.txtSignFolder.Text = this.folderBrowserDialog2.SelectedPath;
            }
        }

        /// <summary>
        /// 保存ボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // CheckValue checks format before the user is asked to confirm. CheckInfo runs after
            // confirmation and also rejects blank cells and an empty sign folder. If the user
            // answers No, the form stays open with all edits kept.
            bool result1 = this.CheckValue();

            if (result1 == false)
            {
                return;
            }

            DialogResult result2 = BRIVIMEX.ES.EPDM.Common.Message.ShowYesNoMessage(Properties.Resources.APP_006, Properties.Resources.MSG_082);
            
            if (result2 == DialogResult.Yes)
            {
                bool result3 = this.CheckInfo();

                if (result3 == false)
                {
                    return;
                }

                this.SaveIniInfo();

                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンのクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing to the INI. Answering No keeps the form open.
            DialogResult result = BRIVIMEX.ES.EPDM.Common.Message.ShowYesNoMessage(Properties.Resources.APP_006, Properties.Resources.MSG_083);
            if (result != DialogResult.Yes)
            {
                return;
            }

            this.Close();
        }

        /// <summary>
        /// 設定モードクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void rdoSet_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire when the choice moves between the two buttons, so each one
            // handles both states. Leaving fixed mode clears the folder text so an old path is not
            // saved by mistake.
            if (this.rdoSet.Checked)
            {
                this.txtSaveFolder.Text = "";
                this.txtSaveFolder.Enabled = false;
                this.btnTiffFolder.Enabled = false;
            }
            else
            {
                this.txtSaveFolder.Enabled = true;
                this.btnTiffFolder.Enabled = true;
            }
        }

        /// <summary>
        /// 固定モードクリック時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void rdoFix_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors rdoSet_CheckedChanged. The folder text is cleared whenever fixed mode is
            // left.
            if (this.rdoFix.Checked)
            {
                this.txtSaveFolder.Enabled = true;
                this.btnTiffFolder.Enabled = true;
            }
            else
            {
                this.txtSaveFolder.Text = "";
                this.txtSaveFolder.Enabled = false;
                this.btnTiffFolder.Enabled = false;
            }
        }


        /// <summary>
        /// 署名状態出力値などの値のチェックを行います。
        /// </summary>
        /// <returns>
        /// true:正常 false:異常
        /// </returns>
        private bool CheckValue()
        {
            // Checks run in order and stop at the first failure with a warning: the status text is
            // not blank, the folder is set in fixed mode, there is at least one row, no cell is
            // null, columns from index 2 onward are numeric, and the pair of columns 0 and 1 is
            // unique.
            if (this.txtTiffOut.Text.Trim() == "")
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_084);
                return false;
            }

            if (this.rdoFix.Checked && this.txtSaveFolder.Text.Trim() == "")
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_085);
                return false;
            }

            if (this.dgvList.Rows.Count == 0)
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_086);
                return false;
            }

            for (int i = 0; i < this.dgvList.Rows.Count; i++)
            {
                for (int j = 0; j < this.dgvList.Columns.Count; j++)
                {
                    // A null cell is one that was never given a value. Cells reset by
                    // dgvList_CellValidated hold "" rather than null, so they pass this check and
                    // are caught later.
                    if (this.dgvList.Rows[i].Cells[j].Value == null)
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_087);
                        return false;
                    }
                }
            }

            // Columns 0 and 1 are free text, so only columns from index 2 must parse as double. An
            // empty string fails TryParse, so a numeric cell reset to "" is rejected here. The
            // null loop above ensures Value is not null.
            for (int k = 0; k < this.dgvList.Rows.Count; k++)
            {
                for (int m = 2; m < this.dgvList.Columns.Count; m++)
                {
                    double result;
                    bool checkresult = double.TryParse(this.dgvList.Rows[k].Cells[m].Value.ToString(), out result);

                    if (checkresult == false)
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_088);
                        return false;
                    }
                }

            }


            ArrayList nameList = new ArrayList();

            List<string> keyName = new List<string>();

            for (int i = 0; i <= this.dgvList.Rows.Count - 1; i++)
            {
                // The key joins columns 0 and 1 with no separator. For example, rows ("AB","C")
                // and ("A","BC") both give "ABC" and are reported as duplicates.
                keyName.Add(this.dgvList.Rows[i].Cells[0].Value.ToString() + this.dgvList.Rows[i].Cells[1].Value.ToString());
            }

            for (int i = 0; i < keyName.Count; i++)
            {
                // The first key that repeats an earlier one raises MSG_090.
                if (nameList.Contains(keyName[i]) == true)
                {
                    BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_090);
                    return false;
                }
                else
                {
                    nameList.Add(keyName[i]);
                }
            }


            return true;
        }

        /// <summary>
        /// インフォメーションのインポート処理
        /// </summary>
        private void GetIniInfo()
        {
            // Checking a radio button here also fires its CheckedChanged handler, which sets
            // Enabled on the folder text box.
            this.txtTiffOut.Text = Utility.GetIniFileString("STATUS", "OUTPUT_STATUS", this.iniFilePath);
            
            string tiffPath = Utility.GetIniFileString("TIFF_SAVE", "TIFF_PATH", this.iniFilePath);

            // "SELECT" is the marker SaveIniInfo writes for set mode. Any other value, including
            // an empty one, is treated as a fixed folder path.
            if (tiffPath == "SELECT")
            {
                this.rdoSet.Checked = true;
                this.rdoFix.Checked = false;
                this.txtSaveFolder.Text = "";
                this.btnTiffFolder.Enabled = false;
            }
            else
            {
                this.rdoSet.Checked = false;
                this.rdoFix.Checked = true;
                this.txtSaveFolder.Text = tiffPath;
                this.btnTiffFolder.Enabled = true;
            }

            this.txtSignFolder.Text = Utility.GetIniFileString("SIGN_SAVE", "SIGN_PATH", this.iniFilePath);
            // The grid is cleared before it is refilled, so reloading does not add rows twice.
            this.dgvList.Rows.Clear();

            // int.Parse throws if the stored value is not integer text. A value of zero or less
            // adds no rows.
            int dataRowNum = int.Parse(Utility.GetIniFileString("POSITION", "DATA_ROW_NUM", this.iniFilePath));

            for (int i = 1; i <= dataRowNum; i++)
            {
                // Keys use a one-based, three-digit index, so row 1 reads "VAL_001" and row 12
                // reads "VAL_012", matching what SaveIniInfo writes.
                string valName = "VAL_" + i.ToString("000");

                string val = Utility.GetIniFileString("POSITION", valName, this.iniFilePath);

                this.dgvList.Rows.Add();
                
                // Fields beyond the column count are ignored. If there are fewer fields, the
                // remaining cells stay null, and CheckValue will reject them on save.
                string[] eachVal = val.Split(',');
                
                for (int j = 0; j < eachVal.Length && j < this.dgvList.Columns.Count; j++)
                {
                    this.dgvList.Rows[this.dgvList.Rows.Count - 1].Cells[j].Value = eachVal[j];
                }
            }
        }

        /// <summary>
        /// インフォメーションのエクスポート処理
        /// </summary>
        private void SaveIniInfo()
        {
            // The file is deleted first so keys from an earlier save, such as VAL_ or DISP_
            // entries past the new row count, do not remain.
            File.Delete(this.iniFilePath);

            Utility.SetIniFileString("STATUS", "OUTPUT_STATUS", this.txtTiffOut.Text, this.iniFilePath);
            Utility.SetIniFileString("POSITION", "DATA_ROW_NUM", this.dgvList.Rows.Count.ToString(), this.iniFilePath);
            
            for (int i = 0; i <= this.dgvList.Rows.Count - 1; i++)
            {
                int rowInfo = i + 1;
                string posKeyName = "VAL_" + rowInfo.ToString("000");
                string val = "";

                // Each row is saved as its cells joined by commas, with null written as empty and
                // no trailing comma. For example, cells A, B, 1, 2, 3, 4 become "A,B,1,2,3,4".
                for (int j = 0; j <= this.dgvList.Columns.Count - 1; j++)
                {
                    string setinfo = "";

                    if (this.dgvList.Rows[i].Cells[j].Value != null)
                    {
                        setinfo = this.dgvList.Rows[i].Cells[j].Value.ToString();
                    }
                    
                    if (j < this.dgvList.Columns.Count - 1)
                    {
                        setinfo = setinfo + ",";
                    }
                    
                    val = val + setinfo;
                }

                Utility.SetIniFileString("POSITION", posKeyName, val, this.iniFilePath);
            }

            if (this.rdoSet.Checked)
            {
                // Set mode stores the marker "SELECT" instead of a path, and GetIniInfo maps it
                // back to rdoSet.
                Utility.SetIniFileString("TIFF_SAVE", "TIFF_PATH", "SELECT", this.iniFilePath);
            }
            else
            {
                Utility.SetIniFileString("TIFF_SAVE", "TIFF_PATH", this.txtSaveFolder.Text, this.iniFilePath);
            }

            Utility.SetIniFileString("SIGN_SAVE", "SIGN_PATH", this.txtSignFolder.Text, this.iniFilePath);

            ArrayList nameList = new ArrayList();

            List<string> keyName = new List<string>();

            // MAIN_DISP lists the distinct column-0 values in the order first seen, and null cells
            // are skipped. For example, column 0 values X, Y, X give DISP_ROW_NUM 2, DISP_001 X
            // and DISP_002 Y.
            for (int i = 0; i <= this.dgvList.Rows.Count - 1; i++)
            {
                if (this.dgvList.Rows[i].Cells[0].Value != null)
                {
                    keyName.Add(this.dgvList.Rows[i].Cells[0].Value.ToString());
                }
            }

            for (int i = 0; i < keyName.Count; i++)
            {
                if (nameList.Contains(keyName[i]) == false)
                {
                    nameList.Add(keyName[i]);
                }
            }

            Utility.SetIniFileString("MAIN_DISP", "DISP_ROW_NUM", nameList.Count.ToString(), this.iniFilePath);

            for (int i = 0; i < nameList.Count; i++)
            {
                int rowInfo = i + 1;
                string dispKey = "DISP_" + rowInfo.ToString("000");
                Utility.SetIniFileString("MAIN_DISP", dispKey, nameList[i].ToString(), this.iniFilePath);
            }
        }

        /// <summary>
        /// dgvListのCellValidated時の動作です。
        /// </summary>
        /// <param name="sender">
        /// イベント発生元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void dgvList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // A null value means the cell was left without being edited, so it is skipped. Each
            // failure below shows a warning and resets the cell to "", which the save checks later
            // reject.
            if (this.dgvList.Rows.Count > 0)
            {
                if (this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    return;
                }

                // Columns 0 and 1 allow at most 20 characters and no comma, because rows are saved
                // comma-joined and split on commas when loaded.
                if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
                {
                    if (this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length > 20
                        || this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains(","))
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_089);
                        this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        return;
                    }
                }
                else
                {
                    // The other columns allow at most 10 characters and must parse as double.
                    if (this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Length > 10)
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_089);
                        this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        return;
                    }

                    double result;

                    if (double.TryParse(this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out result) == false)
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_088);
                        this.dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        return;
                    }
                }
                
            }
        }

        /// <summary>
        /// インフォメーションのチェック処理
        /// </summary>
        private bool CheckInfo()
        {
            // Unlike CheckValue, this also rejects cells that are empty or only whitespace, which
            // includes cells reset to "" in columns 0 and 1.
            for (int i = 0; i <= this.dgvList.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= this.dgvList.Columns.Count - 1; j++)
                {
                    if (this.dgvList.Rows[i].Cells[j].Value == null)
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_087);
                        return false;
                    }

                    if (this.dgvList.Rows[i].Cells[j].Value.ToString().Trim() == "")
                    {
                        BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_087);
                        return false;
                    }
                }
            }

            if (this.rdoFix.Checked && this.txtSaveFolder.Text.Trim() == "")
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_085);
                return false;
            }

            // The sign folder is required only here, so it is checked after the save confirmation.
            if (this.txtSignFolder.Text.Trim() == "")
            {
                BRIVIMEX.ES.EPDM.Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_092);
                return false;
            }

            return true;
        }
    }
}
