/*
 * Reads a text file line by line and keeps each line the validator accepts as a source URL with an
 * empty target.
 */
using System.Collections.Generic;
using System.IO;
using RensaFen.Core.UrlProcessing;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls
{
    public class UrlTextFileReader : IUrlFileReader
    {
        public UrlTextFileReader(IUrlValidator urlValidator)
        {
            UrlValidator = urlValidator;
        }

        public IEnumerable<string> FileExtensions
        {
            get { return new[] { ".txt" }; }
        }

        public IUrlValidator UrlValidator { get; private set; }

        public IEnumerable<UrlPair> ReadUrls(string fileName)
        {
            var urlPairs = new List<UrlPair>();

            // StreamReader defaults to UTF-8 and detects a byte order mark.
            using (var sr = new StreamReader(fileName))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();

                    if (UrlValidator.IsValidUrl(line))
                        urlPairs.Add(new UrlPair(line, string.Empty));
                }
            }

            return urlPairs;
        }
    }
}
