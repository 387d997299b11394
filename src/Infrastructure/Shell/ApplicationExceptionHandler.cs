using System;
using System.Text;
using System.Threading;
using log4net;
using System.Windows.Forms;
using System.Security;
using RensaFen.Forms;

namespace RensaFen.Infrastructure.Shell
{
    /// <summary>
    /// Shared handler for AppDomain and Windows Forms thread exceptions; either path logs, shows
    /// the error form and ends the process.
    /// </summary>
    class ApplicationExceptionHandler
    {
        private static readonly object _syncRoot = new Object();
        private static ILog _logger;
        private static ILog Logger
        {
            get
            {
                // Lazy creation under a lock because both handlers can fire on different threads.
                lock (_syncRoot)
                {
                    if (_logger == null) _logger = LogManager.GetLogger(typeof(ApplicationExceptionHandler));
                    return _logger;
                }
            }
        }

        public void OnCurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not derive from Exception; such objects are not logged but
                // the error form still shows.
                var exception = e.ExceptionObject as Exception;
                if (exception != null)
                {
                    var message = BuildErrorMessage("AppDomain unhandled exception.", exception);
                    Logger.Error(message);
                    
                }
            }
            finally
            {
                // In finally so the form is shown and the process ends even if logging throws.
                DisplayErrorForm();
            }
        }

        public void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                Logger.Error(BuildErrorMessage("Thread exception.", e.Exception));
            }
            finally
            {
                DisplayErrorForm();
            }
        }

        private void DisplayErrorForm()
        {
            try
            {
               ShowErrorForm();
                
                // Exit code 1 marks abnormal termination; reached only after the user closes the
                // modal error form.
                Environment.Exit(1);
            }
            catch (SecurityException)
            {
                // Environment.Exit demands unmanaged code permission; under partial trust it
                // throws SecurityException, so the message loop is ended instead.
                Application.Exit();
            }
        }

        private static void ShowErrorForm()
        {
            using (var errorForm = new ApplicationErrorForm())
            {
                // TopMost keeps the error dialog above any other window still open.
                errorForm.TopMost = true;
                errorForm.ShowDialog();
            }
        }

        private string BuildErrorMessage(string identifier, Exception exception)
        {
            var stringBuilder = new StringBuilder(identifier);
            stringBuilder.AppendLine();
            stringBuilder.AppendLine(exception.ToString());
            return stringBuilder.ToString();
        }
    }
}
