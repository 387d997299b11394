/*
 * Checks the results grid of the main form: its filter combo boxes, its cell colouring and the
 * buttons that remove rows. Every test starts from FormWithResults, which builds a form and adds
 * three fixed rows through the private AddResultsRow. Private handlers are then called by name
 * through App.Invoke, because setting a combo box's SelectedItem from code does not raise
 * SelectionChangeCommitted. Shown lists the URLs left in the table's DefaultView, so its result
 * reflects both the filters and the grid's sorting.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RensaFen.Forms;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    public class ResultsTests
    {
        private static MainForm FormWithResults()
        {
            var form = App.BuildMainForm();
            foreach (var values in new[]
            {
                new object[] { "http://a.example/1", "Ok", "Blog", "a", "Yes", "3", "5000", 10f, "Yes", "t.example" },
                new object[] { "http://b.example/2", "Link not found", "Forum", "", "No", "0", "300000", 40f, "No", "t.example" },
                new object[] { "http://c.example/3", "Down", "Other", "", "", "5", "2000000", 0f, "", "t.example" },
            })
            {
                var row = form.ResultsTable.NewRow();
                // ItemArray is filled by position, so the order of the values must match the
                // table's column order.
                row.ItemArray = values;
                App.Invoke(form, "AddResultsRow", row);
            }
            return form;
        }

        private static string[] Shown(MainForm form)
        {
            return form.ResultsTable.DefaultView.Cast<DataRowView>().Select(r => (string)r["URL"]).ToArray();
        }

        /// <summary>
        /// Worked cases: PageRank 4+ keeps only c, since its 5 is the only value of 4 or more
        /// against 3 and 0. Alexa &lt;10k keeps a at 5000. Under 20 keeps a (10) and c (0) and
        /// drops b (40).
        /// </summary>
        [Theory]
        [InlineData("statusSwitcher", "OK", "http://a.example/1")]
        [InlineData("statusSwitcher", "No link", "http://b.example/2")]
        [InlineData("typeSwitcher", "Forum", "http://b.example/2")]
        [InlineData("pagerankSwitcher", "PageRank 4+", "http://c.example/3")]
        [InlineData("alexaSwitcher", "Alexa <10k", "http://a.example/1")]
        [InlineData("dofollowSwitcher", "NoFollow", "http://b.example/2")]
        [InlineData("oblSwitcher", "Under 20", "http://a.example/1", "http://c.example/3")]
        public void EachFilterShowsOnlyTheRowsItNames(string switcher, string choice, params string[] expected)
        {
            var form = FormWithResults();
            App.Find<ComboBox>(form, switcher).SelectedItem = choice;
            // The handler is called directly, so a null sender and EventArgs.Empty stand in for
            // the event's arguments.
            App.Invoke(form, switcher + "_SelectionChangeCommitted", null, System.EventArgs.Empty);
            Assert.Equal(expected, Shown(form));
            form.Close();
        }

        [Fact]
        public void FiltersCombine()
        {
            var form = FormWithResults();
            // Alexa <500k on its own keeps a (5000) and b (300000), and DoFollow then drops b.
            // Only the dofollow handler runs, so it is expected to apply the alexa choice as well.
            App.Find<ComboBox>(form, "alexaSwitcher").SelectedItem = "Alexa <500k";
            App.Find<ComboBox>(form, "dofollowSwitcher").SelectedItem = "DoFollow";
            App.Invoke(form, "dofollowSwitcher_SelectionChangeCommitted", null, System.EventArgs.Empty);
            Assert.Equal(new[] { "http://a.example/1" }, Shown(form));
            form.Close();
        }

        [Fact]
        public void CellsAreColouredByStatusTypeFollowAndAddLink()
        {
            // This is set before the form is built. The Forum row's Type cell is expected to take
            // this colour, while the Blog row gets PeachPuff.
            Settings.Default.forumcolor = Color.CornflowerBlue;
            var form = FormWithResults();
            var results = App.Find<DataGridView>(form, "results");
            foreach (DataGridViewRow row in results.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    App.Invoke(form, "results_CellFormatting", results, new DataGridViewCellFormattingEventArgs(cell.ColumnIndex, cell.RowIndex, cell.Value, typeof(string), cell.Style));
            Color Colour(int row, string column) => results.Rows[row].Cells[column].Style.BackColor;
            Assert.Equal(new[] { Color.LightGreen, Color.LightYellow, Color.Crimson }, Enumerable.Range(0, 3).Select(r => Colour(r, "Status")));
            Assert.Equal(Color.PeachPuff, Colour(0, "Type"));
            Assert.Equal(Color.CornflowerBlue, Colour(1, "Type"));
            Assert.Equal(new[] { Color.LightGreen, Color.LightYellow }, new[] { Colour(0, "DoFollow"), Colour(1, "DoFollow") });
            Assert.Equal(new[] { Color.Green, Color.Red }, new[] { Colour(0, "Add link"), Colour(1, "Add link") });
            form.Close();
        }

        [Fact]
        public void CleanDeleteAndClearRemoveRows()
        {
            var form = FormWithResults();
            var results = App.Find<DataGridView>(form, "results");
            // Sorting descending puts c first, so row 0 below is c.
            results.Sort(results.Columns["URL"], System.ComponentModel.ListSortDirection.Descending);
            Assert.Equal(new[] { "http://c.example/3", "http://b.example/2", "http://a.example/1" }, Shown(form));

            results.ClearSelection();
            // Only one cell of c is selected, yet its whole row is expected to be deleted.
            results.Rows[0].Cells["Status"].Selected = true;
            App.Click(form, "deleteButton");
            Assert.Equal(new[] { "http://b.example/2", "http://a.example/1" }, Shown(form));

            // removeBroken is expected to drop b, whose status is Link not found, and to keep a,
            // whose status is Ok.
            App.Click(form, "removeBroken");
            Assert.Equal(new[] { "http://a.example/1" }, Shown(form));

            App.Click(form, "clearResults");
            Assert.Empty(form.ResultsTable.Rows);
            // With no rows left, the TXT export button is expected to be disabled.
            Assert.False(App.Find<Button>(form, "exportTXT").Enabled);
            form.Close();
        }
    }
}
