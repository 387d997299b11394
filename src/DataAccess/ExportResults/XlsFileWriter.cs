/*
 * Exports results to the older XLS spreadsheet format through the shared GemBox table writer.
 */
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess.ExportResults
{
    public class XlsFileWriter : ResultsFileTableWriter
    {
        public override ExportFileType FileType { get { return ExportFileType.Xls; } }
        public override string SaveDialogFilter { get { return "XLS files|*.xls"; } }
        public override SaveOptions SaveOptions { get { return new XlsSaveOptions(); } }
    }
}
