using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using log4net.Config;
using RensaFen.Forms;

namespace RensaFen.Tests
{
    /// <summary>
    /// Run as its own process by a test: starts the program through Program.Main, with the
    /// program's logging settings, lets an error out on the main window's thread once it shows,
    /// closes the error window, and lets the program end.
    /// </summary>
    public static class ErrorHarness
    {
        internal const string Message = "An error the test raised";
        private static System.Threading.Timer _watch;

        public static void Main()
        {
            LicenceServerHold.Instance.Hold();
            XmlConfigurator.Configure(new FileInfo(typeof(MainForm).Assembly.Location + ".config"));
            _watch = new System.Threading.Timer(_ =>
            {
                try { Step(); } catch (InvalidOperationException) { }
            }, null, 500, 200);
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
        }

        private static void Step()
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            var error = forms.OfType<ApplicationErrorForm>().FirstOrDefault(f => f.Visible);
            if (error != null)
            {
                Console.WriteLine("ApplicationErrorForm shown");
                error.BeginInvoke(new MethodInvoker(error.Close));
            }
            var main = forms.OfType<MainForm>().FirstOrDefault(f => f.Visible && f.Tag == null);
            if (main != null)
            {
                main.Tag = main;
                // What the message loop does with an error a window's handler lets out.
                main.BeginInvoke(new MethodInvoker(() => Application.OnThreadException(new InvalidOperationException(Message))));
            }
        }
    }
}
