using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using RensaFen.Core.UrlProcessing;
using RensaFen.Data;
using RensaFen.Forms;
using RensaFen.Infrastructure.DependencyInjection;
using RensaFen.Properties;
using StructureMap;
using Xunit;

namespace RensaFen.Tests
{
    /// <summary>Check all (stop, statistics, ranks), check selected and recheck through
    /// MainForm's own controls; the rules they rest on through the container's UrlProcessor.</summary>
    public class CheckingTests : IDisposable
    {
        private const string Target = "target.example";
        private const string Linking = "<a href='http://target.example/'>t</a>";
        private MainForm _form;

        public void Dispose()
        {
            _form?.Close();
            foreach (System.Configuration.SettingsProperty setting in Settings.Default.Properties)
                Settings.Default[setting.Name] = new System.Configuration.SettingsPropertyValue(setting).PropertyValue;
        }

        /// <summary>Each row gets status, type, anchor text, follow, OBLs and add-link; the labels count
        /// them (a down row, or one without the link, as NoFollow; a down row with 0 OBLs); the result
        /// buttons open.</summary>
        [Theory]
        [InlineData("_buttonStartStopChecking")]
        [InlineData("startCheckingAllURLsToolStripMenuItem")]
        public void StartChecksEveryUrlFillsEachColumnAndCountsThem(string control)
        {
            using (var server = new PageServer())
            {
                server.Pages["/blog/follow"] = "<a href='http://target.example/'>Target &amp; Co</a><a href='https://third.example/'>3</a>"
                    + "<a href='http://other.example/'>o</a><a href='/local'>l</a> Add your link: Submit your URL";
                server.Pages["/forum/nofollow"] = "<a rel='nofollow' href='http://www.target.example/a'>one</a><a href='http://target.example/b'>two</a>";
                server.Pages["/none"] = "<a href='http://other.example/'>o</a><a href='http://another.example/'>a</a>";
                var form = Form(Target, new[] { "blog/follow", "forum/nofollow", "none", "down" }.Select(p => server.Url + p).ToArray());
                SetAddLink("add your link", "submit", "url");

                Run(form, control, 4);

                Assert.Equal(new[]
                {
                    "Ok | Blog | Target & Co | Yes | 3 | Yes",
                    "Down |  |  |  |  | ",
                    "Ok | Forum | one,two | No | 2 | No",
                    "Link not found | Other |  | No | 2 | No",
                }, Rows(form, "Status", "Type", "Anchor text", "DoFollow", "OBLs", "Add link"));
                Assert.Equal(new[] { "2 OK. 1 no link. 1 down.", "1 DoFollow. 3 NoFollow.", "0 minOBLs. 3 maxOBLs. 2 avgOBLs." },
                    Enumerable.Range(1, 3).Select(i => App.Find<Label>(form, "resultText" + i).Text));
                Assert.All(new[] { "exportTXT", "exportXLSX", "recheck", "clearResults", "_buttonStartStopChecking" },
                    name => Assert.True(App.Find<Button>(form, name).Enabled, name));
            }
        }

        /// <summary>Stop while pages are still asked: "Stopping...", then the check ends at once (one
        /// Finish) with the rows done so far; the pages failing later add none.</summary>
        [Fact]
        public void StopEndsTheCheckAtOnceWithTheRowsDoneSoFar()
        {
            using (var server = new PageServer())
            {
                var held = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0); // takes requests, never answers
                held.Start();
                string slow = "http://127.0.0.1:" + ((IPEndPoint)held.LocalEndpoint).Port + "/";
                server.Pages["/fast"] = Linking;
                var form = Form(Target, server.Url + "fast", server.Url + "fast?2", slow + "a", slow + "b");
                int finishes = 0;
                form.UrlProcessor.Finish += (s, e) => Interlocked.Increment(ref finishes);

                App.Click(form, "_buttonStartStopChecking");
                Assert.True(App.Pump(() => form.ResultsTable.Rows.Count == 2 && held.Pending()));
                App.Click(form, "_buttonStartStopChecking");
                Assert.Equal("Stopping...", StartStop(form).Text);
                Assert.True(App.Pump(() => StartStop(form).Text == "Start checking", 5000), "the stop waited for the slow pages");

                held.Stop();
                App.Pump(() => false, 1000);
                Assert.Equal(2, form.ResultsTable.Rows.Count);
                Assert.Equal(1, finishes);
            }
        }

