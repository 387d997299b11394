/*
 * Asks the user for a file of source URLs, builds a reader suited to that file, and passes the
 * read pairs through the trial-mode filter. The filter uses this loader's TrialMode and
 * LoadedUrlCount.
 */
using System.Collections.Generic;
using RensaFen.Data;
using RensaFen.DataAccess.IO;
using RensaFen.DataAccess.LoadUrls.Filters;

namespace RensaFen.DataAccess.LoadUrls
{
    public class UrlLoader : IUrlLoader
    {       
        private readonly IUrlFileReaderFactory _fileReaderFactory;
        private readonly IInputFileSelector _inputFileSelector;

        public UrlLoader(IInputFileSelector inputFileSelector, IUrlFileReaderFactory fileReaderFactory)
        {
            _inputFileSelector = inputFileSelector;  
            _fileReaderFactory = fileReaderFactory;
        }

        /// <summary>
        /// Both values are set by the caller and passed unchanged to FilterByTrialMode on each
        /// load.
        /// </summary>
        public int LoadedUrlCount { get; set; }
        public bool TrialMode { get; set; }

        /// <summary>
        /// A cancelled dialog returns an empty array, not null, so callers can enumerate the result
        /// either way.
        /// </summary>
        public IEnumerable<UrlPair> LoadUrls(string targetUrl)
        {
            _inputFileSelector.Filter = Filter;

            string fileName;
            if(!_inputFileSelector.SelectFile(out fileName)) return new UrlPair[0];

            IEnumerable<UrlPair> sourceUrls = _fileReaderFactory.BuildFileReader(fileName).ReadUrls(fileName)
                                            .FilterByTrialMode(TrialMode, LoadedUrlCount);

            return sourceUrls;
        }

        /// <summary>
        /// The dialog filter lists description|pattern pairs; the first entry groups all five
        /// extensions.
        /// </summary>
        private const string Filter = "All supported types|*.txt;*.csv;*.xls;*.xlsx;*.ods|" +
                                      "Text files|*.txt|CSV files|*.csv|" +
                                      "XLS files|*.xls|ODS files|*.ods";
    }
}
