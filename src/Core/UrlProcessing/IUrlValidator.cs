namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Contract for checking addresses before they are processed; implementations decide which
    /// schemes count as known.
    /// </summary>
    public interface IUrlValidator
    {
        /// <summary>Checks whether the URL is valid.</summary>
        /// <param name="url"></param>
        /// <returns>True if the URL is valid; false otherwise.</returns>
        bool IsValidUrl(string url);

        /// <summary>Checks whether the URL has known scheme.</summary>
        /// <param name="url"></param>
        /// <param name="scheme">The revealed scheme if it is known; otherwise empty string.</param>
        /// <returns>True if the URL has known scheme; false otherwise.</returns>
        bool UrlHasScheme(string url, out string scheme);
    }
}
