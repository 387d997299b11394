using HtmlAgilityPack;

namespace RensaFen.Core.UrlProcessing.DataProcessor
{
    /// <summary>
    /// Implementations search the parsed page for a link to the given address and report whether it
    /// passes ranking credit.
    /// </summary>
    public interface IDoFollowDataProcessor
    {
        /// <summary>Detects whether the <paramref name="urlToCheck"/> contains 'DoFollow' tag in the HTML document.</summary>
        /// <param name="htmlDocument">Analyzed site HTML document.</param>
        /// <param name="urlToCheck">URL to find in the HTML document.</param>
        /// <returns>True if 'DoFollow' for the link was found; false otherwise.</returns>
        bool GetDoFollow(HtmlDocument htmlDocument, string urlToCheck);
    }
}
