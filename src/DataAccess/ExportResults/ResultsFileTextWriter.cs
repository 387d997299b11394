/*
 * Writes results as delimited text. First comes a header line of column names, then one line per
 * row, then the statistics after a blank line. The separator comes from the subclass.
 */
using System.Data;
using System.IO;
using System.Linq;

namespace RensaFen.DataAccess.ExportResults
{
    public abstract class ResultsFileTextWriter : IResultsFileWriter
    {
        public abstract ExportFileType FileType { get; }
        public abstract string SaveDialogFilter { get; }
        public abstract string Separator { get; }

        public void SaveToFile(string fileName, DataTable data, ResultStatistics stats)
        {
            // StreamWriter overwrites any existing file with the same name.
            using(var writer = new StreamWriter(fileName))
            {
                // Column names are joined as they are, without quoting.
                string header = string.Join(Separator, data.Columns.Cast<DataColumn>().Select(c=>c.ColumnName));
                writer.WriteLine(header);

                // Each cell is converted with ToString and quoted when needed. All lines are built
                // into a list before any is written.
                data.Rows.Cast<DataRow>()
                    .Select(r=>string.Join(Separator, r.ItemArray.Select(x=>Quote(x.ToString()))))
                    .ToList()
                    .ForEach(writer.WriteLine);

                if(stats!=null)
                {
                    writer.WriteLine();
                    writer.WriteLine(stats.Status);
                    writer.WriteLine(stats.Follow);
                    writer.WriteLine(stats.OblCount);
                }

                writer.Flush();
            }
        }

        /// <summary>
        /// A value holding the separator is put in quotes, and its own quotes are doubled.
        /// </summary>
        private string Quote(string value)
        {
            // With separator ";", the value a;"b" becomes "a;""b""". A value without the separator
            // passes unchanged even if it holds quotes, and an empty separator never causes
            // quoting.
            return Separator.Length > 0 && value.Contains(Separator)
                ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }
    }
}
