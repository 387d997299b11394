/*
 * Exports results to the XLSX spreadsheet format through the shared GemBox table writer.
 */
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess.ExportResults
{
    public class XlsxFileWriter : ResultsFileTableWriter
    {
        public override ExportFileType FileType { get { return ExportFileType.Xlsx; } }
        public override string SaveDialogFilter { get { return "XLSX files|*.xlsx"; } }
        public override SaveOptions SaveOptions { get { return new XlsxSaveOptions(); } }
    }
}
