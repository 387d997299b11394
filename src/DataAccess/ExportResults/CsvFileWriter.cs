/*
 * Exports results as delimited text, with the separator taken from the csvseparator user setting.
 */
using RensaFen.Properties;

namespace RensaFen.DataAccess.ExportResults
{
    public class CsvFileWriter : ResultsFileTextWriter
    {
        public override ExportFileType FileType { get { return ExportFileType.Csv; } }
        public override string SaveDialogFilter { get { return "CSV files|*.csv"; } }
        public override string Separator { get { return Settings.Default.csvseparator; } }
    }
}
