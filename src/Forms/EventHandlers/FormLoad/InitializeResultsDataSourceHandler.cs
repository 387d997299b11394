/*
 * Builds a fresh results table for the main form on every load. It has ten columns in a set order:
 * URL, Status, Type, Anchor text, DoFollow, PageRank, Alexa, OBLs, Add link, Target URL. Creation
 * order differs from this, but the order of the Add calls decides it, and the text exporter writes
 * cells in that order.
 */
using System;

using System.Data;

namespace RensaFen.Forms.EventHandlers.FormLoad
{
    public class InitializeResultsDataSourceHandler : IFormEventHandler<MainForm, MainFormLoadedEventArgs>
    {
        public void Handle(MainFormLoadedEventArgs args)
        {
            var form = args.Form;

            form.ResultsTable = new DataTable();
            DataColumn urlColumn = new DataColumn("URL");
            DataColumn statusColumn = new DataColumn("Status");
            DataColumn anchorTextColumn = new DataColumn("Anchor text");
            DataColumn doFollowColumn = new DataColumn("DoFollow");
            DataColumn pageRankColumn = new DataColumn("PageRank");
            DataColumn typeColumn = new DataColumn("Type");
            DataColumn alexaColumn = new DataColumn("Alexa");
            DataColumn oblsColumn = new DataColumn("OBLs");
            // OBLs is the only typed column; the rest default to string.
            oblsColumn.DataType = typeof(float);

            DataColumn addLinkColumn = new DataColumn("Add link");

            // These names must equal the ResultColumns constants, because its row extension
            // methods index cells by name.
            form.ResultsTable.Columns.Add(urlColumn);
            form.ResultsTable.Columns.Add(statusColumn);
            form.ResultsTable.Columns.Add(typeColumn);
            form.ResultsTable.Columns.Add(anchorTextColumn);
            form.ResultsTable.Columns.Add(doFollowColumn);
            form.ResultsTable.Columns.Add(pageRankColumn);
            form.ResultsTable.Columns.Add(alexaColumn);
            form.ResultsTable.Columns.Add(oblsColumn);
            form.ResultsTable.Columns.Add(addLinkColumn);
            form.ResultsTable.Columns.Add(new DataColumn("Target URL"));
        }
    }
}
