using System.Collections.Generic;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls
{
    /// <summary>
    /// One reader handles the extensions it lists; the results are address pairs of a linking page
    /// and its target.
    /// </summary>
    public interface IUrlFileReader
    {
        /// <summary>Supported source file extensions.</summary>
        IEnumerable<string> FileExtensions { get; }

        /// <summary>Reads URLs from a source file and returns an enumerable data structure.</summary>
        /// <param name="fileName">Full path to the source file containing URLs to process.</param>
        /// <returns>Enumerable data structure containing UrlPairs.</returns>
        IEnumerable<UrlPair> ReadUrls(string fileName);
    }
}
