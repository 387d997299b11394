using System;
using RensaFen.Infrastructure;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Tells the user a newer version exists. RensaFenApplicationContext builds the main window
    /// when this form closes, however it is closed.
    /// </summary>
    public partial class UpdateNotificationForm : Form
    {
        public UpdateNotificationForm()
        {
            InitializeComponent();
            Text = ApplicationInfo.AssemblyProduct + " update";
            _labelMessage.Text = string.Format(
                "A newer version of {0} is available. You are using version {1}.{2}{2}" +
                "Please download and install the new version.",
                ApplicationInfo.AssemblyProduct, ApplicationInfo.AssemblyVersion, Environment.NewLine);
        }

        #region Private methods

        private void OnButtonOkClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
