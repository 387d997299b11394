using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Splash shown while MainForm checks the licence; MainForm shows and hides it, so it has no
    /// buttons or logic of its own.
    /// </summary>
    public partial class LicenseForm : Form
    {
        public LicenseForm()
        {
            InitializeComponent();
        }
    }
}
