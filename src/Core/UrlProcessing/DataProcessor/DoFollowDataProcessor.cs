/*
 * Decides whether a page links to a given URL with a followed link. It takes the first anchor
 * whose href contains that URL as a substring and reads that anchor's rel attribute. It answers
 * false when no anchor matches.
 */
using System;
using System.Linq;
using HtmlAgilityPack;

namespace RensaFen.Core.UrlProcessing.DataProcessor
{
    public class DoFollowDataProcessor : IDoFollowDataProcessor
    {
        public bool GetDoFollow(HtmlDocument htmlDocument, string urlToCheck)
        {
            try
            {
                // SelectNodes gives null when the page has no anchors. FirstOrDefault then throws
                // ArgumentNullException, which the catch below turns into false.
                var links = htmlDocument.DocumentNode.SelectNodes("//a");
                var toLink = links.FirstOrDefault(node =>
                {
                    var href = node.GetAttributeValue("href", null);
                    return !string.IsNullOrEmpty(href) && href.Contains(urlToCheck);
                });

                var atrib = toLink?.Attributes?.FirstOrDefault(a => string.Equals(a.Name, "rel", StringComparison.InvariantCultureIgnoreCase));

                // A missing link is not followed; a missing or empty rel counts as followed.
                if (toLink == null)
                    return false;
                if (string.IsNullOrEmpty(atrib?.Value))
                    return true;

                // Case is ignored, so rel="NoFollow noopener" gives false and rel="noopener" gives
                // true.
                return !atrib.Value.ToLowerInvariant().Contains("nofollow");
            }
            catch (ArgumentNullException)
            {
                return false;
            }
        }
    }
}
