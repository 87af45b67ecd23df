namespace TemplateDesign.Menu
{
    partial class FrmAdminMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdminMenu));
            this.btn_Back = new System.Windows.Forms.Button();
            this.btn_CreatePropertyDef = new System.Windows.Forms.Button();
            this.btn_DeletePropertyDef = new System.Windows.Forms.Button();
            this.grp_PropertyDef = new System.Windows.Forms.GroupBox();
            this.grp_SizeDef = new System.Windows.Forms.GroupBox();
            this.btn_CreateSizeDef = new System.Windows.Forms.Button();
            this.btn_DeleteSizeDef = new System.Windows.Forms.Button();
            this.grp_PropertyDef.SuspendLayout();
            this.grp_SizeDef.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(195, 207);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(75, 36);
            this.btn_Back.TabIndex = 3;
            this.btn_Back.Text = "閉じる";
            this.btn_Back.UseVisualStyleBackColor = true;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_CreatePropertyDef
            // 
            this.btn_CreatePropertyDef.Location = new System.Drawing.Point(19, 26);
            this.btn_CreatePropertyDef.Name = "btn_CreatePropertyDef";
            this.btn_CreatePropertyDef.Size = new System.Drawing.Size(96, 36);
            this.btn_CreatePropertyDef.TabIndex = 3;
            this.btn_CreatePropertyDef.Text = "作成/編集";
            this.btn_CreatePropertyDef.UseVisualStyleBackColor = true;
            this.btn_CreatePropertyDef.Click += new System.EventHandler(this.btn_CreatePropertyDef_Click);
            // 
            // btn_DeletePropertyDef
            // 
            this.btn_DeletePropertyDef.Location = new System.Drawing.Point(132, 26);
            this.btn_DeletePropertyDef.Name = "btn_DeletePropertyDef";
            this.btn_DeletePropertyDef.Size = new System.Drawing.Size(96, 36);
            this.btn_DeletePropertyDef.TabIndex = 5;
            this.btn_DeletePropertyDef.Text = "削除";
            this.btn_DeletePropertyDef.UseVisualStyleBackColor = true;
            this.btn_DeletePropertyDef.Click += new System.EventHandler(this.btn_DeletePropertyDef_Click);
            // 
            // grp_PropertyDef
            // 
            this.grp_PropertyDef.Controls.Add(this.btn_CreatePropertyDef);
            this.grp_PropertyDef.Controls.Add(this.btn_DeletePropertyDef);
            this.grp_PropertyDef.Location = new System.Drawing.Point(20, 112);
            this.grp_PropertyDef.Name = "grp_PropertyDef";
            this.grp_PropertyDef.Size = new System.Drawing.Size(250, 78);
            this.grp_PropertyDef.TabIndex = 6;
            this.grp_PropertyDef.TabStop = false;
            this.grp_PropertyDef.Text = "プロパティ定義ファイル";
            // 
            // grp_SizeDef
            // 
            this.grp_SizeDef.Controls.Add(this.btn_CreateSizeDef);
            this.grp_SizeDef.Controls.Add(this.btn_DeleteSizeDef);
            this.grp_SizeDef.Location = new System.Drawing.Point(20, 17);
            this.grp_SizeDef.Name = "grp_SizeDef";
            this.grp_SizeDef.Size = new System.Drawing.Size(250, 78);
            this.grp_SizeDef.TabIndex = 7;
            this.grp_SizeDef.TabStop = false;
            this.grp_SizeDef.Text = "寸法定義ファイル";
            // 
            // btn_CreateSizeDef
            // 
            this.btn_CreateSizeDef.Location = new System.Drawing.Point(19, 26);
            this.btn_CreateSizeDef.Name = "btn_CreateSizeDef";
            this.btn_CreateSizeDef.Size = new System.Drawing.Size(96, 36);
            this.btn_CreateSizeDef.TabIndex = 3;
            this.btn_CreateSizeDef.Text = "作成/編集";
            this.btn_CreateSizeDef.UseVisualStyleBackColor = true;
            this.btn_CreateSizeDef.Click += new System.EventHandler(this.btn_CreateSizeDef_Click);
            // 
            // btn_DeleteSizeDef
            // 
            this.btn_DeleteSizeDef.Location = new System.Drawing.Point(132, 26);
            this.btn_DeleteSizeDef.Name = "btn_DeleteSizeDef";
            this.btn_DeleteSizeDef.Size = new System.Drawing.Size(96, 36);
            this.btn_DeleteSizeDef.TabIndex = 5;
            this.btn_DeleteSizeDef.Text = "削除";
            this.btn_DeleteSizeDef.UseVisualStyleBackColor = true;
            this.btn_DeleteSizeDef.Click += new System.EventHandler(this.btn_DeleteSizeDef_Click);
            // 
            // FrmAdminMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 262);
            this.Controls.Add(this.grp_SizeDef);
            this.Controls.Add(this.grp_PropertyDef);
            this.Controls.Add(this.btn_Back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdminMenu";
            this.Text = "管理者メニュー";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmAdminMenu_Load);
            this.grp_PropertyDef.ResumeLayout(false);
            this.grp_SizeDef.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Back;
        private System.Windows.Forms.Button btn_CreatePropertyDef;
        private System.Windows.Forms.Button btn_DeletePropertyDef;
        private System.Windows.Forms.GroupBox grp_PropertyDef;
        private System.Windows.Forms.GroupBox grp_SizeDef;
        private System.Windows.Forms.Button btn_CreateSizeDef;
        private System.Windows.Forms.Button btn_DeleteSizeDef;
    }
}