        /// <summary>A page that fails with an error status counts as no answer, and the response its
        /// WebException carries is closed, so that it gives its connection back to the site's pool.</summary>
        [Fact]
        public void AnErrorResponseIsClosedAndCountsAsNoAnswer()
        {
            var response = new ErrorResponse();
            var error = new WebException("(404) Not Found", null, WebExceptionStatus.ProtocolError, response);
            var getResponse = typeof(UrlProcessor).GetMethod("GetResponse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.Null(getResponse.Invoke(null, new object[] { new FailingRequest(error) }));
            Assert.True(response.Closed);
        }

        private sealed class FailingRequest : WebRequest
        {
            private readonly WebException _error;
            internal FailingRequest(WebException error) { _error = error; }
            public override WebResponse GetResponse() { throw _error; }
        }

        private sealed class ErrorResponse : WebResponse
        {
            internal bool Closed;
            public override void Close() { Closed = true; }
        }

        /// <summary>Pattern text is matched as plain text (brackets too), regex text as a regular
        /// expression; an unparsable regex is refused with its message and nothing is asked.</summary>
        [Theory]
        [InlineData(UrlProcessingType.Pattern, "Sale (today)", "Ok", "Link not found")]
        [InlineData(UrlProcessingType.Pattern, "Sale (", "Ok", "Link not found")]
        [InlineData(UrlProcessingType.Regex, @"Sale t\w+", "Link not found", "Ok")]
        [InlineData(UrlProcessingType.Regex, "(", null, null)]
        public void PatternAndRegexModesMatchTheirWayAndABadRegexIsRefused(UrlProcessingType mode, string text, string statusA, string statusB)
        {
            using (var server = new PageServer())
            using (var dialogs = new Dialogs())
            {
                server.Pages["/a"] = "<p>Sale (today)</p>";
                server.Pages["/b"] = "<p>Sale today</p>";
                var form = Form(text, server.Url + "a", server.Url + "b");
                form.UrlProcessingType = mode;

                App.Click(form, "_buttonStartStopChecking");
                Assert.Equal(statusA == null ? new[] { "The regular expression could not be parsed." } : new string[0], dialogs.Messages);
                Assert.True(App.Pump(() => StartStop(form).Text == "Start checking"));
                Assert.Equal(statusA == null ? new string[0] : new[] { statusA, statusB }, Rows(form, "Status"));
                Assert.Equal(statusA == null ? 0 : 2, server.Requested.Count);
            }
        }

        /// <summary>With PageRank and Alexa on and a proxy set, the page and both services are asked
        /// through it, for the page's domain and URL, and the ranks they answer fill the columns.</summary>
        [Fact]
        public void PageRankAndAlexaColumnsShowTheRanksTheServicesAnswer()
        {
            using (var proxy = new PageServer())
            using (new Dialogs())
            {
                proxy.Pages["/tbr"] = "Rank_1:1:4"; // toolbarqueries.google.com/tbr
                proxy.Pages["/data"] = "<ALEXA><SD><POPULARITY URL=\"x/\" TEXT=\"1234\"/></SD></ALEXA>"; // data.alexa.com/data
                proxy.Pages["/p"] = Linking;
                var form = Form(Target, "http://www.pages.example/p");
                form.CheckPageRank = form.CheckAlexa = true;
                Settings.Default.useproxies = true;
                Settings.Default.proxies = new Uri(proxy.Url).Authority;

                Run(form, "_buttonStartStopChecking", 1);

                Assert.Equal(new[] { "Ok | 4 | 1234" }, Rows(form, "Status", "PageRank", "Alexa"));
                var asked = proxy.Requested.Select(WebUtility.UrlDecode).ToList();
                Assert.Contains(asked, u => u.StartsWith("/tbr?") && u.EndsWith("q=info:pages.example/p"));
                Assert.Contains(asked, u => u.StartsWith("/data?") && u.EndsWith("url=http://www.pages.example/p"));
            }
        }

        /// <summary>The rank is read from the answer; a missing, unreadable or failed answer gives 0.</summary>
        [Theory]
        [InlineData("Rank_1:1:4", "<ALEXA><SD><POPULARITY URL=\"x/\" TEXT=\"1234\"/></SD></ALEXA>", 4, 1234)]
        [InlineData("", "<ALEXA><SD/></ALEXA>", 0, 0)]
        [InlineData("Rank_1:1:x", "<ALEXA><SD><POPULARITY TEXT=\"n/a\"/></SD></ALEXA>", 0, 0)]
        [InlineData(null, null, 0, 0)]
        public void RanksAreReadFromTheServicesAnswerAndAreZeroWhenItIsMissing(string google, string alexa, int pageRank, int alexaRank)
        {
            using (var proxy = new PageServer())
            {
                if (google != null) proxy.Pages["/tbr"] = google;
                if (alexa != null) proxy.Pages["/data"] = alexa;
                Assert.Equal(pageRank, GooglePR.MyPR("site.example", new Uri(proxy.Url).Authority));
                Assert.Equal(alexaRank, Alexa.getAlexa("http://site.example/", new Uri(proxy.Url).Authority));
            }
        }

        /// <summary>Only the selected rows of the URL list are checked.</summary>
        [Theory]
        [InlineData("_buttonCheckUrls")]
        [InlineData("checkSelectedURLsToolStripMenuItem")]
        public void CheckSelectedUrlsChecksOnlyTheSelectedRows(string control)
        {
            using (var server = new PageServer())
            {
                server.Pages["/a"] = server.Pages["/b"] = server.Pages["/c"] = Linking;
                var form = Form(Target, server.Url + "a", server.Url + "b", server.Url + "c");
                var grid = App.Find<DataGridView>(form, "_dataGridViewUrls");
                grid.ClearSelection();
                grid.Rows[0].Selected = grid.Rows[2].Selected = true;

                Run(form, control, 2);

                Assert.Equal(new[] { server.Url + "a", server.Url + "c" }, Rows(form, "URL"));
                Assert.Equal(new[] { "/a", "/c" }, server.Requested.OrderBy(p => p));
            }
        }

        /// <summary>Recheck checks again, in place, only the rows of the selected result cells.</summary>
        [Fact]
        public void RecheckChecksOnlyTheSelectedResultRowsAgain()
        {
            using (var server = new PageServer())
            {
                server.Pages["/a"] = server.Pages["/b"] = Linking;
                var form = Form(Target, server.Url + "a", server.Url + "b");
                Run(form, "_buttonStartStopChecking", 2);
                server.Pages["/a"] = server.Pages["/b"] = "<p>gone</p>";
                server.Requested.Clear();

                var results = App.Find<DataGridView>(form, "results");
                results.ClearSelection();
                results.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["URL"].Value == server.Url + "a").Cells["Status"].Selected = true;
                App.Click(form, "recheck");
                Assert.True(App.Pump(() => !(bool)App.Field(form, "_checkInProgress") && App.Find<Button>(form, "recheck").Enabled));

                Assert.Equal(new[] { "Link not found", "Ok" }, Rows(form, "Status"));
                Assert.Equal(new[] { "/a" }, server.Requested);
            }
        }

