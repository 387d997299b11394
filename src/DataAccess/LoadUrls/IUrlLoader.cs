using System.Collections.Generic;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls
{
    /// <summary>
    /// Loads address pairs from a web page; trial mode and the loaded count are exposed so the
    /// limits of a trial run can be applied.
    /// </summary>
    public interface IUrlLoader
    {
        /// <summary>Trial mode process control</summary>
        bool TrialMode { get; set; }

        /// <summary>Gets or sets the number of loaded URLs from a target URL.</summary>
        /// <value>The number of loaded URLs from a target URL.</value>
        int LoadedUrlCount { get; set; }

        /// <summary>Loads URLs from a specified target.</summary>
        /// <param name="targetUrl">URL containing links to load.</param>
        /// <returns>Data structure representing a flattened link collection.</returns>
        IEnumerable<UrlPair> LoadUrls(string targetUrl);
    }
}
