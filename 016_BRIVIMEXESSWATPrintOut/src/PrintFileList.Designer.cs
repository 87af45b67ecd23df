namespace BRIVIMEX.ES.SWAT.PrintOut
{
    partial class PrintFileList
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintFileList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPrintFileList = new System.Windows.Forms.TabControl();
            this.tbpPrint = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPrinterSetting = new System.Windows.Forms.Button();
            this.btnPrinterChoiceCommit = new System.Windows.Forms.Button();
            this.cmbPrinterChoice = new System.Windows.Forms.ComboBox();
            this.lblPrinterSetting = new System.Windows.Forms.Label();
            this.lblPrinterChoice = new System.Windows.Forms.Label();
            this.btnAllCancel = new System.Windows.Forms.Button();
            this.btnAllChoice = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddFile = new System.Windows.Forms.Button();
            this.btnAddFolder = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnListRead = new System.Windows.Forms.Button();
            this.btnListSave = new System.Windows.Forms.Button();
            this.grdFileList = new System.Windows.Forms.DataGridView();
            this.colPrintCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPrintFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintFolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintDrawingSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintPrinter = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPrintPrinterSetting = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colPrintSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbpConvert = new System.Windows.Forms.TabPage();
            this.btnConvertOutput = new System.Windows.Forms.Button();
            this.btnConvertClose = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkNoBody = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chk_Option = new System.Windows.Forms.CheckBox();
            this.btnConvertOutputClear = new System.Windows.Forms.Button();
            this.btnConvertOutputSetting = new System.Windows.Forms.Button();
            this.txtConvertOutputFolderName = new System.Windows.Forms.TextBox();
            this.txtConvertOutputFileName = new System.Windows.Forms.TextBox();
            this.lblConvertOutputFileName = new System.Windows.Forms.Label();
            this.lblConvertOutputFolderName = new System.Windows.Forms.Label();
            this.cmbConvertOutputFormat = new System.Windows.Forms.ComboBox();
            this.lblConvertOutputFormat = new System.Windows.Forms.Label();
            this.cmbConvertOutputFormatVersion = new System.Windows.Forms.ComboBox();
            this.lblConvertOutputFormatVersion = new System.Windows.Forms.Label();
            this.btnConvertOutputFileRefer = new System.Windows.Forms.Button();
            this.btnConvertOutputFolderRefer = new System.Windows.Forms.Button();
            this.btnConvertAllCancel = new System.Windows.Forms.Button();
            this.btnConvertAllChoice = new System.Windows.Forms.Button();
            this.grdConvertFileList = new System.Windows.Forms.DataGridView();
            this.colConvertCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colConvertInputFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertInputFolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertOutputFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colConvertOutputFormatVersion = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colConvertPDFOption = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colConvertOutputFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertOutputFolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertInputFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnConvertAddFolder = new System.Windows.Forms.Button();
            this.btnConvertAddFile = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnConvertListSave = new System.Windows.Forms.Button();
            this.btnConvertListRead = new System.Windows.Forms.Button();
            this.tabPrintFileList.SuspendLayout();
            this.tbpPrint.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFileList)).BeginInit();
            this.tbpConvert.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConvertFileList)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrintFileList
            // 
            resources.ApplyResources(this.tabPrintFileList, "tabPrintFileList");
            this.tabPrintFileList.Controls.Add(this.tbpPrint);
            this.tabPrintFileList.Controls.Add(this.tbpConvert);
            this.tabPrintFileList.Name = "tabPrintFileList";
            this.tabPrintFileList.SelectedIndex = 0;
            // 
            // tbpPrint
            // 
            this.tbpPrint.Controls.Add(this.groupBox3);
            this.tbpPrint.Controls.Add(this.btnAllCancel);
            this.tbpPrint.Controls.Add(this.btnAllChoice);
            this.tbpPrint.Controls.Add(this.groupBox2);
            this.tbpPrint.Controls.Add(this.groupBox1);
            this.tbpPrint.Controls.Add(this.grdFileList);
            this.tbpPrint.Controls.Add(this.btnPrint);
            this.tbpPrint.Controls.Add(this.btnClose);
            resources.ApplyResources(this.tbpPrint, "tbpPrint");
            this.tbpPrint.Name = "tbpPrint";
            this.tbpPrint.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnPrinterSetting);
            this.groupBox3.Controls.Add(this.btnPrinterChoiceCommit);
            this.groupBox3.Controls.Add(this.cmbPrinterChoice);
            this.groupBox3.Controls.Add(this.lblPrinterSetting);
            this.groupBox3.Controls.Add(this.lblPrinterChoice);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnPrinterSetting
            // 
            resources.ApplyResources(this.btnPrinterSetting, "btnPrinterSetting");
            this.btnPrinterSetting.Name = "btnPrinterSetting";
            this.btnPrinterSetting.UseVisualStyleBackColor = true;
            this.btnPrinterSetting.Click += new System.EventHandler(this.btnPrinterSetting_Click);
            // 
            // btnPrinterChoiceCommit
            // 
            resources.ApplyResources(this.btnPrinterChoiceCommit, "btnPrinterChoiceCommit");
            this.btnPrinterChoiceCommit.Name = "btnPrinterChoiceCommit";
            this.btnPrinterChoiceCommit.UseVisualStyleBackColor = true;
            this.btnPrinterChoiceCommit.Click += new System.EventHandler(this.btnPrinterChoiceCommit_Click);
            // 
            // cmbPrinterChoice
            // 
            this.cmbPrinterChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterChoice.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrinterChoice, "cmbPrinterChoice");
            this.cmbPrinterChoice.Name = "cmbPrinterChoice";
            this.cmbPrinterChoice.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterChoice_SelectedIndexChanged);
            // 
            // lblPrinterSetting
            // 
            resources.ApplyResources(this.lblPrinterSetting, "lblPrinterSetting");
            this.lblPrinterSetting.Name = "lblPrinterSetting";
            // 
            // lblPrinterChoice
            // 
            resources.ApplyResources(this.lblPrinterChoice, "lblPrinterChoice");
            this.lblPrinterChoice.Name = "lblPrinterChoice";
            // 
            // btnAllCancel
            // 
            resources.ApplyResources(this.btnAllCancel, "btnAllCancel");
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.UseVisualStyleBackColor = true;
            this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
            // 
            // btnAllChoice
            // 
            resources.ApplyResources(this.btnAllChoice, "btnAllChoice");
            this.btnAllChoice.Name = "btnAllChoice";
            this.btnAllChoice.UseVisualStyleBackColor = true;
            this.btnAllChoice.Click += new System.EventHandler(this.btnAllChoice_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddFile);
            this.groupBox2.Controls.Add(this.btnAddFolder);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnAddFile
            // 
            resources.ApplyResources(this.btnAddFile, "btnAddFile");
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.UseVisualStyleBackColor = true;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // btnAddFolder
            // 
            resources.ApplyResources(this.btnAddFolder, "btnAddFolder");
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.UseVisualStyleBackColor = true;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnListRead);
            this.groupBox1.Controls.Add(this.btnListSave);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnListRead
            // 
            resources.ApplyResources(this.btnListRead, "btnListRead");
            this.btnListRead.Name = "btnListRead";
            this.btnListRead.UseVisualStyleBackColor = true;
            this.btnListRead.Click += new System.EventHandler(this.btnListRead_Click);
            // 
            // btnListSave
            // 
            resources.ApplyResources(this.btnListSave, "btnListSave");
            this.btnListSave.Name = "btnListSave";
            this.btnListSave.UseVisualStyleBackColor = true;
            this.btnListSave.Click += new System.EventHandler(this.btnListSave_Click);
            // 
            // grdFileList
            // 
            this.grdFileList.AllowUserToAddRows = false;
            this.grdFileList.AllowUserToDeleteRows = false;
            this.grdFileList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdFileList, "grdFileList");
            this.grdFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrintCheck,
            this.colPrintFileName,
            this.colPrintFolderPath,
            this.colPrintDrawingSize,
            this.colPrintPrinter,
            this.colPrintPrinterSetting,
            this.colPrintSize,
            this.colPrintResult});
            this.grdFileList.Name = "grdFileList";
            this.grdFileList.RowHeadersVisible = false;
            this.grdFileList.RowTemplate.Height = 21;
            this.grdFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdFileList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFileList_CellClick);
            this.grdFileList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFileList_CellContentClick);
            this.grdFileList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFileList_CellEndEdit);
            this.grdFileList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFileList_CellEnter);
            this.grdFileList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdFileList_EditingControlShowing);
            this.grdFileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdFileList_KeyDown);
            // 
            // colPrintCheck
            // 
            this.colPrintCheck.Frozen = true;
            resources.ApplyResources(this.colPrintCheck, "colPrintCheck");
            this.colPrintCheck.Name = "colPrintCheck";
            this.colPrintCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colPrintFileName
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colPrintFileName.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.colPrintFileName, "colPrintFileName");
            this.colPrintFileName.Name = "colPrintFileName";
            this.colPrintFileName.ReadOnly = true;
            this.colPrintFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintFolderPath
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colPrintFolderPath.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.colPrintFolderPath, "colPrintFolderPath");
            this.colPrintFolderPath.Name = "colPrintFolderPath";
            this.colPrintFolderPath.ReadOnly = true;
            this.colPrintFolderPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintDrawingSize
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrintDrawingSize.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colPrintDrawingSize, "colPrintDrawingSize");
            this.colPrintDrawingSize.Name = "colPrintDrawingSize";
            this.colPrintDrawingSize.ReadOnly = true;
            this.colPrintDrawingSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintPrinter
            // 
            resources.ApplyResources(this.colPrintPrinter, "colPrintPrinter");
            this.colPrintPrinter.Name = "colPrintPrinter";
            // 
            // colPrintPrinterSetting
            // 
            resources.ApplyResources(this.colPrintPrinterSetting, "colPrintPrinterSetting");
            this.colPrintPrinterSetting.Name = "colPrintPrinterSetting";
            this.colPrintPrinterSetting.Text = "指定";
            this.colPrintPrinterSetting.UseColumnTextForButtonValue = true;
            // 
            // colPrintSize
            // 
            this.colPrintSize.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colPrintSize, "colPrintSize");
            this.colPrintSize.Name = "colPrintSize";
            this.colPrintSize.ReadOnly = true;
            this.colPrintSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintResult
            // 
            this.colPrintResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPrintResult.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colPrintResult, "colPrintResult");
            this.colPrintResult.Name = "colPrintResult";
            this.colPrintResult.ReadOnly = true;
            this.colPrintResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrintResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbpConvert
            // 
            this.tbpConvert.Controls.Add(this.btnConvertOutput);
            this.tbpConvert.Controls.Add(this.btnConvertClose);
            this.tbpConvert.Controls.Add(this.groupBox7);
            this.tbpConvert.Controls.Add(this.groupBox6);
            this.tbpConvert.Controls.Add(this.btnConvertAllCancel);
            this.tbpConvert.Controls.Add(this.btnConvertAllChoice);
            this.tbpConvert.Controls.Add(this.grdConvertFileList);
            this.tbpConvert.Controls.Add(this.groupBox5);
            this.tbpConvert.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tbpConvert, "tbpConvert");
            this.tbpConvert.Name = "tbpConvert";
            this.tbpConvert.UseVisualStyleBackColor = true;
            // 
            // btnConvertOutput
            // 
            resources.ApplyResources(this.btnConvertOutput, "btnConvertOutput");
            this.btnConvertOutput.Name = "btnConvertOutput";
            this.btnConvertOutput.UseVisualStyleBackColor = true;
            this.btnConvertOutput.Click += new System.EventHandler(this.btnConvertOutput_Click);
            // 
            // btnConvertClose
            // 
            resources.ApplyResources(this.btnConvertClose, "btnConvertClose");
            this.btnConvertClose.Name = "btnConvertClose";
            this.btnConvertClose.UseVisualStyleBackColor = true;
            this.btnConvertClose.Click += new System.EventHandler(this.btnConvertClose_Click);
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.chkNoBody);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // chkNoBody
            // 
            resources.ApplyResources(this.chkNoBody, "chkNoBody");
            this.chkNoBody.Name = "chkNoBody";
            this.chkNoBody.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.chk_Option);
            this.groupBox6.Controls.Add(this.btnConvertOutputClear);
            this.groupBox6.Controls.Add(this.btnConvertOutputSetting);
            this.groupBox6.Controls.Add(this.txtConvertOutputFolderName);
            this.groupBox6.Controls.Add(this.txtConvertOutputFileName);
            this.groupBox6.Controls.Add(this.lblConvertOutputFileName);
            this.groupBox6.Controls.Add(this.lblConvertOutputFolderName);
            this.groupBox6.Controls.Add(this.cmbConvertOutputFormat);
            this.groupBox6.Controls.Add(this.lblConvertOutputFormat);
            this.groupBox6.Controls.Add(this.cmbConvertOutputFormatVersion);
            this.groupBox6.Controls.Add(this.lblConvertOutputFormatVersion);
            this.groupBox6.Controls.Add(this.btnConvertOutputFileRefer);
            this.groupBox6.Controls.Add(this.btnConvertOutputFolderRefer);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // chk_Option
            // 
            resources.ApplyResources(this.chk_Option, "chk_Option");
            this.chk_Option.Name = "chk_Option";
            this.chk_Option.UseVisualStyleBackColor = true;
            // 
            // btnConvertOutputClear
            // 
            resources.ApplyResources(this.btnConvertOutputClear, "btnConvertOutputClear");
            this.btnConvertOutputClear.Name = "btnConvertOutputClear";
            this.btnConvertOutputClear.UseVisualStyleBackColor = true;
            this.btnConvertOutputClear.Click += new System.EventHandler(this.btnConvertOutputClear_Click);
            // 
            // btnConvertOutputSetting
            // 
            resources.ApplyResources(this.btnConvertOutputSetting, "btnConvertOutputSetting");
            this.btnConvertOutputSetting.Name = "btnConvertOutputSetting";
            this.btnConvertOutputSetting.UseVisualStyleBackColor = true;
            this.btnConvertOutputSetting.Click += new System.EventHandler(this.btnConvertOutputSetting_Click);
            // 
            // txtConvertOutputFolderName
            // 
            resources.ApplyResources(this.txtConvertOutputFolderName, "txtConvertOutputFolderName");
            this.txtConvertOutputFolderName.Name = "txtConvertOutputFolderName";
            // 
            // txtConvertOutputFileName
            // 
            resources.ApplyResources(this.txtConvertOutputFileName, "txtConvertOutputFileName");
            this.txtConvertOutputFileName.Name = "txtConvertOutputFileName";
            // 
            // lblConvertOutputFileName
            // 
            resources.ApplyResources(this.lblConvertOutputFileName, "lblConvertOutputFileName");
            this.lblConvertOutputFileName.Name = "lblConvertOutputFileName";
            // 
            // lblConvertOutputFolderName
            // 
            resources.ApplyResources(this.lblConvertOutputFolderName, "lblConvertOutputFolderName");
            this.lblConvertOutputFolderName.Name = "lblConvertOutputFolderName";
            // 
            // cmbConvertOutputFormat
            // 
            this.cmbConvertOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConvertOutputFormat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbConvertOutputFormat, "cmbConvertOutputFormat");
            this.cmbConvertOutputFormat.Name = "cmbConvertOutputFormat";
            this.cmbConvertOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cmbConvertOutputFormat_SelectedIndexChanged);
            // 
            // lblConvertOutputFormat
            // 
            resources.ApplyResources(this.lblConvertOutputFormat, "lblConvertOutputFormat");
            this.lblConvertOutputFormat.Name = "lblConvertOutputFormat";
            // 
            // cmbConvertOutputFormatVersion
            // 
            this.cmbConvertOutputFormatVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConvertOutputFormatVersion.FormattingEnabled = true;
            resources.ApplyResources(this.cmbConvertOutputFormatVersion, "cmbConvertOutputFormatVersion");
            this.cmbConvertOutputFormatVersion.Name = "cmbConvertOutputFormatVersion";
            // 
            // lblConvertOutputFormatVersion
            // 
            resources.ApplyResources(this.lblConvertOutputFormatVersion, "lblConvertOutputFormatVersion");
            this.lblConvertOutputFormatVersion.Name = "lblConvertOutputFormatVersion";
            // 
            // btnConvertOutputFileRefer
            // 
            resources.ApplyResources(this.btnConvertOutputFileRefer, "btnConvertOutputFileRefer");
            this.btnConvertOutputFileRefer.Name = "btnConvertOutputFileRefer";
            this.btnConvertOutputFileRefer.UseVisualStyleBackColor = true;
            this.btnConvertOutputFileRefer.Click += new System.EventHandler(this.btnConvertOutputFileRefer_Click);
            // 
            // btnConvertOutputFolderRefer
            // 
            resources.ApplyResources(this.btnConvertOutputFolderRefer, "btnConvertOutputFolderRefer");
            this.btnConvertOutputFolderRefer.Name = "btnConvertOutputFolderRefer";
            this.btnConvertOutputFolderRefer.UseVisualStyleBackColor = true;
            this.btnConvertOutputFolderRefer.Click += new System.EventHandler(this.btnConvertOutputFolderRefer_Click);
            // 
            // btnConvertAllCancel
            // 
            resources.ApplyResources(this.btnConvertAllCancel, "btnConvertAllCancel");
            this.btnConvertAllCancel.Name = "btnConvertAllCancel";
            this.btnConvertAllCancel.UseVisualStyleBackColor = true;
            this.btnConvertAllCancel.Click += new System.EventHandler(this.btnConvertAllCancel_Click);
            // 
            // btnConvertAllChoice
            // 
            resources.ApplyResources(this.btnConvertAllChoice, "btnConvertAllChoice");
            this.btnConvertAllChoice.Name = "btnConvertAllChoice";
            this.btnConvertAllChoice.UseVisualStyleBackColor = true;
            this.btnConvertAllChoice.Click += new System.EventHandler(this.btnConvertAllChoice_Click);
            // 
            // grdConvertFileList
            // 
            this.grdConvertFileList.AllowUserToAddRows = false;
            this.grdConvertFileList.AllowUserToDeleteRows = false;
            this.grdConvertFileList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdConvertFileList, "grdConvertFileList");
            this.grdConvertFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdConvertFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConvertCheck,
            this.colConvertInputFileName,
            this.colConvertInputFolderName,
            this.colConvertOutputFormat,
            this.colConvertOutputFormatVersion,
            this.colConvertPDFOption,
            this.colConvertOutputFileName,
            this.colConvertOutputFolderName,
            this.colConvertFileSize,
            this.colConvertResult,
            this.colConvertInputFormat});
            this.grdConvertFileList.Name = "grdConvertFileList";
            this.grdConvertFileList.RowHeadersVisible = false;
            this.grdConvertFileList.RowTemplate.Height = 21;
            this.grdConvertFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdConvertFileList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdConvertFileList_CellClick);
            this.grdConvertFileList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdConvertFileList_CellDoubleClick);
            this.grdConvertFileList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdConvertFileList_CellEndEdit);
            this.grdConvertFileList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdConvertFileList_CellEnter);
            this.grdConvertFileList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdConvertFileList_CellValidated);
            this.grdConvertFileList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdConvertFileList_EditingControlShowing);
            this.grdConvertFileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdConvertFileList_KeyDown);
            // 
            // colConvertCheck
            // 
            this.colConvertCheck.Frozen = true;
            resources.ApplyResources(this.colConvertCheck, "colConvertCheck");
            this.colConvertCheck.Name = "colConvertCheck";
            // 
            // colConvertInputFileName
            // 
            resources.ApplyResources(this.colConvertInputFileName, "colConvertInputFileName");
            this.colConvertInputFileName.Name = "colConvertInputFileName";
            this.colConvertInputFileName.ReadOnly = true;
            this.colConvertInputFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertInputFolderName
            // 
            resources.ApplyResources(this.colConvertInputFolderName, "colConvertInputFolderName");
            this.colConvertInputFolderName.Name = "colConvertInputFolderName";
            this.colConvertInputFolderName.ReadOnly = true;
            this.colConvertInputFolderName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertOutputFormat
            // 
            resources.ApplyResources(this.colConvertOutputFormat, "colConvertOutputFormat");
            this.colConvertOutputFormat.Name = "colConvertOutputFormat";
            // 
            // colConvertOutputFormatVersion
            // 
            resources.ApplyResources(this.colConvertOutputFormatVersion, "colConvertOutputFormatVersion");
            this.colConvertOutputFormatVersion.Name = "colConvertOutputFormatVersion";
            this.colConvertOutputFormatVersion.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colConvertPDFOption
            // 
            resources.ApplyResources(this.colConvertPDFOption, "colConvertPDFOption");
            this.colConvertPDFOption.Name = "colConvertPDFOption";
            this.colConvertPDFOption.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colConvertOutputFileName
            // 
            resources.ApplyResources(this.colConvertOutputFileName, "colConvertOutputFileName");
            this.colConvertOutputFileName.MaxInputLength = 256;
            this.colConvertOutputFileName.Name = "colConvertOutputFileName";
            this.colConvertOutputFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertOutputFolderName
            // 
            resources.ApplyResources(this.colConvertOutputFolderName, "colConvertOutputFolderName");
            this.colConvertOutputFolderName.MaxInputLength = 256;
            this.colConvertOutputFolderName.Name = "colConvertOutputFolderName";
            this.colConvertOutputFolderName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertFileSize
            // 
            resources.ApplyResources(this.colConvertFileSize, "colConvertFileSize");
            this.colConvertFileSize.Name = "colConvertFileSize";
            this.colConvertFileSize.ReadOnly = true;
            this.colConvertFileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertResult
            // 
            resources.ApplyResources(this.colConvertResult, "colConvertResult");
            this.colConvertResult.Name = "colConvertResult";
            this.colConvertResult.ReadOnly = true;
            this.colConvertResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colConvertInputFormat
            // 
            resources.ApplyResources(this.colConvertInputFormat, "colConvertInputFormat");
            this.colConvertInputFormat.Name = "colConvertInputFormat";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnConvertAddFolder);
            this.groupBox5.Controls.Add(this.btnConvertAddFile);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // btnConvertAddFolder
            // 
            resources.ApplyResources(this.btnConvertAddFolder, "btnConvertAddFolder");
            this.btnConvertAddFolder.Name = "btnConvertAddFolder";
            this.btnConvertAddFolder.UseVisualStyleBackColor = true;
            this.btnConvertAddFolder.Click += new System.EventHandler(this.btnConvertAddFolder_Click);
            // 
            // btnConvertAddFile
            // 
            resources.ApplyResources(this.btnConvertAddFile, "btnConvertAddFile");
            this.btnConvertAddFile.Name = "btnConvertAddFile";
            this.btnConvertAddFile.UseVisualStyleBackColor = true;
            this.btnConvertAddFile.Click += new System.EventHandler(this.btnConvertAddFile_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnConvertListSave);
            this.groupBox4.Controls.Add(this.btnConvertListRead);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnConvertListSave
            // 
            resources.ApplyResources(this.btnConvertListSave, "btnConvertListSave");
            this.btnConvertListSave.Name = "btnConvertListSave";
            this.btnConvertListSave.UseVisualStyleBackColor = true;
            this.btnConvertListSave.Click += new System.EventHandler(this.btnConvertListSave_Click);
            // 
            // btnConvertListRead
            // 
            resources.ApplyResources(this.btnConvertListRead, "btnConvertListRead");
            this.btnConvertListRead.Name = "btnConvertListRead";
            this.btnConvertListRead.UseVisualStyleBackColor = true;
            this.btnConvertListRead.Click += new System.EventHandler(this.btnConvertListRead_Click);
            // 
            // PrintFileList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPrintFileList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintFileList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PrintFileList_Load);
            this.tabPrintFileList.ResumeLayout(false);
            this.tbpPrint.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFileList)).EndInit();
            this.tbpConvert.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConvertFileList)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabPrintFileList;
        private System.Windows.Forms.TabPage tbpPrint;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAddFile;
        private System.Windows.Forms.Button btnAddFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnListRead;
        private System.Windows.Forms.Button btnListSave;
        private System.Windows.Forms.DataGridView grdFileList;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabPage tbpConvert;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblPrinterSetting;
        private System.Windows.Forms.Label lblPrinterChoice;
        private System.Windows.Forms.Button btnAllCancel;
        private System.Windows.Forms.Button btnAllChoice;
        private System.Windows.Forms.Button btnPrinterSetting;
        private System.Windows.Forms.Button btnPrinterChoiceCommit;
        private System.Windows.Forms.ComboBox cmbPrinterChoice;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnConvertAddFolder;
        private System.Windows.Forms.Button btnConvertAddFile;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnConvertListSave;
        private System.Windows.Forms.Button btnConvertListRead;
        private System.Windows.Forms.Button btnConvertAllCancel;
        private System.Windows.Forms.Button btnConvertAllChoice;
        private System.Windows.Forms.DataGridView grdConvertFileList;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnConvertOutputFileRefer;
        private System.Windows.Forms.Button btnConvertOutputFolderRefer;
        private System.Windows.Forms.ComboBox cmbConvertOutputFormat;
        private System.Windows.Forms.Label lblConvertOutputFormat;
        private System.Windows.Forms.ComboBox cmbConvertOutputFormatVersion;
        private System.Windows.Forms.Label lblConvertOutputFormatVersion;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkNoBody;
        private System.Windows.Forms.Button btnConvertOutputClear;
        private System.Windows.Forms.Button btnConvertOutputSetting;
        private System.Windows.Forms.TextBox txtConvertOutputFolderName;
        private System.Windows.Forms.TextBox txtConvertOutputFileName;
        private System.Windows.Forms.Label lblConvertOutputFileName;
        private System.Windows.Forms.Label lblConvertOutputFolderName;
        private System.Windows.Forms.Button btnConvertOutput;
        private System.Windows.Forms.Button btnConvertClose;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPrintCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintFolderPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintDrawingSize;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPrintPrinter;
        private System.Windows.Forms.DataGridViewButtonColumn colPrintPrinterSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintResult;
        private System.Windows.Forms.CheckBox chk_Option;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConvertCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertInputFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertInputFolderName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colConvertOutputFormat;
        private System.Windows.Forms.DataGridViewComboBoxColumn colConvertOutputFormatVersion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConvertPDFOption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertOutputFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertOutputFolderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertInputFormat;
    }
}