        /// <summary>Anchor texts of the links to the target are trimmed, unescaped, entity-decoded and
        /// joined with commas; OBLs count http(s) links to other hosts ("www." aside), relative and
        /// protocol-relative links resolved against the page.</summary>
        [Theory]
        [InlineData("<a href='http://target.example/a'>Caf&eacute; &amp; Bar</a><a href='http://other.example/'>x</a>"
            + "<a href='https://www.target.example/b'> two%20words </a>", "Café & Bar,two words", 3)]
        [InlineData("<a href='/rel'>r</a><a href='http://www.localhost:{port}/x'>w</a><a href='mailto:a@other.example'>m</a>"
            + "<a href='javascript:void(0)'>j</a><a href='https://OTHER.example/'>o</a><a href='//cdn.example/x'>c</a>", "", 2)]
        public void AnchorTextAndOutboundLinksFollowTheirRules(string html, string anchorText, int obls)
        {
            using (var server = new PageServer())
            {
                server.Pages["/page"] = html.Replace("{port}", new Uri(server.Url).Port.ToString());
                DataRow row = Process(new[] { new UrlPair(server.Url.Replace("127.0.0.1", "localhost") + "page", Target) }).Single();
                Assert.Equal(anchorText + " | " + obls, row["Anchor text"] + " | " + row["OBLs"]);
            }
        }

        /// <summary>"Yes" needs, ignoring case, a keyword, a string of set 1 and one of set 2; an empty
        /// list (blank items aside) asks nothing, but with all three empty the value is left.</summary>
        [Theory]
        [InlineData("guestbook|forum", "name", "url", "Sign our GUESTBOOK: Name, URL", "Yes")]
        [InlineData("guestbook", "name", "url", "Sign our guestbook: name", "No")]
        [InlineData("", "name", "", "your name", "Yes")]
        [InlineData(" ", " ", "", "any thing", "No")]
        public void AddLinkNeedsAKeywordAndAStringOfEachSet(string keywords, string set1, string set2, string html, string expected)
        {
            SetAddLink(keywords, set1, set2);
            string addLink = "No";
            AddLink.CanAddLink(html, ref addLink);
            Assert.Equal(expected, addLink);
        }

