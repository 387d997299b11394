namespace RensaFen.Forms
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadURLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAndAppendURLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearURLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSelectedURLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.startCheckingAllURLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proxiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageMasterListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suggestAFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._labelLoadedUrls = new System.Windows.Forms.Label();
            this._buttonLoadUrls = new System.Windows.Forms.Button();
            this._buttonClearUrls = new System.Windows.Forms.Button();
            this._labelCheckString = new System.Windows.Forms.Label();
            this.urltocheckBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.alexaBox = new System.Windows.Forms.CheckBox();
            this.dofollowBox = new System.Windows.Forms.CheckBox();
            this.pagerankCheckbox = new System.Windows.Forms.CheckBox();
            this.oblBox = new System.Windows.Forms.CheckBox();
            this.backlinkRadio = new System.Windows.Forms.RadioButton();
            this.patternRadio = new System.Windows.Forms.RadioButton();
            this.settingsbox = new System.Windows.Forms.GroupBox();
            this._checkBoxAddLink = new System.Windows.Forms.CheckBox();
            this.typeBox = new System.Windows.Forms.CheckBox();
            this.regexRadio = new System.Windows.Forms.RadioButton();
            this.timeout = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.delay = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.threads = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.progresslabel = new System.Windows.Forms.Label();
            this._buttonCheckUrls = new System.Windows.Forms.Button();
            this._buttonLoadAndAppendUrls = new System.Windows.Forms.Button();
            this._buttonRemoveDuplicates = new System.Windows.Forms.Button();
            this._buttonOpenBrowser = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this._textBoxNewUrl = new System.Windows.Forms.TextBox();
            this._buttonAddUrl = new System.Windows.Forms.Button();
            this.progressbar = new System.Windows.Forms.ProgressBar();
            this.exportTXT = new System.Windows.Forms.Button();
            this.exportCSV = new System.Windows.Forms.Button();
            this.exportXLS = new System.Windows.Forms.Button();
            this.exportXLSX = new System.Windows.Forms.Button();
            this.exportODS = new System.Windows.Forms.Button();
            this.removeBroken = new System.Windows.Forms.Button();
            this.clearResults = new System.Windows.Forms.Button();
            this.results = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemRecheck = new System.Windows.Forms.ToolStripMenuItem();
            this.openInBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.recheck = new System.Windows.Forms.Button();
            this.addMasterButton = new System.Windows.Forms.Button();
            this._buttonRemoveUrl = new System.Windows.Forms.Button();
            this.loadmanualButton = new System.Windows.Forms.Button();
            this.resultText1 = new System.Windows.Forms.Label();
            this.resultText2 = new System.Windows.Forms.Label();
            this.resultText3 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.washingmachine = new System.Windows.Forms.PictureBox();
            this._buttonStartStopChecking = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pagerankSwitcher = new System.Windows.Forms.ComboBox();
            this.alexaSwitcher = new System.Windows.Forms.ComboBox();
            this.dofollowSwitcher = new System.Windows.Forms.ComboBox();
            this.oblSwitcher = new System.Windows.Forms.ComboBox();
            this.statusSwitcher = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.typeSwitcher = new System.Windows.Forms.ComboBox();
            this.masterListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCreateMasterList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._dataGridViewUrls = new System.Windows.Forms.DataGridView();
            this.SourceUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.settingsbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.results)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.washingmachine)).BeginInit();
            this.masterListMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewUrls)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.proxiesToolStripMenuItem,
            this.masterListsToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.suggestAFeatureToolStripMenuItem,
            this.purchaseToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1208, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadURLsToolStripMenuItem,
            this.loadAndAppendURLsToolStripMenuItem,
            this.clearURLsToolStripMenuItem,
            this.checkSelectedURLsToolStripMenuItem,
            this.toolStripSeparator1,
            this.startCheckingAllURLsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.toolsToolStripMenuItem.Text = "URLs";
            // 
            // loadURLsToolStripMenuItem
            // 
            this.loadURLsToolStripMenuItem.Name = "loadURLsToolStripMenuItem";
            this.loadURLsToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.loadURLsToolStripMenuItem.Text = "Load URLs...";
            this.loadURLsToolStripMenuItem.Click += new System.EventHandler(this.OnButtonLoadUrlsClick);
            // 
            // loadAndAppendURLsToolStripMenuItem
            // 
            this.loadAndAppendURLsToolStripMenuItem.Name = "loadAndAppendURLsToolStripMenuItem";
            this.loadAndAppendURLsToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.loadAndAppendURLsToolStripMenuItem.Text = "Load and append URLs...";
            this.loadAndAppendURLsToolStripMenuItem.Click += new System.EventHandler(this.OnButtonLoadAndAppendUrlsClick);
            // 
            // clearURLsToolStripMenuItem
            // 
            this.clearURLsToolStripMenuItem.Name = "clearURLsToolStripMenuItem";
            this.clearURLsToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.clearURLsToolStripMenuItem.Text = "Clear URLs";
            this.clearURLsToolStripMenuItem.Click += new System.EventHandler(this.OnButtonClearUrlsClick);
            // 
            // checkSelectedURLsToolStripMenuItem
            // 
            this.checkSelectedURLsToolStripMenuItem.Name = "checkSelectedURLsToolStripMenuItem";
            this.checkSelectedURLsToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.checkSelectedURLsToolStripMenuItem.Text = "Check selected URLs";
            this.checkSelectedURLsToolStripMenuItem.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(243, 6);
            // 
            // startCheckingAllURLsToolStripMenuItem
            // 
            this.startCheckingAllURLsToolStripMenuItem.Name = "startCheckingAllURLsToolStripMenuItem";
            this.startCheckingAllURLsToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.startCheckingAllURLsToolStripMenuItem.Text = "Start checking all URLs";
            this.startCheckingAllURLsToolStripMenuItem.Click += new System.EventHandler(this.OnButtonStartStopClick);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemSettingsClick);
            // 
            // proxiesToolStripMenuItem
            // 
            this.proxiesToolStripMenuItem.Name = "proxiesToolStripMenuItem";
            this.proxiesToolStripMenuItem.Size = new System.Drawing.Size(68, 24);
            this.proxiesToolStripMenuItem.Text = "Proxies";
            this.proxiesToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemProxiesClick);
            // 
            // masterListsToolStripMenuItem
            // 
            this.masterListsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageMasterListsToolStripMenuItem});
            this.masterListsToolStripMenuItem.Name = "masterListsToolStripMenuItem";
            this.masterListsToolStripMenuItem.Size = new System.Drawing.Size(95, 24);
            this.masterListsToolStripMenuItem.Text = "Master lists";
            // 
            // manageMasterListsToolStripMenuItem
            // 
            this.manageMasterListsToolStripMenuItem.Name = "manageMasterListsToolStripMenuItem";
            this.manageMasterListsToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.manageMasterListsToolStripMenuItem.Text = "Manage master lists";
            this.manageMasterListsToolStripMenuItem.Click += new System.EventHandler(this.OnManageMasterListsToolStripMenuItemClick);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemSupportClick);
            // 
            // suggestAFeatureToolStripMenuItem
            // 
            this.suggestAFeatureToolStripMenuItem.Name = "suggestAFeatureToolStripMenuItem";
            this.suggestAFeatureToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            this.suggestAFeatureToolStripMenuItem.Text = "Suggest a feature";
            this.suggestAFeatureToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemSuggestAFeatureClick);
            // 
            // purchaseToolStripMenuItem
            // 
            this.purchaseToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(79, 24);
            this.purchaseToolStripMenuItem.Text = "Purchase";
            this.purchaseToolStripMenuItem.Visible = false;
            this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemPurchaseClick);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(62, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemAboutClick);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(45, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // _labelLoadedUrls
            // 
            this._labelLoadedUrls.AutoSize = true;
            this._labelLoadedUrls.Location = new System.Drawing.Point(12, 27);
            this._labelLoadedUrls.Name = "_labelLoadedUrls";
            this._labelLoadedUrls.Size = new System.Drawing.Size(38, 15);
            this._labelLoadedUrls.TabIndex = 1;
            this._labelLoadedUrls.Text = "URLs";
            // 
            // _buttonLoadUrls
            // 
            this._buttonLoadUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonLoadUrls.Location = new System.Drawing.Point(13, 382);
            this._buttonLoadUrls.Name = "_buttonLoadUrls";
            this._buttonLoadUrls.Size = new System.Drawing.Size(61, 23);
            this._buttonLoadUrls.TabIndex = 3;
            this._buttonLoadUrls.Text = "Load";
            this._buttonLoadUrls.UseVisualStyleBackColor = true;
            this._buttonLoadUrls.Click += new System.EventHandler(this.OnButtonLoadUrlsClick);
            // 
            // _buttonClearUrls
            // 
            this._buttonClearUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonClearUrls.Enabled = false;
            this._buttonClearUrls.Location = new System.Drawing.Point(284, 382);
            this._buttonClearUrls.Name = "_buttonClearUrls";
            this._buttonClearUrls.Size = new System.Drawing.Size(41, 23);
            this._buttonClearUrls.TabIndex = 4;
            this._buttonClearUrls.Text = "Clear";
            this._buttonClearUrls.UseVisualStyleBackColor = true;
            this._buttonClearUrls.Click += new System.EventHandler(this.OnButtonClearUrlsClick);
            // 
            // _labelCheckString
            // 
            this._labelCheckString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._labelCheckString.AutoSize = true;
            this._labelCheckString.Location = new System.Drawing.Point(12, 445);
            this._labelCheckString.Name = "_labelCheckString";
            this._labelCheckString.Size = new System.Drawing.Size(83, 15);
            this._labelCheckString.TabIndex = 6;
            this._labelCheckString.Text = "URL to check:";
            // 
            // urltocheckBox
            // 
            this.urltocheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.urltocheckBox.Location = new System.Drawing.Point(107, 442);
            this.urltocheckBox.Name = "urltocheckBox";
            this.urltocheckBox.Size = new System.Drawing.Size(272, 20);
            this.urltocheckBox.TabIndex = 7;
            this.urltocheckBox.Enter += new System.EventHandler(this.urltocheckBox_Enter);
            this.urltocheckBox.Leave += new System.EventHandler(this.urltocheckBox_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "Mode:";
            // 
            // alexaBox
            // 
            this.alexaBox.AutoSize = true;
            this.alexaBox.BackColor = System.Drawing.SystemColors.Control;
            this.alexaBox.Checked = true;
            this.alexaBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alexaBox.Location = new System.Drawing.Point(105, 47);
            this.alexaBox.Name = "alexaBox";
            this.alexaBox.Size = new System.Drawing.Size(59, 19);
            this.alexaBox.TabIndex = 14;
            this.alexaBox.Text = "Alexa";
            this.alexaBox.UseVisualStyleBackColor = false;
            this.alexaBox.CheckedChanged += new System.EventHandler(this.AlexaBox_CheckedChanged);
            // 
            // dofollowBox
            // 
            this.dofollowBox.AutoSize = true;
            this.dofollowBox.BackColor = System.Drawing.SystemColors.Control;
            this.dofollowBox.Checked = true;
            this.dofollowBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dofollowBox.Location = new System.Drawing.Point(187, 48);
            this.dofollowBox.Name = "dofollowBox";
            this.dofollowBox.Size = new System.Drawing.Size(81, 19);
            this.dofollowBox.TabIndex = 15;
            this.dofollowBox.Text = "DoFollow";
            this.dofollowBox.UseVisualStyleBackColor = false;
            this.dofollowBox.CheckedChanged += new System.EventHandler(this.dofollowBox_CheckedChanged);
            // 
            // pagerankCheckbox
            // 
            this.pagerankCheckbox.AutoSize = true;
            this.pagerankCheckbox.BackColor = System.Drawing.SystemColors.Control;
            this.pagerankCheckbox.Location = new System.Drawing.Point(14, 48);
            this.pagerankCheckbox.Name = "pagerankCheckbox";
            this.pagerankCheckbox.Size = new System.Drawing.Size(46, 19);
            this.pagerankCheckbox.TabIndex = 16;
            this.pagerankCheckbox.Text = "PR";
            this.pagerankCheckbox.UseVisualStyleBackColor = false;
            this.pagerankCheckbox.CheckedChanged += new System.EventHandler(this.pagerankCheckbox_CheckedChanged);
            // 
            // oblBox
            // 
            this.oblBox.AutoSize = true;
            this.oblBox.BackColor = System.Drawing.SystemColors.Control;
            this.oblBox.Checked = true;
            this.oblBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oblBox.Location = new System.Drawing.Point(14, 72);
            this.oblBox.Name = "oblBox";
            this.oblBox.Size = new System.Drawing.Size(63, 19);
            this.oblBox.TabIndex = 17;
            this.oblBox.Text = "# OBL";
            this.oblBox.UseVisualStyleBackColor = false;
            this.oblBox.CheckedChanged += new System.EventHandler(this.oblBox_CheckedChanged);
            // 
            // backlinkRadio
            // 
            this.backlinkRadio.AutoSize = true;
            this.backlinkRadio.Checked = true;
            this.backlinkRadio.Location = new System.Drawing.Point(56, 20);
            this.backlinkRadio.Name = "backlinkRadio";
            this.backlinkRadio.Size = new System.Drawing.Size(74, 19);
            this.backlinkRadio.TabIndex = 18;
            this.backlinkRadio.TabStop = true;
            this.backlinkRadio.Text = "Backlink";
            this.toolTip1.SetToolTip(this.backlinkRadio, "Searches for the specified URL in a live backlink anywhere on the target page");
            this.backlinkRadio.UseVisualStyleBackColor = true;
            this.backlinkRadio.CheckedChanged += new System.EventHandler(this.OnRadioButtonUrlCheckedChanged);
            // 
            // patternRadio
            // 
            this.patternRadio.AutoSize = true;
            this.patternRadio.Location = new System.Drawing.Point(130, 20);
            this.patternRadio.Name = "patternRadio";
            this.patternRadio.Size = new System.Drawing.Size(67, 19);
            this.patternRadio.TabIndex = 19;
            this.patternRadio.Text = "Pattern";
            this.toolTip1.SetToolTip(this.patternRadio, "Searches for specified text pattern in the HTML source code of the target page");
            this.patternRadio.UseVisualStyleBackColor = true;
            this.patternRadio.CheckedChanged += new System.EventHandler(this.OnRadioButtonPatternCheckedChanged);
            // 
            // settingsbox
            // 
            this.settingsbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingsbox.Controls.Add(this._checkBoxAddLink);
            this.settingsbox.Controls.Add(this.typeBox);
            this.settingsbox.Controls.Add(this.regexRadio);
            this.settingsbox.Controls.Add(this.timeout);
            this.settingsbox.Controls.Add(this.label8);
            this.settingsbox.Controls.Add(this.delay);
            this.settingsbox.Controls.Add(this.label7);
            this.settingsbox.Controls.Add(this.threads);
            this.settingsbox.Controls.Add(this.label6);
            this.settingsbox.Controls.Add(this.label5);
            this.settingsbox.Controls.Add(this.oblBox);
            this.settingsbox.Controls.Add(this.patternRadio);
            this.settingsbox.Controls.Add(this.pagerankCheckbox);
            this.settingsbox.Controls.Add(this.backlinkRadio);
            this.settingsbox.Controls.Add(this.dofollowBox);
            this.settingsbox.Controls.Add(this.alexaBox);
            this.settingsbox.Location = new System.Drawing.Point(15, 468);
            this.settingsbox.Name = "settingsbox";
            this.settingsbox.Size = new System.Drawing.Size(366, 127);
            this.settingsbox.TabIndex = 20;
            this.settingsbox.TabStop = false;
            this.settingsbox.Text = "Settings";
            // 
            // _checkBoxAddLink
            // 
            this._checkBoxAddLink.AutoSize = true;
            this._checkBoxAddLink.BackColor = System.Drawing.SystemColors.Control;
            this._checkBoxAddLink.Checked = true;
            this._checkBoxAddLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxAddLink.Location = new System.Drawing.Point(192, 72);
            this._checkBoxAddLink.Name = "_checkBoxAddLink";
            this._checkBoxAddLink.Size = new System.Drawing.Size(73, 19);
            this._checkBoxAddLink.TabIndex = 28;
            this._checkBoxAddLink.Text = "AddLink";
            this._checkBoxAddLink.UseVisualStyleBackColor = false;
            // 
            // typeBox
            // 
            this.typeBox.AutoSize = true;
            this.typeBox.BackColor = System.Drawing.SystemColors.Control;
            this.typeBox.Checked = true;
            this.typeBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.typeBox.Location = new System.Drawing.Point(105, 72);
            this.typeBox.Name = "typeBox";
            this.typeBox.Size = new System.Drawing.Size(81, 19);
            this.typeBox.TabIndex = 27;
            this.typeBox.Text = "Link Type";
            this.typeBox.CheckedChanged += new System.EventHandler(this.typeBox_CheckedChanged);
            this.typeBox.UseVisualStyleBackColor = false;
            // 
            // regexRadio
            // 
            this.regexRadio.AutoSize = true;
            this.regexRadio.Location = new System.Drawing.Point(199, 20);
            this.regexRadio.Name = "regexRadio";
            this.regexRadio.Size = new System.Drawing.Size(65, 19);
            this.regexRadio.TabIndex = 26;
            this.regexRadio.Text = "RegEx";
            this.toolTip1.SetToolTip(this.regexRadio, "Searches for the specified C# regular expression in source code of the target page");
            this.regexRadio.UseVisualStyleBackColor = true;
            this.regexRadio.CheckedChanged += new System.EventHandler(this.OnRadioButtonRegexCheckedChanged);
            // 
            // timeout
            // 
            this.timeout.Location = new System.Drawing.Point(286, 97);
            this.timeout.Name = "timeout";
            this.timeout.Size = new System.Drawing.Size(44, 20);
            this.timeout.TabIndex = 25;
            this.toolTip1.SetToolTip(this.timeout, "Timeout until a site is considered down");
            this.timeout.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.timeout.ValueChanged += new System.EventHandler(this.timeout_ValueChanged);
            this.timeout.Enter += new System.EventHandler(this.timeout_Enter);
            this.timeout.Leave += new System.EventHandler(this.timeout_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(230, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 24;
            this.label8.Text = "Timeout";
            // 
            // delay
            // 
            this.delay.Location = new System.Drawing.Point(165, 97);
            this.delay.Name = "delay";
            this.delay.Size = new System.Drawing.Size(44, 20);
            this.delay.TabIndex = 23;
            this.toolTip1.SetToolTip(this.delay, "Delay between getting URL data (0 is fine unless you're checking a lot of URLs on the same domain)");
            this.delay.Enter += new System.EventHandler(this.delay_Enter);
            this.delay.Leave += new System.EventHandler(this.delay_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(123, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 15);
            this.label7.TabIndex = 22;
            this.label7.Text = "Delay";
            // 
            // threads
            // 
            this.threads.Location = new System.Drawing.Point(66, 97);
            this.threads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.threads.Name = "threads";
            this.threads.Size = new System.Drawing.Size(44, 20);
            this.threads.TabIndex = 21;
            this.toolTip1.SetToolTip(this.threads, "Number of threads to use");
            this.threads.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.threads.ValueChanged += new System.EventHandler(this.threads_ValueChanged);
            this.threads.LocationChanged += new System.EventHandler(this.threads_LocationChanged);
            this.threads.Enter += new System.EventHandler(this.threads_Enter);
            this.threads.Leave += new System.EventHandler(this.threads_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "Threads";
            // 
            // progresslabel
            // 
            this.progresslabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progresslabel.AutoSize = true;
            this.progresslabel.Location = new System.Drawing.Point(29, 650);
            this.progresslabel.Name = "progresslabel";
            this.progresslabel.Size = new System.Drawing.Size(77, 15);
            this.progresslabel.TabIndex = 24;
            this.progresslabel.Text = "Processing...";
            this.progresslabel.Visible = false;
            // 
            // _buttonCheckUrls
            // 
            this._buttonCheckUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonCheckUrls.Enabled = false;
            this._buttonCheckUrls.Location = new System.Drawing.Point(331, 382);
            this._buttonCheckUrls.Name = "_buttonCheckUrls";
            this._buttonCheckUrls.Size = new System.Drawing.Size(48, 23);
            this._buttonCheckUrls.TabIndex = 26;
            this._buttonCheckUrls.Text = "Check";
            this._buttonCheckUrls.UseVisualStyleBackColor = true;
            this._buttonCheckUrls.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // _buttonLoadAndAppendUrls
            // 
            this._buttonLoadAndAppendUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonLoadAndAppendUrls.Location = new System.Drawing.Point(80, 382);
            this._buttonLoadAndAppendUrls.Name = "_buttonLoadAndAppendUrls";
            this._buttonLoadAndAppendUrls.Size = new System.Drawing.Size(110, 23);
            this._buttonLoadAndAppendUrls.TabIndex = 32;
            this._buttonLoadAndAppendUrls.Text = "Load and append";
            this._buttonLoadAndAppendUrls.UseVisualStyleBackColor = true;
            this._buttonLoadAndAppendUrls.Click += new System.EventHandler(this.OnButtonLoadAndAppendUrlsClick);
            // 
            // _buttonRemoveDuplicates
            // 
            this._buttonRemoveDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonRemoveDuplicates.Enabled = false;
            this._buttonRemoveDuplicates.Location = new System.Drawing.Point(80, 411);
            this._buttonRemoveDuplicates.Name = "_buttonRemoveDuplicates";
            this._buttonRemoveDuplicates.Size = new System.Drawing.Size(110, 23);
            this._buttonRemoveDuplicates.TabIndex = 33;
            this._buttonRemoveDuplicates.Text = "Remove duplicates";
            this._buttonRemoveDuplicates.UseVisualStyleBackColor = true;
            this._buttonRemoveDuplicates.Click += new System.EventHandler(this.OnButtonRemoveDuplicatesClick);
            // 
            // _buttonOpenBrowser
            // 
            this._buttonOpenBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonOpenBrowser.Enabled = false;
            this._buttonOpenBrowser.Location = new System.Drawing.Point(196, 411);
            this._buttonOpenBrowser.Name = "_buttonOpenBrowser";
            this._buttonOpenBrowser.Size = new System.Drawing.Size(102, 23);
            this._buttonOpenBrowser.TabIndex = 34;
            this._buttonOpenBrowser.Text = "Open in browser";
            this._buttonOpenBrowser.UseVisualStyleBackColor = true;
            this._buttonOpenBrowser.Click += new System.EventHandler(this.OnButtonOpenBrowserClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // _textBoxNewUrl
            // 
            this._textBoxNewUrl.Location = new System.Drawing.Point(13, 44);
            this._textBoxNewUrl.Name = "_textBoxNewUrl";
            this._textBoxNewUrl.Size = new System.Drawing.Size(301, 20);
            this._textBoxNewUrl.TabIndex = 37;
            this._textBoxNewUrl.TextChanged += new System.EventHandler(this.OnTextBoxNewUrlTextChanged);
            this._textBoxNewUrl.Enter += new System.EventHandler(this.newurl_Enter);
            this._textBoxNewUrl.Leave += new System.EventHandler(this.newurl_Leave);
            // 
            // _buttonAddUrl
            // 
            this._buttonAddUrl.Enabled = false;
            this._buttonAddUrl.Location = new System.Drawing.Point(320, 42);
            this._buttonAddUrl.Name = "_buttonAddUrl";
            this._buttonAddUrl.Size = new System.Drawing.Size(59, 23);
            this._buttonAddUrl.TabIndex = 38;
            this._buttonAddUrl.Text = "Add URL";
            this._buttonAddUrl.UseVisualStyleBackColor = true;
            this._buttonAddUrl.Click += new System.EventHandler(this.OnButtonAddUrlClick);
            // 
            // progressbar
            // 
            this.progressbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressbar.Location = new System.Drawing.Point(6, 15);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(794, 23);
            this.progressbar.TabIndex = 23;
            // 
            // exportTXT
            // 
            this.exportTXT.Enabled = false;
            this.exportTXT.Location = new System.Drawing.Point(187, 47);
            this.exportTXT.Name = "exportTXT";
            this.exportTXT.Size = new System.Drawing.Size(73, 23);
            this.exportTXT.TabIndex = 27;
            this.exportTXT.Text = "Export TXT";
            this.exportTXT.UseVisualStyleBackColor = true;
            this.exportTXT.Click += new System.EventHandler(this.OnExportFileClick);
            // 
            // exportCSV
            // 
            this.exportCSV.Enabled = false;
            this.exportCSV.Location = new System.Drawing.Point(265, 47);
            this.exportCSV.Name = "exportCSV";
            this.exportCSV.Size = new System.Drawing.Size(73, 23);
            this.exportCSV.TabIndex = 28;
            this.exportCSV.Text = "Export CSV";
            this.exportCSV.UseVisualStyleBackColor = true;
            this.exportCSV.Click += new System.EventHandler(this.OnExportFileClick);
            // 
            // exportXLS
            // 
            this.exportXLS.Enabled = false;
            this.exportXLS.Location = new System.Drawing.Point(344, 47);
            this.exportXLS.Name = "exportXLS";
            this.exportXLS.Size = new System.Drawing.Size(73, 23);
            this.exportXLS.TabIndex = 29;
            this.exportXLS.Text = "Export XLS";
            this.exportXLS.UseVisualStyleBackColor = true;
            this.exportXLS.Click += new System.EventHandler(this.OnExportFileClick);
            // 
            // exportXLSX
            // 
            this.exportXLSX.Enabled = false;
            this.exportXLSX.Location = new System.Drawing.Point(422, 47);
            this.exportXLSX.Name = "exportXLSX";
            this.exportXLSX.Size = new System.Drawing.Size(76, 23);
            this.exportXLSX.TabIndex = 30;
            this.exportXLSX.Text = "Export XLSX";
            this.exportXLSX.UseVisualStyleBackColor = true;
            this.exportXLSX.Click += new System.EventHandler(this.OnExportFileClick);
            // 
            // exportODS
            // 
            this.exportODS.Enabled = false;
            this.exportODS.Location = new System.Drawing.Point(504, 47);
            this.exportODS.Name = "exportODS";
            this.exportODS.Size = new System.Drawing.Size(73, 23);
            this.exportODS.TabIndex = 31;
            this.exportODS.Text = "Export ODS";
            this.exportODS.UseVisualStyleBackColor = true;
            this.exportODS.Click += new System.EventHandler(this.OnExportFileClick);
            // 
            // removeBroken
            // 
            this.removeBroken.Enabled = false;
            this.removeBroken.Location = new System.Drawing.Point(69, 47);
            this.removeBroken.Name = "removeBroken";
            this.removeBroken.Size = new System.Drawing.Size(55, 23);
            this.removeBroken.TabIndex = 35;
            this.removeBroken.Text = "Clean";
            this.removeBroken.UseVisualStyleBackColor = true;
            this.removeBroken.Click += new System.EventHandler(this.removeBroken_Click);
            // 
            // clearResults
            // 
            this.clearResults.Enabled = false;
            this.clearResults.Location = new System.Drawing.Point(583, 47);
            this.clearResults.Name = "clearResults";
            this.clearResults.Size = new System.Drawing.Size(51, 23);
            this.clearResults.TabIndex = 36;
            this.clearResults.Text = "Clear";
            this.clearResults.UseVisualStyleBackColor = true;
            this.clearResults.Click += new System.EventHandler(this.clearResults_Click);
            // 
            // results
            // 
            this.results.AllowUserToAddRows = false;
            this.results.AllowUserToOrderColumns = true;
            this.results.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.results.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.results.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.results.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.results.ContextMenuStrip = this.contextMenuStrip;
            this.results.Location = new System.Drawing.Point(389, 73);
            this.results.Name = "results";
            this.results.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.results.RowHeadersVisible = false;
            this.results.RowHeadersWidth = 20;
            this.results.Size = new System.Drawing.Size(807, 505);
            this.results.TabIndex = 21;
            this.results.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewResultsCellClick);
            this.results.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.results_CellFormatting);
            this.results.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.results_RowsAdded);
            this.results.SelectionChanged += new System.EventHandler(this.results_SelectionChanged);
            this.results.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.results_SortCompare);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRecheck,
            this.openInBrowserToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(198, 56);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemRecheck
            // 
            this.toolStripMenuItemRecheck.Name = "toolStripMenuItemRecheck";
            this.toolStripMenuItemRecheck.Size = new System.Drawing.Size(197, 26);
            this.toolStripMenuItemRecheck.Text = "Recheck selected";
            this.toolStripMenuItemRecheck.Click += new System.EventHandler(this.OnButtonRecheckClick);
            // 
            // openInBrowserToolStripMenuItem
            // 
            this.openInBrowserToolStripMenuItem.Name = "openInBrowserToolStripMenuItem";
            this.openInBrowserToolStripMenuItem.Size = new System.Drawing.Size(197, 26);
            this.openInBrowserToolStripMenuItem.Text = "Open in browser";
            this.openInBrowserToolStripMenuItem.Click += new System.EventHandler(this.OnToolStripMenuItemOpenInBrowserClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.deleteButton);
            this.groupBox1.Controls.Add(this.recheck);
            this.groupBox1.Controls.Add(this.addMasterButton);
            this.groupBox1.Controls.Add(this.removeBroken);
            this.groupBox1.Controls.Add(this.exportTXT);
            this.groupBox1.Controls.Add(this.exportCSV);
            this.groupBox1.Controls.Add(this.clearResults);
            this.groupBox1.Controls.Add(this.exportXLS);
            this.groupBox1.Controls.Add(this.exportXLSX);
            this.groupBox1.Controls.Add(this.exportODS);
            this.groupBox1.Controls.Add(this.progressbar);
            this.groupBox1.Location = new System.Drawing.Point(387, 581);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(809, 82);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(128, 47);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(55, 23);
            this.deleteButton.TabIndex = 39;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // recheck
            // 
            this.recheck.Enabled = false;
            this.recheck.Location = new System.Drawing.Point(6, 47);
            this.recheck.Name = "recheck";
            this.recheck.Size = new System.Drawing.Size(59, 23);
            this.recheck.TabIndex = 38;
            this.recheck.Text = "Recheck";
            this.recheck.UseVisualStyleBackColor = true;
            this.recheck.Click += new System.EventHandler(this.OnButtonRecheckClick);
            // 
            // addMasterButton
            // 
            this.addMasterButton.Enabled = false;
            this.addMasterButton.Location = new System.Drawing.Point(640, 47);
            this.addMasterButton.Name = "addMasterButton";
            this.addMasterButton.Size = new System.Drawing.Size(160, 23);
            this.addMasterButton.TabIndex = 37;
            this.addMasterButton.Text = "Add to master list...";
            this.addMasterButton.UseVisualStyleBackColor = true;
            this.addMasterButton.Click += new System.EventHandler(this.addMasterButton_Click);
            // 
            // _buttonRemoveUrl
            // 
            this._buttonRemoveUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonRemoveUrl.Enabled = false;
            this._buttonRemoveUrl.Location = new System.Drawing.Point(13, 411);
            this._buttonRemoveUrl.Name = "_buttonRemoveUrl";
            this._buttonRemoveUrl.Size = new System.Drawing.Size(61, 23);
            this._buttonRemoveUrl.TabIndex = 40;
            this._buttonRemoveUrl.Text = "Remove";
            this._buttonRemoveUrl.UseVisualStyleBackColor = true;
            this._buttonRemoveUrl.Click += new System.EventHandler(this.OnButtonRemoveClick);
            // 
            // loadmanualButton
            // 
            this.loadmanualButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadmanualButton.Location = new System.Drawing.Point(194, 382);
            this.loadmanualButton.Name = "loadmanualButton";
            this.loadmanualButton.Size = new System.Drawing.Size(84, 23);
            this.loadmanualButton.TabIndex = 41;
            this.loadmanualButton.Text = "Load manually";
            this.loadmanualButton.UseVisualStyleBackColor = true;
            this.loadmanualButton.Click += new System.EventHandler(this.loadmanualButton_Click);
            // 
            // resultText1
            // 
            this.resultText1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resultText1.AutoSize = true;
            this.resultText1.Location = new System.Drawing.Point(163, 600);
            this.resultText1.Name = "resultText1";
            this.resultText1.Size = new System.Drawing.Size(63, 15);
            this.resultText1.TabIndex = 42;
            this.resultText1.Text = "resulttext1";
            this.resultText1.Visible = false;
            // 
            // resultText2
            // 
            this.resultText2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resultText2.AutoSize = true;
            this.resultText2.Location = new System.Drawing.Point(163, 615);
            this.resultText2.Name = "resultText2";
            this.resultText2.Size = new System.Drawing.Size(63, 15);
            this.resultText2.TabIndex = 43;
            this.resultText2.Text = "resulttext2";
            this.resultText2.Visible = false;
            // 
            // resultText3
            // 
            this.resultText3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resultText3.AutoSize = true;
            this.resultText3.Location = new System.Drawing.Point(163, 630);
            this.resultText3.Name = "resultText3";
            this.resultText3.Size = new System.Drawing.Size(63, 15);
            this.resultText3.TabIndex = 44;
            this.resultText3.Text = "resulttext3";
            this.resultText3.Visible = false;
            // 
            // washingmachine
            // 
            this.washingmachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.washingmachine.Image = global::RensaFen.Properties.Resources.loading;
            this.washingmachine.InitialImage = ((System.Drawing.Image)(resources.GetObject("washingmachine.InitialImage")));
            this.washingmachine.Location = new System.Drawing.Point(12, 649);
            this.washingmachine.Name = "washingmachine";
            this.washingmachine.Size = new System.Drawing.Size(19, 25);
            this.washingmachine.TabIndex = 25;
            this.washingmachine.TabStop = false;
            this.washingmachine.Visible = false;
            // 
            // _buttonStartStopChecking
            // 
            this._buttonStartStopChecking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonStartStopChecking.Enabled = false;
            this._buttonStartStopChecking.Image = global::RensaFen.Properties.Resources.start1;
            this._buttonStartStopChecking.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonStartStopChecking.Location = new System.Drawing.Point(13, 599);
            this._buttonStartStopChecking.Name = "_buttonStartStopChecking";
            this._buttonStartStopChecking.Size = new System.Drawing.Size(144, 44);
            this._buttonStartStopChecking.TabIndex = 22;
            this._buttonStartStopChecking.Text = "Start checking";
            this._buttonStartStopChecking.UseVisualStyleBackColor = true;
            this._buttonStartStopChecking.Click += new System.EventHandler(this.OnButtonStartStopClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 45;
            this.label2.Text = "Check results";
            // 
            // pagerankSwitcher
            // 
            this.pagerankSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.pagerankSwitcher.Enabled = false;
            this.pagerankSwitcher.FormattingEnabled = true;
            this.pagerankSwitcher.Items.AddRange(new object[] {
            "Any PageRank",
            "PageRank 1+",
            "PageRank 2+",
            "PageRank 3+",
            "PageRank 4+",
            "PageRank 5+"});
            this.pagerankSwitcher.Location = new System.Drawing.Point(563, 44);
            this.pagerankSwitcher.Name = "pagerankSwitcher";
            this.pagerankSwitcher.Size = new System.Drawing.Size(95, 21);
            this.pagerankSwitcher.TabIndex = 46;
            this.pagerankSwitcher.Text = "Any PageRank";
            this.pagerankSwitcher.SelectionChangeCommitted += new System.EventHandler(this.pagerankSwitcher_SelectionChangeCommitted);
            // 
            // alexaSwitcher
            // 
            this.alexaSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.alexaSwitcher.Enabled = false;
            this.alexaSwitcher.FormattingEnabled = true;
            this.alexaSwitcher.Items.AddRange(new object[] {
            "Any Alexa",
            "Alexa <1mil",
            "Alexa <500k",
            "Alexa <200k",
            "Alexa <100k",
            "Alexa <50k",
            "Alexa <20k",
            "Alexa <10k"});
            this.alexaSwitcher.Location = new System.Drawing.Point(664, 44);
            this.alexaSwitcher.Name = "alexaSwitcher";
            this.alexaSwitcher.Size = new System.Drawing.Size(75, 21);
            this.alexaSwitcher.TabIndex = 47;
            this.alexaSwitcher.Text = "Any Alexa";
            this.alexaSwitcher.SelectionChangeCommitted += new System.EventHandler(this.alexaSwitcher_SelectionChangeCommitted);
            // 
            // dofollowSwitcher
            // 
            this.dofollowSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.dofollowSwitcher.Enabled = false;
            this.dofollowSwitcher.FormattingEnabled = true;
            this.dofollowSwitcher.Items.AddRange(new object[] {
            "Do+NoFollow",
            "DoFollow",
            "NoFollow"});
            this.dofollowSwitcher.Location = new System.Drawing.Point(744, 44);
            this.dofollowSwitcher.Name = "dofollowSwitcher";
            this.dofollowSwitcher.Size = new System.Drawing.Size(87, 21);
            this.dofollowSwitcher.TabIndex = 48;
            this.dofollowSwitcher.Text = "Do+NoFollow ";
            this.dofollowSwitcher.SelectionChangeCommitted += new System.EventHandler(this.dofollowSwitcher_SelectionChangeCommitted);
            // 
            // oblSwitcher
            // 
            this.oblSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.oblSwitcher.Enabled = false;
            this.oblSwitcher.FormattingEnabled = true;
            this.oblSwitcher.Items.AddRange(new object[] {
            "Any OBL number",
            "Under 2000",
            "Under 1000",
            "Under 500",
            "Under 200",
            "Under 100",
            "Under 50",
            "Under 20"});
            this.oblSwitcher.Location = new System.Drawing.Point(836, 44);
            this.oblSwitcher.Name = "oblSwitcher";
            this.oblSwitcher.Size = new System.Drawing.Size(107, 21);
            this.oblSwitcher.TabIndex = 49;
            this.oblSwitcher.Text = "Any OBL number";
            this.oblSwitcher.SelectionChangeCommitted += new System.EventHandler(this.oblSwitcher_SelectionChangeCommitted);
            // 
            // statusSwitcher
            // 
            this.statusSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.statusSwitcher.Enabled = false;
            this.statusSwitcher.FormattingEnabled = true;
            this.statusSwitcher.Items.AddRange(new object[] {
            "Any status",
            "OK",
            "No link",
            "Down"});
            this.statusSwitcher.Location = new System.Drawing.Point(389, 44);
            this.statusSwitcher.Name = "statusSwitcher";
            this.statusSwitcher.Size = new System.Drawing.Size(81, 21);
            this.statusSwitcher.TabIndex = 50;
            this.statusSwitcher.Text = "Any status";
            this.statusSwitcher.SelectedIndexChanged += new System.EventHandler(this.statusSwitcher_SelectedIndexChanged);
            this.statusSwitcher.SelectionChangeCommitted += new System.EventHandler(this.statusSwitcher_SelectionChangeCommitted);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            // 
            // typeSwitcher
            // 
            this.typeSwitcher.BackColor = System.Drawing.SystemColors.Window;
            this.typeSwitcher.Enabled = false;
            this.typeSwitcher.FormattingEnabled = true;
            this.typeSwitcher.Items.AddRange(new object[] {
            "Any type",
            "Blog",
            "Forum",
            "Profile",
            "Social Bookmark",
            "Directory",
            "Article",
            "Press Release"});
            this.typeSwitcher.Location = new System.Drawing.Point(476, 44);
            this.typeSwitcher.Name = "typeSwitcher";
            this.typeSwitcher.Size = new System.Drawing.Size(81, 21);
            this.typeSwitcher.TabIndex = 51;
            this.typeSwitcher.Text = "Any type";
            this.typeSwitcher.SelectionChangeCommitted += new System.EventHandler(this.typeSwitcher_SelectionChangeCommitted);
            // 
            // masterListMenu
            // 
            this.masterListMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.masterListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateMasterList,
            this.toolStripMenuItem1});
            this.masterListMenu.Name = "masterListMenu";
            this.masterListMenu.Size = new System.Drawing.Size(188, 36);
            this.masterListMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.masterListMenu_ItemClicked);
            // 
            // toolStripMenuItemCreateMasterList
            // 
            this.toolStripMenuItemCreateMasterList.Name = "toolStripMenuItemCreateMasterList";
            this.toolStripMenuItemCreateMasterList.Size = new System.Drawing.Size(187, 26);
            this.toolStripMenuItemCreateMasterList.Text = "Create new list..";
            this.toolStripMenuItemCreateMasterList.Click += new System.EventHandler(this.OnToolStripMenuItemMasterListClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 6);
            // 
            // _dataGridViewUrls
            // 
            this._dataGridViewUrls.AllowUserToAddRows = false;
            this._dataGridViewUrls.AllowUserToDeleteRows = false;
            this._dataGridViewUrls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._dataGridViewUrls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewUrls.ColumnHeadersVisible = false;
            this._dataGridViewUrls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SourceUrl,
            this.TargetUrl});
            this._dataGridViewUrls.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._dataGridViewUrls.Location = new System.Drawing.Point(13, 73);
            this._dataGridViewUrls.Name = "_dataGridViewUrls";
            this._dataGridViewUrls.ReadOnly = true;
            this._dataGridViewUrls.RowHeadersVisible = false;
            this._dataGridViewUrls.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridViewUrls.Size = new System.Drawing.Size(366, 303);
            this._dataGridViewUrls.TabIndex = 52;
            this._dataGridViewUrls.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewUrlsCellContentDoubleClick);
            // 
            // SourceUrl
            // 
            this.SourceUrl.DataPropertyName = "SourceUrl";
            this.SourceUrl.HeaderText = "Source Url";
            this.SourceUrl.Name = "SourceUrl";
            this.SourceUrl.ReadOnly = true;
            this.SourceUrl.Width = 182;
            // 
            // TargetUrl
            // 
            this.TargetUrl.DataPropertyName = "TargetUrl";
            this.TargetUrl.HeaderText = "Target Url";
            this.TargetUrl.Name = "TargetUrl";
            this.TargetUrl.ReadOnly = true;
            this.TargetUrl.Width = 181;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1208, 675);
            this.Controls.Add(this._dataGridViewUrls);
            this.Controls.Add(this.typeSwitcher);
            this.Controls.Add(this.statusSwitcher);
            this.Controls.Add(this.oblSwitcher);
            this.Controls.Add(this.dofollowSwitcher);
            this.Controls.Add(this.alexaSwitcher);
            this.Controls.Add(this.pagerankSwitcher);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.resultText3);
            this.Controls.Add(this.resultText2);
            this.Controls.Add(this.resultText1);
            this.Controls.Add(this.loadmanualButton);
            this.Controls.Add(this._buttonRemoveUrl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._buttonAddUrl);
            this.Controls.Add(this._textBoxNewUrl);
            this.Controls.Add(this._buttonOpenBrowser);
            this.Controls.Add(this._buttonRemoveDuplicates);
            this.Controls.Add(this._buttonLoadAndAppendUrls);
            this.Controls.Add(this._buttonCheckUrls);
            this.Controls.Add(this.washingmachine);
            this.Controls.Add(this.progresslabel);
            this.Controls.Add(this._buttonStartStopChecking);
            this.Controls.Add(this.results);
            this.Controls.Add(this.settingsbox);
            this.Controls.Add(this.urltocheckBox);
            this.Controls.Add(this._labelCheckString);
            this.Controls.Add(this._buttonClearUrls);
            this.Controls.Add(this._buttonLoadUrls);
            this.Controls.Add(this._labelLoadedUrls);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(961, 667);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RensaFen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.settingsbox.ResumeLayout(false);
            this.settingsbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.results)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.washingmachine)).EndInit();
            this.masterListMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewUrls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label _labelLoadedUrls;
        private System.Windows.Forms.Button _buttonLoadUrls;
        private System.Windows.Forms.Button _buttonClearUrls;
        private System.Windows.Forms.Label _labelCheckString;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox alexaBox;
        private System.Windows.Forms.CheckBox dofollowBox;
        private System.Windows.Forms.CheckBox pagerankCheckbox;
        private System.Windows.Forms.CheckBox oblBox;
        private System.Windows.Forms.RadioButton backlinkRadio;
        private System.Windows.Forms.RadioButton patternRadio;
        private System.Windows.Forms.GroupBox settingsbox;
        private System.Windows.Forms.NumericUpDown delay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown threads;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button _buttonStartStopChecking;
        private System.Windows.Forms.Label progresslabel;
        private System.Windows.Forms.NumericUpDown timeout;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox washingmachine;
        private System.Windows.Forms.Button _buttonCheckUrls;
        private System.Windows.Forms.Button _buttonLoadAndAppendUrls;
        private System.Windows.Forms.ToolStripMenuItem loadURLsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadAndAppendURLsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearURLsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkSelectedURLsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem startCheckingAllURLsToolStripMenuItem;
        private System.Windows.Forms.Button _buttonRemoveDuplicates;
        private System.Windows.Forms.Button _buttonOpenBrowser;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox _textBoxNewUrl;
        private System.Windows.Forms.Button _buttonAddUrl;
        private System.Windows.Forms.ProgressBar progressbar;
        private System.Windows.Forms.Button exportTXT;
        private System.Windows.Forms.Button exportCSV;
        private System.Windows.Forms.Button exportXLS;
        private System.Windows.Forms.Button exportXLSX;
        private System.Windows.Forms.Button exportODS;
        private System.Windows.Forms.Button removeBroken;
        private System.Windows.Forms.Button clearResults;
        private System.Windows.Forms.DataGridView results;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _buttonRemoveUrl;
        private System.Windows.Forms.Button loadmanualButton;
        private System.Windows.Forms.Label resultText1;
        private System.Windows.Forms.Label resultText2;
        private System.Windows.Forms.Label resultText3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem proxiesToolStripMenuItem;
        private System.Windows.Forms.Button addMasterButton;
        private System.Windows.Forms.ToolStripMenuItem suggestAFeatureToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox pagerankSwitcher;
        private System.Windows.Forms.ComboBox alexaSwitcher;
        private System.Windows.Forms.ComboBox dofollowSwitcher;
        private System.Windows.Forms.ComboBox oblSwitcher;
        private System.Windows.Forms.ComboBox statusSwitcher;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.RadioButton regexRadio;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button recheck;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecheck;
        private System.Windows.Forms.CheckBox typeBox;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.ToolStripMenuItem masterListsToolStripMenuItem;
        private System.Windows.Forms.ComboBox typeSwitcher;
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip masterListMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateMasterList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openInBrowserToolStripMenuItem;
        private System.Windows.Forms.CheckBox _checkBoxAddLink;
        private System.Windows.Forms.DataGridView _dataGridViewUrls;
        private System.Windows.Forms.ToolStripMenuItem manageMasterListsToolStripMenuItem;
        private System.Windows.Forms.TextBox urltocheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetUrl;
    }
}
