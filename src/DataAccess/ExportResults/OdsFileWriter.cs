/*
 * Exports results to an ODS spreadsheet through the shared GemBox table writer.
 */
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess.ExportResults
{
    public class OdsFileWriter : ResultsFileTableWriter
    {
        public override ExportFileType FileType { get { return ExportFileType.Ods; } }
        public override string SaveDialogFilter { get { return "ODS files|*.ods"; } }
        public override SaveOptions SaveOptions { get { return new OdsSaveOptions(); } }
    }
}
