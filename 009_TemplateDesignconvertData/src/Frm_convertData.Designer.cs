namespace TemplateDesign.convertData
{
    partial class Frm_convertData
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_convertData));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_3DdataSavePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_2DdataSavePath = new System.Windows.Forms.TextBox();
            this.btn_ref_3D = new System.Windows.Forms.Button();
            this.btn_ref_2D = new System.Windows.Forms.Button();
            this.btn_Enter = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tgv_CompTree = new AdvancedDataGridView.TreeGridView();
            this.col_Target = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Model = new AdvancedDataGridView.TreeGridColumn();
            this.col_Format = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_paraVer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 359);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "3D変換データ出力先";
            // 
            // txt_3DdataSavePath
            // 
            this.txt_3DdataSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_3DdataSavePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_3DdataSavePath.Location = new System.Drawing.Point(131, 356);
            this.txt_3DdataSavePath.Name = "txt_3DdataSavePath";
            this.txt_3DdataSavePath.ReadOnly = true;
            this.txt_3DdataSavePath.Size = new System.Drawing.Size(411, 19);
            this.txt_3DdataSavePath.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 386);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "2D変換データ出力先";
            // 
            // txt_2DdataSavePath
            // 
            this.txt_2DdataSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_2DdataSavePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_2DdataSavePath.Location = new System.Drawing.Point(131, 383);
            this.txt_2DdataSavePath.Name = "txt_2DdataSavePath";
            this.txt_2DdataSavePath.ReadOnly = true;
            this.txt_2DdataSavePath.Size = new System.Drawing.Size(411, 19);
            this.txt_2DdataSavePath.TabIndex = 5;
            // 
            // btn_ref_3D
            // 
            this.btn_ref_3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ref_3D.Location = new System.Drawing.Point(548, 354);
            this.btn_ref_3D.Name = "btn_ref_3D";
            this.btn_ref_3D.Size = new System.Drawing.Size(48, 23);
            this.btn_ref_3D.TabIndex = 6;
            this.btn_ref_3D.Text = "参照";
            this.btn_ref_3D.UseVisualStyleBackColor = true;
            this.btn_ref_3D.Click += new System.EventHandler(this.btn_ref_3D_Click);
            // 
            // btn_ref_2D
            // 
            this.btn_ref_2D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ref_2D.Location = new System.Drawing.Point(548, 381);
            this.btn_ref_2D.Name = "btn_ref_2D";
            this.btn_ref_2D.Size = new System.Drawing.Size(48, 23);
            this.btn_ref_2D.TabIndex = 6;
            this.btn_ref_2D.Text = "参照";
            this.btn_ref_2D.UseVisualStyleBackColor = true;
            this.btn_ref_2D.Click += new System.EventHandler(this.btn_ref_2D_Click);
            // 
            // btn_Enter
            // 
            this.btn_Enter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Enter.Location = new System.Drawing.Point(440, 412);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new System.Drawing.Size(75, 30);
            this.btn_Enter.TabIndex = 7;
            this.btn_Enter.Text = "設定完了";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new System.EventHandler(this.btn_Enter_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(521, 412);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "閉じる";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "【モデル構成】";
            // 
            // tgv_CompTree
            // 
            this.tgv_CompTree.AllowUserToAddRows = false;
            this.tgv_CompTree.AllowUserToDeleteRows = false;
            this.tgv_CompTree.AllowUserToResizeRows = false;
            this.tgv_CompTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tgv_CompTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Target,
            this.col_Model,
            this.col_Format,
            this.col_paraVer});
            this.tgv_CompTree.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.tgv_CompTree.ImageList = null;
            this.tgv_CompTree.Location = new System.Drawing.Point(20, 32);
            this.tgv_CompTree.Name = "tgv_CompTree";
            this.tgv_CompTree.RowHeadersVisible = false;
            this.tgv_CompTree.Size = new System.Drawing.Size(576, 313);
            this.tgv_CompTree.TabIndex = 10;
            this.tgv_CompTree.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellValueChanged);
            this.tgv_CompTree.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellEnter);
            // 
            // col_Target
            // 
            this.col_Target.FalseValue = "0";
            this.col_Target.HeaderText = "変換対象";
            this.col_Target.Name = "col_Target";
            this.col_Target.TrueValue = "1";
            this.col_Target.Width = 70;
            // 
            // col_Model
            // 
            this.col_Model.DefaultNodeImage = null;
            this.col_Model.HeaderText = "モデル構成";
            this.col_Model.Name = "col_Model";
            this.col_Model.ReadOnly = true;
            this.col_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Model.Width = 300;
            // 
            // col_Format
            // 
            this.col_Format.HeaderText = "変換形式";
            this.col_Format.Name = "col_Format";
            // 
            // col_paraVer
            // 
            this.col_paraVer.HeaderText = "バージョン";
            this.col_paraVer.Name = "col_paraVer";
            // 
            // Frm_convertData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 453);
            this.Controls.Add(this.tgv_CompTree);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Enter);
            this.Controls.Add(this.btn_ref_2D);
            this.Controls.Add(this.btn_ref_3D);
            this.Controls.Add(this.txt_2DdataSavePath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_3DdataSavePath);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_convertData";
            this.Text = "データ変換";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_convertData_FormClosing);
            this.Load += new System.EventHandler(this.Frm_convertData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_3DdataSavePath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_2DdataSavePath;
        private System.Windows.Forms.Button btn_ref_3D;
        private System.Windows.Forms.Button btn_ref_2D;
        private System.Windows.Forms.Button btn_Enter;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label3;
        private AdvancedDataGridView.TreeGridView tgv_CompTree;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Target;
        private AdvancedDataGridView.TreeGridColumn col_Model;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Format;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_paraVer;
    }
}
