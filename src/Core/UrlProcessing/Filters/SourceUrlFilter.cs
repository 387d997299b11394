using System;
using System.Text.RegularExpressions;

namespace RensaFen.Core.UrlProcessing.Filters
{
    public class SourceUrlFilter : ISourceUrlFilter
    {
        public bool IsSourceUrl(string url)
        {
            Uri uri;

            return TryGetUriFromAbsoluteOrSchemeLessUrl(url, out uri) &&
                   UriIsHttpOrHttps(uri) &&
                   UriHasStringAfterBaseUrl(uri) &&
                   UriHasCorrectHost(uri);
        }

        private bool TryGetUriFromAbsoluteOrSchemeLessUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri) ||
                   Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + url, UriKind.Absolute, out uri);
        }

        private bool UriIsHttpOrHttps(Uri uri)
        {
            var scheme = uri.GetComponents(UriComponents.Scheme, UriFormat.Unescaped);

            return scheme == Uri.UriSchemeHttp || scheme == Uri.UriSchemeHttps;
        }

        //e.g. http://google.com/, http://google.com/blog
        private bool UriHasStringAfterBaseUrl(Uri uri)
        {
            var pathAndQuery = uri.GetComponents(UriComponents.PathAndQuery, UriFormat.Unescaped);

            // PathAndQuery is "/" for a bare site address, so its length of one rejects it.
            return !string.IsNullOrEmpty(pathAndQuery) && pathAndQuery.Length > 1;
        }

        private bool UriHasCorrectHost(Uri uri)
        {
            var host = uri.GetComponents(UriComponents.Host, UriFormat.Unescaped);

            // The pattern is not anchored, so a match anywhere in the host is enough. A
            // single-label host such as localhost has no dot and fails.
            return Regex.IsMatch(host, @"(www.)?[a-z0-9-_.]+\.[a-z0-9]+", RegexOptions.IgnoreCase);
        }
    }
}
