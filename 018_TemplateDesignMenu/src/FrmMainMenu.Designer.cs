namespace TemplateDesign.Menu
{
    partial class FrmMainMenu
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainMenu));
            this.btn_SetModelId = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_AdminMenu = new System.Windows.Forms.Button();
            this.btn_UserMenu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_SetModelId
            // 
            this.btn_SetModelId.Location = new System.Drawing.Point(22, 17);
            this.btn_SetModelId.Name = "btn_SetModelId";
            this.btn_SetModelId.Size = new System.Drawing.Size(163, 46);
            this.btn_SetModelId.TabIndex = 0;
            this.btn_SetModelId.Text = "モデルID設定";
            this.btn_SetModelId.UseVisualStyleBackColor = true;
            this.btn_SetModelId.Click += new System.EventHandler(this.btn_SetModelId_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Location = new System.Drawing.Point(123, 203);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(62, 38);
            this.btn_Exit.TabIndex = 3;
            this.btn_Exit.Text = "終了";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_AdminMenu
            // 
            this.btn_AdminMenu.Location = new System.Drawing.Point(22, 79);
            this.btn_AdminMenu.Name = "btn_AdminMenu";
            this.btn_AdminMenu.Size = new System.Drawing.Size(163, 46);
            this.btn_AdminMenu.TabIndex = 9;
            this.btn_AdminMenu.Text = "管理者メニュー";
            this.btn_AdminMenu.UseVisualStyleBackColor = true;
            this.btn_AdminMenu.Click += new System.EventHandler(this.btn_AdminMenu_Click);
            // 
            // btn_UserMenu
            // 
            this.btn_UserMenu.Location = new System.Drawing.Point(22, 141);
            this.btn_UserMenu.Name = "btn_UserMenu";
            this.btn_UserMenu.Size = new System.Drawing.Size(163, 46);
            this.btn_UserMenu.TabIndex = 10;
            this.btn_UserMenu.Text = "一般ユーザメニュー";
            this.btn_UserMenu.UseVisualStyleBackColor = true;
            this.btn_UserMenu.Click += new System.EventHandler(this.btn_UserMenu_Click);
            // 
            // FrmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 258);
            this.Controls.Add(this.btn_UserMenu);
            this.Controls.Add(this.btn_AdminMenu);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_SetModelId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMainMenu";
            this.Text = "メインメニュー";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainMenu_FormClosing);
            this.Load += new System.EventHandler(this.FrmMainMenu_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_SetModelId;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_AdminMenu;
        private System.Windows.Forms.Button btn_UserMenu;
    }
}
