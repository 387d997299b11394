/*
 * Picks the file writer for the requested export type, asks the user for a target file, and hands
 * the writer the table and statistics.
 */
using System.Data;
using System.Linq;
using RensaFen.DataAccess.IO;

namespace RensaFen.DataAccess.ExportResults
{
    public class ResultsExporter : IResultsExporter
    {
        private readonly IResultsFileWriter[] _fileWriters;
        private readonly IOutputFileSelector _outputFileSelector;

        public ResultsExporter(IOutputFileSelector outputFileSelector, IResultsFileWriter[] fileWriters)
        {
            _outputFileSelector = outputFileSelector;
            _fileWriters = fileWriters;
        }

        /// <summary>
        /// Returns false when the user cancels the dialog, and fileName then stays empty. Single
        /// throws unless exactly one writer is registered for fileType.
        /// </summary>
        public bool Export(ExportFileType fileType, DataTable data, ResultStatistics stats, out string fileName)
        {
            fileName = string.Empty;

            IResultsFileWriter fileWriter = _fileWriters.Single(w => w.FileType == fileType);
            // The filter must be set before SelectFile so the dialog offers this format's
            // extension.
            _outputFileSelector.Filter = fileWriter.SaveDialogFilter;

            if(_outputFileSelector.SelectFile(out fileName))
            {
                fileWriter.SaveToFile(fileName, data, stats);
                return true;
            }

            return false;
        }
    }
}
