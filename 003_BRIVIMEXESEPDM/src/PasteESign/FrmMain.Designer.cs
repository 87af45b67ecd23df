namespace BRIVIMEX.ES.EPDM.PasteESign
{
  partial class FrmMain
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.dgvSelList = new System.Windows.Forms.DataGridView();
      this.btnSet = new System.Windows.Forms.Button();
      this.btnExe = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvSelList)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.dgvSelList);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // dgvSelList
      // 
      resources.ApplyResources(this.dgvSelList, "dgvSelList");
      this.dgvSelList.AllowUserToAddRows = false;
      this.dgvSelList.AllowUserToDeleteRows = false;
      this.dgvSelList.AllowUserToResizeRows = false;
      this.dgvSelList.Name = "dgvSelList";
      this.dgvSelList.RowHeadersVisible = false;
      this.dgvSelList.RowTemplate.Height = 21;
      this.dgvSelList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelList_CellValueChanged);
      this.dgvSelList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSelList_CurrentCellDirtyStateChanged);
      // 
      // btnSet
      // 
      resources.ApplyResources(this.btnSet, "btnSet");
      this.btnSet.Name = "btnSet";
      this.btnSet.UseVisualStyleBackColor = true;
      this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
      // 
      // btnExe
      // 
      resources.ApplyResources(this.btnExe, "btnExe");
      this.btnExe.Name = "btnExe";
      this.btnExe.UseVisualStyleBackColor = true;
      this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // folderBrowserDialog1
      // 
      resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
      // 
      // FrmMain
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnExe);
      this.Controls.Add(this.btnSet);
      this.Controls.Add(this.groupBox1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmMain";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
      this.Load += new System.EventHandler(this.FrmMain_Load);
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvSelList)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.DataGridView dgvSelList;
    private System.Windows.Forms.Button btnSet;
    private System.Windows.Forms.Button btnExe;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
  }
}
