namespace BRIVIMEX.ES.EPDM.PropertyEditPDM
{
    partial class PropertyEdit
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyEdit));
            this.label1 = new System.Windows.Forms.Label();
            this.txtValtName = new System.Windows.Forms.TextBox();
            this.dgvProperty = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnFileAdd = new System.Windows.Forms.Button();
            this.cmbFileType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkConfigParts = new System.Windows.Forms.CheckBox();
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperty)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtValtName
            // 
            resources.ApplyResources(this.txtValtName, "txtValtName");
            this.txtValtName.Name = "txtValtName";
            this.txtValtName.ReadOnly = true;
            this.txtValtName.TabStop = false;
            // 
            // dgvProperty
            // 
            this.dgvProperty.AllowUserToAddRows = false;
            this.dgvProperty.AllowUserToDeleteRows = false;
            this.dgvProperty.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvProperty, "dgvProperty");
            this.dgvProperty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProperty.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvProperty.MultiSelect = false;
            this.dgvProperty.Name = "dgvProperty";
            this.dgvProperty.RowTemplate.Height = 21;
            this.dgvProperty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProperty.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvProperty_CellValidating);
            this.dgvProperty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProperty_CellValueChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOutput
            // 
            resources.ApplyResources(this.btnOutput, "btnOutput");
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnFileAdd
            // 
            resources.ApplyResources(this.btnFileAdd, "btnFileAdd");
            this.btnFileAdd.Name = "btnFileAdd";
            this.btnFileAdd.UseVisualStyleBackColor = true;
            this.btnFileAdd.Click += new System.EventHandler(this.btnFileAdd_Click);
            // 
            // cmbFileType
            // 
            resources.ApplyResources(this.cmbFileType, "cmbFileType");
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkConfigParts
            // 
            resources.ApplyResources(this.chkConfigParts, "chkConfigParts");
            this.chkConfigParts.Name = "chkConfigParts";
            this.chkConfigParts.UseVisualStyleBackColor = true;
            this.chkConfigParts.CheckedChanged += new System.EventHandler(this.chkConfigParts_CheckedChanged);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_DeleteRow});
            this.menuStrip.Name = "menuStrip";
            resources.ApplyResources(this.menuStrip, "menuStrip");
            // 
            // MenuItem_DeleteRow
            // 
            this.MenuItem_DeleteRow.Name = "MenuItem_DeleteRow";
            resources.ApplyResources(this.MenuItem_DeleteRow, "MenuItem_DeleteRow");
            this.MenuItem_DeleteRow.Click += new System.EventHandler(this.MenuItem_DeleteRow_Click);
            // 
            // PropertyEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkConfigParts);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFileType);
            this.Controls.Add(this.btnFileAdd);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvProperty);
            this.Controls.Add(this.txtValtName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PropertyEdit_FormClosed);
            this.Load += new System.EventHandler(this.PropertyEdit_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PropertyEdit_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperty)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtValtName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.DataGridView dgvProperty;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button btnFileAdd;
        private System.Windows.Forms.ComboBox cmbFileType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkConfigParts;
        private System.Windows.Forms.ContextMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_DeleteRow;
    }
}
