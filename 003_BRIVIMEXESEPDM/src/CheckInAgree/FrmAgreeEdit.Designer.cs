namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    partial class FrmAgreeEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAgreeEdit));
            this.btnDel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDraw = new System.Windows.Forms.RadioButton();
            this.rbAsm = new System.Windows.Forms.RadioButton();
            this.rbPart = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileNameReg = new System.Windows.Forms.TextBox();
            this.tFILETYPEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsAgree = new BRIVIMEX.ES.EPDM.CheckInAgree.DsAgree();
            this.dgvToFlds = new System.Windows.Forms.DataGridView();
            this.idfldDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idtypDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NamePat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Props = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tFOLDERBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEditProp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblProp = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefToFld = new System.Windows.Forms.Button();
            this.txtToFld = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tFILETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAgree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToFlds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFOLDERBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbDraw);
            this.groupBox1.Controls.Add(this.rbAsm);
            this.groupBox1.Controls.Add(this.rbPart);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbDraw
            // 
            resources.ApplyResources(this.rbDraw, "rbDraw");
            this.rbDraw.Name = "rbDraw";
            this.rbDraw.TabStop = true;
            this.rbDraw.UseVisualStyleBackColor = true;
            this.rbDraw.CheckedChanged += new System.EventHandler(this.rbs_CheckedChanged);
            // 
            // rbAsm
            // 
            resources.ApplyResources(this.rbAsm, "rbAsm");
            this.rbAsm.Name = "rbAsm";
            this.rbAsm.TabStop = true;
            this.rbAsm.UseVisualStyleBackColor = true;
            this.rbAsm.CheckedChanged += new System.EventHandler(this.rbs_CheckedChanged);
            // 
            // rbPart
            // 
            resources.ApplyResources(this.rbPart, "rbPart");
            this.rbPart.Name = "rbPart";
            this.rbPart.TabStop = true;
            this.rbPart.UseVisualStyleBackColor = true;
            this.rbPart.CheckedChanged += new System.EventHandler(this.rbs_CheckedChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFileNameReg
            // 
            resources.ApplyResources(this.txtFileNameReg, "txtFileNameReg");
            this.txtFileNameReg.Name = "txtFileNameReg";
            this.txtFileNameReg.ReadOnly = true;
            // 
            // tFILETYPEBindingSource
            // 
            this.tFILETYPEBindingSource.DataMember = "TFILETYPE";
            this.tFILETYPEBindingSource.DataSource = this.dsAgree;
            this.tFILETYPEBindingSource.Filter = "id_typ = 1";
            // 
            // dsAgree
            // 
            this.dsAgree.DataSetName = "DsAgree";
            this.dsAgree.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgvToFlds
            // 
            this.dgvToFlds.AllowUserToAddRows = false;
            this.dgvToFlds.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvToFlds, "dgvToFlds");
            this.dgvToFlds.AutoGenerateColumns = false;
            this.dgvToFlds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvToFlds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvToFlds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idfldDataGridViewTextBoxColumn,
            this.idtypDataGridViewTextBoxColumn,
            this.Path,
            this.NamePat,
            this.Props});
            this.dgvToFlds.DataSource = this.tFOLDERBindingSource;
            this.dgvToFlds.MultiSelect = false;
            this.dgvToFlds.Name = "dgvToFlds";
            this.dgvToFlds.ReadOnly = true;
            this.dgvToFlds.RowHeadersVisible = false;
            this.dgvToFlds.RowTemplate.Height = 21;
            this.dgvToFlds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToFlds.SelectionChanged += new System.EventHandler(this.dgvToFlds_SelectionChanged);
            // 
            // idfldDataGridViewTextBoxColumn
            // 
            this.idfldDataGridViewTextBoxColumn.DataPropertyName = "id_fld";
            resources.ApplyResources(this.idfldDataGridViewTextBoxColumn, "idfldDataGridViewTextBoxColumn");
            this.idfldDataGridViewTextBoxColumn.Name = "idfldDataGridViewTextBoxColumn";
            this.idfldDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idtypDataGridViewTextBoxColumn
            // 
            this.idtypDataGridViewTextBoxColumn.DataPropertyName = "id_typ";
            resources.ApplyResources(this.idtypDataGridViewTextBoxColumn, "idtypDataGridViewTextBoxColumn");
            this.idtypDataGridViewTextBoxColumn.Name = "idtypDataGridViewTextBoxColumn";
            this.idtypDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Path
            // 
            this.Path.DataPropertyName = "Path";
            this.Path.FillWeight = 152.2843F;
            resources.ApplyResources(this.Path, "Path");
            this.Path.Name = "Path";
            this.Path.ReadOnly = true;
            // 
            // NamePat
            // 
            this.NamePat.DataPropertyName = "NamePat";
            this.NamePat.FillWeight = 73.85786F;
            resources.ApplyResources(this.NamePat, "NamePat");
            this.NamePat.Name = "NamePat";
            this.NamePat.ReadOnly = true;
            // 
            // Props
            // 
            this.Props.DataPropertyName = "Props";
            this.Props.FillWeight = 73.85786F;
            resources.ApplyResources(this.Props, "Props");
            this.Props.Name = "Props";
            this.Props.ReadOnly = true;
            // 
            // tFOLDERBindingSource
            // 
            this.tFOLDERBindingSource.DataMember = "TFOLDER";
            this.tFOLDERBindingSource.DataSource = this.dsAgree;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEditProp
            // 
            resources.ApplyResources(this.btnEditProp, "btnEditProp");
            this.btnEditProp.Name = "btnEditProp";
            this.btnEditProp.UseVisualStyleBackColor = true;
            this.btnEditProp.Click += new System.EventHandler(this.btnEditProp_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnTest);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtFileNameReg);
            this.groupBox2.Controls.Add(this.btnDel);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.btnEditProp);
            this.groupBox2.Controls.Add(this.lblProp);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnRefToFld);
            this.groupBox2.Controls.Add(this.txtToFld);
            this.groupBox2.Controls.Add(this.dgvToFlds);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblProp
            // 
            resources.ApplyResources(this.lblProp, "lblProp");
            this.lblProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProp.Name = "lblProp";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnRefToFld
            // 
            resources.ApplyResources(this.btnRefToFld, "btnRefToFld");
            this.btnRefToFld.Name = "btnRefToFld";
            this.btnRefToFld.UseVisualStyleBackColor = true;
            this.btnRefToFld.Click += new System.EventHandler(this.btnRefToFld_Click);
            // 
            // txtToFld
            // 
            resources.ApplyResources(this.txtToFld, "txtToFld");
            this.txtToFld.Name = "txtToFld";
            this.txtToFld.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id_fld";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // FrmAgreeEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAgreeEdit";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmAgreeEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tFILETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAgree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToFlds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFOLDERBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbDraw;
        private System.Windows.Forms.RadioButton rbAsm;
        private System.Windows.Forms.RadioButton rbPart;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileNameReg;
        private System.Windows.Forms.DataGridView dgvToFlds;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEditProp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblProp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRefToFld;
        private System.Windows.Forms.TextBox txtToFld;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.BindingSource tFILETYPEBindingSource;
        private System.Windows.Forms.BindingSource tFOLDERBindingSource;
        private DsAgree dsAgree;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idfldDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idtypDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn NamePat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Props;
    }
}
