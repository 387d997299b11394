/*
 * Drives the settings, proxies and about dialogs and the vendor-link menu items of the main form,
 * and checks what each dialog shows and what it writes back into Settings.Default. Each test
 * builds its own form through App.BuildMainForm and clicks a menu item fetched by its field name.
 * It then works the dialog's controls, found by name, and closes the form at the end. Settings
 * values are set before a dialog opens so the test can check that the dialog shows them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RensaFen.Forms;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SettingsShowTheStoredValuesAndSaveWhatIsTyped()
        {
            var form = App.BuildMainForm();
            // These non-default values are set first so the dialog's opening state can be checked
            // against them before Restore Defaults replaces them.
            Settings.Default.textseparator = ";";
            Settings.Default.AddLinkKeywords.Add("guestbook");
            Settings.Default.blogcolor = Color.Red;
            // The lambda receives the settings dialog that the menu click inside the using block
            // opens. It must end by clicking save, since the assertions after the block expect the
            // saved values.
            using (new Dialogs(dialog =>
            {
                Assert.Equal(";", App.Find<TextBox>(dialog, "_textBoxTextSeparator").Text);
                Assert.Equal("guestbook" + Environment.NewLine, App.Find<TextBox>(dialog, "_textBoxKeywords").Text);
                Assert.True(App.Find<CheckBox>(dialog, "_checkBoxUseProxies").Enabled);
                // Restore Defaults is expected to reset the separator to "|" and the blog colour
                // to PeachPuff, but to leave the keyword list at "guestbook".
                App.Click(dialog, "_buttonRestoreDefaults");
                App.Find<CheckBox>(dialog, "_checkBoxUseProxies").Checked = true;
                // The blank middle line is expected to be dropped, so the saved set holds just
                // name and email.
                App.Find<TextBox>(dialog, "_textBoxFirstSet").Text = "name" + Environment.NewLine + Environment.NewLine + "email";
                App.Find<TextBox>(dialog, "_textBoxUserAgent").Text = "RensaFen test";
                App.Click(dialog, "saveButton");
            }))
            {
                ((ToolStripMenuItem)App.Field(form, "settingsToolStripMenuItem")).PerformClick();
            }
            Assert.Equal("|", Settings.Default.textseparator);
            Assert.Equal(Color.PeachPuff, Settings.Default.blogcolor);
            Assert.True(Settings.Default.useproxies);
            Assert.Equal(new[] { "guestbook" }, Settings.Default.AddLinkKeywords.Cast<string>());
            Assert.Equal(new[] { "name", "email" }, Settings.Default.AddLinkStringSet1.Cast<string>());
            Assert.Equal("RensaFen test", Settings.Default.UserAgent);
            form.Close();
        }

        [Fact]
        public void ProxiesAreKeptOnePerLine()
        {
            var form = App.BuildMainForm();
            Settings.Default.proxies = "10.0.0.1:8080";
            ((ToolStripMenuItem)App.Field(form, "proxiesToolStripMenuItem")).PerformClick();
            // Single with Visible requires exactly one shown ProxyForm and throws if none or
            // several are open.
            var proxies = Application.OpenForms.OfType<ProxyForm>().Single(f => f.Visible);
            var box = App.Find<TextBox>(proxies, "_textBoxProxies");
            // Trim allows for a trailing line break after the stored value in the box.
            Assert.Equal("10.0.0.1:8080", box.Text.Trim());
            box.Text = "127.0.0.1:3128" + Environment.NewLine + "127.0.0.2:3128";
            App.Click(proxies, "_buttonSave");
            // The lines are expected to be saved as typed, joined by Environment.NewLine.
            Assert.Equal("127.0.0.1:3128" + Environment.NewLine + "127.0.0.2:3128", Settings.Default.proxies);
            // Saving is also expected to close and dispose the proxy form, and App.Pump is given
            // that check.
            Assert.True(App.Pump(() => proxies.IsDisposed));
            form.Close();
        }

        [Fact]
        public void AboutShowsTheAssemblyInformation()
        {
            var form = App.BuildMainForm();
            ((ToolStripMenuItem)App.Field(form, "aboutToolStripMenuItem")).PerformClick();
            var about = Application.OpenForms.OfType<AboutForm>().Single(f => f.Visible);
            string text = string.Join("\n", about.Controls.OfType<Label>().Select(l => l.Text));
            Assert.Contains("RensaFen", about.Text);
            // The version of MainForm's assembly must appear in one of the labels.
            Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(), text);
            Assert.Contains("Checks backlinks", text);
            Assert.Contains("Copyright", text);
            App.Click(about, "_buttonOk");
            form.Close();
        }

        [Fact]
        public void SupportSuggestAFeatureAndPurchaseOpenTheVendorsPages()
        {
            var form = App.BuildMainForm();
            var browser = new Browser();
            // The form is expected to pass each vendor URL to UrlBrowser, and the test reads them
            // back from browser.Opened in click order.
            form.UrlBrowser = browser;
            foreach (var item in new[] { "supportToolStripMenuItem", "suggestAFeatureToolStripMenuItem", "purchaseToolStripMenuItem" })
                ((ToolStripMenuItem)App.Field(form, item)).PerformClick();
            // Support and feedback carry trial=0, while the purchase page takes no query.
            Assert.Equal(new[]
            {
                "http://vendor.example/support.php?trial=0",
                "http://vendor.example/feedback.php?trial=0",
                "http://vendor.example/purchase.php"
            }, browser.Opened);
            form.Close();
        }
    }
}
