namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
	partial class EditTableData
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTableData));
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnHeader = new System.Windows.Forms.Button();
			this.txtDispType = new System.Windows.Forms.TextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.grpSelHeader = new System.Windows.Forms.GroupBox();
			this.btnDetermination = new System.Windows.Forms.Button();
			this.cmbHeader = new System.Windows.Forms.ComboBox();
			this.txtDatum2 = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.txtDatum1 = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.txtView = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.dgvTableData = new System.Windows.Forms.DataGridView();
			this.label53 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.grpAutoAdd = new System.Windows.Forms.GroupBox();
			this.cmbNo = new System.Windows.Forms.ComboBox();
			this.label50 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.grpChrPosition = new System.Windows.Forms.GroupBox();
			this.btnRight = new System.Windows.Forms.Button();
			this.btnCenter = new System.Windows.Forms.Button();
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItem_Reverse = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDelAll = new System.Windows.Forms.Button();
			this.btnStrAdd = new System.Windows.Forms.Button();
			this.groupBox3.SuspendLayout();
			this.grpSelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTableData)).BeginInit();
			this.grpAutoAdd.SuspendLayout();
			this.grpChrPosition.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.btnHeader);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// btnHeader
			// 
			resources.ApplyResources(this.btnHeader, "btnHeader");
			this.btnHeader.Name = "btnHeader";
			this.btnHeader.UseVisualStyleBackColor = true;
			this.btnHeader.Click += new System.EventHandler(this.btnHeader_Click);
			// 
			// txtDispType
			// 
			resources.ApplyResources(this.txtDispType, "txtDispType");
			this.txtDispType.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtDispType.Name = "txtDispType";
			this.txtDispType.ReadOnly = true;
			// 
			// label51
			// 
			resources.ApplyResources(this.label51, "label51");
			this.label51.Name = "label51";
			// 
			// grpSelHeader
			// 
			resources.ApplyResources(this.grpSelHeader, "grpSelHeader");
			this.grpSelHeader.Controls.Add(this.btnDetermination);
			this.grpSelHeader.Controls.Add(this.cmbHeader);
			this.grpSelHeader.Name = "grpSelHeader";
			this.grpSelHeader.TabStop = false;
			// 
			// btnDetermination
			// 
			resources.ApplyResources(this.btnDetermination, "btnDetermination");
			this.btnDetermination.Name = "btnDetermination";
			this.btnDetermination.UseVisualStyleBackColor = true;
			this.btnDetermination.Click += new System.EventHandler(this.btnDetermination_Click);
			// 
			// cmbHeader
			// 
			resources.ApplyResources(this.cmbHeader, "cmbHeader");
			this.cmbHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHeader.FormattingEnabled = true;
			this.cmbHeader.Name = "cmbHeader";
			// 
			// txtDatum2
			// 
			resources.ApplyResources(this.txtDatum2, "txtDatum2");
			this.txtDatum2.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtDatum2.Name = "txtDatum2";
			this.txtDatum2.ReadOnly = true;
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			// 
			// txtDatum1
			// 
			resources.ApplyResources(this.txtDatum1, "txtDatum1");
			this.txtDatum1.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtDatum1.Name = "txtDatum1";
			this.txtDatum1.ReadOnly = true;
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			// 
			// txtView
			// 
			resources.ApplyResources(this.txtView, "txtView");
			this.txtView.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtView.Name = "txtView";
			this.txtView.ReadOnly = true;
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			// 
			// dgvTableData
			// 
			resources.ApplyResources(this.dgvTableData, "dgvTableData");
			this.dgvTableData.AllowUserToAddRows = false;
			this.dgvTableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTableData.ColumnHeadersVisible = false;
			this.dgvTableData.MultiSelect = false;
			this.dgvTableData.Name = "dgvTableData";
			this.dgvTableData.RowTemplate.Height = 21;
			this.dgvTableData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvTableData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTableData_CellBeginEdit);
			this.dgvTableData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTableData_CellContentClick);
			this.dgvTableData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTableData_CellPainting);
			this.dgvTableData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTableData_CellValidated);
			this.dgvTableData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTableData_CellValidating);
			this.dgvTableData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTableData_EditingControlShowing);
			// 
			// label53
			// 
			resources.ApplyResources(this.label53, "label53");
			this.label53.Name = "label53";
			// 
			// label52
			// 
			resources.ApplyResources(this.label52, "label52");
			this.label52.Name = "label52";
			// 
			// grpAutoAdd
			// 
			resources.ApplyResources(this.grpAutoAdd, "grpAutoAdd");
			this.grpAutoAdd.Controls.Add(this.cmbNo);
			this.grpAutoAdd.Controls.Add(this.label50);
			this.grpAutoAdd.Controls.Add(this.btnAdd);
			this.grpAutoAdd.Name = "grpAutoAdd";
			this.grpAutoAdd.TabStop = false;
			// 
			// cmbNo
			// 
			resources.ApplyResources(this.cmbNo, "cmbNo");
			this.cmbNo.FormattingEnabled = true;
			this.cmbNo.Name = "cmbNo";
			// 
			// label50
			// 
			resources.ApplyResources(this.label50, "label50");
			this.label50.Name = "label50";
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// grpChrPosition
			// 
			resources.ApplyResources(this.grpChrPosition, "grpChrPosition");
			this.grpChrPosition.Controls.Add(this.btnRight);
			this.grpChrPosition.Controls.Add(this.btnCenter);
			this.grpChrPosition.Controls.Add(this.btnLeft);
			this.grpChrPosition.Name = "grpChrPosition";
			this.grpChrPosition.TabStop = false;
			// 
			// btnRight
			// 
			resources.ApplyResources(this.btnRight, "btnRight");
			this.btnRight.Name = "btnRight";
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
			// 
			// btnCenter
			// 
			resources.ApplyResources(this.btnCenter, "btnCenter");
			this.btnCenter.Name = "btnCenter";
			this.btnCenter.UseVisualStyleBackColor = true;
			this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
			// 
			// btnLeft
			// 
			resources.ApplyResources(this.btnLeft, "btnLeft");
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// menuStrip
			// 
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItem_Reverse});
			this.menuStrip.Name = "menuStrip";
			// 
			// MenuItem_Reverse
			// 
			resources.ApplyResources(this.MenuItem_Reverse, "MenuItem_Reverse");
			this.MenuItem_Reverse.Name = "MenuItem_Reverse";
			this.MenuItem_Reverse.Click += new System.EventHandler(this.MenuItem_Reverse_Click);
			// 
			// btnDelAll
			// 
			resources.ApplyResources(this.btnDelAll, "btnDelAll");
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.UseVisualStyleBackColor = true;
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// btnStrAdd
			// 
			resources.ApplyResources(this.btnStrAdd, "btnStrAdd");
			this.btnStrAdd.Name = "btnStrAdd";
			this.btnStrAdd.UseVisualStyleBackColor = true;
			this.btnStrAdd.Click += new System.EventHandler(this.btnStrAdd_Click);
			// 
			// EditTableData
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnStrAdd);
			this.Controls.Add(this.btnDelAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label53);
			this.Controls.Add(this.label52);
			this.Controls.Add(this.grpAutoAdd);
			this.Controls.Add(this.grpChrPosition);
			this.Controls.Add(this.dgvTableData);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.txtDispType);
			this.Controls.Add(this.label51);
			this.Controls.Add(this.grpSelHeader);
			this.Controls.Add(this.txtDatum2);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.txtDatum1);
			this.Controls.Add(this.label44);
			this.Controls.Add(this.txtView);
			this.Controls.Add(this.label43);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditTableData";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditTableData_FormClesed);
			this.Load += new System.EventHandler(this.EditTableData_Load);
			this.groupBox3.ResumeLayout(false);
			this.grpSelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTableData)).EndInit();
			this.grpAutoAdd.ResumeLayout(false);
			this.grpAutoAdd.PerformLayout();
			this.grpChrPosition.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnHeader;
		private System.Windows.Forms.TextBox txtDispType;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.GroupBox grpSelHeader;
		private System.Windows.Forms.Button btnDetermination;
		private System.Windows.Forms.ComboBox cmbHeader;
		private System.Windows.Forms.TextBox txtDatum2;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtDatum1;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtView;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.DataGridView dgvTableData;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.GroupBox grpAutoAdd;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.GroupBox grpChrPosition;
		private System.Windows.Forms.Button btnRight;
		private System.Windows.Forms.Button btnCenter;
		private System.Windows.Forms.Button btnLeft;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox cmbNo;
		private System.Windows.Forms.ContextMenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_Reverse;
		private System.Windows.Forms.Button btnDelAll;
		private System.Windows.Forms.Button btnStrAdd;
	}
}
