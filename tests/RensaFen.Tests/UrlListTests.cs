/*
 * Tests the main form's URL list: adding one URL with validation, bulk loading through AddForm
 * with a trial cap, removing duplicates, selected rows or all, and opening URLs in a browser. Each
 * test builds a main form, drives its controls by name through the App helpers, and checks
 * BindingListUrls. Error messages are captured by Dialogs, and opened URLs go to a recording
 * Browser put in place of the real one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RensaFen.Data;
using RensaFen.Forms;
using Xunit;

namespace RensaFen.Tests
{
    public class UrlListTests
    {
        [Fact]
        public void AddUrlAddsAValidUrlAndRefusesAnInvalidOneWithItsMessage()
        {
            var form = App.BuildMainForm();
            using (var dialogs = new Dialogs())
            {
                // The valid URL goes in first so the later refusals can be shown to leave it
                // alone.
                App.Find<TextBox>(form, "_textBoxNewUrl").Text = "http://source.example/page";
                App.Click(form, "_buttonAddUrl");
                // One input is not a URL at all; the other contains an http address inside a
                // javascript: string and must still be refused.
                foreach (string invalid in new[] { "not a url", "javascript:alert('http://a.example/')" })
                {
                    App.Find<TextBox>(form, "_textBoxNewUrl").Text = invalid;
                    App.Click(form, "_buttonAddUrl");
                }
                // Two messages are pumped for, one per refused input, before the captured text is
                // compared.
                Assert.True(App.Pump(() => dialogs.Messages.Count == 2));
                Assert.Equal(new[] { "The URL 'not a url' is invalid.", "The URL 'javascript:alert('http://a.example/')' is invalid." }, dialogs.Messages);
            }
            // Only the valid URL reaches the list after both refusals.
            Assert.Equal(new[] { "http://source.example/page" }, form.BindingListUrls.Select(u => u.SourceUrl));
            form.Close();
        }

        [Fact]
        public void LoadManuallyAddsEveryLineAndATrialCopyOnlyTwenty()
        {
            var form = App.BuildMainForm();
            // Twenty-five URLs, five more than the trial cap checked below.
            var lines = Enumerable.Range(1, 25).Select(i => "http://source.example/" + i).ToArray();
            foreach (bool trial in new[] { false, true })
            {
                form.BindingListUrls.Clear();
                // The private trial field is set by reflection so both the full and the trial
                // branch run against the same form.
                typeof(MainForm).GetField("trial", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, trial);
                App.Click(form, "loadmanualButton");
                // Clicking the load button opens an AddForm; the single visible one is the one
                // just opened.
                var addForm = Application.OpenForms.OfType<AddForm>().Single(f => f.Visible);
                // A blank last line is appended; the expected list below has no entry for it.
                App.Find<TextBox>(addForm, "_textBoxUrls").Lines = lines.Concat(new[] { "" }).ToArray();
                App.Click(addForm, "_buttonAdd");
                // A trial copy keeps the first 20 lines, so URLs 21 to 25 are dropped; otherwise
                // all 25 are added in order.
                Assert.Equal(lines.Take(trial ? 20 : 25), form.BindingListUrls.Select(u => u.SourceUrl));
            }
            form.Close();
        }

        [Fact]
        public void RemoveDropsTheSelectedUrlsRemoveDuplicatesTheRepeatsAndClearAll()
        {
            var form = App.BuildMainForm();
            foreach (var url in new[] { "http://a.example/1", "http://b.example/2", "http://a.example/1", "http://c.example/3" })
                form.BindingListUrls.Add(new UrlPair(url, "t.example"));
            // Duplicates are judged by source URL; the first a.example/1 stays where it was,
            // giving a, b, c.
            App.Click(form, "_buttonRemoveDuplicates");
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/2", "http://c.example/3" }, form.BindingListUrls.Select(u => u.SourceUrl));

            var grid = App.Find<DataGridView>(form, "_dataGridViewUrls");
            grid.ClearSelection();
            // Row 1 is b.example/2 after the duplicate removal, so removing it leaves a and c.
            grid.Rows[1].Selected = true;
            App.Click(form, "_buttonRemoveUrl");
            Assert.Equal(new[] { "http://a.example/1", "http://c.example/3" }, form.BindingListUrls.Select(u => u.SourceUrl));

            App.Click(form, "_buttonClearUrls");
            Assert.Empty(form.BindingListUrls);
            // With the list empty the label goes back to the bare "URLs" text.
            Assert.Equal("URLs", App.Find<Label>(form, "_labelLoadedUrls").Text);
            form.Close();
        }

        [Fact]
        public void UrlsOpenInTheBrowserFromTheListButtonTheDoubleClicksAndTheResultsMenu()
        {
            var form = App.BuildMainForm();
            form.BindingListUrls.Add(new UrlPair("http://a.example/1"));
            form.BindingListUrls.Add(new UrlPair("http://b.example/2"));
            var row = form.ResultsTable.NewRow();
            row["URL"] = "http://r.example/3";
            row["Status"] = "Ok";
            // The row is added through the form's own method rather than straight into the table,
            // so the results grid shows it.
            App.Invoke(form, "AddResultsRow", row);
            var grid = App.Find<DataGridView>(form, "_dataGridViewUrls");
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            var results = App.Find<DataGridView>(form, "results");
            results.ClearSelection();
            // Selecting a cell in the results grid gives the results menu a row to act on.
            results.Rows[0].Cells[0].Selected = true;

            var browser = new Browser();
            // The recording browser replaces the form's browser, so no real browser is started.
            form.UrlBrowser = browser;
            App.Click(form, "_buttonOpenBrowser");
            App.Invoke(form, "OnDataGridViewUrlsCellContentDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
            App.Invoke(form, "OnDataGridViewResultsCellClick", results, new DataGridViewCellEventArgs(0, 0));
            ((ToolStripMenuItem)App.Field(form, "openInBrowserToolStripMenuItem")).PerformClick();
            // Order follows the actions: the button opens the selected row b, the double click row
            // 0 gives a, and the results cell click and menu each open r.
            Assert.Equal(new[] { "http://b.example/2", "http://a.example/1", "http://r.example/3", "http://r.example/3" }, browser.Opened);
            form.Close();
        }
    }

    /// <summary>
    /// Notes the URLs the program hands to the browser.
    /// </summary>
    internal class Browser : Core.UrlProcessing.IUrlBrowser
    {
        /// <summary>
        /// URLs in the order the form asked for them, duplicates kept.
        /// </summary>
        internal readonly List<string> Opened = new List<string>();

        /// <summary>
        /// Records the URL only; the error callback is never called.
        /// </summary>
        public void OpenUrl(string url, DisplayError displayError)
        {
            Opened.Add(url);
        }
    }
}
