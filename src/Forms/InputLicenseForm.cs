using System;
using RensaFen.Properties;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Asks for a licence key after a failed check. OK only hands the key back to MainForm for a
    /// new check; closing the dialog any other way ends the program.
    /// </summary>
    public partial class InputLicenseForm : Form
    {
        #region Private members

        private readonly MainForm _parent;
        private bool _exitRequested;

        #endregion

        public InputLicenseForm(MainForm parent)
        {
            InitializeComponent();
            _parent = parent;
            _textBoxLicenseKey.Text = Settings.Default.license ?? string.Empty;
        }

        #region Private methods

        /// <summary>
        /// The key is not judged here: MainForm.checkLicense asks the licence server on a pool
        /// thread and calls endLicensingSuccess or endLicensingFail (a new dialog) on its own.
        /// </summary>
        private void OnButtonOkClick(object sender, EventArgs e)
        {
            var key = _textBoxLicenseKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter a license key");
                return;
            }

            _parent.currentlicense = key;
            DialogResult = DialogResult.OK;
            Close();

            new MainForm.checkLicenseCallback(_parent.checkLicense).BeginInvoke(null, null, null);
        }

        private void OnButtonExitClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Exit, the Escape key and the window's X all leave DialogResult other than OK, and the
        /// main window stays disabled without a licence, so the program ends.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult != DialogResult.OK && !_exitRequested &&
                e.CloseReason != CloseReason.ApplicationExitCall)
            {
                _exitRequested = true;
                // The exit waits until the application is idle, after this dialog's modal loop:
                // Mono's Application.Exit called inside that loop ends only the dialog's loop,
                // leaving the disabled main window running.
                Application.Idle += OnApplicationIdle;
            }
        }

        private void OnApplicationIdle(object sender, EventArgs e)
        {
            Application.Idle -= OnApplicationIdle;
            Application.Exit();
        }

        #endregion
    }
}
