/*
 * Reads spreadsheet and CSV files with GemBox.Spreadsheet, turning each row of every worksheet
 * into a URL pair. Each cell is tried against the target and source filters. Rows whose pair
 * reports IsEmpty are dropped.
 */
using System.Collections.Generic;
using System.Data;
using RensaFen.Core.UrlProcessing;
using RensaFen.Core.UrlProcessing.Filters;
using RensaFen.Data;
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess.LoadUrls
{
    public class UrlExcelFileReader : IUrlFileReader
    {
        private readonly ITargetUrlFilter _targetUrlFilter;
        private readonly ISourceUrlFilter _sourceUrlFilter; 

        public UrlExcelFileReader(ITargetUrlFilter targetUrlFilter, ISourceUrlFilter sourceUrlFilter)
        {
            _targetUrlFilter = targetUrlFilter;
            _sourceUrlFilter = sourceUrlFilter;
        }

        public IEnumerable<string> FileExtensions
        {
            get { return new[] { ".csv", ".xls", ".xlsx", ".ods" }; }
        }

        public IUrlValidator UrlValidator { get; private set; }

        public IEnumerable<UrlPair> ReadUrls(string fileName)
        {
            var urlPairs = new List<UrlPair>();
            var file = ExcelFile.Load(fileName);
            var createTableOptions = new CreateDataTableOptions {Resolution = ColumnTypeResolution.AutoPreferStringCurrentCulture};

            foreach (var excelWorksheet in file.Worksheets)
            {
                // Every worksheet is read, not only the first.
                DataTable dataTable = excelWorksheet.CreateDataTable(createTableOptions);

                foreach (DataRow row in dataTable.Rows)
                {
                    UrlPair urlPair = BuildUrlPair(row, dataTable.Columns);

                    if (!urlPair.IsEmpty)
                        urlPairs.Add(urlPair);
                }
            }

            return urlPairs;
        }

        private UrlPair BuildUrlPair(DataRow row, DataColumnCollection columns)
        {
            UrlPair urlPair = UrlPair.Empty;

            foreach (DataColumn dataColumn in columns)
            {
                // A DBNull cell becomes an empty string here.
                string url = row[dataColumn].ToString().Trim();

                if (_targetUrlFilter.IsTargetUrl(url))
                    urlPair = urlPair.WithTargetUrl(url);

                if (_sourceUrlFilter.IsSourceUrl(url))
                    urlPair = urlPair.WithSourceUrl(url);

                if (urlPair.IsFullyBuilt)
                    return urlPair;
            }

            return urlPair;
        }
    }
}
