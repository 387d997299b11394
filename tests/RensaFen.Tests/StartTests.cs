/*
 * Drives the program's start-up and shut-down through real forms, checking settings persistence,
 * the licence prompt, the update notice, fatal error handling and the Exit menu. Dialogs that open
 * during a test are answered by the callback given to Dialogs. Network answers come from a local
 * PageServer, and LicenceServerHold decides when the licence check may reach it. The error test
 * runs the test executable as a child process and inspects its output, exit code and log file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using RensaFen.Data;
using RensaFen.Forms;
using RensaFen.Infrastructure.Shell;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    public class StartTests
    {
        [Fact]
        public void ClosingSavesWindowOptionsAndUrlsAndANewMainFormRestoresThem()
        {
            // The first form is built fresh; the one restored below must get its values only from
            // what this form's Close left behind.
            var form = App.BuildMainForm();
            Assert.NotNull(form.ResultsTable);
            Assert.Equal(10, form.ResultsTable.Columns.Count);
            // Each change goes to a different store: form properties, a named checkbox, the window
            // position, the target text box and the URL list, so one Close has to persist all
            // five.
            form.UrlProcessingType = Core.UrlProcessing.UrlProcessingType.Pattern;
            form.CheckObl = false;
            App.Find<CheckBox>(form, "typeBox").Checked = false;
            form.Location = new Point(40, 30);
            form.TargetUrlTextBox.Text = "target.example";
            // The pair is added with a source only, and its target is later checked on the
            // restored form.
            form.BindingListUrls.Add(new UrlPair("http://source.example/page"));
            form.Close();

            // resetSettings is false here so the values written by the first form are kept for
            // this one.
            var restored = App.BuildMainForm(resetSettings: false);
            Assert.Equal(Core.UrlProcessing.UrlProcessingType.Pattern, restored.UrlProcessingType);
            Assert.False(restored.CheckObl);
            // The checkbox is checked through the saved setting rather than through a control on
            // the new form.
            Assert.False(Settings.Default.type);
            Assert.Equal(40, Settings.Default.x);
            Assert.Equal("target.example", restored.TargetUrlTextBox.Text);
            Assert.Equal(new[] { "http://source.example/page" }, restored.BindingListUrls.Select(u => u.SourceUrl));
            // The restored pair carries the target typed into the box, although it was added
            // without one.
            Assert.Equal("target.example", restored.BindingListUrls[0].TargetUrl);
            restored.Close();
        }

        /// <summary>
        /// Request path the program sends when it checks KEY-1; its presence in the server log
        /// shows the typed key was already tried once.
        /// </summary>
        private const string KeyOne = "/verifylicense.php?key=KEY-1";

        [Fact]
        public void ARefusedLicenceAsksForAKeyAndChecksTheTypedKeyAgain()
        {
            // Holding before the context is built keeps the first licence check from finishing, so
            // the shown-but-disabled state below can be observed.
            LicenceServerHold.Instance.Hold();
            using (var licenceServer = new PageServer())
            {
                // The server refuses every key, including the blank first one and each typed one.
                licenceServer.Pages["/verifylicense.php"] = "invalid";
                var context = new RensaFenApplicationContext();
                var form = (MainForm)context.MainForm;
                var splash = (Form)App.Field(form, "license");
                // While the check is pending the main form is visible but disabled and the licence
                // splash is shown over it.
                Assert.True(form.Visible && splash.Visible && !form.Enabled);

                // From here the checks reach the local server and get "invalid".
                LicenceServerHold.Instance.LetThrough(new Uri(licenceServer.Url));
                using (var dialogs = new Dialogs(dialog =>
                {
                    App.Find<TextBox>(dialog, "_textBoxLicenseKey").Text = "KEY-1";
                    // A second key dialog after KEY-1 was sent means the refused typed key led to
                    // another prompt, which is the behaviour under test.
                    if (licenceServer.Requested.Contains(KeyOne))
                    {
                        // The typed key was refused and asked for again: no further answers.
                        LicenceServerHold.Instance.Hold();
                        // The Tag is the signal the pump below waits for.
                        form.Tag = dialog;
                    }
                    App.Click(dialog, "_buttonOk");
                }))
                {
                    // The pump keeps the message loop running so the dialogs can open and be
                    // answered until the signal is set or time runs out.
                    Assert.True(App.Pump(() => form.Tag != null, 30000));
                    // Every dialog opened during the exchange must be the licence-key prompt and
                    // nothing else.
                    Assert.All(dialogs.Shown, dialog => Assert.IsType<InputLicenseForm>(dialog));
                }
                // The first check is sent with an empty key, before anything was typed.
                Assert.Equal("/verifylicense.php?key=", licenceServer.Requested[0]);
                // After the second prompt the splash is gone and the main form stays disabled.
                Assert.False(form.Enabled || splash.Visible);
                form.Dispose();
            }
        }

        [Fact]
        public void ANewerVersionIsToldBeforeTheMainWindowShows()
        {
            LicenceServerHold.Instance.Hold();
            using (var updateServer = new PageServer())
            {
                updateServer.Pages["/checkversion.php"] = "99.0.0";
                // Requests under the update prefix are sent to the local server's check page
                // whatever their path.
                WebRequest.RegisterPrefix("https://updates.example/", new Redirect(updateServer.Url + "checkversion.php"));
                using (var dialogs = new Dialogs(dialog => App.Click(dialog, "_buttonOk")))
                {
                    var context = new RensaFenApplicationContext();
                    // Exactly one dialog, the update notice, appears while the context is being
                    // built, before the main window is checked as visible.
                    Assert.IsType<UpdateNotificationForm>(dialogs.Shown.Single());
                    Assert.True(context.MainForm.Visible);
                    context.MainForm.Dispose();
                }
                updateServer.Pages["/checkversion.php"] = "1.0.0";
            }
        }

        /// <summary>
        /// Ignores the requested URI and always returns a request for the fixed URL given to the
        /// constructor.
        /// </summary>
        private class Redirect : IWebRequestCreate
        {
            private readonly string _url;
            public Redirect(string url) { _url = url; }
            public WebRequest Create(Uri uri) { return WebRequest.CreateHttp(_url); }
        }

        [Fact]
        public void AnUnhandledErrorIsLoggedShownAndEndsTheProgram()
        {
            var directory = AppDomain.CurrentDomain.BaseDirectory;
            // The old log is removed so the assertions only see entries written by the child run.
            File.Delete(Path.Combine(directory, "RensaFen.log"));
            // The child is this test executable run as a program under mono with its output
            // captured.
            var start = new ProcessStartInfo("mono", "RensaFen.Tests.exe") { WorkingDirectory = directory, UseShellExecute = false, RedirectStandardOutput = true };
            using (var child = Process.Start(start))
            {
                // Output is read to the end before waiting, since a full redirected pipe would
                // otherwise block the child and the wait.
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(60000));
                // Exit code 1 marks that the unhandled error ended the program.
                Assert.Equal(1, child.ExitCode);
                Assert.Contains("ApplicationErrorForm shown", output);
            }
            string log = File.ReadAllText(Path.Combine(directory, "RensaFen.log"));
            Assert.Contains("Thread exception.", log);
            Assert.Contains(ErrorHarness.Message, log);
        }

        [Fact]
        public void ExitEndsTheMainWindow()
        {
            // Clicking Exit is expected to dispose the form, not only hide it.
            var form = App.BuildMainForm();
            ((ToolStripMenuItem)App.Field(form, "exitToolStripMenuItem")).PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
