using System.Windows.Forms;
using RensaFen.Forms;
using RensaFen.Infrastructure.ApplicationUpdate;
using RensaFen.Infrastructure.DependencyInjection;
using StructureMap;
using GemBox.Spreadsheet;

namespace RensaFen.Infrastructure.Shell
{
    /// <summary>
    /// Builds the container, sets the spreadsheet licence, then shows either the update notice or
    /// the main form.
    /// </summary>
    class RensaFenApplicationContext : ApplicationContext
    {
        private readonly IContainer _container;

        public RensaFenApplicationContext()
        {
            _container = new Container(_ =>
            {
                _.AddRegistry<RensaFenRegistry>();
            });

            // Must run before any GemBox spreadsheet object is created, including by the main
            // form.
            InitializeGemBoxSpreadsheets();

            // When an update exists the main form is built only after the notice closes, from its
            // FormClosed handler, so both paths end with the main form shown.
            if(IsNewVersionAvailable())
            {
                using (var form = new UpdateNotificationForm())
                {
                    form.FormClosed += OnUpdateNotificationFormClosed;
                    form.ShowDialog();
                }
            }
            else
            {
                MainForm = BuildMainForm();
                MainForm.Show();
            }
        }

        private MainForm BuildMainForm()
        {
            return _container.GetInstance<MainForm>();
        }

        private void OnUpdateNotificationFormClosed(object sender, FormClosedEventArgs e)
        {
            // Assigning MainForm makes the application context exit when this form closes.
            MainForm = BuildMainForm();
            MainForm.Show();
        }

        private bool IsNewVersionAvailable()
        {
            return _container.GetInstance<IUpdateChecker>().IsNewVersionAvailable();
        }

        private static void InitializeGemBoxSpreadsheets()
        {
            SpreadsheetInfo.SetLicense("FREE-LIMITED-KEY");
        }

    }
}
