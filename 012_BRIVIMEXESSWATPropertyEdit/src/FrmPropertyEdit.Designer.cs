namespace BRIVIMEX.ES.SWAT.PropertyEdit
{
    partial class FrmPropertyEdit
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPropertyEdit));
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.dataGridViewEditProperty = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbTopAssemConfig = new System.Windows.Forms.ComboBox();
            this.lbl1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEditProperty)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // dataGridViewEditProperty
            // 
            this.dataGridViewEditProperty.AllowUserToAddRows = false;
            this.dataGridViewEditProperty.AllowUserToDeleteRows = false;
            this.dataGridViewEditProperty.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewEditProperty, "dataGridViewEditProperty");
            this.dataGridViewEditProperty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEditProperty.Name = "dataGridViewEditProperty";
            this.dataGridViewEditProperty.RowTemplate.Height = 21;
            this.dataGridViewEditProperty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEditProperty_CellValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.rdoAll);
            this.groupBox1.Controls.Add(this.rdoActive);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // rdoAll
            // 
            resources.ApplyResources(this.rdoAll, "rdoAll");
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoActive
            // 
            resources.ApplyResources(this.rdoActive, "rdoActive");
            this.rdoActive.Checked = true;
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.TabStop = true;
            this.rdoActive.UseVisualStyleBackColor = true;
            this.rdoActive.CheckedChanged += new System.EventHandler(this.rdoActive_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTopAssemConfig);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbTopAssemConfig
            // 
            this.cmbTopAssemConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopAssemConfig.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTopAssemConfig, "cmbTopAssemConfig");
            this.cmbTopAssemConfig.Name = "cmbTopAssemConfig";
            this.cmbTopAssemConfig.SelectedIndexChanged += new System.EventHandler(this.cmbTopAssemConfig_SelectedIndexChanged);
            this.cmbTopAssemConfig.SelectionChangeCommitted += new System.EventHandler(this.cmbTopAssemConfig_SelectionChangeCommitted);
            this.cmbTopAssemConfig.Click += new System.EventHandler(this.cmbTopAssemConfig_Click);
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // FrmPropertyEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridViewEditProperty);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnUpdate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPropertyEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPropertyEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPropertyEdit_FormClosed);
            this.Load += new System.EventHandler(this.FrmPropertyEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEditProperty)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.DataGridView dataGridViewEditProperty;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoActive;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbTopAssemConfig;
        private System.Windows.Forms.Label lbl1;
    }
}
