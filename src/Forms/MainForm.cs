/*
 * Runs the main window of a link checker. The user fills a bound list of source/target URL pairs,
 * picks a mode (backlink, text pattern or regex) and the metrics to gather, then starts a check.
 * An injected IUrlProcessor does the work off the UI thread and reports back through
 * PerformStepDelegate, BuildRow, AddRowDelegate and its Finish event; each of these marshals onto
 * the UI thread before touching ResultsTable, the counters or the controls. Results can be
 * filtered through a DataView RowFilter built from the combo boxes, then exported, cleaned or sent
 * to master lists. A second path, checkStuff with checkURLs and Tick, splits URLs into per-thread
 * slices, fetches pages with WebRequest and shares the same counters. A repeating license check
 * runs from construction and keeps the form disabled until it succeeds.
 */
using GemBox.Spreadsheet;
using HtmlAgilityPack;
using RensaFen.Core.UrlProcessing;
using RensaFen.Data;
using RensaFen.DataAccess.ExportResults;
using RensaFen.DataAccess.LoadUrls;
using RensaFen.DataAccess.LoadUrls.Filters;
using RensaFen.Forms;
using RensaFen.Forms.Builders;
using RensaFen.Forms.EventHandlers;
using RensaFen.Forms.EventHandlers.FormClosing;
using RensaFen.Forms.EventHandlers.FormLoad;
using RensaFen.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    public partial class MainForm : Form
    {
        #region Constants

        /// <summary>
        /// GetRowsToImportToMasterList uses the selection only when more rows than this are
        /// selected. With a single selected row, which is common after one click in the grid, the
        /// whole filtered table is imported instead.
        /// </summary>
        private const int SelectedRowsTheshold = 1;

        /// <summary>
        /// AddManualUrls caps manual input at this count in trial mode. For example, 35 pasted
        /// lines give the first 20; empty lines among those 20 are skipped, so fewer than 20 may be
        /// added.
        /// </summary>
        private const int MaxUrlsInTrialMode = 20;

        #endregion

        #region Fields

        /// <summary>
        /// Set by checkLicense from the server reply. It is read when loading URLs, when adding
        /// URLs manually, when opening settings and when choosing the support and feedback
        /// addresses.
        /// </summary>
        private bool trial;
        /// <summary>
        /// Mirrors BindingListUrls.Count and is refreshed on every change to the list.
        /// </summary>
        private int _loadedURLs;
        /// <summary>
        /// Guards both check paths against starting twice and switches the start button between
        /// start and stop. It is set true when a run starts and false by the finish handlers.
        /// addResultRow drops any row that arrives while it is false.
        /// </summary>
        private bool _checkInProgress;
        /// <summary>
        /// Total URLs of the thread-based path. Tick compares it with urlsProcessed to decide when
        /// the run is over.
        /// </summary>
        private int urlsToProcess;
        /// <summary>
        /// Incremented from worker threads through Interlocked, and on the UI thread by
        /// UpdateStatistics. UpdateProgress derives the down and NoFollow counts from it.
        /// </summary>
        private int urlsProcessed;
        /// <summary>
        /// Running totals that UpdateProgress turns into the three summary labels. ResetStatistics
        /// zeroes them at the start of each run.
        /// </summary>
        private int okurls;
        private int linknotfoundurls;
        private int dofollowurls;
        /// <summary>
        /// A value of 0 doubles as "not set yet" in addResultRow, which is why a later nonzero OBL
        /// count replaces it.
        /// </summary>
        private int minobls;
        private int maxobls;
        private float oblsum;
        private float avgobls;
        /// <summary>
        /// One worker per slice of urlsforthread. It is also reallocated whenever the thread count
        /// changes.
        /// </summary>
        private Thread[] threadContainer;
        /// <summary>
        /// Per-thread stop flags. finishStuff sets them all to true, and each worker reads its own
        /// flag through stopWork before every URL.
        /// </summary>
        private bool[] flagContainer;
        /// <summary>
        /// Indexed [thread, slot], with urlsperthread slots per thread. Slots past the last URL
        /// stay null.
        /// </summary>
        private string[,] urlsforthread;
        private int urlsperthread;
        private string urltocheck;
        /// <summary>
        /// Fires Tick every 100 ms while the thread-based path runs. finishStuff disposes it.
        /// </summary>
        private System.Threading.Timer tmr;
        /// <summary>
        /// Calls checkLicense first after 100 ms and then every 10 s. Both endLicensingFail and
        /// endLicensingSuccess dispose it, so polling stops after the first decisive answer.
        /// </summary>
        private System.Threading.Timer licensetimer;
        private int rowctr;
        private AddForm addform;
        private LicenseForm license;
        private InputLicenseForm inputlicense;
        private MasterListForm masterlistform;

        #endregion

        #region Properties

        /// <summary>
        /// Bound to the results grid in OnLoad. It must exist before then, and it must hold the
        /// columns that InitializeResultDisplay, addResultRow and the filters address by name: URL,
        /// Status, Anchor text, DoFollow, PageRank, Type, Alexa, OBLs and Add link.
        /// </summary>
        public DataTable ResultsTable { get; set; }

        /// <summary>
        /// This service and the ones below are assigned from outside the form and are never
        /// null-checked. Each must be set before the first handler that uses it runs; UrlProcessor,
        /// for instance, is needed by OnLoad.
        /// </summary>
        public IResultsExporter ResultsExporter { get; set; }

        public IUrlValidator UrlValidator { get; set; }

        public IUrlProcessor UrlProcessor { get; set; }

        public IUrlFileReaderFactory FileReaderFactory { get; set; }

        /// <summary>
        /// OnLoad iterates this sequence, so it must be assigned, even if only to an empty
        /// sequence, before the form loads.
        /// </summary>
        public IEnumerable<IFormEventHandler<MainForm, MainFormLoadedEventArgs>> FormLoadedHandlers { get; set; }

        /// <summary>
        /// OnClosing iterates this sequence, so it must be assigned before the form is closed.
        /// </summary>
        public IEnumerable<IFormEventHandler<MainForm, MainFormClosedEventArgs>> FormClosedHandlers { get; set; }

        public ISourceUrlRemover SourceUrlRemover { get; set; }

        public IUrlBrowser UrlBrowser { get; set; }

        public IFormBuilder FormBuilder { get; set; }

        public IUrlLoader UrlLoader { get; set; }

        /// <summary>
        /// Created in the constructor and used as the grid's data source. Its ListChanged event
        /// drives the enabled state of the URL buttons.
        /// </summary>
        public BindingList<UrlPair> BindingListUrls { get; set; }

        /// <summary>
        /// The same box holds a target URL, a text pattern or a regex, depending on the selected
        /// mode.
        /// </summary>
        public TextBox TargetUrlTextBox => urltocheckBox;

        /// <summary>
        /// Wraps the NumericUpDown. The designer sets Minimum to 1 and leaves the default Maximum
        /// of 100; assigning a value outside that range throws.
        /// </summary>
        public int MaxThreads
        {
            get { return (int)threads.Value; }
            set { threads.Value = value; }
        }

        /// <summary>
        /// In seconds: checkURLs sleeps this value times 1000 ms after each URL.
        /// </summary>
        public int ProcessingDelay
        {
            get { return (int)delay.Value; }
            set { delay.Value = value; }
        }

        /// <summary>
        /// In seconds: checkURLs multiplies it by 1000 to get the request timeout. The designer's
        /// default is 20.
        /// </summary>
        public int Timeout
        {
            get { return (int)timeout.Value; }
            set { timeout.Value = value; }
        }

        public bool CheckPageRank
        {
            get { return pagerankCheckbox.Checked; }
            set { pagerankCheckbox.Checked = value; }
        }

        public bool CheckAlexa
        {
            get { return alexaBox.Checked; }
            set { alexaBox.Checked = value; }
        }

        public bool CheckDoFollow
        {
            get { return dofollowBox.Checked; }
            set { dofollowBox.Checked = value; }
        }

        public bool CheckObl
        {
            get { return oblBox.Checked; }
            set { oblBox.Checked = value; }
        }

        public bool CheckAddLink
        {
            get { return _checkBoxAddLink.Checked; }
            set { _checkBoxAddLink.Checked = value; }
        }

        public UrlProcessingType UrlProcessingType
        {
            get
            {
                // Pattern is tested first, then backlink. Regex is the fallback when neither of
                // the first two is checked.
                return patternRadio.Checked
                    ? UrlProcessingType.Pattern
                    : backlinkRadio.Checked
                        ? UrlProcessingType.BackLink
                        : UrlProcessingType.Regex;
            }
            set
            {
                // Any value other than BackLink or Pattern selects Regex.
                switch (value)
                {
                    case UrlProcessingType.BackLink:
                        backlinkRadio.Checked = true;
                        break;

                    case UrlProcessingType.Pattern:
                        patternRadio.Checked = true;
                        break;

                    case UrlProcessingType.Regex:
                    default:
                        regexRadio.Checked = true;
                        break;
                }
            }
        }

        public List<UrlPair> UrlList
        {
            get
            {
                // Rows are read in grid display order, so a sort on the grid changes the order in
                // which URLs are checked. Rows that are not bound to a UrlPair are skipped.
                List<UrlPair> urlList = _dataGridViewUrls.Rows
                    .Cast<DataGridViewRow>()
                    .Select(row => row.DataBoundItem as UrlPair)
                    .Where(row => row != null)
                    .ToList();

                // A non-empty target box overrides every pair's TargetUrl. DataBoundItem returns
                // the objects held in BindingListUrls, so the override persists in the loaded
                // list. For example, the pair (a.com/page, b.com) with "c.com" in the box becomes
                // (a.com/page, c.com).
                if (!string.IsNullOrWhiteSpace(TargetUrlTextBox.Text))
                {
                    urlList.ForEach(r => r.TargetUrl = TargetUrlTextBox.Text);
                }
                return urlList;
            }
        }

        #endregion

        #region Construction/Destruction

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and its child controls
                // bottom-to-top in one double-buffered pass, which cuts flicker on the busy grid.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// An empty value makes checkLicense fall back to the stored key. The field is public, so
        /// other code can put a new key here before the next check.
        /// </summary>
        public string currentlicense = "";
        /// <summary>
        /// Builds the controls, binds the URL list, restores saved settings and starts the license
        /// check. Setting control values here raises their CheckedChanged and ValueChanged
        /// handlers, which write the same values back to Settings. Every saved numeric value must
        /// lie within its control's range, or the Value setter throws.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the export buttons only exist after it.
            InitializeExportFileButtons();
            BindingListUrls = new BindingList<UrlPair>();
            _dataGridViewUrls.DataSource = BindingListUrls;
            // Subscribed after DataSource is set, so the button states first update on the first
            // real change to the list.
            BindingListUrls.ListChanged += OnBindingListUrlsListChanged;

            if (Settings.Default.maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            // Raises threads_ValueChanged when the saved value differs, which resizes
            // threadContainer.
            threads.Value = Settings.Default.threads;
            delay.Value = Settings.Default.delay;
            timeout.Value = Settings.Default.timeout;
            // The PageRank warning in its CheckedChanged handler is skipped here because the form
            // is not visible yet.
            pagerankCheckbox.Checked = Settings.Default.pagerank;
            alexaBox.Checked = Settings.Default.alexa;
            typeBox.Checked = Settings.Default.type;
            dofollowBox.Checked = Settings.Default.dofollow;
            oblBox.Checked = Settings.Default.obl;
            _checkBoxAddLink.Checked = Settings.Default.CheckAddLink;
            // Only "pattern" and "regex" are recognised. Any other saved mode, including an empty
            // one, selects backlink.
            if (Settings.Default.mode == "pattern")
            {
                patternRadio.Checked = true;
            }

            else if (Settings.Default.mode == "regex")
            {
                regexRadio.Checked = true;
            }
            else
            {
                backlinkRadio.Checked = true;
            }
            if (Settings.Default.urltocheck != "")
            {
                urltocheckBox.Text = Settings.Default.urltocheck;
            }
            // An x of 0 or less is read as "no saved position". StartPosition must be switched to
            // Manual, or the designer's CenterScreen would override the restored location.
            if (Settings.Default.x > 0)
            {
                StartPosition = FormStartPosition.Manual;
                this.Location = new Point(Settings.Default.x, Settings.Default.y);
            }
            // A width of 1224 is treated as the default, meaning no size was saved.
            if ((!Settings.Default.maximized) && (Settings.Default.width != 1224))
            {

                this.Width = Settings.Default.width;
                this.Height = Settings.Default.height;
            }
            if (Settings.Default.lists != null)
            {
                // Each saved master list name becomes a menu entry after the fixed "Create new
                // list" item and the separator.
                foreach (string list in Settings.Default.lists)
                {
                    AddMasterListContextMenuItem(list);
                }
            }

            // The whole form stays disabled behind the topmost license window until
            // endLicensingSuccess enables it. The timer runs checkLicense on a thread-pool thread.
            Enabled = false;
            license = new LicenseForm();
            license.Show();
            license.TopMost = true;
            licensetimer = new System.Threading.Timer(checkLicense, "", 100, 10000);

        }

        /// <summary>
        /// Items are appended after the existing ones. OnToolStripMenuItemMasterListClick relies on
        /// index 0 being the create item and treats every higher index as an existing list name.
        /// </summary>
        private void AddMasterListContextMenuItem(string list)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(list);
            item.Click += OnToolStripMenuItemMasterListClick;
            masterListMenu.Items.Add(item);
        }

        /// <summary>
        /// The load handlers run first and receive this form, so they can prepare ResultsTable and
        /// the services before the grid is bound and the processor is wired.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (var handler in FormLoadedHandlers)
            {
                handler.Handle(new MainFormLoadedEventArgs { Form = this });
            }

            results.DataSource = ResultsTable;
            // Needs the named columns of ResultsTable, so it must come after binding.
            InitializeResultDisplay();

            // Hooked only here, after the grid has its columns. The constructor sets Checked
            // earlier, and the handler's results.Columns["Add link"] lookup would have nothing to
            // find at that point.
            _checkBoxAddLink.CheckedChanged += OnCheckBoxAddLinkCheckedChanged;

            // Subscribed once for the form's lifetime. StartStopChecking adds a second, per-run
            // handler that removes itself.
            UrlProcessor.Finish += OnUrlProcessorFinish;
            UrlProcessor.PerformStepDelegate = PerformStep;
            // The delegate is bound to the table instance present at load time. Rows built by it
            // belong to that table, so ResultsTable must not be replaced afterwards.
            UrlProcessor.BuildRow = ResultsTable.NewRow;
            UrlProcessor.AddRowDelegate = AddResultsRow;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The handlers run before base.OnClosing raises the Closing event, so they still run
            // even if a Closing subscriber then cancels.
            foreach (IFormEventHandler<MainForm, MainFormClosedEventArgs> handler in FormClosedHandlers)
            {
                handler.Handle(new MainFormClosedEventArgs { Form = this });
            }
            base.OnClosing(e);
        }
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread from licensetimer. It sends the key in a GET query string,
        /// reads the whole reply and compares the trimmed text with fixed answers. A "valid trial"
        /// or "valid full" reply adjusts the controls and reaches endLicensingSuccess; every other
        /// reply, and any exception, calls endLicensingFail. Each outcome is marshalled with
        /// Invoke, which blocks until the UI-thread call returns, so the messages shown here appear
        /// only after the license input dialog opened by endLicensingFail has closed.
        /// </summary>
        public void checkLicense(Object data)
        {
            try
            {
                // An empty key falls back to the stored one.
                if (currentlicense == "")
                {
                    currentlicense = Settings.Default.license;
                }
                WebRequest request = WebRequest.Create("http://vendor.example/verifylicense.php?key=" + currentlicense);


                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Error status codes make GetResponse throw and land in the catch below. This
                // check covers any other reply that is not 200.
                if ((response == null) || (response.StatusCode != HttpStatusCode.OK))
                {
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    System.Windows.Forms.MessageBox.Show("Could not reach license server. Please contact support.");
                    return;
                }
                Stream responseStream = response.GetResponseStream();

                string responseFromServer = (new StreamReader(responseStream, System.Text.Encoding.UTF8)).ReadToEnd();



                // Tested after the request: a key that is still empty ends in failure whatever the
                // server answered.
                if (currentlicense == "")
                {
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    return;
                }
                responseFromServer = responseFromServer.Trim();
                // The key is stored, trial mode is switched on, the purchase item is shown, and
                // threads are pinned to 1 and locked through setElements(true, false).
                if (responseFromServer == "valid trial")
                {
                    Properties.Settings.Default.license = currentlicense;
                    trial = true;

                    this.Invoke(new setElementsCallback(setElements), true, false);

                }
                else if (responseFromServer == "valid full")
                {
                    // The key is stored, the purchase item is hidden, and the thread count is
                    // reset to 1 but left editable through setElements(false, true).
                    Properties.Settings.Default.license = currentlicense;
                    purchaseToolStripMenuItem.Visible = false;
                    trial = false;
                    this.Invoke(new setElementsCallback(setElements), false, true);
                }
                else if (responseFromServer == "expired trial")
                {
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    System.Windows.Forms.MessageBox.Show("This trial license has expired. Please obtain a full license to continue using RensaFen. Thank you.");
                    return;
                }
                else if (responseFromServer == "trial overuse")
                {
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    System.Windows.Forms.MessageBox.Show("This IP has previously used other trial keys. Please obtain a full license to continue using RensaFen. Thank you.");
                    return;
                }
                else if (responseFromServer == "IP overuse")
                {
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    System.Windows.Forms.MessageBox.Show("This license key has already been used from more IPs than the license allows. Please obtain an additional license to use RensaFen on this IP. Thank you.");
                    return;
                }
                else //not a valid key
                {
                    // An unrecognised reply fails silently and goes straight to the license input
                    // dialog.
                    this.Invoke(new endLicensingCallback(endLicensingFail));
                    return;
                }
            }
            catch (Exception e)
            {
                // Network failures, timeouts and error status codes all end here, and the
                // exception text is shown to the user.
                this.Invoke(new endLicensingCallback(endLicensingFail));
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }
            // Reached only by the two valid branches; every other branch returns earlier.
            this.Invoke(new endLicensingCallback(endLicensingSuccess));
        }

        #region Event handlers

        /// <summary>
        /// Raised through OnResultRowsAdded for real grid additions and for the synthetic calls
        /// made by AddResultsRow.
        /// </summary>
        public event EventHandler<DataGridViewRowsAddedEventArgs> ResultRowsAdded;

        /// <summary>
        /// Runs on every add, remove, clear or item change of the list; Clear raises a reset, so
        /// buttons disable when the count drops to 0. _buttonStartStopChecking.Enabled is assigned
        /// twice, and the second assignment wins, which keeps Start disabled while a check runs.
        /// For example, 3 URLs during a run give the label "3 URLs loaded", Start disabled and the
        /// other buttons enabled.
        /// </summary>
        private void OnBindingListUrlsListChanged(object sender, ListChangedEventArgs e)
        {
            var anyUrlsLoaded = BindingListUrls.Count > 0;
            _buttonStartStopChecking.Enabled = anyUrlsLoaded;
            _labelLoadedUrls.Text = anyUrlsLoaded ? string.Format("{0} URLs loaded", BindingListUrls.Count) : "URLs";
            _buttonRemoveDuplicates.Enabled = anyUrlsLoaded;
            _buttonStartStopChecking.Enabled = anyUrlsLoaded && !_checkInProgress;
            _buttonClearUrls.Enabled = anyUrlsLoaded;
            _buttonRemoveUrl.Enabled = anyUrlsLoaded;
            _buttonRemoveDuplicates.Enabled = anyUrlsLoaded;
            _buttonOpenBrowser.Enabled = anyUrlsLoaded;
            _buttonCheckUrls.Enabled = anyUrlsLoaded;
            _loadedURLs = BindingListUrls.Count;
        }

        private void OnToolStripMenuItemAboutClick(object sender, EventArgs e)
        {
            ShowForm<AboutForm>();
        }

        /// <summary>
        /// Ends the message loop for every open form of the application.
        /// </summary>
        private void OnToolStripMenuItemExitClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void OnButtonLoadUrlsClick(object sender, EventArgs e)
        {
            LoadUrls(false);
        }

        private void OnButtonClearUrlsClick(object sender, EventArgs e)
        {
            ClearUrlsList();
        }

        private void OnButtonLoadAndAppendUrlsClick(object sender, EventArgs e)
        {
            LoadUrls(true);
        }

        private void OnButtonRemoveDuplicatesClick(object sender, EventArgs e)
        {
            // BindingListUrls is cleared before newUrlPairs is enumerated. RemoveDuplicates must
            // therefore return a sequence that no longer depends on the list, or it would see the
            // list already empty.
            IEnumerable<UrlPair> existingUrls = BindingListUrls.AsEnumerable();
            IEnumerable<UrlPair> newUrlPairs = UrlProcessor.RemoveDuplicates(existingUrls);
            // Rebuilding the list item by item raises ListChanged for each Add, so the count label
            // and buttons end up matching the deduplicated list.
            BindingListUrls.Clear();
            foreach (UrlPair urlPair in newUrlPairs)
            {
                BindingListUrls.Add(urlPair);
            }
        }

        private void OnButtonOpenBrowserClick(object sender, EventArgs e)
        {
            // Opens the SourceUrl of each selected row. MessageBox.Show is handed over as the
            // callback UrlBrowser uses for messages.
            foreach (DataGridViewRow row in _dataGridViewUrls.SelectedRows)
            {
                var src = row.DataBoundItem as UrlPair;
                UrlBrowser.OpenUrl(src.SourceUrl, MessageBox.Show);
            }
        }

        private void OnButtonStartStopClick(object sender, EventArgs e)
        {
            // Uses UrlList, so the target box override is applied before the run starts.
            StartStopChecking(UrlList);
        }

        /// <summary>
        /// Starts a run when none is active, otherwise asks the processor to stop. A start
        /// validates the regex (in regex mode), resets counters and columns, clears old results,
        /// switches the button to Stop, sizes the progress bar and hands the URLs to UrlProcessor.
        /// A stop only sets CancellationPending; the button shows "Stopping..." until a Finish
        /// handler restores it.
        /// </summary>
        private void StartStopChecking(List<UrlPair> urls)
        {
            if (!_checkInProgress)
            {
                Regex pattern;
                // The parsed Regex is discarded; only the parse check matters here. An invalid
                // expression leaves every control as it was.
                if (UrlProcessingType == UrlProcessingType.Regex && !RegexUtils.TryParse(urltocheckBox.Text, out pattern))
                {
                    MessageBox.Show("The regular expression could not be parsed.", @"Invalid regex.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Must be set before ToggleStartStopButtonState, which reads it to pick the Stop
                // text and image.
                _checkInProgress = true;
                ResetStatistics();
                InitializeResultDisplay();
                UpdateProcessingType();
                ResultsTable.Rows.Clear();

                ToggleStartStopButtonState();

                // The maximum equals the URL count, because PerformStep advances the bar one unit
                // per processed URL.
                progressbar.Maximum = urls.Count;
                progressbar.Value = 0;

                SetControlsEnabled(false);
                ToggleProgressDisplay(true);
                ToggleStatisticsDisplay(true);

                // SetControlsEnabled(false) just disabled this button, so it is re-enabled here to
                // serve as the Stop button.
                _buttonStartStopChecking.Enabled = true;
                UrlProcessor.Finish += OnUrlProcessorFinishChangeImage;
                UrlProcessor.ProcessUrls(urls);
            }
            else
            {
                UrlProcessor.CancellationPending = true;
                _buttonStartStopChecking.Text = "Stopping...";
            }
        }

        /// <summary>
        /// Finish may be raised on a worker thread, so the handler re-invokes itself on the UI
        /// thread. It then unsubscribes, which makes each run's subscription fire exactly once. It
        /// runs after OnUrlProcessorFinish because it was subscribed later.
        /// </summary>
        private void OnUrlProcessorFinishChangeImage(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                UrlProcessor.Finish -= OnUrlProcessorFinishChangeImage;
                _checkInProgress = false;
                _buttonStartStopChecking.Text = "Start checking";
                _buttonStartStopChecking.Image = Resources.start1;
            }
            else
            {
                EventHandler method = OnUrlProcessorFinishChangeImage;
                this.Invoke(method, new object[] { sender, e });
            }
        }
        /// <summary>
        /// The text box is cleared whether or not the URL was accepted. That raises TextChanged,
        /// which disables the Add button again.
        /// </summary>
        private void OnButtonAddUrlClick(object sender, EventArgs e)
        {
            string url = _textBoxNewUrl.Text;
            if (UrlValidator.IsValidUrl(url))
            {
                // A manually added URL starts with an empty target.
                BindingListUrls.Add(new UrlPair(url, string.Empty));
            }
            else
            {
                MessageBox.Show(string.Format("The URL '{0}' is invalid.", url));
            }
            _textBoxNewUrl.Text = string.Empty;
        }

        protected void OnResultRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            if (ResultRowsAdded != null)
            {
                ResultRowsAdded(this, e);
            }
        }

        /// <summary>
        /// The trim only decides whether the button is enabled; OnButtonAddUrlClick validates the
        /// untrimmed text.
        /// </summary>
        private void OnTextBoxNewUrlTextChanged(object sender, EventArgs e)
        {
            var newUrl = _textBoxNewUrl.Text.Trim();
            _buttonAddUrl.Enabled = !string.IsNullOrEmpty(newUrl);
        }

        /// <summary>
        /// Opens the URL column of the double-clicked result row. A header double-click gives row
        /// index -1, so the row lookup throws, and the empty catch swallows that and any other
        /// failure.
        /// </summary>
        private void OnDataGridViewResultsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.RowIndex;
            try
            {
                string result = (string)results.Rows[index].Cells["url"].Value;
                UrlBrowser.OpenUrl(result, MessageBox.Show);
            }
            catch (Exception)
            {
            }
        }

        private void OnButtonRemoveClick(object sender, EventArgs e)
        {
            // Selected rows are copied into a list before removing, because each removal changes
            // the SelectedRows collection being read.
            _dataGridViewUrls.SelectedRows
                .Cast<DataGridViewRow>()
                .Select(row => row.DataBoundItem as UrlPair)
                .Where(url => url != null)
                .ToList()
                .ForEach(row => BindingListUrls.Remove(row));
        }

        private void OnToolStripMenuItemSupportClick(object sender, EventArgs e)
        {
            // The support address depends on whether the license is a trial.
            var supportUrl = ApplicationUrls.GetSupportUrl(trial);
            UrlBrowser.OpenUrl(supportUrl, MessageBox.Show);
        }
        /// <summary>
        /// Disposes the modeless child forms opened through ShowForm once they close, so each
        /// window's resources are released.
        /// </summary>
        private void OnChildFormFormClosed(object sender, FormClosedEventArgs e)
        {
            Form childForm = sender as Form;
            if (childForm != null && !childForm.IsDisposed)
            {
                childForm.Dispose();
            }
        }

        private void OnToolStripMenuItemProxiesClick(object sender, EventArgs e)
        {
            ShowForm<ProxyForm>();
        }

        private void OnToolStripMenuItemSettingsClick(object sender, EventArgs e)
        {
            // Modal: the settings form receives the live settings object and the trial flag, and
            // the using block disposes it when it closes.
            using (var form = new SettingsForm(Settings.Default, trial))
                form.ShowDialog();
        }

        /// <summary>
        /// May run on a worker thread; each helper it calls marshals itself onto the UI thread. The
        /// bar is filled to its maximum even when the run was cancelled.
        /// </summary>
        private void OnUrlProcessorFinish(object sender, EventArgs e)
        {
            InitializeResultDisplay();
            FillProgressBar();
            SetControlsEnabled(true);
            ToggleProgressDisplay(false);
            _checkInProgress = false;
        }

        /// <summary>
        /// Rechecks only the selected result rows, which go to ProcessRows as DataRows. Unlike a
        /// full start, the table is not cleared and the statistics are not reset. While a run is
        /// active, the same button asks it to stop. Nothing happens when no row is selected.
        /// </summary>
        private void OnButtonRecheckClick(object sender, EventArgs e)
        {
            if (!_checkInProgress)
            {
                Regex pattern;
                if (UrlProcessingType == UrlProcessingType.Regex && !RegexUtils.TryParse(urltocheckBox.Text, out pattern))
                {
                    MessageBox.Show("The regular expression could not be parsed.", @"Invalid regex.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var selectedRows = DataGridViewUtils.GetSelectedRows(results);
                if (selectedRows.Count > 0)
                {
                    _checkInProgress = true;
                    UpdateProcessingType();
                    SetControlsEnabled(false);
                    ToggleProgressDisplay(true);
                    progressbar.Maximum = selectedRows.Count;
                    progressbar.Value = 0;
                    UrlProcessor.ProcessRows(DataGridViewUtils.GetDataRows(selectedRows));
                }
            }
            else
            {
                stopChecking();
            }
        }

        /// <summary>
        /// The label tells the user what the shared text box holds in each mode.
        /// </summary>
        private void OnRadioButtonPatternCheckedChanged(object sender, EventArgs e)
        {
            _labelCheckString.Text = "Pattern to check:";
        }

        private void OnRadioButtonUrlCheckedChanged(object sender, EventArgs e)
        {
            _labelCheckString.Text = "Url to check:";
        }

        private void OnRadioButtonRegexCheckedChanged(object sender, EventArgs e)
        {
            _labelCheckString.Text = "Regex to check:";
        }

        /// <summary>
        /// Public, so master list forms can report a newly created list. Names arriving after
        /// disposal, and empty names, are ignored.
        /// </summary>
        public void OnMasterListFormListCreated(object sender, MasterListEventArgs e)
        {
            if (IsDisposed || string.IsNullOrEmpty(e.ListName))
            {
                return;
            }
            AddMasterListContextMenuItem(e.ListName);
        }

        private void OnToolStripMenuItemSuggestAFeatureClick(object sender, EventArgs e)
        {
            var suggestionUrl = ApplicationUrls.GetFeedbackUrl(trial);
            UrlBrowser.OpenUrl(suggestionUrl, MessageBox.Show);
        }

        private void OnToolStripMenuItemPurchaseClick(object sender, EventArgs e)
        {
            UrlBrowser.OpenUrl("http://vendor.example/purchase.php", MessageBox.Show);
        }

        /// <summary>
        /// Handles both the fixed "Create new list" item and the per-list items. Index 0 is the
        /// create item and passes an empty name, meaning a new list; any later item passes its own
        /// text as the target list. The rows are either the multi-row selection or the whole
        /// filtered view, and the form is disposed after its modal dialog closes.
        /// </summary>
        private void OnToolStripMenuItemMasterListClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                int selectedIndex = masterListMenu.Items.IndexOf(item);
                using (MasterListForm masterListForm = FormBuilder.BuildMasterListForm(this))
                {
                    var rowsToExport = GetRowsToImportToMasterList();
                    masterListForm.ImportToMasterList(rowsToExport, selectedIndex > 0 ? item.Text : string.Empty);
                    masterListForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The loop runs over selected cells, so a row with several selected cells has its URL
        /// opened once per cell.
        /// </summary>
        private void OnToolStripMenuItemOpenInBrowserClick(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in results.SelectedCells)
            {
                int selectedRowIndex = cell.RowIndex;
                string url = (string)results.Rows[selectedRowIndex].Cells["URL"].Value;
                UrlBrowser.OpenUrl(url, MessageBox.Show);
            }
        }

        private void OnCheckBoxAddLinkCheckedChanged(object sender, EventArgs e)
        {
            // Persists the choice and shows or hides the result column at once, without waiting
            // for the next run.
            Settings.Default.CheckAddLink = _checkBoxAddLink.Checked;
            results.Columns["Add link"].Visible = _checkBoxAddLink.Checked;
        }

        #endregion
        /// <summary>
        /// flag1 sets the visibility of the purchase item and flag2 whether the thread count can be
        /// edited. The thread count is always reset to 1 and the thread container is resized to
        /// match.
        /// </summary>
        public void setElements(bool flag1, bool flag2)
        {
            purchaseToolStripMenuItem.Visible = flag1;
            threads.Value = 1;
            threads.Enabled = flag2;
            updateThreadContainer(1);

        }
        /// <summary>
        /// Runs on the UI thread through Invoke. It stops further license polling, keeps the form
        /// disabled, hides the splash and opens the license input form modally, passing this form
        /// to it. ShowDialog blocks the calling Invoke until that dialog closes.
        /// </summary>
        public void endLicensingFail()
        {
            licensetimer.Dispose();
            Enabled = false;
            license.Hide();
            inputlicense = new InputLicenseForm(this);
            inputlicense.ShowDialog();
        }

        /// <summary>
        /// Enables the form and hides whichever license windows exist. Any exception while doing so
        /// is swallowed.
        /// </summary>
        public void endLicensingSuccess()
        {
            try
            {
                licensetimer.Dispose();
                Enabled = true;
                if (inputlicense != null)
                    inputlicense.Hide();
                this.BringToFront();
                if (license != null)
                    license.Hide();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Also empties the persisted URL collection in Settings, so cleared URLs are not restored
        /// from there.
        /// </summary>
        private void ClearUrlsList()
        {
            BindingListUrls.Clear();
            if (Settings.Default.urls != null)
            {
                Settings.Default.urls.Clear();
            }
        }

        /// <summary>
        /// Replaces the list, or appends to it when append is true, with the URLs read by
        /// UrlLoader. Pairs not matching the target box are filtered out, and SourceUrlRemover then
        /// runs over the whole list, earlier entries included. In replace mode the list is cleared
        /// before the file is read, so a failed read leaves it empty. For example, 10 loaded URLs
        /// of which none match the filter add nothing and show the message.
        /// </summary>
        private void LoadUrls(bool append)
        {
            if (!append)
            {
                ClearUrlsList();
            }

            // ToList makes the loader run once; both the filter and the Any check below reuse its
            // result.
            IEnumerable<UrlPair> loadedUrls = LoadUrlsInternal().ToList();
            IEnumerable<UrlPair> filteredUrls = loadedUrls.FilterByTargetUrl(TargetUrlTextBox.Text);
            foreach (UrlPair urlPair in filteredUrls)
            {
                BindingListUrls.Add(urlPair);
            }
            SourceUrlRemover.RemoveSourceUrls(BindingListUrls);

            if (loadedUrls.Any() && !filteredUrls.Any())
            {
                MessageBox.Show(string.Format("None of the loaded urls match the target url filter [{0}].",
                    TargetUrlTextBox.Text));
            }
        }

        private IEnumerable<UrlPair> LoadUrlsInternal()
        {
            try
            {
                // The trial flag and the current count let the loader enforce its limits across
                // append operations.
                UrlLoader.TrialMode = trial;
                UrlLoader.LoadedUrlCount = BindingListUrls.Count;
                return UrlLoader.LoadUrls(urltocheckBox.Text);
            }
            catch (GemBox.Spreadsheet.FreeLimitReachedException)
            {
                // GemBox in free mode throws this exception past 150 rows or 5 sheets, which is
                // what the message reports.
                MessageBox.Show("The source file contains more than 150 rows or more than 5 sheets." +
                                Environment.NewLine +
                                "Please remove additional rows/sheets and try again.");
            }
            catch
            {
                MessageBox.Show("There is a problem reading the input file." + Environment.NewLine +
                                "Please try opening and saving it again in the editor.");
            }
            // Every failure returns an empty sequence, so callers simply see nothing loaded.
            return new UrlPair[] { };
        }

        private void pagerankCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (pagerankCheckbox.CheckState == CheckState.Checked)
            {
                // The warning is shown only for a user action; during construction the form is not
                // yet visible.
                if (this.Visible)
                {
                    MessageBox.Show(
                        @"Be aware that checking PageRank for more than a few URLs requires proxies or it will quickly result in a temporary ban of your IP by Google.");
                }
                Settings.Default.pagerank = true;
            }
            else
                Settings.Default.pagerank = false;
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            // The selected bound items are collected first. The full UrlList is then filtered down
            // to them, which keeps grid order and applies the target override. Nothing starts
            // while a run is active or when nothing is selected.
            var selected = _dataGridViewUrls.SelectedRows.Cast<DataGridViewRow>().Select(row => row.DataBoundItem).ToList();
            if (!_checkInProgress && selected.Count > 0)
            {
                StartStopChecking(UrlList.Where(selected.Contains).ToList());
            }
        }
        /// <summary>
        /// Resets the thread-based path's total, clears the in-progress flag and hides the progress
        /// indicators.
        /// </summary>
        private void finalizeCheck()
        {
            urlsToProcess = 0;
            _checkInProgress = false;
            washingmachine.Hide();
            progresslabel.Hide();
            progressbar.Value = 0;
        }

        /// <summary>
        /// timer1 ticks every 1000 ms; disabling it here makes it fire only once per start.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            finalizeCheck();
            timer1.Enabled = false;
        }

        /// <summary>
        /// Starts the thread-based path: it clears results, switches the button to Stop, splits the
        /// work into slices and starts one background worker per slice, then a 100 ms timer that
        /// reports progress. Example: 10 URLs and 3 threads give ceil(10/3) = 4 slots per thread, a
        /// 3x4 array of 12 slots, and two empty slots in the last thread's slice.
        /// </summary>
        private void checkStuff(bool all = false)
        {
            if (_checkInProgress)
            {
                return;
            }
            _buttonCheckUrls.Enabled = false;
            _checkInProgress = true;
            if (ResultsTable != null)
            {
                ResultsTable.Clear();
            }
            clearResults.Enabled = false;
            washingmachine.Show();
            progresslabel.Show();
            progressbar.Show();
            _buttonStartStopChecking.Image = Resources.stopround;
            rowctr = 0;

            results.DataSource = ResultsTable;
            _buttonStartStopChecking.Text = "Stop checking";
            var useThreads = (int)threads.Value;
            // The count is clamped to at least 1 and then to at most the number of URLs, so no
            // worker starts with an empty slice.
            if (useThreads < 1)
            {
                useThreads = 1;
            }

            if (urlsToProcess < useThreads)
            {
                useThreads = urlsToProcess;
            }
            urlsProcessed = 0;
            ResetStatistics();
            urlsperthread = (int)Math.Ceiling((float)urlsToProcess / useThreads);
            urlsforthread = new string[useThreads, urlsperthread];
            urltocheck = urltocheckBox.Text;

            threadContainer = new Thread[useThreads];
            flagContainer = new bool[useThreads];

            for (int i = 0; i < useThreads; ++i)
            {
                // A per-iteration copy. Capturing i itself would hand every worker the loop's
                // final value.
                int threadnumber = i;

                threadContainer[i] = new Thread(() =>
                    checkURLs(threadnumber, (int)timeout.Value, (int)delay.Value, Settings.Default.useproxies,
                    Settings.Default.proxies, Settings.Default.alexa, Settings.Default.pagerank,
                    Settings.Default.dofollow, Settings.Default.obl, Settings.Default.type));


                threadContainer[i].Name = "Thread " + i;
                // Background threads do not keep the process alive when the form exits.
                threadContainer[i].IsBackground = true;
                threadContainer[i].Start();

            }
            tmr = new System.Threading.Timer(Tick, "", 100, 100);
        }

        private void ResetStatistics()
        {
            urlsProcessed = 0;
            okurls = 0;
            linknotfoundurls = 0;
            dofollowurls = 0;
            minobls = 0;
            maxobls = 0;
            avgobls = 0;
            oblsum = 0;
        }

        /// <summary>
        /// Column visibility comes from Settings, which the checkbox handlers keep in step with the
        /// controls. The method marshals itself when called from a worker.
        /// </summary>
        private void InitializeResultDisplay()
        {
            if (!this.InvokeRequired)
            {
                results.Columns["DoFollow"].Visible = Settings.Default.dofollow;
                results.Columns["PageRank"].Visible = Settings.Default.pagerank;
                results.Columns["Type"].Visible = Settings.Default.type;
                results.Columns["Alexa"].Visible = Settings.Default.alexa;
                results.Columns["OBLs"].Visible = Settings.Default.obl;
                results.Columns["Anchor text"].Visible = true;
                results.Columns["Add link"].Visible = Settings.Default.CheckAddLink;

                results.ClearSelection();
            }
            else
            {
                Action method = InitializeResultDisplay;
                this.Invoke(method);
            }
        }

        private void stopChecking()
        {
            // Only a request: the processor decides when to stop and then raises Finish.
            UrlProcessor.CancellationPending = true;
        }

        /// <summary>
        /// Runs on the UI thread through Tick's Invoke. It updates the label, the bar and the
        /// summary lines, then shows the summary lines.
        /// </summary>
        private void updateProgress(string text, int val)
        {
            progresslabel.Text = text;
            progressbar.Value = val;
            this.UpdateProgress();

            results.ClearSelection();
            resultText1.Show();
            resultText2.Show();
            resultText3.Show();

        }

        private void UpdateProgress()
        {
            // Down is derived rather than counted. For example, 10 processed with 6 OK and 3 no
            // link gives "6 OK. 3 no link. 1 down."
            resultText1.Text = string.Format("{0} OK. {1} no link. {2} down.",
                okurls, linknotfoundurls,
                urlsProcessed - okurls - linknotfoundurls);

            // NoFollow is everything processed that was not DoFollow, so down pages count as
            // NoFollow too.
            resultText2.Text = string.Format("{0} DoFollow. {1} NoFollow.",
                dofollowurls, urlsProcessed - dofollowurls);

            if (urlsProcessed > 0)
            {
                // Rounded to a whole number with Math.Round's default to-even rule. For example,
                // 245 links over 10 URLs is 24.5, which gives 24.
                avgobls = (float)Math.Round((float)(oblsum / (double)urlsProcessed));
            }

            resultText3.Text = string.Format("{0} minOBLs. {1} maxOBLs. {2} avgOBLs.",
                minobls, maxobls, avgobls);
        }

        /// <summary>
        /// Runs on the UI thread through Tick's Invoke. Setting every stop flag makes each worker
        /// return at its next stopWork check, and disposing tmr stops further Ticks.
        /// </summary>
        public void finishStuff()
        {
            washingmachine.Hide();
            progresslabel.Text = "";
            progresslabel.Hide();
            _checkInProgress = false;

            _buttonStartStopChecking.Text = "Start checking";
            _buttonStartStopChecking.Image = Resources.start1;
            for (int i = 0; i < flagContainer.Length; ++i)
            {
                flagContainer[i] = true;
            }
            tmr.Dispose();

        }

        /// <summary>
        /// Workers call this through Invoke, so the flag is read on the UI thread, the same thread
        /// that writes it in finishStuff.
        /// </summary>
        public bool stopWork(int threadnumber)
        {
            return flagContainer[threadnumber];
        }

        /// <summary>
        /// Concrete delegate types for Control.Invoke, which cannot take a lambda or method group
        /// directly.
        /// </summary>
        public delegate void FinishStuffDelegate();
        public delegate bool StopWorkDelegate(int threadnumber);
        public delegate void UpdateTextCallback(string text, int val);
        public delegate void addResultRowDelegate(string url, int ok, string type, string anchortext, bool dofollow,
            int pagerank, int alexa, int obls, bool havepr, bool havealexa, bool havedofollow, bool haveobl,
            string addLinkText);

        /// <summary>
        /// Runs on a thread-pool thread every 100 ms. The label text and percentage are computed
        /// from the shared counters, clamped to 0-100, and applied on the UI thread. Example: 3 of
        /// 8 gives 37.5, truncated to 37. Failures, such as invoking on a disposed form, are
        /// swallowed.
        /// </summary>
        private void Tick(Object data)
        {

            try
            {
                var text = "Processing... " + urlsProcessed.ToString() + "/" + urlsToProcess.ToString() + "...";
                int val = (int)((float)urlsProcessed / urlsToProcess * 100);
                if (val < 0)
                    val = 0;
                if (val > 100)
                    val = 100;


                progresslabel.Invoke(new UpdateTextCallback(updateProgress), text, val);
            }
            catch (Exception)
            {

            }
            // Only exact equality ends the run, so every URL must be counted exactly once.
            if (urlsProcessed == urlsToProcess)
            {
                this.Invoke(new FinishStuffDelegate(finishStuff));
            }
        }

        public delegate void checkLicenseCallback(Object data = null);
        public delegate void endLicensingCallback();
        public delegate void setElementsCallback(bool flag1, bool flag2);


        /// <summary>
        /// Worker body for one slice. For each URL it checks its stop flag, fetches the page
        /// (through a random proxy if enabled), classifies it as 0 = down, 1 = fetched without the
        /// target, or 2 = target found. It then extracts anchor text, DoFollow and the optional
        /// metrics, and hands the row to the UI thread before counting it.
        /// </summary>
        private void checkURLs(int threadNumber, int timeout, int delay, bool useproxies, string proxies, bool getalexa,
            bool getpr, bool getdofollow, bool getobl, bool gettype)
        {
            try
            {
                for (int i = 0; i < urlsperthread; ++i)
                {
                    if ((bool)this.Invoke(new StopWorkDelegate(stopWork), threadNumber) == true)
                    {
                        return;
                    }
                    string url = urlsforthread[threadNumber, i];
                    // Starts as "fetched"; failures below lower it to 0, and a match raises it to
                    // 2.
                    int ok = 1;
                    HttpWebResponse response;
                    string proxy = "";
                    if (useproxies)
                    {
                        // The proxy list is newline-separated text from Settings; a fresh Random
                        // picks one entry per URL.
                        string[] proxyList = proxies.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        int r = new Random().Next(0, proxyList.Length);
                        proxy = proxyList[r];
                    }
                    try
                    {
                        WebRequest request = WebRequest.Create(url);
                        request.Method = "GET";

                        // Seconds to milliseconds: the default of 20 gives 20000 ms.
                        request.Timeout = 1000 * timeout;
                        if (useproxies == true)
                        {

                            WebProxy proxyObject = new WebProxy();
                            // Each proxy entry is expected as host:port; the http scheme is
                            // prefixed here.
                            proxyObject.Address = new Uri("http://" + proxy);
                            request.Proxy = proxyObject;
                        }
                        response = (HttpWebResponse)request.GetResponse();
                        if ((response == null) || (response.StatusCode != HttpStatusCode.OK))
                        {
                            ok = 0;

                        }
                    }
                    catch (Exception ex)
                    {
                        (ex as WebException)?.Response?.Close();
                        // Timeouts, lookup failures and error status codes all arrive here and are
                        // reported as down.
                        ok = 0;
                        // An empty slot of the last thread holds no URL and is not counted.
                        if (url != null)
                        {
                            this.Invoke(new addResultRowDelegate(addResultRow), url, ok, "", "", false, 0, 0, 0, getpr, getalexa, getdofollow, getobl, string.Empty);
                            Interlocked.Increment(ref urlsProcessed);
                        }
                        continue;
                    }
                    // A successful but non-200 reply is counted as processed without adding a
                    // result row.
                    if (ok != 1)
                    {
                        response?.Close();
                        Interlocked.Increment(ref urlsProcessed);
                        continue;
                    }

                    Stream responseStream = response.GetResponseStream();
                    string responseFromServer = (new StreamReader(responseStream, System.Text.Encoding.UTF8)).ReadToEnd();
                    response.Close();
                    // Turns escaped quotes (\") into plain quotes, so links written inside script
                    // strings match the href searches below.
                    responseFromServer = responseFromServer.Replace("\\\"", "\"");
                    // A blank target leaves ok at 1, so every fetched page is reported as "link
                    // not found".
                    if (urltocheck.Trim().Length > 0)
                    {
                        if (responseFromServer.IndexOf(urltocheck) >= 0)
                        {
                            ok = 2;
                        }
                        else
                        {
                            ok = 1;
                        }

                    }

                    string anchortext = "";
                    bool dofollow = true;
                    if (ok == 2)
                    {
                        int pos = -1;
                        int pos2 = -1;
                        if (urltocheck.IndexOf("http://") >= 0)
                        {
                            pos = responseFromServer.IndexOf("href=\"" + urltocheck);
                            if (pos < 0)
                            {
                                pos = responseFromServer.IndexOf("href='" + urltocheck);
                            }
                        }
                        else
                        {
                            pos = responseFromServer.IndexOf("href=\"http://www." + urltocheck);
                            if (pos < 0)
                            {
                                pos = responseFromServer.IndexOf("href='http://www." + urltocheck);
                            }
                            if (pos < 0)
                            {
                                pos = responseFromServer.IndexOf("href=\"http://" + urltocheck);
                            }
                            if (pos < 0)
                            {
                                pos = responseFromServer.IndexOf("href='http://" + urltocheck);
                            }
                        }

                        if (pos > 0)
                        {
                            int nofollowpos = responseFromServer.IndexOf("<", pos + 2);
                            if (nofollowpos > 0)
                            {
                                var linkTag = responseFromServer.Substring(pos, nofollowpos - pos);
                                if (linkTag.IndexOf("nofollow") >= 0 || linkTag.IndexOf("NOFOLLOW") >= 0)
                                    dofollow = false;
                            }

                            // The anchor text is what lies between the tag's closing ">" and the
                            // next "<", for example "text" in the case above.
                            pos = responseFromServer.IndexOf(">", pos) + 1;
                            pos2 = responseFromServer.IndexOf("<", pos);
                            if (pos > 0)
                                if (pos2 > 0)
                                    anchortext = responseFromServer.Substring(pos, pos2 - pos);
                        }
                    }
                    else
                    {
                        // Pages without the target are marked NoFollow, so they count toward the
                        // NoFollow total.
                        dofollow = false;
                    }

                    // The LinkFinder result takes priority: the first non-empty key without "http"
                    // replaces the anchor text found above, after URL-unescaping and
                    // HTML-decoding.
                    var linktexts = LinkFinder.FindLinksFor(urltocheck, responseFromServer);
                    if (linktexts != null && linktexts.Length > 0)
                    {
                        foreach (var link in linktexts)
                        {
                            if (link.Key.IndexOf("http") < 0)
                            {
                                if (link.Key != "")
                                {
                                    anchortext = Uri.UnescapeDataString(link.Key.Trim());
                                    anchortext = System.Web.HttpUtility.HtmlDecode(anchortext);
                                    break;
                                }
                            }
                        }
                    }

                    int pagerank = 0;
                    int alexa = 0;
                    string type = "Other";
                    string domain = url.Replace("http://www.", "");

                    domain = domain.Replace("http://", "");
                    if (domain.IndexOf("#") > 0)
                        domain = domain.Substring(0, domain.IndexOf("#"));
                    if (getpr == true)
                        pagerank = GooglePR.MyPR(domain, proxy);

                    if (getalexa == true)
                        alexa = Alexa.getAlexa(url, proxy);
                    if (gettype == true)
                    {
                        type = LinkType.Parse(responseFromServer, url).ToString();
                    }
                    int checkObl = 0;
                    if (getobl == true)
                    {
                        // The OBL figure is the number of "<a " occurrences in the page source.
                        checkObl = TextTool.CountStringOccurrences(responseFromServer, "<a ");
                    }

                    // Stays "No" unless AddLink.CanAddLink replaces it through the ref parameter.
                    string addlink = "No";
                    if (Settings.Default.CheckAddLink)
                    {
                        AddLink.CanAddLink(responseFromServer, ref addlink);
                    }

                    // Invoke blocks until the row is on the UI thread; the count rises only
                    // afterwards, so Tick never finishes before the last row is added.
                    this.Invoke(new addResultRowDelegate(addResultRow), url, ok, type, anchortext, dofollow, pagerank, alexa, checkObl, getpr, getalexa, getdofollow, getobl, addlink);
                    Interlocked.Increment(ref urlsProcessed);
                    if (delay > 0)
                    {
                        // The delay is in seconds and applies after each URL, failed ones
                        // excepted.
                        Thread.Sleep(delay * 1000);
                    }

                }
            }
            catch (ThreadAbortException)
            {

            }

        }

        /// <summary>
        /// Reads _checkInProgress, so callers must set the flag first.
        /// </summary>
        private void ToggleStartStopButtonState()
        {
            if (_checkInProgress)
            {
                _buttonStartStopChecking.Image = Resources.stopround;
                _buttonStartStopChecking.Text = "Stop checking";
            }
            else
            {
                _buttonStartStopChecking.Text = "Start checking";
                _buttonStartStopChecking.Image = Resources.start1;
            }
        }

        /// <summary>
        /// Adds one result row and updates the counters on the UI thread. Rows with a null or blank
        /// URL, and rows arriving when no check is in progress (for example after finishStuff), are
        /// dropped. Metric columns that were not gathered stay DBNull.
        /// </summary>
        private void addResultRow(string url, int ok, string type, string anchortext, bool dofollow, int pagerank,
            int alexa, int obls, bool havepr, bool havealexa, bool havedofollow, bool haveobl, string addLinkText)
        {
            if (url == null)
            {
                return;
            }
            if (url.Trim().Length == 0)
            {
                return;
            }
            if (!_checkInProgress)
            {
                return;
            }
            var row = ResultsTable.NewRow();
            row["URL"] = url;

            // Maps the numeric result: 2 is "ok", 1 is "link not found", anything else is "down".
            if (ok == 2)
                row["Status"] = "ok";
            else if (ok == 1)
            {
                row["Status"] = "link not found";
            }
            else
                row["Status"] = "down";
            row["Anchor text"] = anchortext;
            if (havedofollow)
                if (dofollow == true)
                    row["DoFollow"] = "Yes";
                else
                    row["DoFollow"] = "No";
            if (havepr)
                row["PageRank"] = pagerank;
            if (havealexa)
                row["Alexa"] = alexa;
            if (haveobl)
                row["OBLs"] = obls;
            row["Add link"] = addLinkText;



            row["Type"] = type;
            if (ok == 2)
                okurls++;
            if (ok == 1)
            {
                linknotfoundurls++;
            }
            if (dofollow == true)
                dofollowurls++;
            // A minimum of 0 counts as unset and is replaced by the next count. For example, the
            // sequence 5, 0, 3 ends with a minimum of 3.
            if (obls < minobls)
                minobls = obls;
            if (minobls == 0)
                minobls = obls;
            if (obls > maxobls)
                maxobls = obls;
            oblsum = oblsum + obls;

            ResultsTable.Rows.Add(row);
            // Clearing the current cell stops the grid selecting and scrolling to each new row
            // during a run.
            results.CurrentCell = null;
            if (masterlistform != null)
            {
                masterlistform.enableImport();
            }
            rowctr++;
        }

        /// <summary>
        /// Statistics for the processor path, derived from the finished row itself. Status and
        /// DoFollow are converted from their stored text. A missing OBL value parses to 0, and the
        /// first row sets the minimum outright. For example, OBL counts 7, then 0, then 4 give a
        /// minimum of 0 and a maximum of 7.
        /// </summary>
        private void UpdateStatistics(DataRow row)
        {
            urlsProcessed++;
            var status = (ResultStatus)(string)row["Status"];
            okurls += status == ResultStatus.Ok ? 1 : 0;
            linknotfoundurls += status == ResultStatus.LinkNotFound ? 1 : 0;
            int obls;
            int.TryParse(row["OBLs"].ToString(), out obls);
            oblsum += obls;
            minobls = urlsProcessed == 1 ? obls : Math.Min(minobls, obls);
            maxobls = Math.Max(maxobls, obls);
            var follow = (DoFollow)Convert.ToString(row["DoFollow"]);
            dofollowurls += follow == DoFollow.Yes ? 1 : 0;
        }

        private void clearResults_Click(object sender, EventArgs e)
        {
            // Clears the rows and disables everything results_RowsAdded enables, restoring the
            // empty state.
            ResultsTable.Clear();
            clearResults.Enabled = false;
            removeBroken.Enabled = false;
            deleteButton.Enabled = false;
            recheck.Enabled = false;
            exportTXT.Enabled = false;
            exportCSV.Enabled = false;
            exportXLS.Enabled = false;
            exportXLSX.Enabled = false;
            exportODS.Enabled = false;
            statusSwitcher.Enabled = false;
            typeSwitcher.Enabled = false;
            pagerankSwitcher.Enabled = false;
            alexaSwitcher.Enabled = false;
            dofollowSwitcher.Enabled = false;
            oblSwitcher.Enabled = false;
            addMasterButton.Enabled = false;
            progressbar.Value = 0;
            resultText1.Hide();
            resultText2.Hide();
            resultText3.Hide();
        }

        /// <summary>
        /// Any added row enables the result actions and filters, then re-raises ResultRowsAdded for
        /// outside listeners.
        /// </summary>
        private void results_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            clearResults.Enabled = true;
            removeBroken.Enabled = true;
            deleteButton.Enabled = true;
            recheck.Enabled = true;
            exportTXT.Enabled = true;
            exportCSV.Enabled = true;
            exportXLS.Enabled = true;
            exportXLSX.Enabled = true;
            exportODS.Enabled = true;
            statusSwitcher.Enabled = true;
            typeSwitcher.Enabled = true;
            pagerankSwitcher.Enabled = true;
            alexaSwitcher.Enabled = true;
            dofollowSwitcher.Enabled = true;
            oblSwitcher.Enabled = true;
            addMasterButton.Enabled = true;

            OnResultRowsAdded(e);
        }

        /// <summary>
        /// These focus handlers highlight the active input in light yellow and restore white when
        /// it loses focus.
        /// </summary>
        private void urltocheckBox_Leave(object sender, EventArgs e)
        {
            urltocheckBox.BackColor = System.Drawing.Color.White;
        }

        private void newurl_Enter(object sender, EventArgs e)
        {
            _textBoxNewUrl.BackColor = System.Drawing.Color.LightYellow;
        }

        private void newurl_Leave(object sender, EventArgs e)
        {
            _textBoxNewUrl.BackColor = System.Drawing.Color.White;
        }

        private void urltocheckBox_Enter(object sender, EventArgs e)
        {
            urltocheckBox.BackColor = System.Drawing.Color.LightYellow;
        }

        private void anchortextBox_Enter(object sender, EventArgs e)
        {

        }

        private void anchortextBox_Leave(object sender, EventArgs e)
        {

        }

        private void threads_Enter(object sender, EventArgs e)
        {
            threads.BackColor = System.Drawing.Color.LightYellow;
        }

        private void threads_LocationChanged(object sender, EventArgs e)
        {

        }

        private void threads_Leave(object sender, EventArgs e)
        {
            threads.BackColor = System.Drawing.Color.White;
        }

        private void delay_Enter(object sender, EventArgs e)
        {
            delay.BackColor = System.Drawing.Color.LightYellow;
        }

        private void delay_Leave(object sender, EventArgs e)
        {
            delay.BackColor = System.Drawing.Color.White;
        }

        private void timeout_ValueChanged(object sender, EventArgs e)
        {
            // The timeout is persisted as soon as it changes.
            Settings.Default.timeout = (int)timeout.Value;
        }

        private void timeout_Enter(object sender, EventArgs e)
        {
            timeout.BackColor = System.Drawing.Color.LightYellow;
        }

        private void timeout_Leave(object sender, EventArgs e)
        {
            timeout.BackColor = System.Drawing.Color.White;
        }

        private void removeBroken_Click(object sender, EventArgs e)
        {
            // Select returns an array, so deleting inside the loop is allowed. Every row whose
            // status is not "ok" (link not found and down) is removed from the view.
            var rowsToDelete = ResultsTable.Select("NOT Status = 'ok'");
            foreach (DataRow row in rowsToDelete)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Colours are applied per cell while the grid paints. Status uses fixed colours, Type uses
        /// the colours saved in Settings, DoFollow uses green or yellow, and Add link uses red for
        /// "No" and green for any other non-empty value.
        /// </summary>
        private void results_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (results.Columns[e.ColumnIndex].Name == "Status")
            {
                if (e.Value == null)
                {
                    return;
                }
                var cellValue = (ResultStatus)(string)e.Value;
                if (cellValue == ResultStatus.Ok)
                {
                    results.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.LightGreen;
                }
                else if (cellValue == ResultStatus.LinkNotFound)
                {
                    results.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.LightYellow;
                }
                else
                {
                    results.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.Crimson;
                }
            }
            if (results.Columns[e.ColumnIndex].Name == "Type")
            {
                if (DBNull.Value.Equals(e.Value))
                {
                    return;
                }
                // Types without a colour here, such as "Other", keep the default background.
                if ((string)e.Value == "Social Bookmark")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.socialbookmarkcolor;
                }
                else if ((string)e.Value == "Blog")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.blogcolor;
                }
                else if ((string)e.Value == "Directory")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.directorycolor;
                }
                else if ((string)e.Value == "Profile")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.profilecolor;
                }
                else if ((string)e.Value == "Article")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.articlecolor;
                }
                else if ((string)e.Value == "Forum")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.forumcolor;
                }
                else if ((string)e.Value == "Press Release")
                {
                    results.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.pressreleasecolor;
                }
            }
            if (results.Columns[e.ColumnIndex].Name == "DoFollow")
            {
                if (DBNull.Value.Equals(e.Value))
                {
                    return;
                }
                if ((string)e.Value == "Yes")
                {
                    results.Rows[e.RowIndex].Cells["DoFollow"].Style.BackColor = Color.LightGreen;
                }
                else
                {
                    results.Rows[e.RowIndex].Cells["DoFollow"].Style.BackColor = Color.LightYellow;
                }
            }

            if (results.Columns[e.ColumnIndex].Name == "Add link")
            {
                if (e.Value == null)
                {
                    return;
                }
                string v = e.Value.ToString();
                if (!string.IsNullOrEmpty(v))
                {
                    var cell = results.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (v == "No")
                    {
                        cell.Style.BackColor = Color.Red;
                    }
                    else
                    {
                        cell.Style.BackColor = Color.Green;
                    }
                }
            }
        }

        private void results_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // These three columns compare as integers, so 9 sorts before 10. String comparison
            // would put "10" first.
            if (e.Column.Name == "Alexa" || e.Column.Name == "OBLs" || e.Column.Name == "PageRank")
            {
                e.SortResult = int.Parse(e.CellValue1.ToString()) - int.Parse(e.CellValue2.ToString());
            }
            else
            {
                // All other columns use culture-sensitive string comparison.
                e.SortResult = System.String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            e.Handled = true;
        }

        private void loadmanualButton_Click(object sender, EventArgs e)
        {
            // Disposing the earlier window closes it, so at most one manual-entry window is open
            // at a time.
            if (addform != null)
            {
                addform.Dispose();
            }
            addform = new AddForm(this);
            addform.Show();
        }

        /// <summary>
        /// Public entry point for manual input. In trial mode only the first 20 lines are
        /// considered, and empty lines are skipped without validation.
        /// </summary>
        public void AddManualUrls(string[] urls)
        {
            int urlsToAdd = trial ? Math.Min(MaxUrlsInTrialMode, urls.Length) : urls.Length;

            for (int index = 0; index < urlsToAdd; index++)
            {
                string url = urls[index];
                if (!string.IsNullOrEmpty(url))
                {
                    BindingListUrls.Add(new UrlPair(url));
                }
            }
        }

        /// <summary>
        /// Each button's Tag carries its export format; OnExportFileClick reads it back, so all
        /// five buttons share one handler.
        /// </summary>
        private void InitializeExportFileButtons()
        {
            exportCSV.Tag = ExportFileType.Csv;
            exportODS.Tag = ExportFileType.Ods;
            exportTXT.Tag = ExportFileType.Text;
            exportXLS.Tag = ExportFileType.Xls;
            exportXLSX.Tag = ExportFileType.Xlsx;
        }

        private void OnExportFileClick(object sender, EventArgs e)
        {
            var button = (Control)sender;
            var fileType = (ExportFileType)button.Tag;
            string savedFile;
            ResultStatistics stats = null;
            // The summary lines are exported only when the savestats setting is on, and then as
            // the labels' current text.
            if (Settings.Default.savestats)
            {
                stats = new ResultStatistics()
                {
                    Status = resultText1.Text,
                    Follow = resultText2.Text,
                    OblCount = resultText3.Text
                };
            }

            try
            {
                // Exports a copy of the default view, so the current filter and sort order apply.
                // When Export returns false, no message is shown.
                if (ResultsExporter.Export(fileType, ResultsTable.DefaultView.ToTable(), stats, out savedFile))
                {
                    MessageBox.Show("Saved as " + savedFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Export failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens a modeless window; OnChildFormFormClosed disposes it after it closes.
        /// </summary>
        private void ShowForm<T>() where T : Form, new()
        {
            T form = new T();
            form.FormClosed += OnChildFormFormClosed;
            form.Show();
        }

        public void saveProxies(string proxytab)
        {
            // Stored as one text block; checkURLs splits it on new lines.
            Settings.Default.proxies = proxytab;
        }

        private void AlexaBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the checkbox into Settings, which InitializeResultDisplay and checkStuff
            // read.
            if (alexaBox.CheckState == CheckState.Checked)
            {
                Settings.Default.alexa = true;
            }
            else
                Settings.Default.alexa = false;
        }

        private void dofollowBox_CheckedChanged(object sender, EventArgs e)
        {
            if (dofollowBox.CheckState == CheckState.Checked)
            {
                Settings.Default.dofollow = true;
            }
            else
                Settings.Default.dofollow = false;
        }

        private void typeBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.type = typeBox.Checked;
        }

        private void oblBox_CheckedChanged(object sender, EventArgs e)
        {
            if (oblBox.CheckState == CheckState.Checked)
            {
                Settings.Default.obl = true;
            }
            else
                Settings.Default.obl = false;
        }

        private void addMasterButton_Click(object sender, EventArgs e)
        {
            // The master list menu is shown at the mouse pointer, just below the button that was
            // clicked.
            masterListMenu.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void statusSwitcher_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds one RowFilter from every switcher, joining the active conditions with AND; an
        /// empty result clears the filter. For example, OK, Blog and "PageRank 2+" give "Status =
        /// 'ok' AND type = 'Blog' AND PageRank &gt; 1". The Type, PageRank, Alexa and DoFollow
        /// conditions are added only when the table has that column.
        /// </summary>
        private void setFilter()
        {
            string selectedStatus = string.Empty;
            if (statusSwitcher.SelectedItem != null)
            {
                selectedStatus = statusSwitcher.SelectedItem.ToString();
            }

            string statusfilter = string.Empty;
            string fullfilter = string.Empty;
            if (selectedStatus == "OK")
            {
                statusfilter = "Status = 'ok'";
            }
            else if (selectedStatus == "No link")
            {
                statusfilter = "Status = 'link not found'";
            }
            else if (selectedStatus == "Down")
            {
                statusfilter = "Status = 'down'";
            }
            else
            {
                statusfilter = string.Empty;
            }

            if (statusfilter != string.Empty) fullfilter = statusfilter;

            string selectedType = string.Empty;
            if (typeSwitcher.SelectedItem != null)
            {
                selectedType = typeSwitcher.SelectedItem.ToString();
            }

            string typefilter = string.Empty;
            if (selectedType == "Any type")
            {
                typefilter = "";
            }
            else if (selectedType == "Blog")
            {
                typefilter = "type = 'Blog'";
            }
            else if (selectedType == "Article")
            {
                typefilter = "type = 'Article'";
            }
            else if (selectedType == "Social Bookmark")
            {
                typefilter = "type = 'Social Bookmark'";
            }
            else if (selectedType == "Press Release")
            {
                typefilter = "type = 'Press Release'";
            }
            else if (selectedType == "Profile")
            {
                typefilter = "type = 'Profile'";
            }
            else if (selectedType == "Directory")
            {
                typefilter = "type = 'Directory'";
            }
            else if (selectedType == "Forum")
            {
                typefilter = "type = 'Forum'";
            }
            else if (selectedType == "Other")
            {
                typefilter = "type = 'Other'";
            }
            else
            {
                typefilter = string.Empty;
            }
            if (ResultsTable.Columns.Contains("Type") && typefilter != string.Empty)
            {
                if (fullfilter != string.Empty)
                {
                    fullfilter = fullfilter + " AND " + typefilter;
                }
                else
                {
                    fullfilter = typefilter;
                }
            }

            string selectedPR = string.Empty;
            if (pagerankSwitcher.SelectedItem != null)
            {
                selectedPR = pagerankSwitcher.SelectedItem.ToString();
            }

            string prfilter = string.Empty;
            // "N+" means more than N-1, so "PageRank 2+" becomes PageRank > 1.
            if (selectedPR == "PageRank 1+") prfilter = "PageRank > 0";
            else if (selectedPR == "PageRank 2+") prfilter = "PageRank > 1";
            else if (selectedPR == "PageRank 3+") prfilter = "PageRank > 2";
            else if (selectedPR == "PageRank 4+") prfilter = "PageRank > 3";
            else if (selectedPR == "PageRank 5+") prfilter = "PageRank > 4";
            else prfilter = string.Empty;
            if (ResultsTable.Columns.Contains("PageRank") && prfilter != string.Empty)
            {
                if (fullfilter != string.Empty)
                {
                    fullfilter = fullfilter + " AND " + prfilter;
                }
                else
                {
                    fullfilter = prfilter;
                }
            }

            string selectedAlexa = string.Empty;
            if (alexaSwitcher.SelectedItem != null)
            {
                selectedAlexa = alexaSwitcher.SelectedItem.ToString();
            }

            string alexafilter = string.Empty;
            if (selectedAlexa == "Alexa <1mil") alexafilter = "Alexa < 1000000";
            else if (selectedAlexa == "Alexa <500k") alexafilter = "Alexa < 500000";
            else if (selectedAlexa == "Alexa <200k") alexafilter = "Alexa < 200000";
            else if (selectedAlexa == "Alexa <100k") alexafilter = "Alexa < 100000";
            else if (selectedAlexa == "Alexa <50k") alexafilter = "Alexa < 50000";
            else if (selectedAlexa == "Alexa <20k") alexafilter = "Alexa < 20000";
            else if (selectedAlexa == "Alexa <10k") alexafilter = "Alexa < 10000";
            else alexafilter = string.Empty;
            if (ResultsTable.Columns.Contains("Alexa") && alexafilter != string.Empty)
            {
                if (fullfilter != string.Empty)
                {
                    fullfilter = fullfilter + " AND " + alexafilter;
                }
                else
                {
                    fullfilter = alexafilter;
                }
            }

            string selectedDofollow = string.Empty;
            if (dofollowSwitcher.SelectedItem != null)
            {
                selectedDofollow = dofollowSwitcher.SelectedItem.ToString();
            }

            string dfollowfilter = string.Empty;
            if (selectedDofollow == "DoFollow") dfollowfilter = "DoFollow = 'Yes'";
            else if (selectedDofollow == "NoFollow") dfollowfilter = "DoFollow = 'No'";
            else dfollowfilter = string.Empty;
            if (ResultsTable.Columns.Contains("DoFollow") && dfollowfilter != string.Empty)
            {
                if (fullfilter != string.Empty)
                {
                    fullfilter = fullfilter + " AND " + dfollowfilter;
                }
                else
                {
                    fullfilter = dfollowfilter;
                }
            }

            string selectedObl = string.Empty;
            if (oblSwitcher.SelectedItem != null)
            {
                selectedObl = oblSwitcher.SelectedItem.ToString();
            }

            string oblfilter = string.Empty;
            if (selectedObl == "Under 2000") oblfilter = "OBLs < 2000";
            else if (selectedObl == "Under 1000") oblfilter = "OBLs < 1000";
            else if (selectedObl == "Under 500") oblfilter = "OBLs < 500";
            else if (selectedObl == "Under 200") oblfilter = "OBLs < 200";
            else if (selectedObl == "Under 100") oblfilter = "OBLs < 100";
            else if (selectedObl == "Under 50") oblfilter = "OBLs < 50";
            else if (selectedObl == "Under 20") oblfilter = "OBLs < 20";
            else oblfilter = string.Empty;
            // The OBL condition is added without a check for the column.
            if (oblfilter != string.Empty)
            {
                if (fullfilter != string.Empty)
                {
                    fullfilter = fullfilter + " AND " + oblfilter;
                }
                else
                {
                    fullfilter = oblfilter;
                }
            }
            ((DataTable)results.DataSource).DefaultView.RowFilter = fullfilter;
        }

        /// <summary>
        /// Each switcher rebuilds the whole filter, so the view always reflects every current
        /// selection at once.
        /// </summary>
        private void statusSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void pagerankSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void alexaSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void dofollowSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void oblSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Disposes the form directly instead of calling Close.
            Dispose();
        }

        private void FillProgressBar()
        {
            if (!this.InvokeRequired)
            {
                // Marshals itself when called from the processor's Finish on a worker thread.
                progressbar.Value = progressbar.Maximum;
            }
            else
            {
                Action method = FillProgressBar;
                this.Invoke(method);
            }
        }

        /// <summary>
        /// Called by the processor through AddRowDelegate, usually from a worker thread. On the UI
        /// thread it adds the row, raises RowsAdded itself, updates statistics and refreshes the
        /// summary labels.
        /// </summary>
        private void AddResultsRow(DataRow row)
        {
            if (!this.InvokeRequired)
            {
                ResultsTable.Rows.Add(row);
                // Mono's grid raises no RowsAdded for rows added to its bound table.
                results_RowsAdded(results, new DataGridViewRowsAddedEventArgs(results.Rows.Count - 1, 1));
                UpdateStatistics(row);
                UpdateProgress();
            }
            else
            {
                Action<DataRow> method = AddResultsRow;
                this.Invoke(method, row);
            }
        }

        private void UpdateProcessingType()
        {
            // Copies the selected mode to the processor at the start of each run, so mode changes
            // take effect from the next run.
            UrlProcessor.ProcessingType = UrlProcessingType;
        }

        private void ToggleProgressDisplay(bool show)
        {
            if (!this.InvokeRequired)
            {
                washingmachine.Visible = show;
                // The label is reset to "Processing..." on show and emptied on hide.
                progresslabel.Text = show ? "Processing..." : string.Empty;
                progresslabel.Visible = show;
            }
            else
            {
                Action<bool> method = ToggleProgressDisplay;
                this.Invoke(method, show);
            }
        }

        private void ToggleStatisticsDisplay(bool show)
        {
            if (!this.InvokeRequired)
            {
                if (show)
                {
                    // Emptied on show so the previous run's figures do not remain visible.
                    resultText1.Text = string.Empty;
                    resultText2.Text = string.Empty;
                    resultText3.Text = string.Empty;
                }

                resultText1.Visible = show;
                resultText2.Visible = show;
                resultText3.Visible = show;
            }
            else
            {
                Action<bool> method = ToggleStatisticsDisplay;
                this.Invoke(method, show);
            }
        }

        private void PerformStep(int step)
        {
            if (!this.InvokeRequired)
            {
                // Clamped to the maximum. For example, a value of 7, a maximum of 8 and a step of
                // 3 give 8 and "Processed 8/8".
                int progress = progressbar.Value + step;
                if (progress >= progressbar.Maximum)
                {
                    progress = progressbar.Maximum;
                }
                progressbar.Value = progress;
                progresslabel.Text = string.Format("Processed {0}/{1}",
                    progressbar.Value, progressbar.Maximum);
            }
            else
            {
                Action<int> method = PerformStep;
                this.Invoke(method, step);
            }
        }

        private void SetControlsEnabled(bool enabled)
        {
            if (!this.InvokeRequired)
            {
                // Only these three controls take part in the run lock.
                _buttonStartStopChecking.Enabled = enabled;
                recheck.Enabled = enabled;
                clearResults.Enabled = enabled;
            }
            else
            {
                Action<bool> method = SetControlsEnabled;
                this.Invoke(method, enabled);
            }
        }

        /// <summary>
        /// Public accessors for other forms. getCurrentURLs returns a copy of the filtered, sorted
        /// view.
        /// </summary>
        public bool hasResultURLs()
        {
            return ResultsTable.Rows.Count > 0;
        }
        public DataTable getCurrentURLs()
        {
            return ResultsTable.DefaultView.ToTable();
        }

        /// <summary>
        /// Appends URLs with no validation or trial cap, then lets SourceUrlRemover prune the whole
        /// list.
        /// </summary>
        public void SetURLs(StringCollection newUrls)
        {
            foreach (string url in newUrls)
            {
                BindingListUrls.Add(new UrlPair(url));
            }
            SourceUrlRemover.RemoveSourceUrls(BindingListUrls);
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {

        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The bound rows are deleted from the table: Mono's grid leaves the table as it is
            // when its own rows are removed.
            foreach (DataRow selectedRow in DataGridViewUtils.GetDataRows(DataGridViewUtils.GetSelectedRows(results)))
            {
                selectedRow.Delete();
            }
            // DataRow.Delete removes newly added rows and marks the others as deleted, and both
            // disappear from the grid. The delete button is disabled once the grid is empty.
            if (results.Rows.Count == 0)
            {
                deleteButton.Enabled = false;
            }
        }

        private void results_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change re-enables Delete and the URL list's "Open in browser" button.
            deleteButton.Enabled = true;
            _buttonOpenBrowser.Enabled = true;
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void OnManageMasterListsToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Modal; the using block disposes the master list form after it closes.
            using (MasterListForm masterListForm = FormBuilder.BuildMasterListForm(this))
            {
                masterListForm.ShowDialog();
            }
        }

        private void typeSwitcher_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setFilter();
        }

        private void masterListMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// More than one selected row exports just the selection; otherwise every row of the
        /// current filtered view is exported. For example, 1 selected row out of 40 visible gives
        /// all 40.
        /// </summary>
        private List<DataRow> GetRowsToImportToMasterList()
        {
            var selectedRows = DataGridViewUtils.GetSelectedRows(results);
            if (selectedRows.Count > SelectedRowsTheshold)
            {
                return DataGridViewUtils.GetDataRows(selectedRows);
            }
            var allRowsTable = ResultsTable.DefaultView.ToTable();
            var allRows = new DataRow[allRowsTable.Rows.Count];
            allRowsTable.Rows.CopyTo(allRows, 0);
            return new List<DataRow>(allRows);
        }

        public void updateThreadContainer(int threads)
        {
            // Reallocates an empty array sized to the new count; any workers already stored in the
            // old array are no longer tracked.
            threadContainer = new Thread[threads];
        }

        private void threads_ValueChanged(object sender, EventArgs e)
        {
            updateThreadContainer((int)threads.Value);
        }
        private void OnDataGridViewUrlsCellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the source URL of the double-clicked pair; rows not bound to a UrlPair are
            // ignored.
            var rowToOpen = _dataGridViewUrls.Rows[e.RowIndex].DataBoundItem as UrlPair;
            if (rowToOpen != null)
            {
                UrlBrowser.OpenUrl(rowToOpen.SourceUrl, MessageBox.Show);
            }
        }
    }
}
