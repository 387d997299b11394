using System;
using System.Linq;
using RensaFen.Properties;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Edits the proxy list, one host:port per line, kept in Settings.Default.proxies.
    /// </summary>
    public partial class ProxyForm : Form
    {
        public ProxyForm()
        {
            InitializeComponent();
        }

        #region Private methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _textBoxProxies.Text = Settings.Default.proxies ?? string.Empty;
        }

        /// <summary>
        /// The lines are stored trimmed, without blank ones, and joined by Environment.NewLine,
        /// the separator MainForm splits the setting on when it picks a proxy.
        /// </summary>
        private void OnButtonSaveClick(object sender, EventArgs e)
        {
            var proxies = _textBoxProxies.Lines
                .Select(line => line.Trim())
                .Where(line => line != "");
            Settings.Default.proxies = string.Join(Environment.NewLine, proxies);
            Close();
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
