/*
 * Provides a Windows Forms editor for named URL lists, all held in one DataTable that is bound to
 * the grid. List names are kept in Settings.Default.lists, and each list is stored beside the
 * executable as a pipe-separated .txt file whose name has spaces turned into hyphens.
 * Settings.Default.currentlist records which list is active. Rows can come from the parent
 * MainForm's results, from a saved list, or from an imported file. They can then be deleted,
 * deduplicated by site, saved, exported on a pool thread, sent back to the parent, or copied into
 * another list through a context menu. Work started off the UI thread goes through helpers that
 * re-invoke themselves on the form's thread when InvokeRequired is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RensaFen.DataAccess;

using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using Settings = RensaFen.Properties.Settings;

namespace RensaFen.Forms
{
    /// <summary>
    /// Subscribes to the parent's row-added event while open, and the editing and export buttons
    /// stay disabled until rows are loaded or imported.
    /// </summary>
    public class MasterListForm : Form
    {
        #region Constants

        /// <summary>
        /// GetRowsToImportToMasterList copies only the selected rows when more than this many are
        /// selected, so with the value 1 a single selected row still sends the whole list.
        /// </summary>
        private const int SelectedRowsTheshold = 1;

        #endregion

        #region Fields

        /// <summary>
        /// The table shown in the grid. Imports and file loads replace it outright, so each
        /// replacement must be rebound to urls.DataSource, and saves and exports read whatever
        /// table it holds at that moment.
        /// </summary>
        DataTable _mt;
        /// <summary>
        /// Stays null when the form is opened without a MainForm, and the constructor, OnLoad and
        /// OnClosed check for that before touching it.
        /// </summary>
        MainForm _parent;

        /// <summary>
        /// Row count recorded after each operation that changes the table; loading a list from the
        /// combo box uses it to decide whether Add-to-list is enabled.
        /// </summary>
        private int _loadedURLs;

        /// <summary>
        /// The text box's designer back colour, captured before any highlighting so that
        /// SetSelectedList can restore it after marking the box yellow.
        /// </summary>
        private readonly Color _newListDefaultColor;

        #endregion


        /// <summary>
        /// Builds an empty seven-column table before binding it, so the grid has columns before any
        /// list is loaded. It then fills the combo box from settings and enables the two
        /// result-import buttons only when the parent already has results.
        /// </summary>
        public MasterListForm(MainForm parent = null)
        {
            InitializeComponent();
            _newListDefaultColor = newListName.BackColor;

            if (parent != null)
            {
                _parent = parent;
            }
            _mt = new DataTable();

            DataColumn urlColumn = new DataColumn("URL");
            DataColumn doFollowColumn = new DataColumn("DoFollow");
            DataColumn pageRankColumn = new DataColumn("PageRank");
            DataColumn typeColumn = new DataColumn("Type");
            DataColumn sourceColumn = new DataColumn("Source");
            DataColumn alexaColumn = new DataColumn("Alexa");
            DataColumn oblsColumn = new DataColumn("OBLs");
            // Only OBLs gets a type (float); the other columns keep DataColumn's default string
            // type.
            oblsColumn.DataType = typeof(float);

            // The add order sets both the grid's column order and the field order saveList writes:
            // URL, Type, Source, DoFollow, PageRank, Alexa, OBLs.
            _mt.Columns.Add(urlColumn);
            _mt.Columns.Add(typeColumn);
            _mt.Columns.Add(sourceColumn);
            _mt.Columns.Add(doFollowColumn);
            _mt.Columns.Add(pageRankColumn);
            _mt.Columns.Add(alexaColumn);
            _mt.Columns.Add(oblsColumn);

            urls.DataSource = _mt;
            LoadLists();
            if (parent != null && parent.hasResultURLs())
            {
                importURLs.Enabled = true;
                importAndAddButton.Enabled = true;
            }
        }

        /// <summary>
        /// Raised by createListButton_Click after the new list is saved. The form subscribes itself
        /// in OnLoad so that the new name also appears in the Add-to-list menu.
        /// </summary>
        public event EventHandler<MasterListEventArgs> ListCreated;

        /// <summary>
        /// Set by the owner. urls_CellDoubleClick opens URLs through it, and when it is null the
        /// resulting exception is caught there, so nothing visible happens.
        /// </summary>
        public RensaFen.Core.UrlProcessing.IUrlBrowser UrlBrowser { get; set; }

        /// <summary>
        /// Subscribes to the parent's event here and unsubscribes in OnClosed, so the parent stops
        /// calling into this form once it is closed. It then adds one Add-to-list entry per saved
        /// name; unlike LoadLists, this loop does not skip empty names.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_parent != null)
            {
                _parent.ResultRowsAdded += OnParentResultRowsAdded;
            }

            var lists = Settings.Default.lists;
            if (lists != null)
            {
                foreach (var listName in lists)
                {
                    AddMasterListContextMenuItem(listName);
                }
            }

            // Hooked after the saved names are added, so later creations add their own entry
            // through OnMasterListCreated.
            this.ListCreated += OnMasterListCreated;
        }

        protected override void OnClosed(EventArgs e)
        {
            if (_parent != null)
            {
                _parent.ResultRowsAdded -= OnParentResultRowsAdded;
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Signature used to re-enter ImportToMasterList on the UI thread.
        /// </summary>
        delegate void ImportToMasterListDelegate(List<DataRow> rows, String listName);

        /// <summary>
        /// Marshals to the UI thread, then appends the given rows to the current table. When a list
        /// name is given, SetSelectedList loads that list's file into a fresh table first, so the
        /// rows land on top of that list's saved content rather than on what was shown before.
        /// Nothing is written to the list's file here; that waits for saveList.
        /// </summary>
        internal void ImportToMasterList(List<DataRow> dataRows, String listName)
        {
            if (this.InvokeRequired)
            {
                var handler = new ImportToMasterListDelegate(this.ImportToMasterList);
                this.Invoke(handler, dataRows, listName);
            }
            else
            {
                // Clear the master list when importing if the argument {listName} is NOT specified.
                if (dataRows == null || dataRows.Count == 0) { return; }

                if (string.IsNullOrEmpty(listName))
                {
                    _mt.Clear();
                }

                // The name is made current before SetSelectedList runs, because the selection
                // handler it calls reads the combo box and writes currentlist again while loading
                // that list's file.
                Settings.Default.currentlist = listName;

                SetSelectedList(listName);

                // Rows are imported after the load so they go into the table that the load just
                // bound. ImportRow copies each row, so the source table keeps its own rows.
                foreach (var row in dataRows)
                {
                    _mt.ImportRow(row);
                }
            }
        }

        /// <summary>
        /// Raises ListCreated only when a handler is attached.
        /// </summary>
        protected void OnListCreated(MasterListEventArgs e)
        {
            if (ListCreated != null)
            {
                this.ListCreated(this, e);
            }
        }

        /// <summary>
        /// Called when the parent reports new result rows. Nothing in this form disables these two
        /// buttons afterwards.
        /// </summary>
        public void enableImport()
        {
            this.importURLs.Enabled = true;
            this.importAndAddButton.Enabled = true;
        }

        /// <summary>
        /// Only a positive row count enables importing.
        /// </summary>
        private void OnParentResultRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowCount > 0)
            {
                this.enableImport();
            }
        }

        /// <summary>
        /// When no list is current, falls back to the combo box selection and makes it current.
        /// With neither, it shows a message and returns, so this path never reaches saveList with
        /// an empty name.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (Settings.Default.currentlist == "")
            {
                if (!string.IsNullOrEmpty((string)loadedListBox.SelectedItem))
                {
                    Settings.Default.currentlist = (string)loadedListBox.SelectedItem;
                }
                else
                {
                    MessageBox.Show("No list selected");
                    return;
                }
            }
            saveList();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Creating a list saves whatever rows are shown under the new name, so they become its
        /// content. A name that is already present is not checked here: the combo box gets it
        /// again, saveList does not add it twice to settings, and its file is overwritten.
        /// </summary>
        private void createListButton_Click(object sender, EventArgs e)
        {
            string newlist = this.newListName.Text;
            if (newlist == "")
            {
                MessageBox.Show("Please provide a list name");
                return;
            }

            Settings.Default.currentlist = newlist;

            this.loadedListBox.Items.Add(newlist);
            this.loadedListBox.SelectedItem = newlist;

            this.newListName.Text = "";

            saveList();

            // Raised after saving, so subscribers see a list whose file already exists.
            var args = new MasterListEventArgs(newlist);
            OnListCreated(args);
        }

        /// <summary>
        /// Replaces the table with the result of ObjectCopier.Clone on the parent's current
        /// results, dropping what was shown, so the column set becomes whatever that table has. It
        /// then rebinds the grid and enables the editing and export buttons; the rename and
        /// delete-list buttons are left as they were.
        /// </summary>
        private void importURLs_Click(object sender, EventArgs e)
        {
            _mt = ObjectCopier.Clone(_parent.getCurrentURLs());
            urls.DataSource = _mt;

            exportCSV.Enabled = true;
            exportODS.Enabled = true;
            exportTXT.Enabled = true;
            exportXLS.Enabled = true;
            exportXLSX.Enabled = true;
            transferButton.Enabled = true;
            saveButton.Enabled = true;
            clearButton.Enabled = true;
            removeDuplicatesButton.Enabled = true;

            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Colours the Status, Type and DoFollow cells by value each time a cell is formatted. A
        /// null or DBNull value returns early and leaves the cell's existing style. Status "ok" is
        /// green, "link not found" is yellow and any other non-empty text is crimson. Type colours
        /// come from user settings. DoFollow "Yes" is green and any other non-empty text is yellow.
        /// Each colour is written to the cell's own Style, so it persists between paints.
        /// </summary>
        private void urls_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (urls.Columns[e.ColumnIndex].Name == "Status")
            {
                if (DBNull.Value.Equals(e.Value) || e.Value == null)
                {
                    return;
                }

                if ((string)e.Value == "ok")
                {
                    urls.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.LightGreen;
                }
                else if ((string)e.Value == "link not found")
                {
                    urls.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.LightYellow;
                }
                else if ((string)e.Value != "")
                {
                    urls.Rows[e.RowIndex].Cells["Status"].Style.BackColor = Color.Crimson;
                }
            }
            if (urls.Columns[e.ColumnIndex].Name == "Type")
            {
                if (DBNull.Value.Equals(e.Value) || e.Value == null)
                {
                    return;
                }

                // A Type value that matches none of these names gets no colour.
                if ((string)e.Value == "Social Bookmark")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.socialbookmarkcolor;
                }
                else if ((string)e.Value == "Blog")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.blogcolor;
                }
                else if ((string)e.Value == "Directory")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.directorycolor;
                }
                else if ((string)e.Value == "Profile")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.profilecolor;
                }
                else if ((string)e.Value == "Article")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.articlecolor;
                }
                else if ((string)e.Value == "Press Release")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.pressreleasecolor;
                }
                else if ((string)e.Value == "Forum")
                {
                    urls.Rows[e.RowIndex].Cells["Type"].Style.BackColor = Settings.Default.forumcolor;
                }
            }
            if (urls.Columns[e.ColumnIndex].Name == "DoFollow")
            {
                if (DBNull.Value.Equals(e.Value) || e.Value == null)
                {
                    return;
                }

                if ((string)e.Value == "Yes")
                {
                    urls.Rows[e.RowIndex].Cells["DoFollow"].Style.BackColor = Color.LightGreen;
                }
                else if ((string)e.Value != "")
                {
                    urls.Rows[e.RowIndex].Cells["DoFollow"].Style.BackColor = Color.LightYellow;
                }
            }
        }

        /// <summary>
        /// Any selection change enables row deletion; deleteButton_Click disables it again only
        /// once the grid is empty.
        /// </summary>
        private void urls_SelectionChanged(object sender, EventArgs e)
        {
            deleteButton.Enabled = true;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The bound rows are deleted from the table: Mono's grid leaves the table as it is
            // when its own rows are removed.
            foreach (DataRow row in DataGridViewUtils.GetDataRows(DataGridViewUtils.GetSelectedRows(urls)))
            {
                row.Delete();
            }
            // Delete removes rows still in the Added state outright, but only marks Unchanged or
            // Modified rows as Deleted, and those stay in _mt.Rows. The count below can therefore
            // exceed the number of rows the grid shows.
            if (urls.Rows.Count == 0)
            {
                deleteButton.Enabled = false;
            }
            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Clear removes every row outright but keeps the columns. SetButtonsEnabled(false) also
        /// disables the rename and delete-list buttons, and _loadedURLs becomes zero.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            _mt.Clear();
            SetButtonsEnabled(false);
            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Loads the chosen list from its file in the executable's folder; for "My List" that is
        /// My-List.txt. A null result from the reader is turned into FileNotFoundException so it
        /// reaches the same catch as read errors, which shows a message and leaves the previous
        /// table bound. On success the list becomes current, the list buttons are enabled, and
        /// Add-to-list is enabled only if the file had rows. SetSelectedList also calls this
        /// directly.
        /// </summary>
        private void OnListBoxMasterListsSelectionChangeCommitted(object sender, EventArgs e)
        {
            var selectedList = (string)loadedListBox.SelectedItem;
            if (selectedList == null) { return; }
            try
            {
                var path = selectedList.Replace(" ", "-") + ".txt";
                var exePath = System.IO.Path.GetDirectoryName(
                    Application.ExecutablePath);
                path = Path.Combine(exePath, path);
                _mt = MasterListReader.ReadFromFile(path) ?? throw new FileNotFoundException(path);
                urls.DataSource = _mt;
                Settings.Default.currentlist = selectedList;
                SetButtonsEnabled(true);
                _loadedURLs = _mt.Rows.Count;
                this.currentLabel.Text = _mt.Rows.Count + " URLs";
                _buttonAddToList.Enabled = (_loadedURLs > 0);
            }
            catch (Exception)
            {
                MessageBox.Show("Problem reading list!");
            }
        }

        private void deleteListButton_Click(object sender, EventArgs e)
        {
            string selected = (string)this.loadedListBox.SelectedItem;
            if (string.IsNullOrEmpty(selected))
            {
                MessageBox.Show("No list selected");
                return;
            }
            // Only the name is dropped from settings, the combo box and the Add-to-list menu; this
            // method leaves the list's .txt file in place.
            Settings.Default.currentlist = "";
            Settings.Default.lists.Remove(selected);

            loadedListBox.Items.Remove(selected);
            // ToList takes a snapshot, so menu items can be removed while the matches are walked.
            foreach (var item in _contextMenuStripAddToList.Items.Cast<ToolStripItem>().Where(i => i.Text == selected).ToList())
                _contextMenuStripAddToList.Items.Remove(item);
            // With the selection and the table cleared, nothing is current, and the label goes
            // back to its designer text instead of showing a count. Only the delete-list button is
            // disabled here.
            loadedListBox.SelectedIndex = -1;
            _mt.Clear();
            this.deleteListButton.Enabled = false;
            _loadedURLs = 0;
            this.currentLabel.Text = "Current list";
        }

        /// <summary>
        /// Sends only the URL column to the parent as a StringCollection, in the table's own row
        /// order rather than the grid's sort order.
        /// </summary>
        private void transferButton_Click(object sender, EventArgs e)
        {
            var collection = new System.Collections.Specialized.StringCollection();
            foreach (DataRow row in _mt.Rows)
            {
                collection.Add((string)row["URL"]);
            }
            _parent.SetURLs(collection);
        }

        /// <summary>
        /// The export handlers differ only in the dialog filter and in the MasterListWriter method
        /// they hand to ExportToFile.
        /// </summary>
        private void OnButtonExportToTxtClick(object sender, EventArgs e)
        {
            ExportToFile("Text files|*.txt", MasterListWriter.SaveToText);
        }

        private void OnButtonExportToCsvClick(object sender, EventArgs e)
        {
            ExportToFile("CSV files|*.csv", MasterListWriter.SaveToCsv);
        }

        private void OnButtonExportToXlsClick(object sender, EventArgs e)
        {
            ExportToFile("XLS files|*.xls", MasterListWriter.SaveToXls);
        }

        private void OnButtonExportToXlsxClick(object sender, EventArgs e)
        {
            ExportToFile("XLSX files|*.xlsx", MasterListWriter.SaveToXlsx);
        }

        private void OnButtonExportToOdsClick(object sender, EventArgs e)
        {
            ExportToFile("ODS files|*.ods", MasterListWriter.SaveToOds);
        }

        /// <summary>
        /// Unlike importURLs_Click, this keeps the current table and appends the parent's rows
        /// through AppendRows, so values only land in columns whose names both tables share. Rows
        /// already present are appended again.
        /// </summary>
        private void importAndAddButton_Click(object sender, EventArgs e)
        {
            var currentUrls = ObjectCopier.Clone(_parent.getCurrentURLs());
            AppendRows(currentUrls, _mt);
            urls.DataSource = _mt;

            exportCSV.Enabled = true;
            exportODS.Enabled = true;
            exportTXT.Enabled = true;
            exportXLS.Enabled = true;
            exportXLSX.Enabled = true;
            transferButton.Enabled = true;
            saveButton.Enabled = true;
            clearButton.Enabled = true;
            removeDuplicatesButton.Enabled = true;

            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Reads currentlist before and after the dialog, and when it returns OK treats the value
        /// read afterwards as the new name. The menu entry, the combo box and the selection are
        /// then updated from the settings.
        /// </summary>
        private void OnButtonRenameListClick(object sender, EventArgs e)
        {
            using (var dialog = new RenameListForm()) // DialogResult=OK returned if successful
            {
                var oldName = Settings.Default.currentlist;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The list's Add-to-list menu entry takes the new name too.
                    foreach (var item in _contextMenuStripAddToList.Items.Cast<ToolStripItem>().Where(i => i.Text == oldName))
                        item.Text = Settings.Default.currentlist;
                    // The combo box is refilled from settings rather than edited in place.
                    // SetSelectedList then reselects the renamed list, which also reloads its file
                    // under the new name.
                    this.loadedListBox.Items.Clear();
                    this.LoadLists();
                    this.SetSelectedList(Settings.Default.currentlist);
                }
            }
        }

        private void removeDuplicatesButton_Click(object sender, EventArgs e)
        {

            Hashtable sites = new Hashtable();
            ArrayList remove = new ArrayList();
            foreach (DataRow row in _mt.Rows)
            {
                string strUrl = (string)row["URL"];
                string strRel;

                int nIdx;
                nIdx = strUrl.Length < 10 ? -1 : strUrl.IndexOf("/", 10);
                if (nIdx < 0)
                    strRel = strUrl;
                else
                    strRel = strUrl.Substring(0, nIdx);

                if (sites.Contains(strRel))
                    remove.Add(row);
                else
                    sites.Add(strRel, "");
            }

            // Rows are removed only after the scan, because changing _mt.Rows inside the foreach
            // would invalidate its enumerator. Rows.Remove drops them outright rather than marking
            // them Deleted.
            foreach (DataRow row in remove)
            {
                _mt.Rows.Remove(row);
            }
            // The button stays disabled until SetButtonsEnabled or an import enables it again.
            this.removeDuplicatesButton.Enabled = false;

            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Shows the list menu at the mouse position; OnContextMenuStripAddToListOpening sets which
        /// entries are enabled just before it appears.
        /// </summary>
        private void OnButtonAddToListClick(object sender, EventArgs e)
        {
            _contextMenuStripAddToList.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Any cell edit enables saving; saveList disables it again.
        /// </summary>
        private void urls_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Both grid row events keep the label in step with the bound table's row count.
        /// </summary>
        private void OnGridViewUrlsRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            UpdateUrlCountDisplay();
        }

        private void OnGridViewUrlsRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpdateUrlCountDisplay();
        }

        /// <summary>
        /// Reads the chosen file on a pool thread, so every control access inside the lambda goes
        /// through the self-marshalling helpers. The imported rows are not tied to any list:
        /// currentlist is emptied, and SetSelectedList(null) clears the selection and highlights
        /// the new-name box. Saving from the save button then reports that no list is selected
        /// until a list is created.
        /// </summary>
        private void OnButtonImportListClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Text files|*.txt";
                dialog.Title = "Import master list";
                dialog.Multiselect = false;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ThreadPool.QueueUserWorkItem(state =>
                        {
                            SetButtonsEnabled(false);

                            var table = MasterListReader.ReadFromFile(dialog.FileName);
                            if (table == null)
                            {
                                // An unreadable file leaves the shown list as it was.
                                DisplayMessage("Problem reading list!");
                                SetButtonsEnabled(true);
                                return;
                            }
                            _mt = table;

                            BindUrlsGridView(_mt);
                            Settings.Default.currentlist = string.Empty;
                            SetSelectedList(null);
                            Settings.Default.currentlist = string.Empty;

                            SetButtonsEnabled(true);
                        });
                }
            }
        }

        private void urls_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the double-clicked row's URL through UrlBrowser, passing MessageBox.Show as the
        /// second argument. Any exception is discarded, including the one from the index of -1 that
        /// a header row gives.
        /// </summary>
        private void urls_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string url = (string)urls.Rows[e.RowIndex].Cells["url"].Value;
                this.UrlBrowser.OpenUrl(url, MessageBox.Show);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives each newly created list a menu entry, so it can receive rows without reopening the
        /// form; empty names are ignored.
        /// </summary>
        private void OnMasterListCreated(object sender, MasterListEventArgs e)
        {
            if (string.IsNullOrEmpty(e.ListName)) { return; }
            this.AddMasterListContextMenuItem(e.ListName);
        }

        /// <summary>
        /// Sends the selected rows, or the whole current view, to the list named by the clicked
        /// entry. ImportToMasterList then switches this form to that list.
        /// </summary>
        private void OnMasterListToolStripMenuItemClick(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                var rows = this.GetRowsToImportToMasterList();
                this.ImportToMasterList(rows, menuItem.Text);
            }
        }

        /// <summary>
        /// Convert.ToString turns a null selection into an empty string, which disables every
        /// entry. Otherwise only the entry for the list currently shown is disabled, so rows are
        /// never offered to the list they are in.
        /// </summary>
        private void OnContextMenuStripAddToListOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedItem = Convert.ToString(this.loadedListBox.SelectedItem);
            for (int i = 0; i < _contextMenuStripAddToList.Items.Count; i++)
            {
                var item = _contextMenuStripAddToList.Items[i];
                item.Enabled = (!string.IsNullOrEmpty(selectedItem) && (item.Text != selectedItem));
            }
        }

        /// <summary>
        /// When called from another thread, re-invokes itself on the UI thread and returns, so the
        /// body runs once on the right thread. It does not touch the delete-rows, import or
        /// Add-to-list buttons.
        /// </summary>
        private void SetButtonsEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                var handler = new Action<bool>(this.SetButtonsEnabled);
                this.Invoke(handler, enabled);
                return;
            }

            _buttonRenameList.Enabled = enabled;
            deleteListButton.Enabled = enabled;
            exportCSV.Enabled = enabled;
            exportODS.Enabled = enabled;
            exportTXT.Enabled = enabled;
            exportXLS.Enabled = enabled;
            exportXLSX.Enabled = enabled;
            transferButton.Enabled = enabled;
            saveButton.Enabled = enabled;
            clearButton.Enabled = enabled;
            removeDuplicatesButton.Enabled = enabled;
        }

        private void saveList()
        {
            string exePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            if (Settings.Default.lists == null)
            {
                Settings.Default.lists = new StringCollection();
            }

            if (!Settings.Default.lists.Contains(Settings.Default.currentlist))
            {
                Settings.Default.lists.Add(Settings.Default.currentlist);
            }

            var path = Settings.Default.currentlist.Replace(" ", "-") + ".txt";

            using (var writer = new StreamWriter(exePath + "\\" + path))
            {
                int i = 0;

                // The loop stops one short so the last field has no trailing separator; i is
                // declared outside the loop so it can index that last column afterwards.
                for (i = 0; i < _mt.Columns.Count - 1; i++)
                {
                    writer.Write(_mt.Columns[i].ColumnName + "|");
                }
                writer.Write(_mt.Columns[i].ColumnName);

                writer.WriteLine();

                // DefaultView.ToTable yields rows in the grid's current sort and filter order and
                // leaves out rows marked Deleted. DBNull values are written as empty text.
                foreach (DataRow row in _mt.DefaultView.ToTable().Rows)
                {
                    object[] array = row.ItemArray;
                    for (i = 0; i < array.Length - 1; i++)
                    {
                        writer.Write(array[i].ToString() + "|");
                    }
                    writer.Write(array[i].ToString());

                    writer.WriteLine();
                }
                writer.Flush();
            }

            // Saving disables the save button until an edit or another operation enables it again.
            saveButton.Enabled = false;
            _loadedURLs = _mt.Rows.Count;
            currentLabel.Text = _mt.Rows.Count + " URLs";
        }

        /// <summary>
        /// Copies values by column name into new rows of the destination, skipping source columns
        /// the destination lacks. Destination columns that the source lacks keep their defaults. An
        /// empty source adds nothing.
        /// </summary>
        private static void AppendRows(DataTable source, DataTable destination)
        {
            foreach (DataRow row in source.Rows)
            {
                var newRow = destination.NewRow();
                foreach (DataColumn col in source.Columns)
                {
                    if (destination.Columns.Contains(col.ColumnName))
                    {
                        newRow[col.ColumnName] = row[col];
                    }
                }
                destination.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Fills the combo box from the saved names, skipping null or empty entries; it only adds
        /// items, so a refill must clear the box first, as the rename handler does.
        /// </summary>
        private void LoadLists()
        {
            if (Settings.Default.lists != null)
            {
                foreach (string list in Settings.Default.lists)
                {
                    if (!string.IsNullOrEmpty(list))
                    {
                        loadedListBox.Items.Add(list);
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a name also loads its file, because the selection handler is called directly;
        /// setting SelectedItem in code does not raise SelectionChangeCommitted by itself. A null
        /// or empty name turns the new-name box light yellow and focuses it; otherwise the box gets
        /// its original colour back.
        /// </summary>
        private void SetSelectedList(string listName)
        {
            if (this.InvokeRequired)
            {
                var handler = new Action<string>(this.SetSelectedList);
                this.Invoke(handler, listName);
            }
            else
            {
                this.loadedListBox.SelectedItem = listName;
                bool isEmpty = string.IsNullOrEmpty(listName);
                var color = isEmpty ? Color.LightYellow : _newListDefaultColor;
                this.newListName.BackColor = color;
                this.OnListBoxMasterListsSelectionChangeCommitted(this, EventArgs.Empty);

                if (isEmpty)
                {
                    this.ActiveControl = newListName;
                }
            }
        }

        /// <summary>
        /// Prefers the bound DataTable's row count and falls back to urls.RowCount only when the
        /// data source is not a DataTable.
        /// </summary>
        private void UpdateUrlCountDisplay()
        {
            if (this.InvokeRequired)
            {
                var handler = new Action(this.UpdateUrlCountDisplay);
                this.Invoke(handler);
            }
            else
            {
                var rowCount = urls.RowCount;
                var dataTable = urls.DataSource as DataTable;
                if (dataTable != null)
                {
                    rowCount = dataTable.Rows.Count;
                }

                this.currentLabel.Text = string.Format("{0} URLs", rowCount);
            }
        }

        /// <summary>
        /// Lets the pool-thread import rebind the grid on the UI thread.
        /// </summary>
        private void BindUrlsGridView(DataTable dataSource)
        {
            if (this.InvokeRequired)
            {
                var handler = new Action<DataTable>(this.BindUrlsGridView);
                this.Invoke(handler, dataSource);
            }
            else
            {
                this.urls.DataSource = dataSource;
            }
        }

        /// <summary>
        /// Shows the box on the UI thread. Invoke waits for the call to finish, so a calling worker
        /// thread blocks until the box is closed.
        /// </summary>
        private void DisplayMessage(string message)
        {
            if (this.InvokeRequired)
            {
                var handler = new Action<string>(this.DisplayMessage);
                this.Invoke(handler, message);
            }
            else
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// The dialog runs on the UI thread and only the write goes to the pool. The callback
        /// receives the chosen path and a table snapshot. Cancelling the dialog exports nothing.
        /// </summary>
        private void ExportToFile(string dialogFilter, MasterListWriter.SaveToFileDelegate callback)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = "Export list";
                dialog.Filter = dialogFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ThreadPool.QueueUserWorkItem(state =>
                        {
                            // The snapshot is taken on the worker thread in the grid's sort and
                            // filter order. The completion or failure message is marshalled back
                            // through DisplayMessage.
                            var exportTable = this._mt.DefaultView.ToTable();
                            var path = dialog.FileName;
                            try
                            {
                                callback(path, exportTable);
                                this.DisplayMessage(string.Format("Exported as {0}", path));
                            }
                            catch (Exception ex)
                            {
                                this.DisplayMessage(string.Format("Export failed: {0}", ex.Message));
                            }
                        });
                }
            }
        }

        /// <summary>
        /// The entry's text is the list name, and OnMasterListToolStripMenuItemClick passes it on
        /// as the target list, so a rename must also update the text, as the rename handler does.
        /// </summary>
        private void AddMasterListContextMenuItem(string listName)
        {
            var item = new ToolStripMenuItem();
            item.Text = listName;
            item.Click += OnMasterListToolStripMenuItemClick;
            this._contextMenuStripAddToList.Items.Add(item);
        }

        /// <summary>
        /// With more than SelectedRowsTheshold rows selected, copies only those rows into a new
        /// table that has _mt's schema. Otherwise it returns every row of the current view: five
        /// selected rows give five, while one selected row gives all visible rows. In both cases
        /// the rows belong to a separate table, so later imports leave _mt's own rows untouched.
        /// </summary>
        private List<DataRow> GetRowsToImportToMasterList()
        {
            var selectedRows = DataGridViewUtils.GetSelectedRows(this.urls);
            if (selectedRows.Count > SelectedRowsTheshold)
            {
                var dataRows = new List<DataRow>();
                // Clone copies only the schema, giving the duplicated rows a table with matching
                // columns.
                var table = this._mt.Clone();
                var rows = DataGridViewUtils.GetDataRows(selectedRows);
                foreach (var row in rows)
                {
                    var dupRow = table.NewRow();
                    dupRow.ItemArray = row.ItemArray;
                    table.Rows.Add(dupRow);
                    dataRows.Add(dupRow);
                }
                return dataRows;
            }
            else
            {
                var table = this._mt.DefaultView.ToTable();
                var allRows = new DataRow[table.Rows.Count];
                table.Rows.CopyTo(allRows, 0);
                return new List<DataRow>(allRows);
            }
        }

        /// <summary>
        /// The component container holds the context menu, so disposing it here releases the menu
        /// along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterListForm));
            this.currentLabel = new System.Windows.Forms.Label();
            this.loadedListBox = new System.Windows.Forms.ComboBox();
            this.urls = new System.Windows.Forms.DataGridView();
            this.createListButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.newListName = new System.Windows.Forms.TextBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.exportTXT = new System.Windows.Forms.Button();
            this.exportCSV = new System.Windows.Forms.Button();
            this.exportXLS = new System.Windows.Forms.Button();
            this.exportXLSX = new System.Windows.Forms.Button();
            this.exportODS = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.transferButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.removeDuplicatesButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.importURLs = new System.Windows.Forms.Button();
            this.deleteListButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.importAndAddButton = new System.Windows.Forms.Button();
            this._buttonRenameList = new System.Windows.Forms.Button();
            this._buttonAddToList = new System.Windows.Forms.Button();
            this._contextMenuStripAddToList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importListButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.urls)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentLabel
            // 
            this.currentLabel.AutoSize = true;
            this.currentLabel.Location = new System.Drawing.Point(13, 12);
            this.currentLabel.Name = "currentLabel";
            this.currentLabel.Size = new System.Drawing.Size(56, 13);
            this.currentLabel.TabIndex = 0;
            this.currentLabel.Text = "Current list";
            // 
            // loadedListBox
            // 
            this.loadedListBox.FormattingEnabled = true;
            this.loadedListBox.Location = new System.Drawing.Point(87, 8);
            this.loadedListBox.Name = "loadedListBox";
            this.loadedListBox.Size = new System.Drawing.Size(164, 21);
            this.loadedListBox.TabIndex = 1;
            this.loadedListBox.SelectionChangeCommitted += new System.EventHandler(this.OnListBoxMasterListsSelectionChangeCommitted);
            // 
            // urls
            // 
            this.urls.AllowUserToAddRows = false;
            this.urls.AllowUserToOrderColumns = true;
            this.urls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.urls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.urls.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.urls.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.urls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.urls.Location = new System.Drawing.Point(14, 61);
            this.urls.Name = "urls";
            this.urls.RowHeadersVisible = false;
            this.urls.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.urls.Size = new System.Drawing.Size(955, 502);
            this.urls.TabIndex = 2;
            this.urls.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.urls_CellContentDoubleClick);
            this.urls.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.urls_CellDoubleClick);
            this.urls.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.urls_CellFormatting);
            this.urls.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.urls_CellValueChanged);
            this.urls.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridViewUrlsRowsAdded);
            this.urls.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridViewUrlsRowsRemoved);
            this.urls.SelectionChanged += new System.EventHandler(this.urls_SelectionChanged);
            // 
            // createListButton
            // 
            this.createListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.createListButton.Location = new System.Drawing.Point(883, 7);
            this.createListButton.Name = "createListButton";
            this.createListButton.Size = new System.Drawing.Size(86, 23);
            this.createListButton.TabIndex = 3;
            this.createListButton.Text = "Create new list";
            this.createListButton.UseVisualStyleBackColor = true;
            this.createListButton.Click += new System.EventHandler(this.createListButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(639, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "New list:";
            // 
            // newListName
            // 
            this.newListName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newListName.Location = new System.Drawing.Point(684, 9);
            this.newListName.Name = "newListName";
            this.newListName.Size = new System.Drawing.Size(195, 20);
            this.newListName.TabIndex = 5;
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(9, 19);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.Text = "Delete rows";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // exportTXT
            // 
            this.exportTXT.Enabled = false;
            this.exportTXT.Location = new System.Drawing.Point(140, 19);
            this.exportTXT.Name = "exportTXT";
            this.exportTXT.Size = new System.Drawing.Size(73, 23);
            this.exportTXT.TabIndex = 32;
            this.exportTXT.Text = "Export TXT";
            this.exportTXT.UseVisualStyleBackColor = true;
            this.exportTXT.Click += new System.EventHandler(this.OnButtonExportToTxtClick);
            // 
            // exportCSV
            // 
            this.exportCSV.Enabled = false;
            this.exportCSV.Location = new System.Drawing.Point(218, 19);
            this.exportCSV.Name = "exportCSV";
            this.exportCSV.Size = new System.Drawing.Size(73, 23);
            this.exportCSV.TabIndex = 33;
            this.exportCSV.Text = "Export CSV";
            this.exportCSV.UseVisualStyleBackColor = true;
            this.exportCSV.Click += new System.EventHandler(this.OnButtonExportToCsvClick);
            // 
            // exportXLS
            // 
            this.exportXLS.Enabled = false;
            this.exportXLS.Location = new System.Drawing.Point(297, 19);
            this.exportXLS.Name = "exportXLS";
            this.exportXLS.Size = new System.Drawing.Size(73, 23);
            this.exportXLS.TabIndex = 34;
            this.exportXLS.Text = "Export XLS";
            this.exportXLS.UseVisualStyleBackColor = true;
            this.exportXLS.Click += new System.EventHandler(this.OnButtonExportToXlsClick);
            // 
            // exportXLSX
            // 
            this.exportXLSX.Enabled = false;
            this.exportXLSX.Location = new System.Drawing.Point(375, 19);
            this.exportXLSX.Name = "exportXLSX";
            this.exportXLSX.Size = new System.Drawing.Size(76, 23);
            this.exportXLSX.TabIndex = 35;
            this.exportXLSX.Text = "Export XLSX";
            this.exportXLSX.UseVisualStyleBackColor = true;
            this.exportXLSX.Click += new System.EventHandler(this.OnButtonExportToXlsxClick);
            // 
            // exportODS
            // 
            this.exportODS.Enabled = false;
            this.exportODS.Location = new System.Drawing.Point(457, 19);
            this.exportODS.Name = "exportODS";
            this.exportODS.Size = new System.Drawing.Size(73, 23);
            this.exportODS.TabIndex = 36;
            this.exportODS.Text = "Export ODS";
            this.exportODS.UseVisualStyleBackColor = true;
            this.exportODS.Click += new System.EventHandler(this.OnButtonExportToOdsClick);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(790, 19);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 37;
            this.saveButton.Text = "Save list";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(869, 19);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 38;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // transferButton
            // 
            this.transferButton.Enabled = false;
            this.transferButton.Location = new System.Drawing.Point(536, 19);
            this.transferButton.Name = "transferButton";
            this.transferButton.Size = new System.Drawing.Size(134, 23);
            this.transferButton.TabIndex = 39;
            this.transferButton.Text = "Transfer to main URL list";
            this.transferButton.UseVisualStyleBackColor = true;
            this.transferButton.Click += new System.EventHandler(this.transferButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.removeDuplicatesButton);
            this.groupBox1.Controls.Add(this.clearButton);
            this.groupBox1.Controls.Add(this.transferButton);
            this.groupBox1.Controls.Add(this.deleteButton);
            this.groupBox1.Controls.Add(this.closeButton);
            this.groupBox1.Controls.Add(this.saveButton);
            this.groupBox1.Controls.Add(this.exportODS);
            this.groupBox1.Controls.Add(this.exportTXT);
            this.groupBox1.Controls.Add(this.exportXLSX);
            this.groupBox1.Controls.Add(this.exportCSV);
            this.groupBox1.Controls.Add(this.exportXLS);
            this.groupBox1.Location = new System.Drawing.Point(14, 569);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(955, 54);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Controls";
            // 
            // removeDuplicatesButton
            // 
            this.removeDuplicatesButton.Enabled = false;
            this.removeDuplicatesButton.Location = new System.Drawing.Point(676, 19);
            this.removeDuplicatesButton.Name = "removeDuplicatesButton";
            this.removeDuplicatesButton.Size = new System.Drawing.Size(108, 23);
            this.removeDuplicatesButton.TabIndex = 41;
            this.removeDuplicatesButton.Text = "Remove duplicates";
            this.removeDuplicatesButton.UseVisualStyleBackColor = true;
            this.removeDuplicatesButton.Click += new System.EventHandler(this.removeDuplicatesButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Enabled = false;
            this.clearButton.Location = new System.Drawing.Point(90, 19);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(44, 23);
            this.clearButton.TabIndex = 40;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // importURLs
            // 
            this.importURLs.Enabled = false;
            this.importURLs.Location = new System.Drawing.Point(12, 32);
            this.importURLs.Name = "importURLs";
            this.importURLs.Size = new System.Drawing.Size(95, 23);
            this.importURLs.TabIndex = 40;
            this.importURLs.Text = "Import from result";
            this.importURLs.UseVisualStyleBackColor = true;
            this.importURLs.Click += new System.EventHandler(this.importURLs_Click);
            // 
            // deleteListButton
            // 
            this.deleteListButton.Enabled = false;
            this.deleteListButton.Location = new System.Drawing.Point(519, 7);
            this.deleteListButton.Name = "deleteListButton";
            this.deleteListButton.Size = new System.Drawing.Size(62, 23);
            this.deleteListButton.TabIndex = 41;
            this.deleteListButton.Text = "Delete list";
            this.deleteListButton.UseVisualStyleBackColor = true;
            this.deleteListButton.Click += new System.EventHandler(this.deleteListButton_Click);
            // 
            // importAndAddButton
            // 
            this.importAndAddButton.Enabled = false;
            this.importAndAddButton.Location = new System.Drawing.Point(111, 32);
            this.importAndAddButton.Name = "importAndAddButton";
            this.importAndAddButton.Size = new System.Drawing.Size(95, 23);
            this.importAndAddButton.TabIndex = 42;
            this.importAndAddButton.Text = "Import and add";
            this.importAndAddButton.UseVisualStyleBackColor = true;
            this.importAndAddButton.Click += new System.EventHandler(this.importAndAddButton_Click);
            // 
            // _buttonRenameList
            // 
            this._buttonRenameList.Enabled = false;
            this._buttonRenameList.Location = new System.Drawing.Point(356, 7);
            this._buttonRenameList.Name = "_buttonRenameList";
            this._buttonRenameList.Size = new System.Drawing.Size(75, 23);
            this._buttonRenameList.TabIndex = 43;
            this._buttonRenameList.Text = "Rename list";
            this._buttonRenameList.UseVisualStyleBackColor = true;
            this._buttonRenameList.Click += new System.EventHandler(this.OnButtonRenameListClick);
            // 
            // _buttonAddToList
            // 
            this._buttonAddToList.Enabled = false;
            this._buttonAddToList.Location = new System.Drawing.Point(436, 7);
            this._buttonAddToList.Name = "_buttonAddToList";
            this._buttonAddToList.Size = new System.Drawing.Size(79, 23);
            this._buttonAddToList.TabIndex = 44;
            this._buttonAddToList.Text = "Add to list...";
            this._buttonAddToList.UseVisualStyleBackColor = true;
            this._buttonAddToList.Click += new System.EventHandler(this.OnButtonAddToListClick);
            // 
            // _contextMenuStripAddToList
            // 
            this._contextMenuStripAddToList.Name = "masterListMenu";
            this._contextMenuStripAddToList.Size = new System.Drawing.Size(153, 26);
            this._contextMenuStripAddToList.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuStripAddToListOpening);
            // 
            // importListButton
            // 
            this.importListButton.Location = new System.Drawing.Point(257, 7);
            this.importListButton.Name = "importListButton";
            this.importListButton.Size = new System.Drawing.Size(95, 23);
            this.importListButton.TabIndex = 45;
            this.importListButton.Text = "Import list...";
            this.importListButton.UseVisualStyleBackColor = true;
            this.importListButton.Click += new System.EventHandler(this.OnButtonImportListClick);
            // 
            // MasterListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 636);
            this.Controls.Add(this.importListButton);
            this.Controls.Add(this._buttonAddToList);
            this.Controls.Add(this.deleteListButton);
            this.Controls.Add(this._buttonRenameList);
            this.Controls.Add(this.importAndAddButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.importURLs);
            this.Controls.Add(this.newListName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.createListButton);
            this.Controls.Add(this.urls);
            this.Controls.Add(this.loadedListBox);
            this.Controls.Add(this.currentLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(960, 650);
            this.Name = "MasterListForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Master list editor";
            ((System.ComponentModel.ISupportInitialize)(this.urls)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label currentLabel;
        /// <summary>
        /// Its items mirror Settings.Default.lists, and a user selection raises the commit event
        /// that loads a list file.
        /// </summary>
        private System.Windows.Forms.ComboBox loadedListBox;
        /// <summary>
        /// Bound to the form's table, so the column names used in formatting and double-click
        /// lookups come from whichever table is bound.
        /// </summary>
        private System.Windows.Forms.DataGridView urls;
        private System.Windows.Forms.Button createListButton;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Also acts as a prompt: SetSelectedList shows it in light yellow and focuses it when no
        /// list is selected.
        /// </summary>
        private System.Windows.Forms.TextBox newListName;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button exportTXT;
        private System.Windows.Forms.Button exportCSV;
        private System.Windows.Forms.Button exportXLS;
        private System.Windows.Forms.Button exportXLSX;
        private System.Windows.Forms.Button exportODS;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button transferButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button importURLs;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button deleteListButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button importAndAddButton;
        private System.Windows.Forms.Button _buttonRenameList;
        private System.Windows.Forms.Button removeDuplicatesButton;
        private System.Windows.Forms.Button _buttonAddToList;
        /// <summary>
        /// Holds one entry per list name. OnLoad and OnMasterListCreated add entries, and the
        /// rename and delete-list handlers rename or remove them along with the list.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _contextMenuStripAddToList;
        private System.Windows.Forms.Button importListButton;
    }
}
