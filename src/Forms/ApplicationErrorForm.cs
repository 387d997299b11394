using System;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Shown by ApplicationExceptionHandler after an unhandled exception was logged; the handler
    /// ends the process once this dialog closes.
    /// </summary>
    public partial class ApplicationErrorForm : Form
    {
        public ApplicationErrorForm()
        {
            InitializeComponent();
        }

        #region Private methods

        private void OnButtonCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
