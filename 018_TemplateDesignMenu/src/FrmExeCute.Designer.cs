namespace TemplateDesign.Menu
{
    partial class FrmExeCute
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExeCute));
            this.dgv_exeCuteSetting = new System.Windows.Forms.DataGridView();
            this.col_FunctionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_isSetting = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Execute = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_ExeCute = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_setFunction = new System.Windows.Forms.Label();
            this.lbl_savePath = new System.Windows.Forms.Label();
            this.txt_workDefPath = new System.Windows.Forms.TextBox();
            this.btn_ref = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_exeCuteSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_exeCuteSetting
            // 
            this.dgv_exeCuteSetting.AllowUserToAddRows = false;
            this.dgv_exeCuteSetting.AllowUserToDeleteRows = false;
            this.dgv_exeCuteSetting.AllowUserToResizeColumns = false;
            this.dgv_exeCuteSetting.AllowUserToResizeRows = false;
            this.dgv_exeCuteSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_exeCuteSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_exeCuteSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_exeCuteSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_FunctionName,
            this.col_isSetting,
            this.col_Execute});
            this.dgv_exeCuteSetting.Location = new System.Drawing.Point(22, 89);
            this.dgv_exeCuteSetting.Name = "dgv_exeCuteSetting";
            this.dgv_exeCuteSetting.RowHeadersVisible = false;
            this.dgv_exeCuteSetting.RowTemplate.Height = 21;
            this.dgv_exeCuteSetting.Size = new System.Drawing.Size(325, 148);
            this.dgv_exeCuteSetting.TabIndex = 0;
            // 
            // col_FunctionName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_FunctionName.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_FunctionName.HeaderText = "機能名";
            this.col_FunctionName.Name = "col_FunctionName";
            this.col_FunctionName.ReadOnly = true;
            this.col_FunctionName.Width = 200;
            // 
            // col_isSetting
            // 
            this.col_isSetting.HeaderText = "設定済";
            this.col_isSetting.Name = "col_isSetting";
            this.col_isSetting.ReadOnly = true;
            this.col_isSetting.Width = 60;
            // 
            // col_Execute
            // 
            this.col_Execute.HeaderText = "実行";
            this.col_Execute.Name = "col_Execute";
            this.col_Execute.Width = 60;
            // 
            // btn_ExeCute
            // 
            this.btn_ExeCute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExeCute.Location = new System.Drawing.Point(374, 201);
            this.btn_ExeCute.Name = "btn_ExeCute";
            this.btn_ExeCute.Size = new System.Drawing.Size(75, 36);
            this.btn_ExeCute.TabIndex = 1;
            this.btn_ExeCute.Text = "実行";
            this.btn_ExeCute.UseVisualStyleBackColor = true;
            this.btn_ExeCute.Click += new System.EventHandler(this.btn_ExeCute_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(455, 201);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 36);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "閉じる";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_setFunction
            // 
            this.lbl_setFunction.AutoSize = true;
            this.lbl_setFunction.Location = new System.Drawing.Point(20, 69);
            this.lbl_setFunction.Name = "lbl_setFunction";
            this.lbl_setFunction.Size = new System.Drawing.Size(89, 12);
            this.lbl_setFunction.TabIndex = 3;
            this.lbl_setFunction.Text = "【実行機能指定】";
            // 
            // lbl_savePath
            // 
            this.lbl_savePath.AutoSize = true;
            this.lbl_savePath.Location = new System.Drawing.Point(20, 14);
            this.lbl_savePath.Name = "lbl_savePath";
            this.lbl_savePath.Size = new System.Drawing.Size(100, 12);
            this.lbl_savePath.TabIndex = 4;
            this.lbl_savePath.Text = "【作業フォルダ指定】";
            // 
            // txt_workDefPath
            // 
            this.txt_workDefPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_workDefPath.Location = new System.Drawing.Point(22, 34);
            this.txt_workDefPath.Name = "txt_workDefPath";
            this.txt_workDefPath.ReadOnly = true;
            this.txt_workDefPath.Size = new System.Drawing.Size(450, 19);
            this.txt_workDefPath.TabIndex = 5;
            // 
            // btn_ref
            // 
            this.btn_ref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ref.Location = new System.Drawing.Point(478, 32);
            this.btn_ref.Name = "btn_ref";
            this.btn_ref.Size = new System.Drawing.Size(52, 23);
            this.btn_ref.TabIndex = 6;
            this.btn_ref.Text = "参照";
            this.btn_ref.UseVisualStyleBackColor = true;
            this.btn_ref.Click += new System.EventHandler(this.btn_ref_Click);
            // 
            // FrmExeCute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 258);
            this.Controls.Add(this.btn_ref);
            this.Controls.Add(this.txt_workDefPath);
            this.Controls.Add(this.lbl_savePath);
            this.Controls.Add(this.lbl_setFunction);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ExeCute);
            this.Controls.Add(this.dgv_exeCuteSetting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExeCute";
            this.Text = "一括実行";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmExeCute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_exeCuteSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgv_exeCuteSetting;
        private System.Windows.Forms.Button btn_ExeCute;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_setFunction;
        private System.Windows.Forms.Label lbl_savePath;
        private System.Windows.Forms.TextBox txt_workDefPath;
        private System.Windows.Forms.Button btn_ref;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FunctionName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_isSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Execute;
    }
}