        /// <summary>In regex mode a row whose own target is no valid regex is logged and shown as down;
        /// the other rows are checked and Finish comes.</summary>
        [Fact]
        public void ARowWhoseTargetIsNoValidRegexIsDownAndTheCheckGoesOn()
        {
            using (var server = new PageServer())
            {
                server.Pages["/p"] = "Sale today";
                var rows = Process(new[] { new UrlPair(server.Url + "p", "Sale ("), new UrlPair(server.Url + "p?2", @"Sale t\w+") },
                    processor => processor.ProcessingType = UrlProcessingType.Regex);
                Assert.Equal(new[] { "Down", "Ok" }, rows.OrderBy(r => (string)r["URL"]).Select(r => r["Status"]));
            }
        }

        /// <summary>The type rules read the source URL; one shorter than ten characters is Other.</summary>
        [Fact]
        public void AShortUrlIsTypedOther()
        {
            Assert.Equal(LinkType.Other, LinkType.Parse("", "http://a/"));
        }

        /// <summary>Finish comes once, after the last row was added however slow the adding, and also
        /// for no rows.</summary>
        [Fact]
        public void FinishComesOnceAfterTheLastRowAndAlsoForNoRows()
        {
            using (var server = new PageServer())
            {
                int added = 0, addedAtFinish = -1, finishes = 0;
                Process(Enumerable.Range(1, 5).Select(i => new UrlPair(server.Url + i, Target)), processor =>
                {
                    processor.AddRowDelegate = row => { Thread.Sleep(150); Interlocked.Increment(ref added); };
                    processor.Finish += (s, e) => { addedAtFinish = added; Interlocked.Increment(ref finishes); };
                });
                Thread.Sleep(300);
                Assert.Equal(5, addedAtFinish);
                Assert.Equal(1, finishes);
                Assert.Empty(Process(new UrlPair[0]));
            }
        }

        private MainForm Form(string target, params string[] urls)
        {
            _form = App.BuildMainForm();
            _form.CheckAlexa = false;
            _form.TargetUrlTextBox.Text = target;
            foreach (string url in urls) _form.BindingListUrls.Add(new UrlPair(url));
            return _form;
        }

        private static Button StartStop(MainForm form) => App.Find<Button>(form, "_buttonStartStopChecking");

        /// <summary>Starts a check by the button or menu item named, pumps until it ended, and expects
        /// the rows given.</summary>
        private static void Run(MainForm form, string control, int rows)
        {
            if (form.Controls.Find(control, true).Length > 0) App.Click(form, control);
            else ((ToolStripMenuItem)App.Field(form, control)).PerformClick();
            Assert.True(StartStop(form).Text == "Stop checking", control + " started no check");
            Assert.True(App.Pump(() => StartStop(form).Text == "Start checking"));
            Assert.Equal(rows, form.ResultsTable.Rows.Count);
        }

        /// <summary>The cells named of each result row, joined, the rows in URL order.</summary>
        private static string[] Rows(MainForm form, params string[] columns)
        {
            return form.ResultsTable.Rows.Cast<DataRow>().OrderBy(r => (string)r["URL"], StringComparer.Ordinal)
                .Select(r => string.Join(" | ", columns.Select(c => r[c].ToString()))).ToArray();
        }

        private static void SetAddLink(params string[] lists)
        {
            var collections = lists.Select(items => { var c = new StringCollection(); c.AddRange(items.Split('|')); return c; }).ToArray();
            Settings.Default.AddLinkKeywords = collections[0];
            Settings.Default.AddLinkStringSet1 = collections[1];
            Settings.Default.AddLinkStringSet2 = collections[2];
        }

        /// <summary>Checks the pairs with the container's UrlProcessor; the rows added once Finish came.</summary>
        private static List<DataRow> Process(IEnumerable<UrlPair> urls, Action<IUrlProcessor> configure = null)
        {
            var processor = new Container(_ => _.AddRegistry<RensaFenRegistry>()).GetInstance<IUrlProcessor>();
            var table = new DataTable();
            foreach (string column in new[] { "URL", "Status", "Type", "Anchor text", "DoFollow", "PageRank", "Alexa", "OBLs", "Add link", "Target URL" })
                table.Columns.Add(column);
            var rows = new List<DataRow>();
            var finished = new ManualResetEventSlim();
            processor.BuildRow = table.NewRow;
            processor.AddRowDelegate = row => { lock (rows) rows.Add(row); };
            configure?.Invoke(processor);
            processor.Finish += (s, e) => finished.Set();
            processor.ProcessUrls(urls);
            Assert.True(finished.Wait(15000), "no Finish");
            return rows;
        }
    }
}
