namespace RensaFen.Forms
{
    partial class SettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this._panelForumColor = new System.Windows.Forms.Panel();
            this._buttonSetForumColor = new System.Windows.Forms.Button();
            this._panelPressReleaseColor = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this._buttonSetPressReleaseColor = new System.Windows.Forms.Button();
            this._panelArticleColor = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this._buttonSetArticleColor = new System.Windows.Forms.Button();
            this._panelProfileColor = new System.Windows.Forms.Panel();
            this._buttonSetProfileColor = new System.Windows.Forms.Button();
            this._panelDirectoryColor = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._buttonSetDirectoryColor = new System.Windows.Forms.Button();
            this._panelSocialBookmarkColor = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._buttonSetSocialBookmarkColor = new System.Windows.Forms.Button();
            this._panelBlogColor = new System.Windows.Forms.Panel();
            this._buttonSetBlogColor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this._textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._textBoxCsvSeparator = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._textBoxTextSeparator = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._checkBoxUseProxies = new System.Windows.Forms.CheckBox();
            this._checkBoxSaveStats = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this._buttonRestoreDefaults = new System.Windows.Forms.Button();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageGenericSettings = new System.Windows.Forms.TabPage();
            this._tabPageAddLinkSettiings = new System.Windows.Forms.TabPage();
            this._groupBoxSets = new System.Windows.Forms.GroupBox();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._labelSecondSet = new System.Windows.Forms.Label();
            this._textBoxFirstSet = new System.Windows.Forms.TextBox();
            this._textBoxSecondSet = new System.Windows.Forms.TextBox();
            this._labelFirstSet = new System.Windows.Forms.Label();
            this._textBoxKeywords = new System.Windows.Forms.TextBox();
            this._labelKeywords = new System.Windows.Forms.Label();
            this._tabPageRequestSettings = new System.Windows.Forms.TabPage();
            this._textBoxAccept = new System.Windows.Forms.TextBox();
            this._labelAccept = new System.Windows.Forms.Label();
            this._textBoxUserAgent = new System.Windows.Forms.TextBox();
            this._labelUserAgent = new System.Windows.Forms.Label();
            this._panelPressReleaseColor.SuspendLayout();
            this._panelArticleColor.SuspendLayout();
            this._panelDirectoryColor.SuspendLayout();
            this._panelSocialBookmarkColor.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageGenericSettings.SuspendLayout();
            this._tabPageAddLinkSettiings.SuspendLayout();
            this._groupBoxSets.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this._tabPageRequestSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelForumColor
            // 
            this._panelForumColor.BackColor = System.Drawing.Color.CornflowerBlue;
            this._panelForumColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelForumColor.Location = new System.Drawing.Point(66, 232);
            this._panelForumColor.Name = "_panelForumColor";
            this._panelForumColor.Size = new System.Drawing.Size(30, 23);
            this._panelForumColor.TabIndex = 13;
            // 
            // _buttonSetForumColor
            // 
            this._buttonSetForumColor.Location = new System.Drawing.Point(9, 232);
            this._buttonSetForumColor.Name = "_buttonSetForumColor";
            this._buttonSetForumColor.Size = new System.Drawing.Size(51, 23);
            this._buttonSetForumColor.TabIndex = 18;
            this._buttonSetForumColor.Text = "Forum";
            this._buttonSetForumColor.UseVisualStyleBackColor = true;
            this._buttonSetForumColor.Click += new System.EventHandler(this.OnButtonSetForumColorClick);
            // 
            // _panelPressReleaseColor
            // 
            this._panelPressReleaseColor.BackColor = System.Drawing.Color.Khaki;
            this._panelPressReleaseColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelPressReleaseColor.Controls.Add(this.panel6);
            this._panelPressReleaseColor.Location = new System.Drawing.Point(303, 202);
            this._panelPressReleaseColor.Name = "_panelPressReleaseColor";
            this._panelPressReleaseColor.Size = new System.Drawing.Size(30, 23);
            this._panelPressReleaseColor.TabIndex = 15;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.AliceBlue;
            this.panel6.Location = new System.Drawing.Point(103, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(30, 23);
            this.panel6.TabIndex = 13;
            // 
            // _buttonSetPressReleaseColor
            // 
            this._buttonSetPressReleaseColor.Location = new System.Drawing.Point(213, 203);
            this._buttonSetPressReleaseColor.Name = "_buttonSetPressReleaseColor";
            this._buttonSetPressReleaseColor.Size = new System.Drawing.Size(86, 23);
            this._buttonSetPressReleaseColor.TabIndex = 17;
            this._buttonSetPressReleaseColor.Text = "Press Release";
            this._buttonSetPressReleaseColor.UseVisualStyleBackColor = true;
            this._buttonSetPressReleaseColor.Click += new System.EventHandler(this.OnButtonSetPresReleaseColorClick);
            // 
            // _panelArticleColor
            // 
            this._panelArticleColor.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._panelArticleColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelArticleColor.Controls.Add(this.panel3);
            this._panelArticleColor.Location = new System.Drawing.Point(177, 203);
            this._panelArticleColor.Name = "_panelArticleColor";
            this._panelArticleColor.Size = new System.Drawing.Size(30, 23);
            this._panelArticleColor.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.AliceBlue;
            this.panel3.Location = new System.Drawing.Point(103, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(30, 23);
            this.panel3.TabIndex = 13;
            // 
            // _buttonSetArticleColor
            // 
            this._buttonSetArticleColor.Location = new System.Drawing.Point(104, 203);
            this._buttonSetArticleColor.Name = "_buttonSetArticleColor";
            this._buttonSetArticleColor.Size = new System.Drawing.Size(67, 23);
            this._buttonSetArticleColor.TabIndex = 16;
            this._buttonSetArticleColor.Text = "Article";
            this._buttonSetArticleColor.UseVisualStyleBackColor = true;
            this._buttonSetArticleColor.Click += new System.EventHandler(this.OnButtonSetArticleColorClick);
            // 
            // _panelProfileColor
            // 
            this._panelProfileColor.BackColor = System.Drawing.Color.RosyBrown;
            this._panelProfileColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelProfileColor.Location = new System.Drawing.Point(66, 203);
            this._panelProfileColor.Name = "_panelProfileColor";
            this._panelProfileColor.Size = new System.Drawing.Size(30, 23);
            this._panelProfileColor.TabIndex = 12;
            // 
            // _buttonSetProfileColor
            // 
            this._buttonSetProfileColor.Location = new System.Drawing.Point(9, 203);
            this._buttonSetProfileColor.Name = "_buttonSetProfileColor";
            this._buttonSetProfileColor.Size = new System.Drawing.Size(51, 23);
            this._buttonSetProfileColor.TabIndex = 15;
            this._buttonSetProfileColor.Text = "Profile";
            this._buttonSetProfileColor.UseVisualStyleBackColor = true;
            this._buttonSetProfileColor.Click += new System.EventHandler(this.OnButtonSetProfileColorClick);
            // 
            // _panelDirectoryColor
            // 
            this._panelDirectoryColor.BackColor = System.Drawing.Color.Gainsboro;
            this._panelDirectoryColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelDirectoryColor.Controls.Add(this.panel4);
            this._panelDirectoryColor.Location = new System.Drawing.Point(303, 174);
            this._panelDirectoryColor.Name = "_panelDirectoryColor";
            this._panelDirectoryColor.Size = new System.Drawing.Size(30, 23);
            this._panelDirectoryColor.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.AliceBlue;
            this.panel4.Location = new System.Drawing.Point(103, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(30, 23);
            this.panel4.TabIndex = 13;
            // 
            // _buttonSetDirectoryColor
            // 
            this._buttonSetDirectoryColor.Location = new System.Drawing.Point(239, 174);
            this._buttonSetDirectoryColor.Name = "_buttonSetDirectoryColor";
            this._buttonSetDirectoryColor.Size = new System.Drawing.Size(60, 23);
            this._buttonSetDirectoryColor.TabIndex = 13;
            this._buttonSetDirectoryColor.Text = "Directory";
            this._buttonSetDirectoryColor.UseVisualStyleBackColor = true;
            this._buttonSetDirectoryColor.Click += new System.EventHandler(this.OnButtonSetDirectoryColorClick);
            // 
            // _panelSocialBookmarkColor
            // 
            this._panelSocialBookmarkColor.BackColor = System.Drawing.Color.AliceBlue;
            this._panelSocialBookmarkColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelSocialBookmarkColor.Controls.Add(this.panel2);
            this._panelSocialBookmarkColor.Location = new System.Drawing.Point(203, 174);
            this._panelSocialBookmarkColor.Name = "_panelSocialBookmarkColor";
            this._panelSocialBookmarkColor.Size = new System.Drawing.Size(30, 23);
            this._panelSocialBookmarkColor.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.AliceBlue;
            this.panel2.Location = new System.Drawing.Point(103, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 23);
            this.panel2.TabIndex = 13;
            // 
            // _buttonSetSocialBookmarkColor
            // 
            this._buttonSetSocialBookmarkColor.Location = new System.Drawing.Point(104, 174);
            this._buttonSetSocialBookmarkColor.Name = "_buttonSetSocialBookmarkColor";
            this._buttonSetSocialBookmarkColor.Size = new System.Drawing.Size(95, 23);
            this._buttonSetSocialBookmarkColor.TabIndex = 12;
            this._buttonSetSocialBookmarkColor.Text = "Social Bookmark";
            this._buttonSetSocialBookmarkColor.UseVisualStyleBackColor = true;
            this._buttonSetSocialBookmarkColor.Click += new System.EventHandler(this.OnButtonSetSocialBookmarkColorClick);
            // 
            // _panelBlogColor
            // 
            this._panelBlogColor.BackColor = System.Drawing.Color.PeachPuff;
            this._panelBlogColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelBlogColor.Location = new System.Drawing.Point(66, 174);
            this._panelBlogColor.Name = "_panelBlogColor";
            this._panelBlogColor.Size = new System.Drawing.Size(30, 23);
            this._panelBlogColor.TabIndex = 11;
            // 
            // _buttonSetBlogColor
            // 
            this._buttonSetBlogColor.Location = new System.Drawing.Point(9, 174);
            this._buttonSetBlogColor.Name = "_buttonSetBlogColor";
            this._buttonSetBlogColor.Size = new System.Drawing.Size(51, 23);
            this._buttonSetBlogColor.TabIndex = 10;
            this._buttonSetBlogColor.Text = "Blog";
            this._buttonSetBlogColor.UseVisualStyleBackColor = true;
            this._buttonSetBlogColor.Click += new System.EventHandler(this.OnButtonSetBlogColorClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Color selectors";
            // 
            // _textBoxLicenseKey
            // 
            this._textBoxLicenseKey.Location = new System.Drawing.Point(7, 124);
            this._textBoxLicenseKey.Name = "_textBoxLicenseKey";
            this._textBoxLicenseKey.Size = new System.Drawing.Size(336, 20);
            this._textBoxLicenseKey.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "License key";
            // 
            // _textBoxCsvSeparator
            // 
            this._textBoxCsvSeparator.Location = new System.Drawing.Point(6, 70);
            this._textBoxCsvSeparator.Name = "_textBoxCsvSeparator";
            this._textBoxCsvSeparator.Size = new System.Drawing.Size(20, 20);
            this._textBoxCsvSeparator.TabIndex = 5;
            this._textBoxCsvSeparator.Text = ",";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Separator for exporting CSV files";
            // 
            // _textBoxTextSeparator
            // 
            this._textBoxTextSeparator.Location = new System.Drawing.Point(6, 46);
            this._textBoxTextSeparator.Name = "_textBoxTextSeparator";
            this._textBoxTextSeparator.Size = new System.Drawing.Size(20, 20);
            this._textBoxTextSeparator.TabIndex = 3;
            this._textBoxTextSeparator.Text = "|";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Separator for exporting TXT files";
            // 
            // _checkBoxUseProxies
            // 
            this._checkBoxUseProxies.AutoSize = true;
            this._checkBoxUseProxies.Checked = true;
            this._checkBoxUseProxies.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxUseProxies.Location = new System.Drawing.Point(6, 29);
            this._checkBoxUseProxies.Name = "_checkBoxUseProxies";
            this._checkBoxUseProxies.Size = new System.Drawing.Size(81, 17);
            this._checkBoxUseProxies.TabIndex = 1;
            this._checkBoxUseProxies.Text = "Use proxies";
            this._checkBoxUseProxies.UseVisualStyleBackColor = true;
            // 
            // _checkBoxSaveStats
            // 
            this._checkBoxSaveStats.AutoSize = true;
            this._checkBoxSaveStats.Checked = true;
            this._checkBoxSaveStats.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxSaveStats.Location = new System.Drawing.Point(6, 6);
            this._checkBoxSaveStats.Name = "_checkBoxSaveStats";
            this._checkBoxSaveStats.Size = new System.Drawing.Size(170, 17);
            this._checkBoxSaveStats.TabIndex = 0;
            this._checkBoxSaveStats.Text = "Save statistics in exported files";
            this._checkBoxSaveStats.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(66, 313);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnButtonSaveClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(147, 313);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnButtonCancelClick);
            // 
            // _buttonRestoreDefaults
            // 
            this._buttonRestoreDefaults.Location = new System.Drawing.Point(229, 313);
            this._buttonRestoreDefaults.Name = "_buttonRestoreDefaults";
            this._buttonRestoreDefaults.Size = new System.Drawing.Size(109, 23);
            this._buttonRestoreDefaults.TabIndex = 3;
            this._buttonRestoreDefaults.Text = "Restore defaults";
            this._buttonRestoreDefaults.UseVisualStyleBackColor = true;
            this._buttonRestoreDefaults.Click += new System.EventHandler(this.OnButtonRestoreDefaultsClick);
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabPageGenericSettings);
            this._tabControl.Controls.Add(this._tabPageAddLinkSettiings);
            this._tabControl.Controls.Add(this._tabPageRequestSettings);
            this._tabControl.HotTrack = true;
            this._tabControl.Location = new System.Drawing.Point(1, 1);
            this._tabControl.Multiline = true;
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(402, 303);
            this._tabControl.TabIndex = 4;
            // 
            // _tabPageGenericSettings
            // 
            this._tabPageGenericSettings.Controls.Add(this._panelForumColor);
            this._tabPageGenericSettings.Controls.Add(this._checkBoxSaveStats);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetForumColor);
            this._tabPageGenericSettings.Controls.Add(this._checkBoxUseProxies);
            this._tabPageGenericSettings.Controls.Add(this._panelPressReleaseColor);
            this._tabPageGenericSettings.Controls.Add(this.label1);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetPressReleaseColor);
            this._tabPageGenericSettings.Controls.Add(this._textBoxTextSeparator);
            this._tabPageGenericSettings.Controls.Add(this._panelArticleColor);
            this._tabPageGenericSettings.Controls.Add(this.label2);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetArticleColor);
            this._tabPageGenericSettings.Controls.Add(this._textBoxCsvSeparator);
            this._tabPageGenericSettings.Controls.Add(this._panelProfileColor);
            this._tabPageGenericSettings.Controls.Add(this.label3);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetProfileColor);
            this._tabPageGenericSettings.Controls.Add(this._textBoxLicenseKey);
            this._tabPageGenericSettings.Controls.Add(this._panelDirectoryColor);
            this._tabPageGenericSettings.Controls.Add(this.label5);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetDirectoryColor);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetBlogColor);
            this._tabPageGenericSettings.Controls.Add(this._panelSocialBookmarkColor);
            this._tabPageGenericSettings.Controls.Add(this._panelBlogColor);
            this._tabPageGenericSettings.Controls.Add(this._buttonSetSocialBookmarkColor);
            this._tabPageGenericSettings.Location = new System.Drawing.Point(4, 22);
            this._tabPageGenericSettings.Name = "_tabPageGenericSettings";
            this._tabPageGenericSettings.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageGenericSettings.Size = new System.Drawing.Size(394, 277);
            this._tabPageGenericSettings.TabIndex = 0;
            this._tabPageGenericSettings.Text = "Generic settings";
            this._tabPageGenericSettings.UseVisualStyleBackColor = true;
            // 
            // _tabPageAddLinkSettiings
            // 
            this._tabPageAddLinkSettiings.Controls.Add(this._groupBoxSets);
            this._tabPageAddLinkSettiings.Controls.Add(this._textBoxKeywords);
            this._tabPageAddLinkSettiings.Controls.Add(this._labelKeywords);
            this._tabPageAddLinkSettiings.Location = new System.Drawing.Point(4, 22);
            this._tabPageAddLinkSettiings.Name = "_tabPageAddLinkSettiings";
            this._tabPageAddLinkSettiings.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageAddLinkSettiings.Size = new System.Drawing.Size(394, 277);
            this._tabPageAddLinkSettiings.TabIndex = 1;
            this._tabPageAddLinkSettiings.Text = "Add link settings";
            this._tabPageAddLinkSettiings.UseVisualStyleBackColor = true;
            // 
            // _groupBoxSets
            // 
            this._groupBoxSets.Controls.Add(this._tableLayoutPanel);
            this._groupBoxSets.Location = new System.Drawing.Point(11, 89);
            this._groupBoxSets.Name = "_groupBoxSets";
            this._groupBoxSets.Size = new System.Drawing.Size(377, 182);
            this._groupBoxSets.TabIndex = 2;
            this._groupBoxSets.TabStop = false;
            this._groupBoxSets.Text = "String sets";
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Controls.Add(this._labelSecondSet, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._textBoxFirstSet, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._textBoxSecondSet, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._labelFirstSet, 0, 0);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 2;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(371, 163);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _labelSecondSet
            // 
            this._labelSecondSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._labelSecondSet.AutoSize = true;
            this._labelSecondSet.Location = new System.Drawing.Point(188, 5);
            this._labelSecondSet.Name = "_labelSecondSet";
            this._labelSecondSet.Size = new System.Drawing.Size(136, 13);
            this._labelSecondSet.TabIndex = 3;
            this._labelSecondSet.Text = "Second (one string per line)";
            // 
            // _textBoxFirstSet
            // 
            this._textBoxFirstSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBoxFirstSet.Location = new System.Drawing.Point(3, 27);
            this._textBoxFirstSet.Multiline = true;
            this._textBoxFirstSet.Name = "_textBoxFirstSet";
            this._textBoxFirstSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxFirstSet.Size = new System.Drawing.Size(179, 133);
            this._textBoxFirstSet.TabIndex = 0;
            // 
            // _textBoxSecondSet
            // 
            this._textBoxSecondSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBoxSecondSet.Location = new System.Drawing.Point(188, 27);
            this._textBoxSecondSet.Multiline = true;
            this._textBoxSecondSet.Name = "_textBoxSecondSet";
            this._textBoxSecondSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxSecondSet.Size = new System.Drawing.Size(180, 133);
            this._textBoxSecondSet.TabIndex = 1;
            // 
            // _labelFirstSet
            // 
            this._labelFirstSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._labelFirstSet.AutoSize = true;
            this._labelFirstSet.Location = new System.Drawing.Point(3, 5);
            this._labelFirstSet.Name = "_labelFirstSet";
            this._labelFirstSet.Size = new System.Drawing.Size(118, 13);
            this._labelFirstSet.TabIndex = 2;
            this._labelFirstSet.Text = "First (one string per line)";
            // 
            // _textBoxKeywords
            // 
            this._textBoxKeywords.Location = new System.Drawing.Point(11, 24);
            this._textBoxKeywords.Multiline = true;
            this._textBoxKeywords.Name = "_textBoxKeywords";
            this._textBoxKeywords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxKeywords.Size = new System.Drawing.Size(377, 58);
            this._textBoxKeywords.TabIndex = 1;
            // 
            // _labelKeywords
            // 
            this._labelKeywords.AutoSize = true;
            this._labelKeywords.Location = new System.Drawing.Point(8, 7);
            this._labelKeywords.Name = "_labelKeywords";
            this._labelKeywords.Size = new System.Drawing.Size(117, 13);
            this._labelKeywords.TabIndex = 0;
            this._labelKeywords.Text = "Keywords (one per line)";
            // 
            // _tabPageRequestSettings
            // 
            this._tabPageRequestSettings.Controls.Add(this._textBoxAccept);
            this._tabPageRequestSettings.Controls.Add(this._labelAccept);
            this._tabPageRequestSettings.Controls.Add(this._textBoxUserAgent);
            this._tabPageRequestSettings.Controls.Add(this._labelUserAgent);
            this._tabPageRequestSettings.Location = new System.Drawing.Point(4, 22);
            this._tabPageRequestSettings.Name = "_tabPageRequestSettings";
            this._tabPageRequestSettings.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageRequestSettings.Size = new System.Drawing.Size(394, 277);
            this._tabPageRequestSettings.TabIndex = 2;
            this._tabPageRequestSettings.Text = "Request settings";
            this._tabPageRequestSettings.UseVisualStyleBackColor = true;
            // 
            // _textBoxAccept
            // 
            this._textBoxAccept.Location = new System.Drawing.Point(7, 68);
            this._textBoxAccept.Name = "_textBoxAccept";
            this._textBoxAccept.Size = new System.Drawing.Size(380, 20);
            this._textBoxAccept.TabIndex = 3;
            // 
            // _labelAccept
            // 
            this._labelAccept.AutoSize = true;
            this._labelAccept.Location = new System.Drawing.Point(7, 51);
            this._labelAccept.Name = "_labelAccept";
            this._labelAccept.Size = new System.Drawing.Size(44, 13);
            this._labelAccept.TabIndex = 2;
            this._labelAccept.Text = "Accept:";
            // 
            // _textBoxUserAgent
            // 
            this._textBoxUserAgent.Location = new System.Drawing.Point(7, 24);
            this._textBoxUserAgent.Name = "_textBoxUserAgent";
            this._textBoxUserAgent.Size = new System.Drawing.Size(380, 20);
            this._textBoxUserAgent.TabIndex = 1;
            // 
            // _labelUserAgent
            // 
            this._labelUserAgent.AutoSize = true;
            this._labelUserAgent.Location = new System.Drawing.Point(7, 7);
            this._labelUserAgent.Name = "_labelUserAgent";
            this._labelUserAgent.Size = new System.Drawing.Size(62, 13);
            this._labelUserAgent.TabIndex = 0;
            this._labelUserAgent.Text = "User agent:";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 343);
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._buttonRestoreDefaults);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this._panelPressReleaseColor.ResumeLayout(false);
            this._panelArticleColor.ResumeLayout(false);
            this._panelDirectoryColor.ResumeLayout(false);
            this._panelSocialBookmarkColor.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageGenericSettings.ResumeLayout(false);
            this._tabPageGenericSettings.PerformLayout();
            this._tabPageAddLinkSettiings.ResumeLayout(false);
            this._tabPageAddLinkSettiings.PerformLayout();
            this._groupBoxSets.ResumeLayout(false);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._tabPageRequestSettings.ResumeLayout(false);
            this._tabPageRequestSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox _checkBoxSaveStats;
        private System.Windows.Forms.CheckBox _checkBoxUseProxies;
        private System.Windows.Forms.TextBox _textBoxCsvSeparator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _textBoxTextSeparator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _textBoxLicenseKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel _panelBlogColor;
        private System.Windows.Forms.Button _buttonSetBlogColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel _panelSocialBookmarkColor;
        private System.Windows.Forms.Button _buttonSetSocialBookmarkColor;
        private System.Windows.Forms.Button _buttonSetDirectoryColor;
        private System.Windows.Forms.Panel _panelDirectoryColor;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel _panelProfileColor;
        private System.Windows.Forms.Button _buttonSetProfileColor;
        private System.Windows.Forms.Button _buttonSetArticleColor;
        private System.Windows.Forms.Panel _panelArticleColor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel _panelPressReleaseColor;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button _buttonSetPressReleaseColor;
        private System.Windows.Forms.Button _buttonRestoreDefaults;
        private System.Windows.Forms.Panel _panelForumColor;
        private System.Windows.Forms.Button _buttonSetForumColor;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabPageGenericSettings;
        private System.Windows.Forms.TabPage _tabPageAddLinkSettiings;
        private System.Windows.Forms.GroupBox _groupBoxSets;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Label _labelSecondSet;
        private System.Windows.Forms.TextBox _textBoxFirstSet;
        private System.Windows.Forms.TextBox _textBoxSecondSet;
        private System.Windows.Forms.Label _labelFirstSet;
        private System.Windows.Forms.TextBox _textBoxKeywords;
        private System.Windows.Forms.Label _labelKeywords;
        private System.Windows.Forms.TabPage _tabPageRequestSettings;
        private System.Windows.Forms.TextBox _textBoxUserAgent;
        private System.Windows.Forms.Label _labelUserAgent;
        private System.Windows.Forms.Label _labelAccept;
        private System.Windows.Forms.TextBox _textBoxAccept;
    }
}
