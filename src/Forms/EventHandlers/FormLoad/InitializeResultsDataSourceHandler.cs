using System;

using System.Data;

namespace RensaFen.Forms.EventHandlers.FormLoad
{
    /// <summary>
    /// Builds an empty results table for the main form. Column order here is the display and export
    /// order, so Type sits before Anchor text even though it is created later. Names must match the
    /// constants in ResultColumns.
    /// </summary>
    public class InitializeResultsDataSourceHandler : IFormEventHandler<MainForm, MainFormLoadedEventArgs>
    {
        public void Handle(MainFormLoadedEventArgs args)
        {
            var form = args.Form;

            form.ResultsTable = new DataTable();
            DataColumn URL = new DataColumn("URL");
            DataColumn Status = new DataColumn("Status");
            DataColumn AnchorText = new DataColumn("Anchor text");
            DataColumn DoFollow = new DataColumn("DoFollow");
            DataColumn PageRank = new DataColumn("PageRank");
            DataColumn Type = new DataColumn("Type");
            DataColumn Alexa = new DataColumn("Alexa");
            DataColumn OBLs = new DataColumn("OBLs");
            // Only OBLs is typed as float, so it sorts numerically; every other column holds
            // strings.
            OBLs.DataType = typeof(float);

            DataColumn AddLink = new DataColumn("Add link");

            form.ResultsTable.Columns.Add(URL);
            form.ResultsTable.Columns.Add(Status);
            form.ResultsTable.Columns.Add(Type);
            form.ResultsTable.Columns.Add(AnchorText);
            form.ResultsTable.Columns.Add(DoFollow);
            form.ResultsTable.Columns.Add(PageRank);
            form.ResultsTable.Columns.Add(Alexa);
            form.ResultsTable.Columns.Add(OBLs);
            form.ResultsTable.Columns.Add(AddLink);
            form.ResultsTable.Columns.Add(new DataColumn("Target URL"));
        }
    }
}
