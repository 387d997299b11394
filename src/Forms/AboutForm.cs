/*
 * Fills the About dialog's caption and labels from ApplicationInfo's assembly values on
 * construction; the OK button, which the designer makes both the Enter and Escape button, closes
 * it.
 */
using System;
using RensaFen.Infrastructure;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Shows the assembly's title, version, description, product, copyright and company.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            // Must run first: it creates the labels assigned below, which stay null until then.
            InitializeComponent();
            Text = "About " + ApplicationInfo.AssemblyTitle;
            // These labels have UseMnemonic off, so an ampersand in an assembly value shows as
            // written.
            _labelTitle.Text = ApplicationInfo.AssemblyTitle;
            _labelVersion.Text = "Version " + ApplicationInfo.AssemblyVersion;
            _labelDescription.Text = ApplicationInfo.AssemblyDescription;
            _labelProduct.Text = ApplicationInfo.AssemblyProduct;
            _labelCopyright.Text = ApplicationInfo.AssemblyCopyright;
            _labelCompany.Text = ApplicationInfo.AssemblyCompany;
        }

        #region Private methods

        private void OnButtonOkClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
