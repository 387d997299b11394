/*
 * Edits a settings object through a tabbed dialog. When the form loads, each value is copied into
 * a checkbox, text box or color swatch panel. Save copies every control back into the same object
 * and closes, while Cancel closes without writing anything. The color buttons and Restore defaults
 * change only the on-screen controls, so the settings object is untouched until Save. Multi-line
 * list values are converted between StringCollection and newline-separated text in both
 * directions.
 */
using System;
using RensaFen.Properties;
using System.Collections.Specialized;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    public partial class SettingsForm : Form
    {
        #region Private members

        /// <summary>
        /// Save assigns into this instance directly, so the caller sees the edits through its own
        /// reference. No copy is kept for Cancel to roll back to.
        /// </summary>
        private readonly Settings _settings;
        /// <summary>
        /// When true, LoadSettings unchecks and disables the proxies box, so Save then stores false
        /// for useproxies whatever was stored before.
        /// </summary>
        private readonly bool _trial;

        #region Default settings

        /// <summary>
        /// Provides the values Restore defaults writes into the controls. It also supplies the
        /// fallback for an empty or null separator in LoadSettings.
        /// </summary>
        private class DefaultSettings
        {
            public static readonly bool SaveStats = false;
            public static readonly bool UseProxies = false;
            public static readonly string TextSeparator = "|";
            public static readonly string CsvSeparator = ",";
            public static readonly Color BlogColor = Color.PeachPuff;
            public static readonly Color SocialBookmarkColor = Color.AliceBlue;
            public static readonly Color DirectoryColor = Color.Gainsboro;
            public static readonly Color ProfileColor = Color.RosyBrown;
            public static readonly Color ArticleColor = Color.PaleGreen;
            public static readonly Color PressReleaseColor = Color.Khaki;
            public static readonly Color ForumColor = Color.CornflowerBlue;
        }

        #endregion

        #endregion

        public SettingsForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The trial flag defaults to true, so a caller has to pass false explicitly to enable the
        /// proxy option. Chaining to this() builds the controls before the fields are set.
        /// </summary>
        internal SettingsForm(Settings settings, bool trial = true) : this() 
        {
            _settings = settings;
            _trial = trial;
        }

        #region Private methods

        /// <summary>
        /// LoadSettings runs after base.OnLoad, so Load event handlers see the designer values, not
        /// the stored ones.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadSettings();
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies every control into _settings, with the three lists passing through
        /// FormatItemsBeforeSave, which drops blank lines. This method only updates the object in
        /// memory and calls nothing that persists it.
        /// </summary>
        private void OnButtonSaveClick(object sender, EventArgs e)
        {
            _settings.savestats = _checkBoxSaveStats.Checked;
            _settings.useproxies = _checkBoxUseProxies.Checked;
            _settings.textseparator = _textBoxTextSeparator.Text;
            _settings.csvseparator = _textBoxCsvSeparator.Text;
            _settings.license = _textBoxLicenseKey.Text;
            _settings.blogcolor = _panelBlogColor.BackColor;
            _settings.socialbookmarkcolor = _panelSocialBookmarkColor.BackColor;
            _settings.directorycolor = _panelDirectoryColor.BackColor;
            _settings.profilecolor = _panelProfileColor.BackColor;
            _settings.articlecolor = _panelArticleColor.BackColor;
            _settings.pressreleasecolor = _panelPressReleaseColor.BackColor;
            _settings.forumcolor = _panelForumColor.BackColor;
            _settings.AddLinkKeywords = FormatItemsBeforeSave(_textBoxKeywords.Text);
            _settings.AddLinkStringSet1 = FormatItemsBeforeSave(_textBoxFirstSet.Text);
            _settings.AddLinkStringSet2 = FormatItemsBeforeSave(_textBoxSecondSet.Text);
            _settings.UserAgent = _textBoxUserAgent.Text;
            _settings.Accept = _textBoxAccept.Text;
            Close();
        }

        private void OnButtonSetBlogColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelBlogColor);
        }

        private void OnButtonSetSocialBookmarkColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelSocialBookmarkColor);
        }

        private void OnButtonSetDirectoryColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelDirectoryColor);
        }

        private void OnButtonSetProfileColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelProfileColor);
        }

        private void OnButtonSetArticleColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelArticleColor);
        }

        private void OnButtonSetPresReleaseColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelPressReleaseColor);
        }

        /// <summary>
        /// Resets only the colors, separators and the two checkboxes. Keywords, string sets,
        /// license key, user agent and accept text keep their current values, and nothing reaches
        /// _settings unless Save is clicked afterwards.
        /// </summary>
        private void OnButtonRestoreDefaultsClick(object sender, EventArgs e)
        {
            _panelBlogColor.BackColor = DefaultSettings.BlogColor;
            _panelSocialBookmarkColor.BackColor = DefaultSettings.SocialBookmarkColor;
            _panelDirectoryColor.BackColor = DefaultSettings.DirectoryColor;
            _panelProfileColor.BackColor = DefaultSettings.ProfileColor;
            _panelArticleColor.BackColor = DefaultSettings.ArticleColor;
            _panelPressReleaseColor.BackColor = DefaultSettings.PressReleaseColor;
            _panelForumColor.BackColor = DefaultSettings.ForumColor;
            _textBoxCsvSeparator.Text = DefaultSettings.CsvSeparator;
            _textBoxTextSeparator.Text = DefaultSettings.TextSeparator;
            _checkBoxSaveStats.Checked = DefaultSettings.SaveStats;
            _checkBoxUseProxies.Checked = DefaultSettings.UseProxies;
        }

        private void OnButtonSetForumColorClick(object sender, EventArgs e)
        {
            SetPanelColor(_panelForumColor);
        }

        /// <summary>
        /// A null or empty separator shows the default instead; for example, an empty textseparator
        /// displays "|". The trial override comes last so it wins over the stored useproxies value.
        /// </summary>
        private void LoadSettings()
        {
            _checkBoxSaveStats.Checked = _settings.savestats;
            _checkBoxUseProxies.Checked = _settings.useproxies;
            _textBoxTextSeparator.Text = string.IsNullOrEmpty(_settings.textseparator) ?
                DefaultSettings.TextSeparator : _settings.textseparator;
            _textBoxCsvSeparator.Text = string.IsNullOrEmpty(_settings.csvseparator) ?
                DefaultSettings.CsvSeparator : _settings.csvseparator;
            _textBoxLicenseKey.Text = _settings.license;
            _panelBlogColor.BackColor = _settings.blogcolor;
            _panelSocialBookmarkColor.BackColor = _settings.socialbookmarkcolor;
            _panelDirectoryColor.BackColor = _settings.directorycolor;
            _panelProfileColor.BackColor = _settings.profilecolor;
            _panelArticleColor.BackColor = _settings.articlecolor;
            _panelPressReleaseColor.BackColor = _settings.pressreleasecolor;
            _panelForumColor.BackColor = _settings.forumcolor;
            _textBoxKeywords.Text = FormatItemsForDisplay(_settings.AddLinkKeywords);
            _textBoxFirstSet.Text = FormatItemsForDisplay(_settings.AddLinkStringSet1);
            _textBoxSecondSet.Text = FormatItemsForDisplay(_settings.AddLinkStringSet2);
            _textBoxAccept.Text = _settings.Accept;
            _textBoxUserAgent.Text = _settings.UserAgent;
            if (_trial) 
            {
                _checkBoxUseProxies.Checked = false;
                _checkBoxUseProxies.Enabled = false;
            }
        }

        /// <summary>
        /// Splits on Environment.NewLine and drops empty entries. For example, "a\r\n\r\nb\r\n"
        /// becomes the two items "a" and "b". A line holding only spaces is not empty and is kept.
        /// </summary>
        private StringCollection FormatItemsBeforeSave(string text)
        {
            var stringLines = new StringCollection();
            foreach (var line in text.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries))
            {
                stringLines.Add(line);
            }
            return stringLines;
        }

        /// <summary>
        /// Ends every item with a newline, so the items "a" and "b" become "a\r\nb\r\n" and an
        /// empty collection becomes "". Passing that text back through FormatItemsBeforeSave drops
        /// the trailing empty entry and yields the same items.
        /// </summary>
        private string FormatItemsForDisplay(StringCollection items)
        {
            var text = new StringBuilder();
            foreach (var item in items)
            {
                text.AppendLine(item);
            }
            return text.ToString();
        }

        /// <summary>
        /// If the dialog is closed with anything but OK, the panel keeps its color. The using block
        /// disposes the dialog after each pick.
        /// </summary>
        private static void SetPanelColor(Panel panel)
        {
            using (var selector = new ColorDialog())
            {
                if (selector.ShowDialog() == DialogResult.OK)
                {
                    panel.BackColor = selector.Color;
                }
            }
        }

        #endregion
    }
}
