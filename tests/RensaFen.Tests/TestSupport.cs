using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RensaFen.DataAccess.IO;
using RensaFen.Forms;
using RensaFen.Infrastructure.DependencyInjection;
using RensaFen.Properties;
using StructureMap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaFen.Tests
{
    /// <summary>
    /// Builds the main window as the program does, then begins behind the licence check: the
    /// check's timer is stopped and endLicensingSuccess called, as a test may do and the product
    /// never does.
    /// </summary>
    internal static class App
    {
        static App()
        {
            LicenceServerHold.Instance.Hold();
        }

        internal static readonly FilePicker Files = new FilePicker();

        internal static MainForm BuildMainForm(bool resetSettings = true)
        {
            if (resetSettings)
            {
                foreach (System.Configuration.SettingsProperty setting in Settings.Default.Properties)
                {
                    Settings.Default[setting.Name] = new System.Configuration.SettingsPropertyValue(setting).PropertyValue;
                }
            }
            var container = new Container(_ =>
            {
                _.AddRegistry<RensaFenRegistry>();
                _.For<IInputFileSelector>().Use(Files);
                _.For<IOutputFileSelector>().Use(Files);
            });
            var form = container.GetInstance<MainForm>();
            BeginBehindLicence(form);
            return form;
        }

        internal static void BeginBehindLicence(MainForm form)
        {
            ((System.Threading.Timer)Field(form, "licensetimer")).Dispose();
            form.Show();
            form.endLicensingSuccess();
            Pump(() => form.Enabled);
        }

        internal static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static void Click(Form form, string buttonName)
        {
            Find<Button>(form, buttonName).PerformClick();
        }

        internal static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Handles the message loop until the condition holds; false when it did not within the
        /// time given.
        /// </summary>
        internal static bool Pump(Func<bool> until, int milliseconds = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!until())
            {
                if (DateTime.UtcNow > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        internal static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "rensafen-" + Guid.NewGuid().ToString("N") + extension);
        }
    }

    /// <summary>
    /// Stands in for the open and save dialogs: the file the next dialog "selects", or none.
    /// </summary>
    internal class FilePicker : IInputFileSelector, IOutputFileSelector
    {
        public string Filter { get; set; }
        public string FileName { get; set; }

        public bool SelectFile(out string fileName)
        {
            fileName = FileName;
            return fileName != null;
        }
    }

    /// <summary>
    /// Watches the open windows while a test pumps messages: each modal dialog that appears is
    /// handed to the given answer (message boxes are recorded and closed).
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        internal readonly List<string> Messages = new List<string>();
        internal readonly List<Form> Shown = new List<Form>();

        internal Dialogs(Action<Form> answer = null)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || _seen.Contains(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        _seen.Add(form);
                        Messages.Add((string)App.Field(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (answer != null && form.Modal)
                    {
                        _seen.Add(form);
                        Shown.Add(form);
                        answer(form);
                    }
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    /// <summary>
    /// The default proxy of the tests: requests to the vendor's licence server wait here for good,
    /// so no licence answer ever arrives, unless a test lets the requests made from then on go to
    /// a server of its own. Every other request goes direct.
    /// </summary>
    internal class LicenceServerHold : IWebProxy
    {
        internal static readonly LicenceServerHold Instance = new LicenceServerHold();
        private readonly object _lock = new object();
        private int _sequence;
        private int _allowFrom = int.MaxValue;
        private Uri _server;

        static LicenceServerHold()
        {
            WebRequest.DefaultWebProxy = Instance;
        }

        public ICredentials Credentials { get; set; }

        public bool IsBypassed(Uri host)
        {
            return host.Host != "vendor.example";
        }

        public Uri GetProxy(Uri destination)
        {
            if (IsBypassed(destination)) return destination;
            lock (_lock)
            {
                int number = ++_sequence;
                while (number < _allowFrom) Monitor.Wait(_lock);
                return _server;
            }
        }

        internal void LetThrough(Uri server)
        {
            lock (_lock)
            {
                _server = server;
                _allowFrom = _sequence + 1;
                Monitor.PulseAll(_lock);
            }
        }

        internal void Hold()
        {
            lock (_lock) _allowFrom = int.MaxValue;
        }
    }
}

namespace RensaFen.Tests
{
    /// <summary>
    /// Serves pages on localhost: a path it knows gives its page, any other path a server error.
    /// </summary>
    internal sealed class PageServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        internal readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        internal readonly List<string> Requested = new List<string>();
        internal readonly string Url;

        internal PageServer()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add("http://*:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                string page;
                lock (Requested) Requested.Add(context.Request.Url.PathAndQuery);
                lock (Pages) Pages.TryGetValue(context.Request.Url.AbsolutePath, out page);
                context.Response.StatusCode = page == null ? 500 : 200;
                var body = System.Text.Encoding.UTF8.GetBytes(page ?? "error");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
