using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Reads the links of a page.
    /// </summary>
    public static class LinkFinder
    {
        /// <summary>
        /// The links whose href contains targetUrl (ordinal, raw attribute text), in page order:
        /// Key is the anchor's inner text, not decoded, and Value the href. An empty target or no
        /// match gives an empty array.
        /// </summary>
        public static KeyValuePair<string, string>[] FindLinksFor(string targetUrl, string html)
        {
            if (string.IsNullOrWhiteSpace(targetUrl))
                return new KeyValuePair<string, string>[0];

            return GetLinks(html)
                .Select(a => new KeyValuePair<string, string>(a.InnerText, a.GetAttributeValue("href", string.Empty)))
                .Where(link => link.Value.IndexOf(targetUrl, StringComparison.Ordinal) >= 0)
                .ToArray();
        }

        /// <summary>
        /// Counts the links that lead to another host than the page's. Hrefs are resolved against
        /// url, so relative links stay on the page's host; only http and https links count, and a
        /// leading "www." does not make a host different.
        /// </summary>
        public static float GetOutBoundLinks(string html, string url)
        {
            Uri page;
            Uri.TryCreate(url, UriKind.Absolute, out page);
            string pageHost = page != null ? HostName(page) : string.Empty;

            int count = 0;
            foreach (HtmlNode a in GetLinks(html))
            {
                string href = a.GetAttributeValue("href", string.Empty).Trim();
                Uri link;
                bool parsed = page != null
                    ? Uri.TryCreate(page, href, out link)
                    : Uri.TryCreate(href, UriKind.Absolute, out link);

                if (parsed && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps)
                    && !string.Equals(HostName(link), pageHost, StringComparison.OrdinalIgnoreCase))
                    count++;
            }
            return count;
        }

        private static IEnumerable<HtmlNode> GetLinks(string html)
        {
            if (string.IsNullOrEmpty(html))
                return Enumerable.Empty<HtmlNode>();

            var doc = new HtmlDocument();
            doc.LoadHtml(html);

            // SelectNodes returns null when nothing matches.
            return (IEnumerable<HtmlNode>)doc.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>();
        }

        private static string HostName(Uri uri)
        {
            string host = uri.Host;
            return host.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? host.Substring(4) : host;
        }
    }
}
