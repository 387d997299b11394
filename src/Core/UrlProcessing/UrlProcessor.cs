/*
 * Checks rows that pair a source URL with a target. It fetches the source page and sets the row's
 * status from the response and from whether the target occurs in the markup. It then fills the
 * follow flag, anchor text and any metrics enabled in settings. ProcessUrls builds rows from pairs
 * with BuildRow and passes each finished row to AddRowDelegate, while ProcessRows rechecks
 * existing rows in place and adds nothing. Each run queues one waiter plus one work item per row
 * on the thread pool, so the delegates and Finish are called on pool threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using HtmlAgilityPack;
using log4net;
using RensaFen.Core.UrlProcessing.DataProcessor;
using RensaFen.Data;
using RensaFen.Properties;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Checks each row on the thread pool. It counts the rows of the current run still to do in
    /// _pendingRows and raises Finish once, when that count reaches zero or on cancellation.
    /// </summary>
    public class UrlProcessor : IUrlProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UrlProcessor));
        /// <summary>
        /// Read and written only under _syncRoot.
        /// </summary>
        private int _pendingRows;
        /// <summary>
        /// Number of the current run. Each work item captures it and compares it with this field to
        /// tell whether its run has been replaced.
        /// </summary>
        private int _run;
        private bool _cancellationPending;
        private readonly IDoFollowDataProcessor _doFollowDataProcessor;
        /// <summary>
        /// Both the lock for the fields above and the monitor that WaitForFinish waits on and that
        /// RowDone and the cancellation setter pulse.
        /// </summary>
        private object _syncRoot = new object();

        public UrlProcessor(IUrlValidator urlValidator, IDoFollowDataProcessor doFollowDataProcessor)
        {
            UrlValidator = urlValidator;
            _doFollowDataProcessor = doFollowDataProcessor;
        }

        #region Implementation of IUrlProcessor

        /// <summary>
        /// Raised from a pool thread, so a UI handler has to marshal back to its own thread.
        /// </summary>
        public event EventHandler Finish;

        public bool CancellationPending
        {
            get
            {
                lock (_syncRoot)
                {
                    return _cancellationPending;
                }
            }
            // Setting true pulses the monitor and wakes the waiter, so Finish is raised without
            // waiting for queued rows. Setting false pulses nothing.
            set
            {
                lock (_syncRoot)
                {
                    _cancellationPending = value;
                    if (_cancellationPending)
                        Monitor.Pulse(_syncRoot);
                }
            }
        }

        /// <summary>
        /// Regex makes CheckPattern treat the target as a regular expression. Any other value
        /// searches for it as plain text.
        /// </summary>
        public UrlProcessingType ProcessingType { get; set; }

        /// <summary>
        /// Receives 1 for a row whose check ends while its run is live, and 0 when the run was
        /// cancelled or replaced during the check.
        /// </summary>
        public Action<int> PerformStepDelegate { get; set; }

        /// <summary>
        /// May be called from several pool threads at once.
        /// </summary>
        public Action<DataRow> AddRowDelegate { get; set; }

        /// <summary>
        /// Required by ProcessUrls, which does nothing and raises no Finish when it is null.
        /// </summary>
        public Func<DataRow> BuildRow { get; set; }

        public IUrlValidator UrlValidator { get; private set; }

        public IEnumerable<UrlPair> RemoveDuplicates(IEnumerable<UrlPair> urls)
        {
            // The anonymous type compares both strings by value, so pairs repeating the same
            // source and target collapse to one. Pairs differing in either URL all stay. The
            // result is a materialized list.
            return urls.Select(p => new { p.SourceUrl, p.TargetUrl }).Distinct().Select(x => new UrlPair(x.SourceUrl, x.TargetUrl)).ToList();
        }

        public void ProcessUrls(IEnumerable<UrlPair> urls)
        {
            CancellationPending = false;

            if (BuildRow != null)
            {
                // Rows are built on the caller's thread before the run starts, so BuildRow never
                // runs on a pool thread.
                List<DataRow> rows = BuildRows(urls);
                // StartRun comes before any queueing, so no work item can call RowDone against the
                // old run's count.
                int run = StartRun(rows.Count);

                // The waiter is queued first. With zero rows _pendingRows is already 0, and Finish
                // is raised at once.
                ThreadPool.QueueUserWorkItem(WaitForFinish);
                ThreadPool.QueueUserWorkItem(s =>
                                                 {
                                                     CheckUrls(rows, run);
                                                 });
            }
        }

        public void ProcessRows(IEnumerable<DataRow> rows)
        {
            CancellationPending = false;
            List<DataRow> rowList = rows.ToList();
            int run = StartRun(rowList.Count);
            ThreadPool.QueueUserWorkItem(WaitForFinish);

            // A dispatcher item queues one work item per row, so the caller does not block on the
            // loop. Unlike CheckUrls, a row here is tested for cancellation only before its check,
            // and it is not passed on afterwards.
            ThreadPool.QueueUserWorkItem(s =>
                                             {
                                                 foreach (DataRow row in rowList)
                                                 {
                                                     ThreadPool.QueueUserWorkItem(state =>
                                                                                      {
                                                                                          try
                                                                                          {
                                                                                              if (!IsCancelled(run))
                                                                                                  CheckRow(row, run);
                                                                                          }
                                                                                          finally
                                                                                          {
                                                                                              RowDone(run);
                                                                                          }
                                                                                      });
                                                 }
                                             });
        }

        #endregion

        /// <summary>
        /// Waits until every row of the run is done or cancellation is requested, then raises
        /// Finish once, outside the lock. The condition is tested before each wait, so a pulse
        /// sent before the wait began is not missed.
        /// </summary>
        private void WaitForFinish(object state)
        {
            lock (_syncRoot)
            {
                while (_pendingRows > 0 && !_cancellationPending)
                    Monitor.Wait(_syncRoot);
            }

            // Copying the handler first means one removed after the null check cannot leave a null
            // delegate to call.
            EventHandler finish = Finish;
            if (finish != null)
                finish(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a new run of rowCount rows. Call it before any of its rows is queued.
        /// </summary>
        private int StartRun(int rowCount)
        {
            lock (_syncRoot)
            {
                // The count replaces any count left from an earlier run. Example: a first call
                // returns 1 and a second returns 2. Rows still running for run 1 then see
                // themselves as cancelled, and their RowDone no longer counts.
                _pendingRows = rowCount;
                return ++_run;
            }
        }

        /// <summary>
        /// Called once per queued row, checked or skipped. Rows of an earlier, cancelled run still
        /// finishing do not count down the current one.
        /// </summary>
        private void RowDone(int run)
        {
            lock (_syncRoot)
            {
                // For a run of three rows the count goes 3, 2, 1, 0, and only the third completion
                // pulses the waiter.
                if (run == _run && --_pendingRows == 0)
                    Monitor.Pulse(_syncRoot);
            }
        }

        /// <summary>
        /// True on cancellation, and for the rows of a run that a newer run replaced.
        /// </summary>
        private bool IsCancelled(int run)
        {
            lock (_syncRoot)
            {
                return _cancellationPending || run != _run;
            }
        }

        /// <summary>
        /// Each pair gets a fresh row from BuildRow with its source and target set. An empty input
        /// gives an empty list.
        /// </summary>
        private List<DataRow> BuildRows(IEnumerable<UrlPair> urls)
        {
            var rows = new List<DataRow>();

            foreach (UrlPair url in urls)
            {
                DataRow newrow = BuildRow();

                newrow.SetUrl(url.SourceUrl);
                newrow.SetTargetUrl(url.TargetUrl);
                rows.Add(newrow);
            }

            return rows;
        }

        /// <summary>
        /// One work item is queued per row, and each ends with RowDone, even when skipped.
        /// Cancellation is checked both before and after the check, so cancelled rows are never
        /// added.
        /// </summary>
        private void CheckUrls(List<DataRow> rows, int run)
        {
            foreach (DataRow row in rows)
            {
                ThreadPool.QueueUserWorkItem(state =>
                                                 {
                                                     try
                                                     {
                                                         bool cancel = IsCancelled(run);
                                                         if (cancel == false)
                                                         {
                                                             CheckRow(row, run);
                                                             cancel = IsCancelled(run);
                                                             // AddRowDelegate is read when each row finishes, so
                                                             // a row that finishes while it is unset is checked
                                                             // but handed to no one.
                                                             if (AddRowDelegate != null && cancel == false)
                                                                 AddRowDelegate(row);
                                                         }
                                                     }
                                                     finally
                                                     {
                                                         RowDone(run);
                                                     }
                                                 });
            }
        }

        /// <summary>
        /// A check that throws, for example on a target that is no valid regex, is logged and
        /// marks the row as down.
        /// </summary>
        private void CheckRow(DataRow row, int run)
        {
            try
            {
                CheckUrlFromRow(row);
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Error checking url = [{0}].", row.GetUrl()), ex);
                // A row that failed midway keeps any fields filled before the throw, but ends as
                // SiteIsDown.
                row.SetStatus(ResultStatus.SiteIsDown);
            }

            PerformStep(IsCancelled(run) ? 0 : 1);
        }

        private void PerformStep(int step)
        {
            if (PerformStepDelegate != null)
                PerformStepDelegate(step);
        }

        private void CheckUrlFromRow(DataRow row)
        {
            string url = row.GetUrl();
            string proxyUrl = string.Empty;
            // The proxy chosen for the page request is reused for the PageRank and Alexa lookups.
            // A request that cannot be built comes back null and ends as SiteIsDown through the
            // null response.
            HttpWebResponse response = GetResponse(BuildRequest(url, out proxyUrl));

            // Any status other than 200, such as 204, counts as down. The response is closed
            // before returning.
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                response?.Close();
                row.SetStatus(ResultStatus.SiteIsDown);
                return;
            }

            string html = GetResponseMarkup(response);

            // Status comes from a text or regex search of the markup, regardless of whether an
            // anchor holds the target.
            bool exists = CheckPattern(html, row.GetTargetUrl());

            // status
            row.SetStatus(exists ? ResultStatus.Ok : ResultStatus.LinkNotFound);

            string anchorText = string.Empty;

            bool doFollow = GetDoFollow(html, row.GetTargetUrl());

            // true becomes DoFollow.Yes and false DoFollow.No.
            row.SetDoFollow(doFollow);

            // anchorText stays empty when LinkFinder finds no links for the target.
            UpdateAnchorText(html, ref anchorText, row.GetTargetUrl());
            row.SetAnchorText(anchorText);

            SetPageRank(row, url, proxyUrl);
            SetAlexa(row, url, proxyUrl);
            SetOutBoundLinksCount(row, html);
            SetLinkType(row, html, url);
            SetAddLink(row, html);
        }

        private void SetAddLink(DataRow row, string html)
        {
            // "No" is the value stored when the setting is off. When it is on, the value is passed
            // by ref for AddLink.CanAddLink to replace.
            string addLink = "No";
            if (Settings.Default.CheckAddLink)
            {
                AddLink.CanAddLink(html, ref addLink);
            }

            row.SetAddLinkText(addLink);
        }

        private bool CheckPattern(string html, string pattern)
        {
            bool exists = false;

            // A blank or whitespace-only target never matches.
            if (pattern.Trim().Length > 0)
            {
                if (ProcessingType != UrlProcessingType.Regex)
                {
                    // string.Contains is ordinal and case-sensitive, so a target of Example.com
                    // does not match example.com in the markup.
                    exists = html.Contains(pattern);
                }
                else
                {
                    // Singleline lets "." cross line breaks, and Multiline makes ^ and $ match at
                    // each line. In this mode a target such as example.com also matches
                    // exampleXcom.
                    exists = Regex.IsMatch(html, pattern, RegexOptions.Multiline | RegexOptions.Singleline);
                }
            }
            return exists;
        }

        private WebRequest BuildRequest(string url, out string proxyUrl)
        {
            proxyUrl = string.Empty;

            try
            {
                if (Settings.Default.useproxies)
                {
                    string[] proxies = Settings.Default.proxies.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    int random = new Random().Next(proxies.Length);
                    string proxy = proxies[random];
                    proxyUrl = string.Format("{0}://{1}", Uri.UriSchemeHttp, proxy);
                }

                // With proxies off, proxyUrl stays empty and is passed on as such.
                return WebRequestFactory.BuildRequest(url, proxyUrl);
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Error building web request for url = [{0}].{1}{2}", url, Environment.NewLine, ex.ToString()));
            }

            return null;
        }

        /// <summary>
        /// Every exception, including non-2xx statuses thrown by GetResponse, becomes null. The
        /// response an error status comes with is closed, so it gives its connection back.
        /// </summary>
        private static HttpWebResponse GetResponse(WebRequest request)
        {
            HttpWebResponse response = null;

            try
            {
                if (request != null)
                    response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                response = null;
            }

            return response;
        }

        private string GetResponseMarkup(HttpWebResponse response)
        {
            using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The body is read as UTF-8 whatever charset the response declares. Each
                // backslash-quote pair becomes a plain quote, so escaped quotes such as href=\"…\"
                // inside script text read like ordinary ones for the searches that follow.
                return sr.ReadToEnd().Replace("\\\"", "\"");
            }
        }

        private void SetOutBoundLinksCount(DataRow row, string html)
        {
            if (Settings.Default.obl)
            {
                string url = row.GetUrl();
                // Writing by column name throws when the row's table lacks the column, as with
                // Alexa, PageRank and Type below. CheckRow catches that and marks the row
                // SiteIsDown.
                row["OBLs"] = LinkFinder.GetOutBoundLinks(html, url);
            }
        }

        private void SetAlexa(DataRow row, string url, string proxyUrl)
        {
            if (Settings.Default.alexa)
            {
                row["Alexa"] = Alexa.getAlexa(url, proxyUrl);
            }
        }

        private void SetPageRank(DataRow row, string url, string proxyUrl)
        {
            if (Settings.Default.pagerank)
            {
                string uri = url.Replace("http://", string.Empty).Replace("www.", string.Empty);
                if (uri.Contains("#"))
                    uri = uri.Substring(0, uri.IndexOf("#"));
                row["PageRank"] = GooglePR.MyPR(uri, proxyUrl);
            }
        }

        private void UpdateAnchorText(string html, ref string anchorText, string urlToCheck)
        {
            var urls = LinkFinder.FindLinksFor(urlToCheck, html);

            if (urls != null && urls.Length > 0)
            {
                var urlList = new List<string>();
                foreach (var item in urls)
                {
                    // Keeps keys where "http" is missing; a key holding it is a URL, not a text.
                    if (item.Key.IndexOf("http") < 0)
                    {
                        // TRIM OUR STRING THEN 
                        string uri = Uri.UnescapeDataString(item.Key.Trim());

                        // THEN DECODE
                        uri = HttpUtility.HtmlDecode(uri);

                        urlList.Add(uri);
                    }
                }

                // Texts are joined with commas, so keys Home%20page and Tom &amp; Co give "Home
                // page,Tom & Co".
                anchorText = string.Join(",", urlList.ToArray());
            }
        }

        private bool GetDoFollow(string html, string urlToCheck)
        {
            // The markup is parsed again here for every row. When no anchor matches the target,
            // the result is false.
            var doc = new HtmlDocument();
            doc.LoadHtml(html);

            return _doFollowDataProcessor.GetDoFollow(doc, urlToCheck);
        }

        private void SetLinkType(DataRow row, string html, string searchString)
        {
            string linkType = "Other";

            if (Settings.Default.type)
            {
                // The page's own URL is passed as the search string. With the setting off, the
                // column gets "Other".
                linkType = LinkType.Parse(html, searchString).ToString();
            }

            row["Type"] = linkType;
        }
    }
}
