using pellenix.centro.core.client.Properties;

namespace pellenix.centro.core.client
    {
    partial class PublishingSettings
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishingSettings));
            this.labelAppID = new System.Windows.Forms.Label();
            this.labelAppSecret = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.appSecretTextBox = new System.Windows.Forms.TextBox();
            this.importParametersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.appIdTextBox = new System.Windows.Forms.MaskedTextBox();
            this.credentialsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelAppName = new System.Windows.Forms.Label();
            this.appNameTextBox = new System.Windows.Forms.TextBox();
            this.chkLogSupport = new System.Windows.Forms.CheckBox();
            this.buttonLogPath = new System.Windows.Forms.Button();
            this.logPathTextBox = new System.Windows.Forms.TextBox();
            this.numMaxTime = new System.Windows.Forms.NumericUpDown();
            this.numMaxMem = new System.Windows.Forms.NumericUpDown();
            this.chkUniqueIndex = new System.Windows.Forms.CheckBox();
            this.chkMaxTime = new System.Windows.Forms.CheckBox();
            this.chkMaxMem = new System.Windows.Forms.CheckBox();
            this.numConcurrent = new System.Windows.Forms.NumericUpDown();
            this.chkConcurrent = new System.Windows.Forms.CheckBox();
            this.pubCorePathLabel = new System.Windows.Forms.Label();
            this.pubCorePathTextBox = new System.Windows.Forms.TextBox();
            this.pubCorePathButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTipSettings = new System.Windows.Forms.ToolTip(this.components);
            this.chkLayerOutput = new System.Windows.Forms.CheckBox();
            this.chkAssemblyOutput = new System.Windows.Forms.CheckBox();
            this.chkMeshOutput = new System.Windows.Forms.CheckBox();
            this.chkPartOutput = new System.Windows.Forms.CheckBox();
            this.numImgY = new System.Windows.Forms.NumericUpDown();
            this.numImgX = new System.Windows.Forms.NumericUpDown();
            this.cbImgOutput = new System.Windows.Forms.ComboBox();
            this.chkImgOutput = new System.Windows.Forms.CheckBox();
            this.chkPmiOutput = new System.Windows.Forms.CheckBox();
            this.chkDestinationDefault = new System.Windows.Forms.CheckBox();
            this.destinationFolderTextBox = new System.Windows.Forms.TextBox();
            this.browseDestinationFolderButton = new System.Windows.Forms.Button();
            this.browseOutputFolderButton = new System.Windows.Forms.Button();
            this.outputFolderTextBox = new System.Windows.Forms.TextBox();
            this.chkOutputDefault = new System.Windows.Forms.CheckBox();
            this.staticImgY = new System.Windows.Forms.Label();
            this.staticImgX = new System.Windows.Forms.Label();
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabParameters = new System.Windows.Forms.TabPage();
            this.tabOutputs = new System.Windows.Forms.TabPage();
            this.groupParameters = new System.Windows.Forms.GroupBox();
            this.tabActions = new System.Windows.Forms.TabPage();
            this.refreshActionButton = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.dataGridActionOptions = new System.Windows.Forms.DataGridView();
            this.displayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.optTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionOptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupActions = new System.Windows.Forms.GroupBox();
            this.dataGridActions = new System.Windows.Forms.DataGridView();
            this.columnIsEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnExecutionTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.execTimeTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AssemblyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabLicense = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.imageTypeHelperBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.actionDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.importParametersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.credentialsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxMem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConcurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgX)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabParameters.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.groupParameters.SuspendLayout();
            this.tabActions.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActionOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionOptionBindingSource)).BeginInit();
            this.groupActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.execTimeTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsBindingSource)).BeginInit();
            this.tabLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTypeHelperBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAppID
            // 
            this.labelAppID.AutoSize = true;
            this.labelAppID.Location = new System.Drawing.Point(18, 27);
            this.labelAppID.Name = "labelAppID";
            this.labelAppID.Size = new System.Drawing.Size(73, 13);
            this.labelAppID.TabIndex = 0;
            this.labelAppID.Text = "Application ID";
            // 
            // labelAppSecret
            // 
            this.labelAppSecret.AutoSize = true;
            this.labelAppSecret.Location = new System.Drawing.Point(18, 104);
            this.labelAppSecret.Name = "labelAppSecret";
            this.labelAppSecret.Size = new System.Drawing.Size(93, 13);
            this.labelAppSecret.TabIndex = 1;
            this.labelAppSecret.Text = "Application Secret";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(265, 378);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 28);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(346, 378);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 28);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // appSecretTextBox
            // 
            this.appSecretTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importParametersBindingSource, "SecretID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.appSecretTextBox.Location = new System.Drawing.Point(121, 101);
            this.appSecretTextBox.Name = "appSecretTextBox";
            this.appSecretTextBox.Size = new System.Drawing.Size(242, 20);
            this.appSecretTextBox.TabIndex = 3;
            this.appSecretTextBox.Tag = "Application Secret";
            this.toolTipSettings.SetToolTip(this.appSecretTextBox, "Please, input secret password of licensed client application\r\nthat applies file f" +
        "or publishing.");
            // 
            // importParametersBindingSource
            // 
            this.importParametersBindingSource.DataSource = typeof(pellenix.centro.core.client.source.common.ImportParameters);
            // 
            // appIdTextBox
            // 
            this.appIdTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.credentialsBindingSource, "AppID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.appIdTextBox.Location = new System.Drawing.Point(121, 24);
            this.appIdTextBox.Mask = "AAAAAAAA-AAAA-AAAA-AAAA-AAAAAAAAAAAA";
            this.appIdTextBox.Name = "appIdTextBox";
            this.appIdTextBox.Size = new System.Drawing.Size(242, 20);
            this.appIdTextBox.TabIndex = 1;
            this.appIdTextBox.Tag = "Application ID";
            this.toolTipSettings.SetToolTip(this.appIdTextBox, "Please, input GUID of licensed client application\r\nthat applies file for publishing" +
        ".\r\n");
            // 
            // credentialsBindingSource
            // 
            this.credentialsBindingSource.DataSource = typeof(pellenix.licensing.Credentials);
            // 
            // labelAppName
            // 
            this.labelAppName.AutoSize = true;
            this.labelAppName.Location = new System.Drawing.Point(18, 65);
            this.labelAppName.Name = "labelAppName";
            this.labelAppName.Size = new System.Drawing.Size(90, 13);
            this.labelAppName.TabIndex = 3;
            this.labelAppName.Text = "Application Name";
            // 
            // appNameTextBox
            // 
            this.appNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.credentialsBindingSource, "AppName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.appNameTextBox.Location = new System.Drawing.Point(121, 62);
            this.appNameTextBox.Name = "appNameTextBox";
            this.appNameTextBox.Size = new System.Drawing.Size(242, 20);
            this.appNameTextBox.TabIndex = 2;
            this.appNameTextBox.Tag = "Application Name";
            this.toolTipSettings.SetToolTip(this.appNameTextBox, "Please, input name of  licensed client application\r\nthat applies file for publish" +
        "ing.");
            // 
            // chkLogSupport
            // 
            this.chkLogSupport.AutoSize = true;
            this.chkLogSupport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "LogSupport", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLogSupport.Location = new System.Drawing.Point(23, 148);
            this.chkLogSupport.Name = "chkLogSupport";
            this.chkLogSupport.Size = new System.Drawing.Size(84, 17);
            this.chkLogSupport.TabIndex = 11;
            this.chkLogSupport.Tag = "Log Support";
            this.chkLogSupport.Text = "Log Support";
            this.toolTipSettings.SetToolTip(this.chkLogSupport, "Check this option to enable generation of  publishing \r\nlog file. Unchek to disabl" +
        "e it.");
            this.chkLogSupport.UseVisualStyleBackColor = true;
            // 
            // buttonLogPath
            // 
            this.buttonLogPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonLogPath.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "LogSupport", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.buttonLogPath.Enabled = false;
            this.buttonLogPath.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonLogPath.FlatAppearance.BorderSize = 0;
            this.buttonLogPath.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonLogPath.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonLogPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLogPath.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonLogPath.Image = Resources.folder_publisher;
            this.buttonLogPath.Location = new System.Drawing.Point(338, 161);
            this.buttonLogPath.Name = "buttonLogPath";
            this.buttonLogPath.Size = new System.Drawing.Size(31, 31);
            this.buttonLogPath.TabIndex = 13;
            this.buttonLogPath.Tag = "Log Path";
            this.toolTipSettings.SetToolTip(this.buttonLogPath, "Click to select file for publishing log.");
            this.buttonLogPath.UseVisualStyleBackColor = true;
            this.buttonLogPath.Click += new System.EventHandler(this.browseLogPathClick);
            // 
            // logPathTextBox
            // 
            this.logPathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importParametersBindingSource, "LogPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.logPathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "LogSupport", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.logPathTextBox.Enabled = false;
            this.logPathTextBox.Location = new System.Drawing.Point(23, 168);
            this.logPathTextBox.Name = "logPathTextBox";
            this.logPathTextBox.Size = new System.Drawing.Size(309, 20);
            this.logPathTextBox.TabIndex = 12;
            this.logPathTextBox.Tag = "Log Path";
            this.toolTipSettings.SetToolTip(this.logPathTextBox, "Please, input file name and path for the publishing log.");
            // 
            // numMaxTime
            // 
            this.numMaxTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importParametersBindingSource, "MaxTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numMaxTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "MaxTimeAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numMaxTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMaxTime.Location = new System.Drawing.Point(194, 252);
            this.numMaxTime.Maximum = new decimal(new int[] {
            -1,
            int.MaxValue,
            0,
            0});
            this.numMaxTime.Name = "numMaxTime";
            this.numMaxTime.Size = new System.Drawing.Size(138, 20);
            this.numMaxTime.TabIndex = 7;
            this.numMaxTime.Tag = "Maximum Allowed Time";
            this.numMaxTime.ThousandsSeparator = true;
            this.toolTipSettings.SetToolTip(this.numMaxTime, "Please, provide a number of seconds which will be allowed for a publishing operati" +
        "on. \r\nIf 0 is entered, then there will be no time limit set on publishing opera" +
        "tions.");
            // 
            // numMaxMem
            // 
            this.numMaxMem.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importParametersBindingSource, "MaxMemory", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numMaxMem.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "MaxMemoryAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numMaxMem.Increment = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numMaxMem.Location = new System.Drawing.Point(194, 220);
            this.numMaxMem.Maximum = new decimal(new int[] {
            -1,
            int.MaxValue,
            0,
            0});
            this.numMaxMem.Name = "numMaxMem";
            this.numMaxMem.Size = new System.Drawing.Size(138, 20);
            this.numMaxMem.TabIndex = 6;
            this.numMaxMem.Tag = "Maximum Memory Usage";
            this.numMaxMem.ThousandsSeparator = true;
            this.toolTipSettings.SetToolTip(this.numMaxMem, resources.GetString("numMaxMem.ToolTip"));
            // 
            // chkUniqueIndex
            // 
            this.chkUniqueIndex.AutoSize = true;
            this.chkUniqueIndex.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "UniqueIndex", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUniqueIndex.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "LogSupport", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUniqueIndex.Location = new System.Drawing.Point(221, 148);
            this.chkUniqueIndex.Name = "chkUniqueIndex";
            this.chkUniqueIndex.Size = new System.Drawing.Size(111, 17);
            this.chkUniqueIndex.TabIndex = 40;
            this.chkUniqueIndex.Tag = "Add Unique Index";
            this.chkUniqueIndex.Text = "Add Unique Index";
            this.toolTipSettings.SetToolTip(this.chkUniqueIndex, "Check this option to add a unique index to the\r\nname of generated log file on pub" +
        "lishing.");
            this.chkUniqueIndex.UseVisualStyleBackColor = true;
            // 
            // chkMaxTime
            // 
            this.chkMaxTime.AutoSize = true;
            this.chkMaxTime.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "MaxTimeAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMaxTime.Location = new System.Drawing.Point(23, 253);
            this.chkMaxTime.Name = "chkMaxTime";
            this.chkMaxTime.Size = new System.Drawing.Size(159, 17);
            this.chkMaxTime.TabIndex = 33;
            this.chkMaxTime.Tag = "Maximum Allowed Time";
            this.chkMaxTime.Text = "Maximum Allowed Time, sec";
            this.toolTipSettings.SetToolTip(this.chkMaxTime, "Check this option to enable time limitation and provide a value of how \r\nlong PubC" +
        "ore should devote to publishing file (in seconds)");
            this.chkMaxTime.UseVisualStyleBackColor = true;
            // 
            // chkMaxMem
            // 
            this.chkMaxMem.AutoSize = true;
            this.chkMaxMem.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "MaxMemoryAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMaxMem.Location = new System.Drawing.Point(23, 221);
            this.chkMaxMem.Name = "chkMaxMem";
            this.chkMaxMem.Size = new System.Drawing.Size(165, 17);
            this.chkMaxMem.TabIndex = 32;
            this.chkMaxMem.Tag = "Maximum Memory Usage";
            this.chkMaxMem.Text = "Maximum Memory Usage, Mb";
            this.toolTipSettings.SetToolTip(this.chkMaxMem, "Check this option to enable memory limitation and provide a value of how \r\nmuch me" +
        "mory it is allowed to devote for publishing (in megabytes).");
            this.chkMaxMem.UseVisualStyleBackColor = true;
            // 
            // numConcurrent
            // 
            this.numConcurrent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importParametersBindingSource, "ConcurrentValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numConcurrent.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "ConcurrentAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numConcurrent.Location = new System.Drawing.Point(194, 282);
            this.numConcurrent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConcurrent.Name = "numConcurrent";
            this.numConcurrent.Size = new System.Drawing.Size(138, 20);
            this.numConcurrent.TabIndex = 15;
            this.numConcurrent.Tag = "Concurrent Publishing Support";
            this.toolTipSettings.SetToolTip(this.numConcurrent, "Please, input number of files that will be published simultaneously. \r\nNote: It is" +
        " recommended do not set this number higher than \r\nthe number of CPUs available o" +
        "n your system.");
            this.numConcurrent.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkConcurrent
            // 
            this.chkConcurrent.AutoSize = true;
            this.chkConcurrent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "ConcurrentAllow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkConcurrent.Location = new System.Drawing.Point(23, 283);
            this.chkConcurrent.Name = "chkConcurrent";
            this.chkConcurrent.Size = new System.Drawing.Size(169, 17);
            this.chkConcurrent.TabIndex = 14;
            this.chkConcurrent.Tag = "Concurrent Publishing Support";
            this.chkConcurrent.Text = "Concurrent Publishing Support";
            this.toolTipSettings.SetToolTip(this.chkConcurrent, "Check this option to enable concurrent publishing. ");
            this.chkConcurrent.UseVisualStyleBackColor = true;
            // 
            // pubCorePathLabel
            // 
            this.pubCorePathLabel.AutoSize = true;
            this.pubCorePathLabel.Location = new System.Drawing.Point(19, 19);
            this.pubCorePathLabel.Name = "pubCorePathLabel";
            this.pubCorePathLabel.Size = new System.Drawing.Size(73, 13);
            this.pubCorePathLabel.TabIndex = 31;
            this.pubCorePathLabel.Text = "PubCore Path";
            // 
            // pubCorePathTextBox
            // 
            this.pubCorePathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importParametersBindingSource, "PubCorePath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pubCorePathTextBox.Location = new System.Drawing.Point(22, 35);
            this.pubCorePathTextBox.Name = "pubCorePathTextBox";
            this.pubCorePathTextBox.Size = new System.Drawing.Size(310, 20);
            this.pubCorePathTextBox.TabIndex = 4;
            this.pubCorePathTextBox.Tag = "PubCore Path";
            this.toolTipSettings.SetToolTip(this.pubCorePathTextBox, "Please, input path to the PubCore executable.");
            // 
            // pubCorePathButton
            // 
            this.pubCorePathButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pubCorePathButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.pubCorePathButton.FlatAppearance.BorderSize = 0;
            this.pubCorePathButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.pubCorePathButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.pubCorePathButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pubCorePathButton.ForeColor = System.Drawing.SystemColors.Control;
            this.pubCorePathButton.Image = Resources.folder_publisher;
            this.pubCorePathButton.Location = new System.Drawing.Point(338, 28);
            this.pubCorePathButton.Name = "pubCorePathButton";
            this.pubCorePathButton.Size = new System.Drawing.Size(31, 31);
            this.pubCorePathButton.TabIndex = 5;
            this.pubCorePathButton.Tag = "PubCore Path";
            this.toolTipSettings.SetToolTip(this.pubCorePathButton, "Click to select path to the PubCore executable.");
            this.pubCorePathButton.UseVisualStyleBackColor = true;
            this.pubCorePathButton.Click += new System.EventHandler(this.browsePubCorePathButtonClick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // toolTipSettings
            // 
            this.toolTipSettings.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipSettings.ToolTipTitle = "Publishing Settings";
            this.toolTipSettings.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipSettings_Popup);
            // 
            // chkLayerOutput
            // 
            this.chkLayerOutput.AutoSize = true;
            this.chkLayerOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "LayerOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLayerOutput.Location = new System.Drawing.Point(173, 244);
            this.chkLayerOutput.Name = "chkLayerOutput";
            this.chkLayerOutput.Size = new System.Drawing.Size(57, 17);
            this.chkLayerOutput.TabIndex = 52;
            this.chkLayerOutput.Tag = "Produce Output Layers";
            this.chkLayerOutput.Text = "Layers";
            this.toolTipSettings.SetToolTip(this.chkLayerOutput, "Check this option to produce layers XML for each published file.");
            this.chkLayerOutput.UseVisualStyleBackColor = true;
            // 
            // chkAssemblyOutput
            // 
            this.chkAssemblyOutput.AutoSize = true;
            this.chkAssemblyOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "AssemblyOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAssemblyOutput.Location = new System.Drawing.Point(24, 277);
            this.chkAssemblyOutput.Name = "chkAssemblyOutput";
            this.chkAssemblyOutput.Size = new System.Drawing.Size(70, 17);
            this.chkAssemblyOutput.TabIndex = 51;
            this.chkAssemblyOutput.Tag = "Produce Output Assembly";
            this.chkAssemblyOutput.Text = "Assembly";
            this.toolTipSettings.SetToolTip(this.chkAssemblyOutput, "Check this option to produce an assembly tree XML for each published file.");
            this.chkAssemblyOutput.UseVisualStyleBackColor = true;
            // 
            // chkMeshOutput
            // 
            this.chkMeshOutput.AutoSize = true;
            this.chkMeshOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "MeshOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMeshOutput.Location = new System.Drawing.Point(304, 244);
            this.chkMeshOutput.Name = "chkMeshOutput";
            this.chkMeshOutput.Size = new System.Drawing.Size(52, 17);
            this.chkMeshOutput.TabIndex = 54;
            this.chkMeshOutput.Tag = "Produce Output Mesh";
            this.chkMeshOutput.Text = "Mesh";
            this.toolTipSettings.SetToolTip(this.chkMeshOutput, "Check this option to produce a triangle mesh file for each published file.");
            this.chkMeshOutput.UseVisualStyleBackColor = true;
            // 
            // chkPartOutput
            // 
            this.chkPartOutput.AutoSize = true;
            this.chkPartOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "PartListOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkPartOutput.Location = new System.Drawing.Point(24, 244);
            this.chkPartOutput.Name = "chkPartOutput";
            this.chkPartOutput.Size = new System.Drawing.Size(64, 17);
            this.chkPartOutput.TabIndex = 50;
            this.chkPartOutput.Tag = "Produce Output Part List";
            this.chkPartOutput.Text = "Part List";
            this.toolTipSettings.SetToolTip(this.chkPartOutput, "Check this option to produce a part list XML for each published file.");
            this.chkPartOutput.UseVisualStyleBackColor = true;
            // 
            // numImgY
            // 
            this.numImgY.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importParametersBindingSource, "ImageY", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numImgY.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "ImageOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numImgY.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numImgY.Location = new System.Drawing.Point(181, 71);
            this.numImgY.Maximum = new decimal(new int[] {
            -1,
            int.MaxValue,
            0,
            0});
            this.numImgY.Name = "numImgY";
            this.numImgY.Size = new System.Drawing.Size(138, 20);
            this.numImgY.TabIndex = 47;
            this.numImgY.Tag = "Output Image Height";
            this.numImgY.ThousandsSeparator = true;
            this.toolTipSettings.SetToolTip(this.numImgY, "Please, input height of image to generate (in pixels).");
            // 
            // numImgX
            // 
            this.numImgX.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importParametersBindingSource, "ImageX", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numImgX.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "ImageOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numImgX.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numImgX.Location = new System.Drawing.Point(181, 45);
            this.numImgX.Maximum = new decimal(new int[] {
            -1,
            int.MaxValue,
            0,
            0});
            this.numImgX.Name = "numImgX";
            this.numImgX.Size = new System.Drawing.Size(138, 20);
            this.numImgX.TabIndex = 46;
            this.numImgX.Tag = "Output Image Width";
            this.numImgX.ThousandsSeparator = true;
            this.toolTipSettings.SetToolTip(this.numImgX, "Please, input width of image to generate (in pixels).");
            // 
            // cbImgOutput
            // 
            this.cbImgOutput.DropDownHeight = 200;
            this.cbImgOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgOutput.FormattingEnabled = true;
            this.cbImgOutput.IntegralHeight = false;
            this.cbImgOutput.Location = new System.Drawing.Point(105, 17);
            this.cbImgOutput.Name = "cbImgOutput";
            this.cbImgOutput.Size = new System.Drawing.Size(217, 21);
            this.cbImgOutput.TabIndex = 45;
            this.cbImgOutput.Tag = "Output Image Type";
            this.toolTipSettings.SetToolTip(this.cbImgOutput, "Please, select required type of output image.");
            // 
            // chkImgOutput
            // 
            this.chkImgOutput.AutoSize = true;
            this.chkImgOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "ImageOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkImgOutput.Location = new System.Drawing.Point(11, 19);
            this.chkImgOutput.Name = "chkImgOutput";
            this.chkImgOutput.Size = new System.Drawing.Size(55, 17);
            this.chkImgOutput.TabIndex = 44;
            this.chkImgOutput.Tag = "Produce Output Image";
            this.chkImgOutput.Text = "Image";
            this.toolTipSettings.SetToolTip(this.chkImgOutput, "Check this option to produce a thumbnail image for each published file.");
            this.chkImgOutput.UseVisualStyleBackColor = true;
            // 
            // chkPmiOutput
            // 
            this.chkPmiOutput.AutoSize = true;
            this.chkPmiOutput.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "PmiOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkPmiOutput.Location = new System.Drawing.Point(173, 277);
            this.chkPmiOutput.Name = "chkPmiOutput";
            this.chkPmiOutput.Size = new System.Drawing.Size(45, 17);
            this.chkPmiOutput.TabIndex = 53;
            this.chkPmiOutput.Tag = "Produce Output PMI";
            this.chkPmiOutput.Text = "PMI";
            this.toolTipSettings.SetToolTip(this.chkPmiOutput, "Check this option to produce a PMI XML for each published file.");
            this.chkPmiOutput.UseVisualStyleBackColor = true;
            // 
            // chkDestinationDefault
            // 
            this.chkDestinationDefault.AutoSize = true;
            this.chkDestinationDefault.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "DefaultDestination", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkDestinationDefault.Location = new System.Drawing.Point(23, 79);
            this.chkDestinationDefault.Name = "chkDestinationDefault";
            this.chkDestinationDefault.Size = new System.Drawing.Size(170, 17);
            this.chkDestinationDefault.TabIndex = 8;
            this.chkDestinationDefault.Tag = "Use Default Destination Folder";
            this.chkDestinationDefault.Text = "Use Default Destination Folder";
            this.toolTipSettings.SetToolTip(this.chkDestinationDefault, "Uncheck this option and select a custom folder \r\nfor the published files. Check t" +
        "his option to place\r\nthe published files into the folder with original \r\nfiles (d" +
        "efault output folder).");
            this.chkDestinationDefault.UseVisualStyleBackColor = true;
            this.chkDestinationDefault.CheckedChanged += new System.EventHandler(this.chkDestinationDefault_CheckedChanged);
            // 
            // destinationFolderTextBox
            // 
            this.destinationFolderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importParametersBindingSource, "DestinationPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.destinationFolderTextBox.Location = new System.Drawing.Point(22, 99);
            this.destinationFolderTextBox.Name = "destinationFolderTextBox";
            this.destinationFolderTextBox.Size = new System.Drawing.Size(310, 20);
            this.destinationFolderTextBox.TabIndex = 9;
            this.destinationFolderTextBox.Tag = "Output Folder";
            this.toolTipSettings.SetToolTip(this.destinationFolderTextBox, "Please, input path to the folder for the published files.");
            // 
            // browseDestinationFolderButton
            // 
            this.browseDestinationFolderButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.browseDestinationFolderButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.browseDestinationFolderButton.FlatAppearance.BorderSize = 0;
            this.browseDestinationFolderButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.browseDestinationFolderButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.browseDestinationFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browseDestinationFolderButton.ForeColor = System.Drawing.SystemColors.Control;
            this.browseDestinationFolderButton.Image = Resources.folder_publisher;
            this.browseDestinationFolderButton.Location = new System.Drawing.Point(338, 92);
            this.browseDestinationFolderButton.Name = "browseDestinationFolderButton";
            this.browseDestinationFolderButton.Size = new System.Drawing.Size(31, 31);
            this.browseDestinationFolderButton.TabIndex = 10;
            this.browseDestinationFolderButton.Tag = "Output Folder";
            this.toolTipSettings.SetToolTip(this.browseDestinationFolderButton, "Click to select folder for the published files.");
            this.browseDestinationFolderButton.UseVisualStyleBackColor = true;
            this.browseDestinationFolderButton.Click += new System.EventHandler(this.browseDestinationFolderButtonClick);
            // 
            // browseOutputFolderButton
            // 
            this.browseOutputFolderButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.browseOutputFolderButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.browseOutputFolderButton.FlatAppearance.BorderSize = 0;
            this.browseOutputFolderButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.browseOutputFolderButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.browseOutputFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browseOutputFolderButton.ForeColor = System.Drawing.SystemColors.Control;
            this.browseOutputFolderButton.Image = Resources.folder_publisher;
            this.browseOutputFolderButton.Location = new System.Drawing.Point(342, 31);
            this.browseOutputFolderButton.Name = "browseOutputFolderButton";
            this.browseOutputFolderButton.Size = new System.Drawing.Size(31, 31);
            this.browseOutputFolderButton.TabIndex = 58;
            this.browseOutputFolderButton.Tag = "Output Folder";
            this.toolTipSettings.SetToolTip(this.browseOutputFolderButton, "Click to select folder for the published files.");
            this.browseOutputFolderButton.UseVisualStyleBackColor = true;
            this.browseOutputFolderButton.Click += new System.EventHandler(this.browseOutputFolderButton_Click);
            // 
            // outputFolderTextBox
            // 
            this.outputFolderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importParametersBindingSource, "OutputPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.outputFolderTextBox.Location = new System.Drawing.Point(18, 37);
            this.outputFolderTextBox.Name = "outputFolderTextBox";
            this.outputFolderTextBox.Size = new System.Drawing.Size(321, 20);
            this.outputFolderTextBox.TabIndex = 57;
            this.outputFolderTextBox.Tag = "Output Folder";
            this.toolTipSettings.SetToolTip(this.outputFolderTextBox, "Please, input path to the folder for the generated outputs files.");
            // 
            // chkOutputDefault
            // 
            this.chkOutputDefault.AutoSize = true;
            this.chkOutputDefault.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importParametersBindingSource, "DefaultOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkOutputDefault.Location = new System.Drawing.Point(19, 17);
            this.chkOutputDefault.Name = "chkOutputDefault";
            this.chkOutputDefault.Size = new System.Drawing.Size(149, 17);
            this.chkOutputDefault.TabIndex = 56;
            this.chkOutputDefault.Tag = "Use Default Output Folder";
            this.chkOutputDefault.Text = "Use Default Output Folder";
            this.toolTipSettings.SetToolTip(this.chkOutputDefault, "Uncheck this option and select a custom folder \r\nfor the published files. Check t" +
        "his option to place\r\nthe published files into the folder with original \r\nfiles (d" +
        "efault output folder).");
            this.chkOutputDefault.UseVisualStyleBackColor = true;
            this.chkOutputDefault.CheckedChanged += new System.EventHandler(this.chkOutputDefault_CheckedChanged);
            // 
            // staticImgY
            // 
            this.staticImgY.AutoSize = true;
            this.staticImgY.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "ImageOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.staticImgY.Location = new System.Drawing.Point(102, 73);
            this.staticImgY.Name = "staticImgY";
            this.staticImgY.Size = new System.Drawing.Size(70, 13);
            this.staticImgY.TabIndex = 49;
            this.staticImgY.Text = "Height, pixels";
            // 
            // staticImgX
            // 
            this.staticImgX.AutoSize = true;
            this.staticImgX.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.importParametersBindingSource, "ImageOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.staticImgX.Location = new System.Drawing.Point(102, 47);
            this.staticImgX.Name = "staticImgX";
            this.staticImgX.Size = new System.Drawing.Size(67, 13);
            this.staticImgX.TabIndex = 48;
            this.staticImgX.Text = "Width, pixels";
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Controls.Add(this.tabParameters);
            this.tabSettings.Controls.Add(this.tabOutputs);
            this.tabSettings.Controls.Add(this.tabActions);
            this.tabSettings.Controls.Add(this.tabLicense);
            this.tabSettings.HotTrack = true;
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(406, 360);
            this.tabSettings.TabIndex = 1;
            // 
            // tabParameters
            // 
            this.tabParameters.BackColor = System.Drawing.Color.Transparent;
            this.tabParameters.Controls.Add(this.chkUniqueIndex);
            this.tabParameters.Controls.Add(this.chkMaxTime);
            this.tabParameters.Controls.Add(this.browseDestinationFolderButton);
            this.tabParameters.Controls.Add(this.numMaxMem);
            this.tabParameters.Controls.Add(this.destinationFolderTextBox);
            this.tabParameters.Controls.Add(this.chkMaxMem);
            this.tabParameters.Controls.Add(this.chkDestinationDefault);
            this.tabParameters.Controls.Add(this.numMaxTime);
            this.tabParameters.Controls.Add(this.numConcurrent);
            this.tabParameters.Controls.Add(this.logPathTextBox);
            this.tabParameters.Controls.Add(this.chkConcurrent);
            this.tabParameters.Controls.Add(this.buttonLogPath);
            this.tabParameters.Controls.Add(this.pubCorePathLabel);
            this.tabParameters.Controls.Add(this.chkLogSupport);
            this.tabParameters.Controls.Add(this.pubCorePathTextBox);
            this.tabParameters.Controls.Add(this.pubCorePathButton);
            this.tabParameters.Location = new System.Drawing.Point(4, 22);
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabParameters.Size = new System.Drawing.Size(398, 334);
            this.tabParameters.TabIndex = 2;
            this.tabParameters.Text = "Parameters";
            this.tabParameters.UseVisualStyleBackColor = true;
            // 
            // tabOutputs
            // 
            this.tabOutputs.Controls.Add(this.browseOutputFolderButton);
            this.tabOutputs.Controls.Add(this.outputFolderTextBox);
            this.tabOutputs.Controls.Add(this.chkOutputDefault);
            this.tabOutputs.Controls.Add(this.groupParameters);
            this.tabOutputs.Controls.Add(this.chkPmiOutput);
            this.tabOutputs.Controls.Add(this.chkLayerOutput);
            this.tabOutputs.Controls.Add(this.chkAssemblyOutput);
            this.tabOutputs.Controls.Add(this.chkMeshOutput);
            this.tabOutputs.Controls.Add(this.chkPartOutput);
            this.tabOutputs.Location = new System.Drawing.Point(4, 22);
            this.tabOutputs.Name = "tabOutputs";
            this.tabOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputs.Size = new System.Drawing.Size(398, 334);
            this.tabOutputs.TabIndex = 1;
            this.tabOutputs.Text = "Outputs";
            this.tabOutputs.UseVisualStyleBackColor = true;
            // 
            // groupParameters
            // 
            this.groupParameters.Controls.Add(this.cbImgOutput);
            this.groupParameters.Controls.Add(this.staticImgY);
            this.groupParameters.Controls.Add(this.staticImgX);
            this.groupParameters.Controls.Add(this.numImgY);
            this.groupParameters.Controls.Add(this.chkImgOutput);
            this.groupParameters.Controls.Add(this.numImgX);
            this.groupParameters.Location = new System.Drawing.Point(17, 92);
            this.groupParameters.Name = "groupParameters";
            this.groupParameters.Size = new System.Drawing.Size(339, 103);
            this.groupParameters.TabIndex = 55;
            this.groupParameters.TabStop = false;
            // 
            // tabActions
            // 
            this.tabActions.Controls.Add(this.refreshActionButton);
            this.tabActions.Controls.Add(this.groupBoxOptions);
            this.tabActions.Controls.Add(this.groupActions);
            this.tabActions.Location = new System.Drawing.Point(4, 22);
            this.tabActions.Name = "tabActions";
            this.tabActions.Padding = new System.Windows.Forms.Padding(3);
            this.tabActions.Size = new System.Drawing.Size(398, 334);
            this.tabActions.TabIndex = 2;
            this.tabActions.Text = "Actions";
            this.tabActions.UseVisualStyleBackColor = true;
            // 
            // refreshActionButton
            // 
            this.refreshActionButton.Location = new System.Drawing.Point(7, 308);
            this.refreshActionButton.Name = "refreshActionButton";
            this.refreshActionButton.Size = new System.Drawing.Size(75, 23);
            this.refreshActionButton.TabIndex = 2;
            this.refreshActionButton.Text = "Refresh";
            this.refreshActionButton.UseVisualStyleBackColor = true;
            this.refreshActionButton.Click += new System.EventHandler(this.refreshActionButton_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOptions.Controls.Add(this.dataGridActionOptions);
            this.groupBoxOptions.Location = new System.Drawing.Point(7, 161);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxOptions.Size = new System.Drawing.Size(385, 144);
            this.groupBoxOptions.TabIndex = 3;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // dataGridActionOptions
            // 
            this.dataGridActionOptions.AllowUserToAddRows = false;
            this.dataGridActionOptions.AllowUserToDeleteRows = false;
            this.dataGridActionOptions.AllowUserToResizeRows = false;
            this.dataGridActionOptions.AutoGenerateColumns = false;
            this.dataGridActionOptions.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridActionOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridActionOptions.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridActionOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridActionOptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayNameDataGridViewTextBoxColumn,
            this.optTypeDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
            this.dataGridActionOptions.DataSource = this.actionOptionBindingSource;
            this.dataGridActionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridActionOptions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridActionOptions.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridActionOptions.Location = new System.Drawing.Point(5, 18);
            this.dataGridActionOptions.Margin = new System.Windows.Forms.Padding(5);
            this.dataGridActionOptions.MultiSelect = false;
            this.dataGridActionOptions.Name = "dataGridActionOptions";
            this.dataGridActionOptions.RowHeadersVisible = false;
            this.dataGridActionOptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridActionOptions.Size = new System.Drawing.Size(375, 121);
            this.dataGridActionOptions.TabIndex = 0;
            this.dataGridActionOptions.SelectionChanged += new System.EventHandler(this.dataGridActionOptions_SelectionChanged);
            // 
            // displayNameDataGridViewTextBoxColumn
            // 
            this.displayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
            this.displayNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.displayNameDataGridViewTextBoxColumn.Name = "displayNameDataGridViewTextBoxColumn";
            this.displayNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // optTypeDataGridViewTextBoxColumn
            // 
            this.optTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.optTypeDataGridViewTextBoxColumn.DataPropertyName = "OptType";
            this.optTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.optTypeDataGridViewTextBoxColumn.Name = "optTypeDataGridViewTextBoxColumn";
            this.optTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.optTypeDataGridViewTextBoxColumn.Width = 56;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "Value";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            // 
            // actionOptionBindingSource
            // 
            this.actionOptionBindingSource.DataSource = typeof(pellenix.centro.core.client.source.common.ActionOption);
            // 
            // groupActions
            // 
            this.groupActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupActions.Controls.Add(this.dataGridActions);
            this.groupActions.Location = new System.Drawing.Point(7, 7);
            this.groupActions.Name = "groupActions";
            this.groupActions.Padding = new System.Windows.Forms.Padding(5);
            this.groupActions.Size = new System.Drawing.Size(385, 148);
            this.groupActions.TabIndex = 2;
            this.groupActions.TabStop = false;
            this.groupActions.Text = "Actions";
            // 
            // dataGridActions
            // 
            this.dataGridActions.AllowUserToAddRows = false;
            this.dataGridActions.AllowUserToDeleteRows = false;
            this.dataGridActions.AllowUserToResizeRows = false;
            this.dataGridActions.AutoGenerateColumns = false;
            this.dataGridActions.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridActions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridActions.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridActions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIsEnabled,
            this.columnDisplayName,
            this.columnExecutionTime,
            this.AssemblyName});
            this.dataGridActions.DataSource = this.actionDataBindingSource;
            this.dataGridActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridActions.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridActions.Location = new System.Drawing.Point(5, 18);
            this.dataGridActions.MultiSelect = false;
            this.dataGridActions.Name = "dataGridActions";
            this.dataGridActions.RowHeadersVisible = false;
            this.dataGridActions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridActions.Size = new System.Drawing.Size(375, 125);
            this.dataGridActions.TabIndex = 1;
            this.dataGridActions.SelectionChanged += new System.EventHandler(this.dataGridActions_SelectionChanged);
            // 
            // columnIsEnabled
            // 
            this.columnIsEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.columnIsEnabled.DataPropertyName = "IsEnabled";
            this.columnIsEnabled.HeaderText = "On/Off";
            this.columnIsEnabled.Name = "columnIsEnabled";
            this.columnIsEnabled.Width = 46;
            // 
            // columnDisplayName
            // 
            this.columnDisplayName.DataPropertyName = "ActionDisplayName";
            this.columnDisplayName.HeaderText = "Name";
            this.columnDisplayName.Name = "columnDisplayName";
            this.columnDisplayName.ReadOnly = true;
            // 
            // columnExecutionTime
            // 
            this.columnExecutionTime.DataPropertyName = "ExecutionTime";
            this.columnExecutionTime.DataSource = this.execTimeTypeBindingSource;
            this.columnExecutionTime.DisplayMember = "Label";
            this.columnExecutionTime.HeaderText = "ExecutionTime";
            this.columnExecutionTime.Name = "columnExecutionTime";
            this.columnExecutionTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnExecutionTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnExecutionTime.ValueMember = "ExecTimeTypeCode";
            // 
            // execTimeTypeBindingSource
            // 
            this.execTimeTypeBindingSource.DataSource = typeof(pellenix.centro.core.client.source.common.ExecTimeTypeHelper);
            // 
            // AssemblyName
            // 
            this.AssemblyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AssemblyName.DataPropertyName = "AssemblyPath";
            this.AssemblyName.HeaderText = "Path";
            this.AssemblyName.Name = "AssemblyName";
            this.AssemblyName.ReadOnly = true;
            // 
            // actionsBindingSource
            // 
            this.actionsBindingSource.DataMember = "Actions";
            this.actionsBindingSource.DataSource = this.importParametersBindingSource;
            // 
            // tabLicense
            // 
            this.tabLicense.Controls.Add(this.appIdTextBox);
            this.tabLicense.Controls.Add(this.appSecretTextBox);
            this.tabLicense.Controls.Add(this.labelAppName);
            this.tabLicense.Controls.Add(this.labelAppSecret);
            this.tabLicense.Controls.Add(this.appNameTextBox);
            this.tabLicense.Controls.Add(this.labelAppID);
            this.tabLicense.Location = new System.Drawing.Point(4, 22);
            this.tabLicense.Name = "tabLicense";
            this.tabLicense.Padding = new System.Windows.Forms.Padding(3);
            this.tabLicense.Size = new System.Drawing.Size(398, 334);
            this.tabLicense.TabIndex = 3;
            this.tabLicense.Text = "License";
            this.tabLicense.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(200, 100);
            this.tabPage1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(200, 100);
            this.tabPage2.TabIndex = 0;
            // 
            // imageTypeHelperBindingSource
            // 
            this.imageTypeHelperBindingSource.DataSource = typeof(pellenix.centro.core.client.source.common.ImageTypeHelper);
            // 
            // actionDataBindingSource
            // 
            this.actionDataBindingSource.DataSource = typeof(pellenix.centro.core.client.source.common.ActionData);
            // 
            // PublishingSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(433, 418);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublishingSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Publish Settings";
            ((System.ComponentModel.ISupportInitialize)(this.importParametersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.credentialsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxMem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConcurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgX)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.tabParameters.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tabOutputs.PerformLayout();
            this.groupParameters.ResumeLayout(false);
            this.groupParameters.PerformLayout();
            this.tabActions.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActionOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionOptionBindingSource)).EndInit();
            this.groupActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.execTimeTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsBindingSource)).EndInit();
            this.tabLicense.ResumeLayout(false);
            this.tabLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTypeHelperBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelAppID;
        private System.Windows.Forms.Label labelAppSecret;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox appSecretTextBox;
        private System.Windows.Forms.CheckBox chkLogSupport;
        private System.Windows.Forms.Button buttonLogPath;
        private System.Windows.Forms.TextBox logPathTextBox;
        private System.Windows.Forms.NumericUpDown numMaxTime;
        private System.Windows.Forms.NumericUpDown numMaxMem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label pubCorePathLabel;
        private System.Windows.Forms.TextBox pubCorePathTextBox;
        private System.Windows.Forms.Button pubCorePathButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label labelAppName;
        private System.Windows.Forms.TextBox appNameTextBox;
        private System.Windows.Forms.MaskedTextBox appIdTextBox;
        private System.Windows.Forms.CheckBox chkConcurrent;
        private System.Windows.Forms.NumericUpDown numConcurrent;
        private System.Windows.Forms.CheckBox chkMaxTime;
        private System.Windows.Forms.CheckBox chkMaxMem;
        private System.Windows.Forms.CheckBox chkUniqueIndex;
        private System.Windows.Forms.ToolTip toolTipSettings;
        private System.Windows.Forms.CheckBox chkPmiOutput;
        private System.Windows.Forms.CheckBox chkLayerOutput;
        private System.Windows.Forms.CheckBox chkAssemblyOutput;
        private System.Windows.Forms.CheckBox chkMeshOutput;
        private System.Windows.Forms.CheckBox chkPartOutput;
        private System.Windows.Forms.Label staticImgY;
        private System.Windows.Forms.Label staticImgX;
        private System.Windows.Forms.NumericUpDown numImgY;
        private System.Windows.Forms.NumericUpDown numImgX;
        private System.Windows.Forms.ComboBox cbImgOutput;
        private System.Windows.Forms.CheckBox chkImgOutput;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabParameters;
        private System.Windows.Forms.TabPage tabOutputs;
        private System.Windows.Forms.TabPage tabActions;
        private System.Windows.Forms.TabPage tabLicense;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupParameters;
        private System.Windows.Forms.Button browseDestinationFolderButton;
        private System.Windows.Forms.TextBox destinationFolderTextBox;
        private System.Windows.Forms.CheckBox chkDestinationDefault;
        private System.Windows.Forms.DataGridView dataGridActionOptions;
        private System.Windows.Forms.BindingSource actionOptionBindingSource;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.GroupBox groupActions;
        private System.Windows.Forms.DataGridView dataGridActions;
        private System.Windows.Forms.BindingSource actionDataBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn optTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource importParametersBindingSource;
        private System.Windows.Forms.BindingSource execTimeTypeBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnIsEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDisplayName;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnExecutionTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssemblyName;
        private System.Windows.Forms.Button browseOutputFolderButton;
        private System.Windows.Forms.TextBox outputFolderTextBox;
        private System.Windows.Forms.CheckBox chkOutputDefault;
        private System.Windows.Forms.BindingSource imageTypeHelperBindingSource;
        private System.Windows.Forms.BindingSource actionsBindingSource;
        private System.Windows.Forms.BindingSource credentialsBindingSource;
        private System.Windows.Forms.Button refreshActionButton;

        }
    }
