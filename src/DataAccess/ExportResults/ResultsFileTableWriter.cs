/*
 * Writes results to a spreadsheet with GemBox. The table goes onto one worksheet with headers, and
 * optional statistics go onto a second. The subclass's SaveOptions decides the file format.
 */
using System.Data;
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess.ExportResults
{
    public abstract class ResultsFileTableWriter : IResultsFileWriter
    {
        public abstract ExportFileType FileType { get; }
        public abstract string SaveDialogFilter { get; }
        public abstract SaveOptions SaveOptions { get; }

        /// <summary>
        /// The results sheet always exists. A second sheet is added only when stats is not null.
        /// </summary>
        public void SaveToFile(string fileName, DataTable data, ResultStatistics stats)
        {
            var ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Result sheet");

            ws.InsertDataTable(data,
                  new InsertDataTableOptions
                      {
                          ColumnHeaders = true,
                          StartColumn = 0,
                          StartRow = 0
                      });

            if(stats != null)
            {
                // The statistics become a one-column table headed "Stats" with three rows in a
                // fixed order: Status, Follow, then OblCount.
                var statsData = new DataTable();
                statsData.Columns.Add("Stats", typeof(string));
                
                statsData.Rows.Add(stats.Status);
                statsData.Rows.Add(stats.Follow);
                statsData.Rows.Add(stats.OblCount);

                ExcelWorksheet statsSheet = ef.Worksheets.Add("Stats sheet");
                statsSheet.InsertDataTable(statsData,
                      new InsertDataTableOptions
                          {
                              ColumnHeaders = true,
                              StartColumn = 0,
                              StartRow = 0
                          });
            }

            // SaveOptions is read once here. Each subclass builds a new options object on every
            // get.
            ef.Save(fileName, SaveOptions);
        }
    }
}
