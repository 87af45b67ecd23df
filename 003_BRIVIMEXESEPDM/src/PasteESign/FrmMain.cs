/*
 * Shows a form that logs into the PDM vault holding a drawing, opens that drawing, attaches to the
 * running CAD application and lets the user pick sign images to paste onto it. Settings come from
 * settei.ini in this command's folder. GetIniInfo fills the state, main-item and position lists,
 * and it must run before GetSignList, which scans the sign folder named in the ini, and before
 * SetDataGrid, which builds the one-row grid from both. On execute, the file's workflow state and
 * the grid selection are checked, each chosen image is inserted at its configured position, and
 * the drawing is saved as a TIFF. Closing the form closes the drawing unless endFlg is set, and
 * exits the application only if it was not already running when the form was built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.PasteESign
{
  public partial class FrmMain : Form
  {
    private const string SLDWORKS_EXE = @"SolidWorks Corp\SolidWorks\SLDWORKS.exe";
    /// <summary>
    /// Replaces the drawing's own extension when saving, so A100.SLDDRW is saved as A100.TIF.
    /// </summary>
    private const string CSTR_TIFF_EXT = ".TIF";
    
    /// <summary>
    /// Set to null and released if login or the folder lookup fails in the constructor.
    /// </summary>
    private global::EPDM.Interop.epdm.EdmVault5 epVault;
    private global::EPDM.Interop.epdm.IEdmFolder5 epFolder;

    private SolidWorks.Interop.sldworks.SldWorks swApp;
    private SolidWorks.Interop.sldworks.DrawingDoc swDDoc;
    private SolidWorks.Interop.sldworks.ModelDoc2 swDoc;

    private string drwPath;
    /// <summary>
    /// True when a SLDWORKS process already existed before the drawing was opened; FormClosed then
    /// leaves the application running.
    /// </summary>
    private bool swFlg;
    /// <summary>
    /// Set only when execute finds that the active document is not a drawing; closing then skips
    /// CloseDoc.
    /// </summary>
    private bool endFlg;

    /// <summary>
    /// True only when both vault login and the folder lookup succeeded; exposed through RunStatus.
    /// </summary>
    private bool _runStatus;
    private string commnadFolder = "";
    private string iniFilePath = "";
    /// <summary>
    /// Read from the ini; the literal value SELECT means the folder is chosen in a dialog at
    /// execute time.
    /// </summary>
    private string tiffSavePath = "";
    private string signSavePath = "";
    /// <summary>
    /// Comma-separated OUTPUT_STATUS entries, compared as is, so spaces are part of each name; the
    /// drawing's state must equal one of them.
    /// </summary>
    private List<string> statusList = new List<string>();
    /// <summary>
    /// DISP_nnn values of MAIN_DISP; the first comma field of each is a choice in the first grid
    /// column.
    /// </summary>
    private List<string> infoList = new List<string>();
    /// <summary>
    /// VAL_nnn values of POSITION, used as fields: main item, column header, centre X, centre Y,
    /// width, height.
    /// </summary>
    private List<string> detailList = new List<string>();
    /// <summary>
    /// Full paths of .JPG, .PNG and .BMP files found anywhere under signSavePath.
    /// </summary>
    private List<string> signList = new List<string>();
    /// <summary>
    /// Stays empty if the drawing is not found in the vault when the form loads.
    /// </summary>
    private string fileStateName = "";

    public bool RunStatus
    {
      get { return _runStatus; }
    }

    public SolidWorks.Interop.sldworks.SldWorks SwApp
    {
      get { return swApp; }
    }

    public FrmMain(string path)
    {
      bool runFlg = false;

      //EPDMへログイン
      this.epVault = new global::EPDM.Interop.epdm.EdmVault5();
      try
      {
        this.epVault.LoginAuto(this.epVault.GetVaultNameFromPath(path), this.Handle.ToInt32());
        // The folder is the path up to the last separator.
        this.epFolder = this.epVault.GetFolderFromPath(Path.GetDirectoryName(path));
        runFlg = true;
      }
      catch (System.Exception)
      {
        this.epFolder = null;
      }

      // On failure the COM reference is fully released and a collection is forced, so the vault
      // object is freed.
      if (runFlg)
      {
        this._runStatus = true;
      }
      else
      {
        if (this.epVault != null)
        {
          if (System.Runtime.InteropServices.Marshal.IsComObject(this.epVault)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.epVault);
          this.epVault = null;
          GC.Collect();
          GC.WaitForPendingFinalizers();
        }
      }
      // Stored whether or not login succeeded; later steps open, close and name the TIFF from it.
      this.drwPath = path;

      //EPDM内でのSW起動チェック
      if (System.Diagnostics.Process.GetProcessesByName("SLDWORKS").Length != 0)
      {
        // Checked before the drawing is opened, so an instance started by that open is not counted
        // as pre-existing.
        this.swFlg = true;
      }
      //強制終了時に備えて先に図面を開く。
      // The drawing is opened before the SOLIDWORKS instance is looked up, so it is already open
      // if this tool is killed. Mono has no file associations: the CAD stand-in opens it, in the
      // running application or a new one, and it is ready when the call returns.
      SolidWorks.Interop.sldworks.SldWorks.ShellOpen(this.drwPath);

      //初期化
      InitializeComponent();
    }

    /// <summary>
    /// Order matters: the drawing is closed through swApp before the application is exited and
    /// released.
    /// </summary>
    private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
      //強制終了なら図面閉じない
      if (!endFlg)
      {
        this.swApp.CloseDoc(this.drwPath);
      }

      if (!this.swFlg)
      {
        this.swApp.ExitApp();
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.swApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.swApp);
        this.swApp = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }

    /// <summary>
    /// Reads the workflow state, attaches to the CAD application, then loads settings and builds
    /// the grid.
    /// </summary>
    private void FrmMain_Load(object sender, EventArgs e)
    {
      //状態取得
      global::EPDM.Interop.epdm.IEdmFile5 edmFile = null;
      global::EPDM.Interop.epdm.IEdmFolder5 edmFolder = null;
      edmFile = this.epVault.GetFileFromPath(this.drwPath, out edmFolder);
      if (edmFile != null)
      {
        fileStateName = edmFile.CurrentState.Name;
      }

      //SW本体へ接続。
      do
      {
        try
        {
          // Retries every 250 ms until the running instance can be fetched. DoEvents keeps the
          // form responsive while it waits.
          // Mono has no running-object table: the CAD stand-in gives its running application.
          this.swApp = SolidWorks.Interop.sldworks.SldWorks.Running;
        }
        catch
        {
          System.Threading.Thread.Sleep(250);
          Application.DoEvents();
        }
      } while (swApp == null);

      // The document opened by the constructor is expected to be the active one.
      this.swDoc = (SolidWorks.Interop.sldworks.ModelDoc2)this.swApp.ActiveDoc;
      this.swDDoc = (SolidWorks.Interop.sldworks.DrawingDoc)this.swDoc;

      Common.AppFolder af = new Common.AppFolder();
      // The ini file lives in this command's folder.
      this.commnadFolder = af.CreateCommandFolder(Common.AppFolder.EPDMCommand.PasteESign);
      this.iniFilePath = Path.Combine(commnadFolder, "settei.ini");

      //INIファイルを読み込み
      if (!File.Exists(iniFilePath))
      {
        // Without an ini the grid is left unbuilt and execute stays disabled until Set creates
        // one.
        Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_073);
        btnExe.Enabled = false;
        return;
      }
      else
      {
        GetIniInfo();
      }

      // Must follow GetIniInfo, which sets signSavePath.
      GetSignList();
      SetDataGrid();
    }



    /// <summary>
    /// Hides this form while the settings dialog is modal, then reloads everything from the ini and
    /// rebuilds the grid.
    /// </summary>
    private void btnSet_Click(object sender, EventArgs e)
    {
      SignSetting ss = new SignSetting();
      this.Hide();
      ss.ShowDialog();
      this.Show();

      if (!File.Exists(iniFilePath))
      {
        Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_073);
        btnExe.Enabled = false;
      }
      else
      {
        GetIniInfo();
        GetSignList();
        SetDataGrid();
        btnExe.Enabled = true;
      }
    }

    /// <summary>
    /// 印（フォルダ）情報読み込み
    /// </summary>
    private void GetSignList()
    {
      // Cleared so that repeated calls after Set do not add duplicates.
      signList.Clear();
      string[] files = Directory.GetFiles(signSavePath, "*", SearchOption.AllDirectories);
      for (int i = 0; i < files.Length; i++)
      {
        // The extension runs from the last dot and is uppercased, so D:\sign\stamp01.png gives
        // .PNG and matches.
        int p = files[i].LastIndexOf(".");
        string s = (files[i]).Substring(p).ToUpper();

        if (s == ".JPG" || s == ".PNG" || s == ".BMP")
        {
          signList.Add(files[i]);
        }
        
      }
    }

    /// <summary>
    /// INIファイルから情報を取りだす
    /// </summary>
    private void GetIniInfo()
    {
      statusList.Clear();
      infoList.Clear();
      detailList.Clear();

      // Clearing first keeps reloads from stacking entries.
      string[] statuss = Common.Utility.GetIniFileString("STATUS", "OUTPUT_STATUS", iniFilePath).Split(",".ToCharArray());
      for (int i = 0; i < statuss.Length; i++)
      {
        statusList.Add(statuss[i]);
      }

      this.tiffSavePath = Common.Utility.GetIniFileString("TIFF_SAVE", "TIFF_PATH", iniFilePath);
      this.signSavePath = Common.Utility.GetIniFileString("SIGN_SAVE", "SIGN_PATH", iniFilePath);

      //メイン一覧
      int rowNumMain = int.Parse(Common.Utility.GetIniFileString("MAIN_DISP", "DISP_ROW_NUM", iniFilePath));
      // Keys are zero-padded to three digits: DISP_ROW_NUM=2 reads DISP_001 and DISP_002. A
      // missing or non-numeric count makes int.Parse throw.
      for (int i = 1; i <= rowNumMain; i++)
      {
        string keyMain = "DISP_" + i.ToString("000");
        string valMain = Common.Utility.GetIniFileString("MAIN_DISP", keyMain, iniFilePath);
        infoList.Add(valMain);
      }

      //明細一覧
      int rowNumDetail = int.Parse(Common.Utility.GetIniFileString("POSITION", "DATA_ROW_NUM", iniFilePath));
      // Same scheme for VAL_001, VAL_002 and so on, counted by DATA_ROW_NUM.
      for (int i = 1; i <= rowNumDetail; i++)
      {
        string keyDetail = "VAL_" + i.ToString("000");
        string valDetail = Common.Utility.GetIniFileString("POSITION", keyDetail, iniFilePath);
        detailList.Add(valDetail);
      }
      
    }

    private void SetDataGrid()
    {
      #region メインデータグリッド設定
      dgvSelList.Columns.Clear();
      //列追加
      DataGridViewComboBoxColumn yoshi = new DataGridViewComboBoxColumn();
      yoshi.HeaderText = Properties.Resources.STR_011;
      yoshi.Name = "yoshi";
      this.dgvSelList.Columns.Add(yoshi);

      //行追加
      dgvSelList.Rows.Clear();
      dgvSelList.Rows.Add();

      //選択画面
      DataGridViewComboBoxCell cmb0 = new DataGridViewComboBoxCell();
      // The single cell is replaced with a fresh combo cell before it is filled.
      dgvSelList.Rows[0].Cells[0] = cmb0;
      dgvSelList.Rows[0].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
      SetCombYoshi(cmb0);

      #endregion
    }

    /// <summary>
    /// Needs at least one DISP entry, since Items[0] is selected; the detail columns are then built
    /// for that first item.
    /// </summary>
    private void SetCombYoshi(DataGridViewComboBoxCell cmbcell)
    {
      //主項目のコンボボックスの選択肢を生成
      for (int i = 0; i < infoList.Count; i++)
      {
        string[] value = infoList[i].Split(",".ToCharArray());
        cmbcell.Items.Add(value[0]);
      }
      //メインコンボボックスの選択肢を選択状態にする(1行目１列目)
      dgvSelList.Rows[0].Cells[0].Value = cmbcell.Items[0];
      SetDgvColumns(dgvSelList.Rows[0].Cells[0].Value.ToString());
    }
    /// <summary>
    /// A blank first choice means no sign at that position; the other choices are file names only,
    /// without folders.
    /// </summary>
    private void SetCombDetail(DataGridViewComboBoxCell cmbcell, int colNo)
    {
      cmbcell.Items.Add("");
      for (int i = 0; i < this.signList.Count; i++)
      {
        // Splitting on both backslash and the platform separator gives the file name either way:
        // D:\sign\sub\stamp01.png gives stamp01.png. Files with the same name in different
        // subfolders appear as the same choice.
        string[] s = signList[i].Split('\\', Path.DirectorySeparatorChar);
        cmbcell.Items.Add(s[s.Length - 1]);
      }
    }

    

    /// <summary>
    /// Rebuilds every column after the first: one combo column per detail entry whose first field
    /// equals the selected main item, headed by its second field.
    /// </summary>
    private void SetDgvColumns(string selYoshi)
    {
      //列数確認
      if (dgvSelList.Columns.Count > 1)
      {
        //あれば列削除
        for (int i = dgvSelList.Columns.Count - 1; i > 0; i--)
        {
          // Counting down keeps the indexes of the remaining columns valid while removing.
          dgvSelList.Columns.Remove(dgvSelList.Columns[i]);
        }
      }

      for (int i = 0; i < detailList.Count; i++)
      {
        string[] value = detailList[i].Split(",".ToCharArray());
        if (selYoshi == value[0])
        {
          DataGridViewComboBoxColumn dti = new DataGridViewComboBoxColumn();
          dti.HeaderText = value[1];
          dti.Name = "detail" + i.ToString("000");
          this.dgvSelList.Columns.Add(dti);

          DataGridViewComboBoxCell cmb1 = new DataGridViewComboBoxCell();
          // The column just added is the last one, so Columns.Count - 1 is its cell index in the
          // single row.
          dgvSelList.Rows[0].Cells[dgvSelList.Columns.Count - 1] = cmb1;
          dgvSelList.Rows[0].Cells[dgvSelList.Columns.Count - 1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
          SetCombDetail(cmb1, dgvSelList.Columns.Count - 1);

        }
      }
    }



    /// <summary>
    /// Only a change to the main-item column rebuilds the detail columns, which clears their
    /// selections.
    /// </summary>
    private void dgvSelList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (dgvSelList.Rows[0].Cells[0].Value == null)
      {
        return;
      }

      if (dgvSelList.CurrentCell.ColumnIndex != 0)
      {
        return;
      }

      SetDgvColumns(dgvSelList.Rows[0].Cells[0].Value.ToString());
    }

    // チェック状態やボタン状態に影響を与える場合はこのイベントでやる。
    private void dgvSelList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // Committing on each dirty change makes a combo pick raise CellValueChanged at once rather
      // than when the cell is left.
      dgvSelList.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnExe_Click(object sender, EventArgs e)
    {
      if (swApp == null)
      {
        this.swApp = SolidWorks.Interop.sldworks.SldWorks.Running;
      }

      if (this.swDoc == null)
      {
        this.swDoc = (SolidWorks.Interop.sldworks.ModelDoc2)this.swApp.ActiveDoc;
      }

      if (this.swDDoc == null)
      {
        this.swDDoc = (SolidWorks.Interop.sldworks.DrawingDoc)this.swDoc;
      }

      // If the active document is not a drawing, the form warns, sets endFlg so the drawing is not
      // closed, and closes.
      if ((this.swApp.ActiveDoc as SolidWorks.Interop.sldworks.DrawingDoc) == null)
      {
        Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_093);
        try
        {
          this.endFlg = true;
          Close();
        }
        catch { }
        return;
      }

      //状態ＯＫチェック
      bool yohi = false;
      // Execution stops unless the state read at load equals one of the listed states.
      for (int i = 0; i < statusList.Count; i++)
      {
        if (statusList[i] == fileStateName)
        {
          yohi = true;
          break;
        }
      }
      if (yohi == false)
      {
        Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_074);
        return;
      }

      //選択ＯＫチェック
      bool entFlg = false;
      // At least one detail column must have a non-blank choice.
      for (int i = 1; i < dgvSelList.Columns.Count; i++)
      {
        if (dgvSelList.Rows[0].Cells[i].Value != null && dgvSelList.Rows[0].Cells[i].Value.ToString() != "")
        {
          entFlg = true;
          break;
        }
      }
      if (entFlg == false)
      {
        Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_075);
        return;
      }

      // Cancelling the folder dialog stops execution before anything is pasted.
      if (tiffSavePath == "SELECT")
      {
        folderBrowserDialog1.Description = Properties.Resources.DLG_008;
        folderBrowserDialog1.SelectedPath = tiffSavePath;
        DialogResult dr = folderBrowserDialog1.ShowDialog();
        if (dr == DialogResult.OK)
        {
          tiffSavePath = folderBrowserDialog1.SelectedPath;
        }
        else
        {
          Common.Message.ShowWarningMessage(Properties.Resources.APP_006, Properties.Resources.MSG_076);
          return;
        }
      }


      // Each chosen column is matched to position entries by main item and header text, and its
      // image by file name; the first file in signList with that name is used.
      for (int i = 1; i < dgvSelList.Columns.Count; i++)
      {
        if (dgvSelList.Rows[0].Cells[i].Value != null && dgvSelList.Rows[0].Cells[i].Value.ToString() != "")
        {
          for (int j = 0; j < detailList.Count; j++)
          {
            string[] posInf = detailList[j].Split(",".ToCharArray());
            if (dgvSelList.Rows[0].Cells[0].Value.ToString() == posInf[0] && dgvSelList.Columns[i].HeaderCell.Value.ToString() == posInf[1])
            {
              string imgPath = "";
              for (int k = 0; k < this.signList.Count; k++)
              {
                string[] s = signList[k].Split('\\', Path.DirectorySeparatorChar);
                if (dgvSelList.Rows[0].Cells[i].Value.ToString() == s[s.Length - 1])
                {
                  // If no listed file has the chosen name, imgPath stays empty.
                  imgPath = signList[k];
                  break;
                }
              }

              //動作
              SetPasteSign(imgPath, posInf[2], posInf[3], posInf[4], posInf[5]);
            }
          }
        }
      }

      //Tiffへ保存
      int y = 0;
      int z = 0;
      string[] drwName = this.drwPath.Split('\\', Path.DirectorySeparatorChar);
      string fileName = drwName[drwName.Length - 1];
      int dotPt = fileName.LastIndexOf('.');
      fileName = fileName.Substring(0, dotPt);
      fileName = fileName + CSTR_TIFF_EXT;
      try
      {
        // On success the form closes, which closes the drawing; on failure an error is shown and
        // the form stays open.
        swDoc.SaveAs4(Path.Combine(tiffSavePath, fileName), 0, 1, ref y, ref z);
        Common.Message.ShowOKMessage(Properties.Resources.APP_006, Properties.Resources.MSG_077);
        Close();
      }
      catch
      {
        Common.Message.ShowErrorMessage(Properties.Resources.APP_006, Properties.Resources.MSG_078);
      }
    }

    /// <summary>
    /// Positions and sizes from the ini are divided by 1000, and the given centre is turned into a
    /// lower-left origin.
    /// </summary>
    private void SetPasteSign(string pastePath, string centerX, string centerY, string pasteW, string pasteH)
    {
      SolidWorks.Interop.sldworks.SketchPicture skPic = null;

      //シートスケール。
      GetSheetScale();
      double drwW = double.Parse(pasteW) / 1000;
      double drwH = double.Parse(pasteH) / 1000;

      double drwX = double.Parse(centerX) / 1000;
      double drwY = double.Parse(centerY) / 1000;

      //ピックモード
      swDoc.SetPickMode();
      //画像挿入
      skPic = (SolidWorks.Interop.sldworks.SketchPicture)swDoc.SketchManager.InsertSketchPicture(pastePath);
      // A null result from the insert shows an error naming the image path, and nothing is sized.
      if (skPic != null)
      {
        skPic.SetSize(drwW, drwH, false);
        // Example: centre (100, 50) and size (20, 10) give size 0.02 by 0.01 and origin (0.09,
        // 0.045).
        skPic.SetOrigin(drwX - (drwW / 2), drwY - (drwH / 2));
      }
      else
      {
        //捺印対象空白
        Common.Message.ShowErrorMessage(Properties.Resources.APP_006, Properties.Resources.MSG_146 + "\r\n" + pastePath);
      }
    }
  }
}
