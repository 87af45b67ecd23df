namespace TemplateDesign.Menu
{
    partial class FrmUserMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserMenu));
            this.btn_Run = new System.Windows.Forms.Button();
            this.btn_Recombine = new System.Windows.Forms.Button();
            this.lbl_ChangeSize = new System.Windows.Forms.Label();
            this.lbl_Recombine = new System.Windows.Forms.Label();
            this.btn_ConversionData = new System.Windows.Forms.Button();
            this.btn_ChangeStatus = new System.Windows.Forms.Button();
            this.btn_ChangeProperty = new System.Windows.Forms.Button();
            this.btn_ChangeSize = new System.Windows.Forms.Button();
            this.btn_Back = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_ChangeProperty = new System.Windows.Forms.Label();
            this.lbl_ChangeStatus = new System.Windows.Forms.Label();
            this.lbl_ConversionData = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(203, 367);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(73, 30);
            this.btn_Run.TabIndex = 8;
            this.btn_Run.Text = "一括実行";
            this.btn_Run.UseVisualStyleBackColor = true;
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
            // 
            // btn_Recombine
            // 
            this.btn_Recombine.Location = new System.Drawing.Point(32, 88);
            this.btn_Recombine.Name = "btn_Recombine";
            this.btn_Recombine.Size = new System.Drawing.Size(163, 32);
            this.btn_Recombine.TabIndex = 2;
            this.btn_Recombine.Text = "構成部品組み換え";
            this.btn_Recombine.UseVisualStyleBackColor = true;
            this.btn_Recombine.Click += new System.EventHandler(this.btn_Recombine_Click);
            // 
            // lbl_ChangeSize
            // 
            this.lbl_ChangeSize.AutoSize = true;
            this.lbl_ChangeSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_ChangeSize.ForeColor = System.Drawing.Color.Red;
            this.lbl_ChangeSize.Location = new System.Drawing.Point(245, 151);
            this.lbl_ChangeSize.Name = "lbl_ChangeSize";
            this.lbl_ChangeSize.Size = new System.Drawing.Size(46, 13);
            this.lbl_ChangeSize.TabIndex = 8;
            this.lbl_ChangeSize.Text = "未設定";
            // 
            // lbl_Recombine
            // 
            this.lbl_Recombine.AutoSize = true;
            this.lbl_Recombine.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_Recombine.ForeColor = System.Drawing.Color.Red;
            this.lbl_Recombine.Location = new System.Drawing.Point(245, 97);
            this.lbl_Recombine.Name = "lbl_Recombine";
            this.lbl_Recombine.Size = new System.Drawing.Size(46, 13);
            this.lbl_Recombine.TabIndex = 7;
            this.lbl_Recombine.Text = "未設定";
            // 
            // btn_ConversionData
            // 
            this.btn_ConversionData.Location = new System.Drawing.Point(32, 305);
            this.btn_ConversionData.Name = "btn_ConversionData";
            this.btn_ConversionData.Size = new System.Drawing.Size(163, 32);
            this.btn_ConversionData.TabIndex = 6;
            this.btn_ConversionData.Text = "データ変換";
            this.btn_ConversionData.UseVisualStyleBackColor = true;
            this.btn_ConversionData.Click += new System.EventHandler(this.btn_ConversionData_Click);
            // 
            // btn_ChangeStatus
            // 
            this.btn_ChangeStatus.Location = new System.Drawing.Point(32, 251);
            this.btn_ChangeStatus.Name = "btn_ChangeStatus";
            this.btn_ChangeStatus.Size = new System.Drawing.Size(163, 32);
            this.btn_ChangeStatus.TabIndex = 5;
            this.btn_ChangeStatus.Text = "ステータス変更";
            this.btn_ChangeStatus.UseVisualStyleBackColor = true;
            this.btn_ChangeStatus.Click += new System.EventHandler(this.btn_ChangeStatus_Click);
            // 
            // btn_ChangeProperty
            // 
            this.btn_ChangeProperty.Location = new System.Drawing.Point(32, 195);
            this.btn_ChangeProperty.Name = "btn_ChangeProperty";
            this.btn_ChangeProperty.Size = new System.Drawing.Size(163, 32);
            this.btn_ChangeProperty.TabIndex = 4;
            this.btn_ChangeProperty.Text = "プロパティ変更";
            this.btn_ChangeProperty.UseVisualStyleBackColor = true;
            this.btn_ChangeProperty.Click += new System.EventHandler(this.btn_ChangeProperty_Click);
            // 
            // btn_ChangeSize
            // 
            this.btn_ChangeSize.Location = new System.Drawing.Point(32, 142);
            this.btn_ChangeSize.Name = "btn_ChangeSize";
            this.btn_ChangeSize.Size = new System.Drawing.Size(163, 32);
            this.btn_ChangeSize.TabIndex = 3;
            this.btn_ChangeSize.Text = "形状変更";
            this.btn_ChangeSize.UseVisualStyleBackColor = true;
            this.btn_ChangeSize.Click += new System.EventHandler(this.btn_ChangeSize_Click);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(282, 367);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(62, 30);
            this.btn_Back.TabIndex = 3;
            this.btn_Back.Text = "閉じる";
            this.btn_Back.UseVisualStyleBackColor = true;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(12, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(268, 36);
            this.label6.TabIndex = 9;
            this.label6.Text = "※構成部品組み換えは必ず一番最初に行ってください。\r\n\u3000 他の機能を行ってから構成部品組み換えを行うと\r\n\u3000 他の機能で設定した内容はすべてクリアされます。";
            // 
            // lbl_ChangeProperty
            // 
            this.lbl_ChangeProperty.AutoSize = true;
            this.lbl_ChangeProperty.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_ChangeProperty.ForeColor = System.Drawing.Color.Red;
            this.lbl_ChangeProperty.Location = new System.Drawing.Point(245, 204);
            this.lbl_ChangeProperty.Name = "lbl_ChangeProperty";
            this.lbl_ChangeProperty.Size = new System.Drawing.Size(46, 13);
            this.lbl_ChangeProperty.TabIndex = 10;
            this.lbl_ChangeProperty.Text = "未設定";
            // 
            // lbl_ChangeStatus
            // 
            this.lbl_ChangeStatus.AutoSize = true;
            this.lbl_ChangeStatus.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_ChangeStatus.ForeColor = System.Drawing.Color.Red;
            this.lbl_ChangeStatus.Location = new System.Drawing.Point(245, 260);
            this.lbl_ChangeStatus.Name = "lbl_ChangeStatus";
            this.lbl_ChangeStatus.Size = new System.Drawing.Size(46, 13);
            this.lbl_ChangeStatus.TabIndex = 11;
            this.lbl_ChangeStatus.Text = "未設定";
            // 
            // lbl_ConversionData
            // 
            this.lbl_ConversionData.AutoSize = true;
            this.lbl_ConversionData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_ConversionData.ForeColor = System.Drawing.Color.Red;
            this.lbl_ConversionData.Location = new System.Drawing.Point(245, 314);
            this.lbl_ConversionData.Name = "lbl_ConversionData";
            this.lbl_ConversionData.Size = new System.Drawing.Size(46, 13);
            this.lbl_ConversionData.TabIndex = 12;
            this.lbl_ConversionData.Text = "未設定";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(18, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 341);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "変更内容設定";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(18, 367);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(97, 30);
            this.btn_Save.TabIndex = 14;
            this.btn_Save.Text = "設定内容保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Visible = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // FrmUserMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 408);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.lbl_ConversionData);
            this.Controls.Add(this.lbl_ChangeStatus);
            this.Controls.Add(this.lbl_ChangeProperty);
            this.Controls.Add(this.btn_Run);
            this.Controls.Add(this.btn_ConversionData);
            this.Controls.Add(this.lbl_ChangeSize);
            this.Controls.Add(this.btn_ChangeStatus);
            this.Controls.Add(this.btn_Back);
            this.Controls.Add(this.lbl_Recombine);
            this.Controls.Add(this.btn_Recombine);
            this.Controls.Add(this.btn_ChangeProperty);
            this.Controls.Add(this.btn_ChangeSize);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserMenu";
            this.Text = "一般ユーザメニュー";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmUserMenu_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Recombine;
        private System.Windows.Forms.Button btn_Run;
        private System.Windows.Forms.Button btn_ConversionData;
        private System.Windows.Forms.Button btn_ChangeStatus;
        private System.Windows.Forms.Button btn_ChangeProperty;
        private System.Windows.Forms.Button btn_ChangeSize;
        private System.Windows.Forms.Button btn_Back;
        private System.Windows.Forms.Label lbl_ChangeSize;
        private System.Windows.Forms.Label lbl_Recombine;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_ChangeProperty;
        private System.Windows.Forms.Label lbl_ChangeStatus;
        private System.Windows.Forms.Label lbl_ConversionData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Save;
    }
}
