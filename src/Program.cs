using System;
using System.Windows.Forms;
using log4net.Config;
using RensaFen.Infrastructure.Shell;

namespace RensaFen
{
    /// <summary>
    /// Start of the program: hooks the error handler, sets up logging, then runs the application
    /// context that shows the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var exceptionHandler = new ApplicationExceptionHandler();
            AppDomain.CurrentDomain.UnhandledException += exceptionHandler.OnCurrentDomainUnhandledException;
            Application.ThreadException += exceptionHandler.OnThreadException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // The appender settings are in App.config; the log file lies beside the executable.
            XmlConfigurator.Configure();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RensaFenApplicationContext());
        }
    }
}
