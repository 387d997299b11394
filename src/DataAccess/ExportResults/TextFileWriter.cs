/*
 * Exports results as delimited text, with the separator taken from the textseparator user setting.
 */
using RensaFen.Properties;

namespace RensaFen.DataAccess.ExportResults
{
    public class TextFileWriter : ResultsFileTextWriter
    {
        public override ExportFileType FileType { get { return ExportFileType.Text; } }
        public override string SaveDialogFilter { get { return "Text files|*.txt"; } }
        public override string Separator { get { return Settings.Default.textseparator; } }
    }
}
