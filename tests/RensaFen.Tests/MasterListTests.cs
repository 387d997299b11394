/*
 * Runs the master list screens end to end through the real WinForms forms: each test builds a
 * fresh MainForm, saves or selects lists, clicks named controls through the App helper and checks
 * grids, files and settings. Modal dialogs are handled by a Dialogs scope, which runs a callback
 * per dialog and collects the message texts it sees. Lists are written beside the executable by
 * MakeList and registered in Settings.Default.lists, and every name comes from NewName so that
 * Dispose can delete its file. The private helpers at the end open forms, select lists the way a
 * user does and read URLs back in grid order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using RensaFen.DataAccess;
using RensaFen.Forms;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    /// <summary>Results to a master list from MainForm's menu, and the MasterListForm's own buttons.</summary>
    public class MasterListTests : IDisposable
    {
        /// <summary>
        /// Column names of a new list file, pipe-separated; MakeList builds its tables from it and
        /// the tests expect it as the first line of every saved list.
        /// </summary>
        private const string Header = "URL|Type|Source|DoFollow|PageRank|Alexa|OBLs";
        /// <summary>
        /// List files live in the executable's folder, so ListFile and the forms under test must
        /// agree on this directory.
        /// </summary>
        private static readonly string ListDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Built with the default settings handling; only the restart test passes resetSettings:
        /// false, to keep the lists saved before.
        /// </summary>
        private readonly MainForm _main = App.BuildMainForm();
        /// <summary>
        /// Every form a test opens is kept here so Dispose can release it even when an assertion
        /// fails halfway.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();
        /// <summary>
        /// Names handed out by NewName; Dispose deletes one file per name, including names whose
        /// file a rename or delete has already removed.
        /// </summary>
        private readonly List<string> _names = new List<string>();

        public void Dispose()
        {
            // Forms go first, then the main form if a test has not closed it already, and the
            // files last, once no form is using them.
            foreach (var form in _forms) form.Dispose();
            if (!_main.IsDisposed) _main.Close();
            // File.Delete does nothing for a missing file, so names whose file was renamed away or
            // never written need no check.
            foreach (var name in _names) File.Delete(ListFile(name));
        }

        /// <summary>"Create new list.." opens an unnamed list of all result rows; Create saves it and
        /// adds its item to the menu, which then adds the selected result rows to it.</summary>
        [Fact]
        public void TheMenuAddsTheResultsToANewListAndThenToTheNamedList()
        {
            // Each result row maps into the list's columns by name: Type "Text", DoFollow "Yes",
            // PageRank "3", Alexa "1200" and OBLs 12.5, while Source stays empty because the
            // result row gives it no value.
            AddResults("http://a.example/1", "http://b.example/2");
            var menu = (ContextMenuStrip)App.Field(_main, "masterListMenu");
            string name = NewName();
            var shown = new List<string[]>();
            // The callback runs once per dialog: the first is the create dialog opened from the
            // menu, and the second is the list window opened again by the new menu item, where
            // Save is pressed.
            using (new Dialogs(dialog =>
            {
                shown.Add(Urls(dialog));
                if (shown.Count == 1)
                {
                    App.Find<TextBox>(dialog, "newListName").Text = name;
                    App.Click(dialog, "createListButton");
                }
                else App.Click(dialog, "saveButton");
                dialog.Close();
            }))
            {
                // Item 0 is the "Create new list.." entry; with nothing selected, the new list
                // gets every result row.
                menu.Items[0].PerformClick();
                Assert.Equal(new[] { Header, "http://a.example/1|Text||Yes|3|1200|12.5", "http://b.example/2|Text||Yes|3|1200|12.5" }, File.ReadAllLines(ListFile(name)));
                // The new list's item is appended at the end of the menu, which is why the next
                // click uses the last item.
                Assert.Equal(name, menu.Items[menu.Items.Count - 1].Text);

                AddResults("http://c.example/3");
                var results = App.Find<DataGridView>(_main, "results");
                results.ClearSelection();
                // Rows 1 and 2 (b and c) are selected, so the list gets b a second time: adding
                // does not drop duplicates, as shown[1] checks.
                results.Rows[1].Cells[0].Selected = results.Rows[2].Cells[0].Selected = true;
                menu.Items[menu.Items.Count - 1].PerformClick();
            }
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/2" }, shown[0]);
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/2", "http://b.example/2", "http://c.example/3" }, shown[1]);
            // The file holds exactly what the second dialog showed, so Save wrote the appended
            // rows in grid order.
            Assert.Equal(shown[1], File.ReadAllLines(ListFile(name)).Skip(1).Select(line => line.Split('|')[0]));
            Assert.Contains(name, Settings.Default.lists.Cast<string>());
        }

        /// <summary>A list created from the results and saved after an edit opens again after a restart.</summary>
        [Fact]
        public void ACreatedListIsSavedAndOpensAgainAfterARestart()
        {
            AddResults("http://a.example/1", "http://b.example/2");
            // Opening with no list loaded: "Import and add" then takes all results, and Create
            // names and saves them.
            var form = Open();
            App.Click(form, "importAndAddButton");
            string name = NewName();
            App.Find<TextBox>(form, "newListName").Text = name;
            App.Click(form, "createListButton");
            // The edit is made in the grid before Save, so the check after the restart proves the
            // saved file carries grid edits.
            App.Find<DataGridView>(form, "urls").Rows[0].Cells["Source"].Value = "edited";
            App.Click(form, "saveButton");
            // Closing the main form and building a second one stands in for a program restart.
            _main.Close();

            var main = App.BuildMainForm(resetSettings: false);
            var again = main.FormBuilder.BuildMasterListForm(main);
            _forms.Add(again);
            again.Show();
            Assert.Contains(name, App.Find<ComboBox>(again, "loadedListBox").Items.Cast<string>());
            Select(again, name);
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/2" }, Urls(again));
            // The edited Source value of the first row comes back from the file.
            Assert.Equal("edited", ((DataTable)App.Field(again, "_mt")).Rows[0]["Source"]);
            Assert.Equal("2 URLs", App.Find<Label>(again, "currentLabel").Text);
            main.Close();
        }

        /// <summary>Rename moves the file and renames the list in settings, list box and Add-to-list
        /// menu; Rename and Create refuse an empty name.</summary>
        [Fact]
        public void RenameMovesTheFileAndTheSettingsAndAnEmptyNameIsRefused()
        {
            string name = MakeList("http://a.example/1"), renamed = NewName();
            var form = Open();
            Select(form, name);
            // The first answer is blank and must be refused; the second is the real new name.
            var answers = new Queue<string>(new[] { " ", renamed });
            using (var dialogs = new Dialogs(dialog =>
            {
                string answer = answers.Dequeue();
                App.Find<TextBox>(dialog, "_textBoxListName").Text = answer;
                dialog.BeginInvoke((Action)(() => // after this callback, so the message box is answered
                {
                    App.Click(dialog, "_buttonOk");
                    // A refused name leaves the dialog open, so Cancel is clicked to close it
                    // before the next rename.
                    if (answer.Trim() == "") App.Click(dialog, "_buttonCancel");
                }));
            }))
            {
                App.Click(form, "_buttonRenameList");
                // After the refused rename the old file must still be there.
                Assert.True(App.Pump(() => dialogs.Messages.Count >= 1));
                Assert.True(File.Exists(ListFile(name)));
                App.Click(form, "_buttonRenameList");
                // Create is pressed with no name typed, which must give the same message as the
                // blank rename.
                App.Click(form, "createListButton");
                App.Pump(() => dialogs.Messages.Count >= 2);
                Assert.Equal(new[] { "Please provide a list name", "Please provide a list name" }, dialogs.Messages);
            }
            Assert.False(File.Exists(ListFile(name)));
            // MakeList only fills URL, so the other six columns are written empty and the line
            // ends in six pipes.
            Assert.Equal(new[] { Header, "http://a.example/1||||||" }, File.ReadAllLines(ListFile(renamed)));
            Assert.Equal(new[] { renamed }, Settings.Default.lists.Cast<string>());
            Assert.Equal(renamed, Settings.Default.currentlist);
            var box = App.Find<ComboBox>(form, "loadedListBox");
            Assert.Equal(new[] { renamed }, box.Items.Cast<string>());
            Assert.Equal(renamed, box.SelectedItem);
            Assert.Equal(new[] { renamed }, ((ContextMenuStrip)App.Field(form, "_contextMenuStripAddToList")).Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        /// <summary>A list whose file is gone (say the program moved folder) is not opened; the shown list stays.</summary>
        [Fact]
        public void AListWhoseFileIsMissingIsNotOpenedAndTheShownListStays()
        {
            string missing = MakeList("http://m.example/1");
            // The name stays registered in settings while its file is gone, the state a moved
            // program folder would leave.
            File.Delete(ListFile(missing));
            // Another list is shown first, so the test can check that the failed load does not
            // replace it.
            var form = OpenList("http://a.example/1");
            using (var dialogs = new Dialogs())
            {
                Select(form, missing);
                App.Pump(() => dialogs.Messages.Count > 0);
                Assert.Equal(new[] { "Problem reading list!" }, dialogs.Messages);
            }
            Assert.Equal(new[] { "http://a.example/1" }, Urls(form));
            // Clear still works afterwards, showing the form was left usable after the error.
            App.Click(form, "clearButton");
            Assert.Empty(Urls(form));
        }

        /// <summary>Delete list drops the list from settings, list box and Add-to-list menu and empties the grid.</summary>
        [Fact]
        public void DeleteListRemovesItFromTheSettingsAndTheListBox()
        {
            var form = OpenList("http://a.example/1");
            // The open list is the only one registered, so every place that lists names must end
            // up empty.
            App.Click(form, "deleteListButton");
            Assert.Empty(Settings.Default.lists);
            // The current list setting becomes the empty string, not null.
            Assert.Equal("", Settings.Default.currentlist);
            Assert.Empty(App.Find<ComboBox>(form, "loadedListBox").Items);
            Assert.Empty(((ContextMenuStrip)App.Field(form, "_contextMenuStripAddToList")).Items);
            Assert.Empty(Urls(form));
        }

        /// <summary>Each export button writes the rows in the grid's order to the file chosen in the
        /// save dialog, in its format, and says where.</summary>
        [Theory]
        [InlineData("exportTXT", ".txt")]
        [InlineData("exportCSV", ".csv")]
        [InlineData("exportXLS", ".xls")]
        [InlineData("exportXLSX", ".xlsx")]
        [InlineData("exportODS", ".ods")]
        public void ExportSavesTheShownRowsToTheChosenFile(string button, string extension)
        {
            // The URLs are saved in reverse order, and the sort below makes the grid's order
            // differ from the table's, so the export must follow the view.
            var form = OpenList("http://b.example/2", "http://a.example/1");
            ((DataTable)App.Field(form, "_mt")).DefaultView.Sort = "URL";
            // A fresh folder per run makes sure the file found later was written by this export.
            string folder = Directory.CreateDirectory(App.TempFile("")).FullName, file = Path.Combine(folder, "list" + extension);
            using (var dialogs = new Dialogs(dialog => Choose(dialog, file)))
            {
                App.Click(form, button);
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.Equal("Exported as " + file, dialogs.Messages[0]);
            }
            // Text files are split on pipes; spreadsheet formats are read back through GemBox into
            // a DataTable with every cell as a string.
            var rows = extension == ".txt" ? File.ReadAllLines(file).Select(line => line.Split('|')).ToList()
                : ExcelFile.Load(file).Worksheets.First().CreateDataTable(new CreateDataTableOptions()).Rows.Cast<DataRow>().Select(r => r.ItemArray.Cast<string>().ToArray()).ToList();
            // Row 0 is the header in every format.
            Assert.Equal(Header.Split('|'), rows[0]);
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/2" }, rows.Skip(1).Select(cells => cells[0]));
            // The byte check tells the binary .xls apart from the other spreadsheet formats, so
            // each button is checked for its own format.
            Assert.Equal(extension == ".xls", File.ReadAllBytes(file)[0] == 0xD0); // OLE2, not a zip
            Directory.Delete(folder, true);
        }

        /// <summary>An export that fails, here past the spreadsheet writer's free limit, says so.</summary>
        [Fact]
        public void AFailedExportSaysSo()
        {
            // 151 data rows plus the header row are enough to push the export past the free limit.
            var form = OpenList(Enumerable.Range(1, 151).Select(i => "http://a.example/" + i).ToArray());
            string file = App.TempFile(".xls");
            using (var dialogs = new Dialogs(dialog => Choose(dialog, file)))
            {
                App.Click(form, "exportXLS");
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                // Only the start of the message is checked; the rest comes from the library's
                // error.
                Assert.StartsWith("Export failed: Free limit reached", dialogs.Messages[0]);
            }
        }

        /// <summary>Import list file shows the chosen list file; an unreadable (empty) one is refused
        /// with a message, and the shown list stays with its buttons.</summary>
        [Fact]
        public void ImportListFileShowsTheFileAndRefusesAnUnreadableOne()
        {
            var form = Open();
            // The good file holds the header and one URL; the empty one has no header, which makes
            // it unreadable.
            string good = App.TempFile(".txt"), empty = App.TempFile(".txt");
            File.WriteAllLines(good, new[] { Header, "http://i.example/1" });
            File.WriteAllText(empty, "");
            // Files are dequeued in click order: the first import gets the good file and the
            // second the empty one.
            var files = new Queue<string>(new[] { good, empty });
            using (var dialogs = new Dialogs(dialog => Choose(dialog, files.Dequeue())))
            {
                App.Click(form, "importListButton");
                // Each wait also requires the Clear button to be enabled, so the buttons are
                // checked together with the rows.
                Assert.True(App.Pump(() => Urls(form).Length == 1 && App.Find<Button>(form, "clearButton").Enabled));
                App.Click(form, "importListButton");
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1 && App.Find<Button>(form, "clearButton").Enabled));
                Assert.Equal("Problem reading list!", dialogs.Messages[0]);
            }
            // The refused file left the list loaded from the good file in place.
            Assert.Equal(new[] { "http://i.example/1" }, Urls(form));
            File.Delete(good);
            File.Delete(empty);
        }

        /// <summary>The text file's rule: values trimmed, read back as text, blank lines skipped, no file gives null.</summary>
        [Fact]
        public void TheTextWriterAndReaderRoundTripAList()
        {
            var table = new DataTable();
            table.Columns.Add("URL");
            table.Columns.Add("OBLs", typeof(float));
            // Leading and trailing spaces and the float value test trimming and the conversion to
            // text.
            table.Rows.Add(" http://a.example/1 ", 2.5f);
            // A null float is written as an empty field after the last pipe.
            table.Rows.Add("http://b.example/2", null);
            string file = App.TempFile(".txt");
            MasterListWriter.SaveToText(file, table);
            // Blank and whitespace-only lines appended after the data must be skipped by the
            // reader.
            File.AppendAllText(file, "\r\n  \r\n");

            var read = MasterListReader.ReadFromFile(file);
            Assert.Equal(new[] { "URL|OBLs", "http://a.example/1|2.5", "http://b.example/2|" }, File.ReadAllLines(file).Take(3));
            // The reader returns every value as a string, so the null float comes back as "" and
            // the float as "2.5".
            Assert.Equal(new[] { "http://a.example/1", "2.5", "http://b.example/2", "" }, read.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            // A new temporary path with no file behind it makes the reader return null rather than
            // throw.
            Assert.Null(MasterListReader.ReadFromFile(App.TempFile(".txt")));
            File.Delete(file);
        }

        /// <summary>"Import and add" appends the results in the list's columns; "Import from result" replaces the list.</summary>
        [Fact]
        public void ImportAndAddAppendsTheResultsAndImportReplacesTheList()
        {
            AddResults("http://r.example/1");
            var form = OpenList("http://a.example/1");
            App.Click(form, "importAndAddButton");
            Assert.Equal(new[] { "http://a.example/1", "http://r.example/1" }, Urls(form));
            // The results table's float 12.5 arrives in the list's OBLs column as the string
            // "12.5".
            Assert.Equal("12.5", ((DataTable)App.Field(form, "_mt")).Rows[1]["OBLs"]);

            App.Click(form, "importURLs");
            Assert.Equal(new[] { "http://r.example/1" }, Urls(form));
            // After "Import from result" the list takes on the results table's own columns, not
            // the list's.
            Assert.Equal(_main.ResultsTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName),
                ((DataTable)App.Field(form, "_mt")).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        /// <summary>Transfer adds the list's URLs to the main URL list, after those already there.</summary>
        [Fact]
        public void TransferAddsTheUrlsToTheMainUrlList()
        {
            // A URL already in the main list checks that the transfer appends rather than
            // replaces.
            _main.BindingListUrls.Add(new Data.UrlPair("http://old.example/x"));
            var form = OpenList("http://a.example/1", "http://b.example/2");
            App.Click(form, "transferButton");
            Assert.Equal(new[] { "http://old.example/x", "http://a.example/1", "http://b.example/2" }, _main.BindingListUrls.Select(u => u.SourceUrl));
        }

        /// <summary>The site is the URL before the first "/" after position 10 (a shorter URL is its own
        /// site); the first row per site stays.</summary>
        [Fact]
        public void RemoveDuplicatesKeepsTheFirstRowOfEachSite()
        {
            var form = OpenList("http://a.example/1", "http://b.example/1", "http://a.example", "https://a.example/2", "http://a.example/3/4", "http://x/");
            App.Click(form, "removeDuplicatesButton");
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/1", "https://a.example/2", "http://x/" }, Urls(form));
            Assert.Equal("4 URLs", App.Find<Label>(form, "currentLabel").Text);
        }

        /// <summary>Delete rows removes each row holding a selected cell.</summary>
        [Fact]
        public void DeleteRowsRemovesTheRowsOfTheSelectedCells()
        {
            var form = OpenList("http://a.example/1", "http://b.example/2", "http://c.example/3", "http://d.example/4");
            var grid = App.Find<DataGridView>(form, "urls");
            grid.ClearSelection();
            // One cell in row 0 and two cells in row 2 are selected; row 2 is removed once,
            // leaving b and d.
            grid.Rows[0].Cells[0].Selected = grid.Rows[2].Cells[1].Selected = grid.Rows[2].Cells[2].Selected = true;
            App.Click(form, "deleteButton");
            Assert.Equal(new[] { "http://b.example/2", "http://d.example/4" }, Urls(form));
            Assert.Equal("2 URLs", App.Find<Label>(form, "currentLabel").Text);
        }

        /// <summary>Clear empties the list and disables the buttons that need rows.</summary>
        [Fact]
        public void ClearEmptiesTheListAndDisablesItsButtons()
        {
            var form = OpenList("http://a.example/1");
            App.Click(form, "clearButton");
            Assert.Empty(Urls(form));
            Assert.Equal("0 URLs", App.Find<Label>(form, "currentLabel").Text);
            // These buttons are the ones that need rows; each must be disabled once the list is
            // empty.
            Assert.All(new[] { "saveButton", "transferButton", "exportTXT", "clearButton", "removeDuplicatesButton" },
                button => Assert.False(App.Find<Button>(form, button).Enabled));
        }

        /// <summary>Add to list adds the selected rows (more than one) or else all rows to the chosen
        /// list, which opens for Save; the open list's own entry is disabled.</summary>
        [Fact]
        public void AddToListAddsTheSelectedOrAllRowsToTheOtherList()
        {
            // The source has three URLs and the target one; both are registered, so the
            // Add-to-list menu holds both names in that order.
            string from = MakeList("http://a.example/1", "http://b.example/2", "http://c.example/3"), to = MakeList("http://t.example/0");
            var form = Open();
            var menu = (ContextMenuStrip)App.Field(form, "_contextMenuStripAddToList");
            Select(form, from);
            var grid = App.Find<DataGridView>(form, "urls");
            grid.ClearSelection();
            // Two rows are selected (more than one), so only a and c are added.
            grid.Rows[0].Cells[0].Selected = grid.Rows[2].Cells[0].Selected = true;
            App.Click(form, "_buttonAddToList");
            Assert.True(menu.Visible);
            // The entry for the open source list is disabled, and the target's is enabled.
            Assert.Equal(new[] { false, true }, menu.Items.Cast<ToolStripItem>().Select(i => i.Enabled));
            menu.Items[1].PerformClick();
            // The target list is now open in the form, its URL first and then the added rows.
            Assert.Equal(new[] { "http://t.example/0", "http://a.example/1", "http://c.example/3" }, Urls(form));

            Select(form, from);
            grid.ClearSelection();
            // With no selection, all three rows are added. The target is loaded from its file
            // again, which the first addition never saved, so it holds t.example/0 and no copy of
            // a or c.
            menu.Items[1].PerformClick();
            App.Click(form, "saveButton");
            Assert.Equal(new[] { "http://t.example/0", "http://a.example/1", "http://b.example/2", "http://c.example/3" },
                File.ReadAllLines(ListFile(to)).Skip(1).Select(line => line.Split('|')[0]));
            // The source file still has its header and three rows; adding does not change the
            // source list.
            Assert.Equal(4, File.ReadAllLines(ListFile(from)).Length);
        }

        /// <summary>Close ends the master list window opened from the menu and gives the main window
        /// back: its Load button reaches the file selector again.</summary>
        [Fact]
        public void CloseGivesTheMainWindowBack()
        {
            // The menu item opens the master list window modally; the callback closes it with its
            // own button.
            using (new Dialogs(dialog => App.Click(dialog, "closeButton")))
                ((ToolStripMenuItem)App.Field(_main, "manageMasterListsToolStripMenuItem")).PerformClick();
            // The main window must be enabled again within the wait; otherwise the Load button
            // below could not reach the file selector.
            Assert.True(App.Pump(() => _main.Enabled, 2000), "the main window stayed disabled");
            string file = App.TempFile(".txt");
            File.WriteAllText(file, "http://a.example/1");
            // App.Files.FileName supplies the path for the Load button's file selector; it is
            // cleared right after so later tests do not pick it up.
            App.Files.FileName = file;
            App.Click(_main, "_buttonLoadUrls");
            App.Files.FileName = null;
            File.Delete(file);
            Assert.Equal("http://a.example/1", _main.BindingListUrls.Single().SourceUrl);
        }

        /// <summary>Types the file's path into Mono's open or save dialog and confirms it.</summary>
        private static void Choose(Form dialog, string file)
        {
            object fileDialog = App.Field(dialog, "owner"); // Mono's FileDialog behind its form
            // The file name box and the open or save button are private fields of
            // System.Windows.Forms.FileDialog, so they are read by reflection.
            Func<string, object> part = field => typeof(FileDialog).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
            ((ComboBox)part("fileNameComboBox")).Text = file;
            ((Button)part("openSaveButton")).PerformClick();
        }

        /// <summary>
        /// Opens a list window with no list chosen, registers it for disposal and shows it so that
        /// its controls work when clicked.
        /// </summary>
        private MasterListForm Open()
        {
            var form = _main.FormBuilder.BuildMasterListForm(_main);
            _forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Saves a list of the given URLs, opens a window and loads that list into it, the usual
        /// starting point of a test.
        /// </summary>
        private MasterListForm OpenList(params string[] urls)
        {
            string name = MakeList(urls);
            var form = Open();
            Select(form, name);
            return form;
        }

        /// <summary>Picks the list in the list box as the user does.</summary>
        private static void Select(MasterListForm form, string name)
        {
            App.Find<ComboBox>(form, "loadedListBox").SelectedItem = name;
            // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
            // form's handler is called directly to load the list.
            App.Invoke(form, "OnListBoxMasterListsSelectionChangeCommitted", form, EventArgs.Empty);
        }

        /// <summary>The URLs of the list the form holds, in the grid's order.</summary>
        private static string[] Urls(Form form)
        {
            // Reads the table's DefaultView so any sort counts; Convert.ToString turns a DBNull
            // URL into "".
            return ((DataTable)App.Field(form, "_mt")).DefaultView.Cast<DataRowView>().Select(view => Convert.ToString(view["URL"])).ToArray();
        }

        private void AddResults(params string[] urls)
        {
            foreach (string url in urls)
            {
                var row = _main.ResultsTable.NewRow();
                // The values follow the results table's column order; the tests expect the list
                // columns Type, DoFollow, PageRank, Alexa and OBLs to be taken from here.
                row.ItemArray = new object[] { url, "OK", "Text", "anchor", "Yes", "3", "1200", 12.5f, "No", "target.example" };
                // The main form's own row-adding method is called by reflection, once per URL.
                App.Invoke(_main, "AddResultsRow", row);
            }
        }

        private string NewName()
        {
            // The prefix plus eight characters of a new GUID gives names that do not collide
            // between runs; the spaces become hyphens in the file name.
            string name = "ml test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            _names.Add(name);
            return name;
        }

        /// <summary>A saved list of the given URLs, with the columns of a new list.</summary>
        private string MakeList(params string[] urls)
        {
            string name = NewName();
            var table = new DataTable();
            foreach (string column in Header.Split('|')) table.Columns.Add(column);
            foreach (string url in urls) table.Rows.Add(url);
            MasterListWriter.SaveToText(ListFile(name), table);
            // The lists setting can be null before any list exists, so it is created before the
            // first Add.
            if (Settings.Default.lists == null) Settings.Default.lists = new System.Collections.Specialized.StringCollection();
            Settings.Default.lists.Add(name);
            return name;
        }

        private static string ListFile(string name)
        {
            // Spaces become hyphens, so "ml test abcd1234" is stored as "ml-test-abcd1234.txt" in
            // ListDir.
            return Path.Combine(ListDir, name.Replace(" ", "-") + ".txt");
        }
    }
}
