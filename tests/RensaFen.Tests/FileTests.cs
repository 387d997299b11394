using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using RensaFen.Data;
using RensaFen.DataAccess;
using RensaFen.Forms;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    /// <summary>Loading URLs from files and exporting results, through MainForm's own buttons.</summary>
    public class FileTests : IDisposable
    {
        private readonly MainForm _form = App.BuildMainForm();

        public void Dispose()
        {
            App.Files.FileName = null;
            _form.Close();
        }

        /// <summary>
        /// Each format through its reader: Load replaces the list; a spreadsheet row gives the pair
        /// from its target cell (a bare domain) and its source cell (a URL with a path), in either
        /// column order; rows with neither are dropped; "two.example/a" goes for the longer
        /// "two.example/a/b" (the prefix remover). A text file gives the source URLs, without target.
        /// </summary>
        [Theory]
        [InlineData(".txt")]
        [InlineData(".csv")]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        [InlineData(".ods")]
        public void LoadReadsThePairsOfEachFormatAndReplacesTheList(string extension)
        {
            _form.BindingListUrls.Add(new UrlPair("http://old.example/x"));
            string file = UrlFile(extension,
                new[] { "http://one.example/page", "www.target.example" },
                new[] { "target.example", "http://two.example/a" },
                new[] { "target.example", "http://two.example/a/b" },
                new[] { "a note", "" });

            using (var dialogs = new Dialogs())
            {
                Load(file, append: false);
                Assert.Empty(dialogs.Messages);
            }

            string[] expected = extension == ".txt"
                ? new[] { "http://one.example/page -> ", "http://two.example/a/b -> " }
                : new[] { "http://one.example/page -> www.target.example", "http://two.example/a/b -> target.example" };
            Assert.Equal(expected, Pairs());
        }

        /// <summary>Load and append keeps the list and adds only pairs whose target contains the
        /// target box's text; when none does, a message names the filter and nothing is added.</summary>
        [Fact]
        public void LoadAndAppendKeepsTheListAndAddsOnlyPairsMatchingTheTargetFilter()
        {
            _form.BindingListUrls.Add(new UrlPair("http://old.example/x"));
            string file = UrlFile(".csv",
                new[] { "target.example", "http://a.example/p" },
                new[] { "other.example", "http://b.example/p" });

            using (var dialogs = new Dialogs())
            {
                _form.TargetUrlTextBox.Text = "target.example";
                Load(file, append: true);
                Assert.Empty(dialogs.Messages);
                Assert.Equal(new[] { "http://old.example/x -> ", "http://a.example/p -> target.example" }, Pairs());

                _form.TargetUrlTextBox.Text = "nomatch.example";
                Load(file, append: true);
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.Equal("None of the loaded urls match the target url filter [nomatch.example].", dialogs.Messages[0]);
            }
            Assert.Equal(new[] { "http://old.example/x -> ", "http://a.example/p -> target.example" }, Pairs());
        }

        /// <summary>In trial mode a load keeps the first 20 URLs; the cap counts those already
        /// listed, so an append to a full list adds none.</summary>
        [Fact]
        public void TrialModeCapsTheListAt20AcrossLoads()
        {
            SetTrial();
            string first = UrlFile(".txt", Enumerable.Range(1, 25).Select(i => new[] { "", "http://s.example/p" + i + ".html" }).ToArray());
            Load(first, append: false);
            Assert.Equal(Enumerable.Range(1, 20).Select(i => "http://s.example/p" + i + ".html -> "), Pairs());

            Load(UrlFile(".txt", new[] { "", "http://more.example/q" }), append: true);
            Assert.Equal(20, _form.BindingListUrls.Count);
            Assert.DoesNotContain(Pairs(), p => p.StartsWith("http://more.example"));
        }

        /// <summary>The "none match" message also in trial mode, for a file of more than 20 pairs.</summary>
        [Fact]
        public void TrialModeLoadOfMoreThan20UnmatchedPairsStillSaysNoneMatch()
        {
            SetTrial();
            string file = UrlFile(".csv", Enumerable.Range(1, 25).Select(i => new[] { "other.example", "http://s.example/p" + i }).ToArray());
            _form.TargetUrlTextBox.Text = "target.example";

            using (var dialogs = new Dialogs())
            {
                Load(file, append: false);
                App.Pump(() => dialogs.Messages.Count > 0, 1000);
                Assert.Equal(new[] { "None of the loaded urls match the target url filter [target.example]." }, dialogs.Messages);
            }
            Assert.Empty(_form.BindingListUrls);
        }

        /// <summary>The prefix remover keeps only the longer URL also when it comes first.</summary>
        [Fact]
        public void LoadKeepsOnlyTheLongerUrlWhicheverComesFirst()
        {
            Load(UrlFile(".txt", new[] { "", "http://a.example/x/y" }, new[] { "", "http://a.example/x" }), append: false);
            Assert.Equal(new[] { "http://a.example/x/y -> " }, Pairs());
        }

        /// <summary>A file over the free limit of 150 rows, or not a spreadsheet at all, shows its
        /// message and adds nothing.</summary>
        [Theory]
        [InlineData(".csv", "The source file contains more than 150 rows or more than 5 sheets.\nPlease remove additional rows/sheets and try again.")]
        [InlineData(".xlsx", "There is a problem reading the input file.\nPlease try opening and saving it again in the editor.")]
        public void AFileTheReaderRefusesShowsItsMessageAndAddsNothing(string extension, string message)
        {
            _form.BindingListUrls.Add(new UrlPair("http://old.example/x"));
            string file = App.TempFile(extension);
            if (extension == ".csv")
                File.WriteAllLines(file, Enumerable.Range(1, 151).Select(i => "target.example,http://s.example/p" + i));
            else
                File.WriteAllText(file, "not a spreadsheet");

            using (var dialogs = new Dialogs())
            {
                Load(file, append: true);
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.Equal(message.Replace("\n", Environment.NewLine), dialogs.Messages[0]);
            }
            Assert.Equal(new[] { "http://old.example/x -> " }, Pairs());
        }

        /// <summary>
        /// Each export button saves the shown results with its writer and says where; text formats
        /// join the cells with the separator of the settings and put the statistics after a blank
        /// line, spreadsheets put them on a "Stats sheet". Without the setting there are none.
        /// </summary>
        [Theory]
        [InlineData("exportTXT", ".txt", true)]
        [InlineData("exportCSV", ".csv", false)]
        [InlineData("exportXLS", ".xls", false)]
        [InlineData("exportXLSX", ".xlsx", true)]
        [InlineData("exportODS", ".ods", true)]
        public void ExportSavesTheResultsAndTheStatisticsWhenAsked(string button, string extension, bool saveStats)
        {
            Settings.Default.savestats = saveStats;
            foreach (var values in new[]
            {
                new object[] { "http://s.example/p", "OK", "Text", "the anchor", "Yes", "3", "1200", 12.5f, "No", "target.example" },
                new object[] { "http://s.example/q", "Link not found", "", "", "", "0", "0", 3f, "Yes", "target.example" }
            })
            {
                var row = _form.ResultsTable.NewRow();
                row.ItemArray = values;
                App.Invoke(_form, "AddResultsRow", row);
            }
            string[] stats = Enumerable.Range(1, 3).Select(i => App.Find<Label>(_form, "resultText" + i).Text).ToArray();
            Assert.True(App.Pump(() => App.Find<Button>(_form, button).Enabled));

            var expected = new List<string[]> { _form.ResultsTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() };
            expected.AddRange(_form.ResultsTable.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(x => x.ToString()).ToArray()));
            string file = App.TempFile(extension);
            App.Files.FileName = file;
            using (var dialogs = new Dialogs())
            {
                App.Click(_form, button);
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.Equal("Saved as " + file, dialogs.Messages[0]);
            }

            if (extension == ".txt" || extension == ".csv")
            {
                string separator = extension == ".txt" ? Settings.Default.textseparator : Settings.Default.csvseparator;
                var lines = expected.Select(cells => string.Join(separator, cells)).ToList();
                if (saveStats) lines.AddRange(new[] { "" }.Concat(stats));
                Assert.Equal(lines, File.ReadAllLines(file));
            }
            else
            {
                Assert.Equal(extension == ".xls", File.ReadAllBytes(file)[0] == 0xD0); // OLE2, not a zip
                var sheets = ExcelFile.Load(file).Worksheets
                    .Select(s => s.CreateDataTable(new CreateDataTableOptions()))
                    .ToDictionary(t => t.TableName, t => t.Rows.Cast<DataRow>().Select(r => r.ItemArray.Cast<string>().ToArray()).ToList());
                Assert.Equal(saveStats ? new[] { "Result sheet", "Stats sheet" } : new[] { "Result sheet" }, sheets.Keys);
                Assert.Equal(expected, sheets["Result sheet"]);
                if (saveStats)
                    Assert.Equal(new[] { "Stats" }.Concat(stats), sheets["Stats sheet"].Select(cells => cells.Single()));
            }
        }

        /// <summary>An export that fails, here into a folder that is not there, says so and writes nothing.</summary>
        [Fact]
        public void AFailedExportSaysSo()
        {
            var row = _form.ResultsTable.NewRow();
            row.ItemArray = new object[] { "http://s.example/p", "OK", "Text", "the anchor", "Yes", "3", "1200", 12.5f, "No", "target.example" };
            App.Invoke(_form, "AddResultsRow", row);
            string file = Path.Combine(App.TempFile(""), "results.txt");
            App.Files.FileName = file;
            using (var dialogs = new Dialogs())
            {
                App.Click(_form, "exportTXT");
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.StartsWith("Export failed: ", dialogs.Messages[0]);
            }
            Assert.False(File.Exists(file));
        }

        private void Load(string file, bool append)
        {
            App.Files.FileName = file;
            App.Click(_form, append ? "_buttonLoadAndAppendUrls" : "_buttonLoadUrls");
        }

        /// <summary>A refused licence never sets the trial flag, so it is set here.</summary>
        private void SetTrial()
        {
            typeof(MainForm).GetField("trial", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(_form, true);
        }

        private List<string> Pairs()
        {
            return _form.BindingListUrls.Select(p => p.SourceUrl + " -> " + p.TargetUrl).ToList();
        }

        /// <summary>A URL file with a header and the rows given (two cells each): a spreadsheet by the
        /// program's master-list writer, or for .txt one line per row, of its http cell.</summary>
        private static string UrlFile(string extension, params string[][] rows)
        {
            string file = App.TempFile(extension);
            if (extension == ".txt")
            {
                File.WriteAllLines(file, new[] { "Source" }.Concat(rows.Select(r => r.FirstOrDefault(c => c.StartsWith("http")) ?? r[1])));
                return file;
            }
            var table = new DataTable();
            table.Columns.Add("Target");
            table.Columns.Add("Source");
            foreach (string[] row in rows) table.Rows.Add(row[0], row[1]);
            var save = new Dictionary<string, MasterListWriter.SaveToFileDelegate>
            {
                { ".csv", MasterListWriter.SaveToCsv }, { ".xls", MasterListWriter.SaveToXls },
                { ".xlsx", MasterListWriter.SaveToXlsx }, { ".ods", MasterListWriter.SaveToOds },
            };
            save[extension](file, table);
            return file;
        }
    }
}
