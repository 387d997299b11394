/*
 * Names the five file formats results can be exported to and written in.
 */
namespace RensaFen.DataAccess.ExportResults
{
    public enum ExportFileType
    {
        Text,
        Csv,
        Xls,
        Xlsx,
        Ods
    }
}
