using System.Data;

namespace RensaFen.DataAccess.ExportResults
{
    /// <summary>
    /// Each writer handles one export format; its filter string feeds the save dialog for that
    /// format.
    /// </summary>
    public interface IResultsFileWriter
    {
        /// <summary>File types the writer supports.</summary>
        ExportFileType FileType { get; }

        /// <summary>Extensions for the save file dialog.</summary>
        string SaveDialogFilter { get; }

        /// <summary>Saves analyzed URL data to file.</summary>
        /// <param name="fileName">Name of the saved file.</param>
        /// <param name="data">Data to be saved.</param>
        /// <param name="stats">Additional analysis results to save.</param>
        void SaveToFile(string fileName, DataTable data, ResultStatistics stats);
    }
}
