using System;
using System.Linq;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Lets the user paste or type source URLs, one per line, and adds them to MainForm's URL list.
    /// </summary>
    public partial class AddForm : Form
    {
        #region Private members

        private readonly MainForm _parent;

        #endregion

        public AddForm(MainForm parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        #region Private methods

        /// <summary>
        /// Every line is passed on trimmed; AddManualUrls skips the empty ones and applies the
        /// trial limit.
        /// </summary>
        private void OnButtonAddClick(object sender, EventArgs e)
        {
            var urls = _textBoxUrls.Lines.Select(line => line.Trim()).ToArray();
            _parent.AddManualUrls(urls);
            Close();
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
