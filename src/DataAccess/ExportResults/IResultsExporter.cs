using System.Data;

namespace RensaFen.DataAccess.ExportResults
{
    /// <summary>
    /// Export reports failure through its return value, so callers should check it before using the
    /// file name it gives back.
    /// </summary>
    public interface IResultsExporter
    {
        /// <summary>Exports provided data to the selected file type.</summary>
        /// <param name="fileType">The file type.</param>
        /// <param name="data">Data to export.</param>
        /// <param name="stats">Additional analysis results to export.</param>
        /// <param name="fileName">Name of the saved file.</param>
        /// <returns>True if the data was successfully exported to the file; false otherwise.</returns>
        bool Export(ExportFileType fileType, DataTable data, ResultStatistics stats, out string fileName);
    }
}
