/*
 * Validates URLs by first looking for a known scheme prefix. Text with a prefix passes only if the
 * scheme is http or https and the whole text is a well-formed absolute URI. Text without one is
 * checked against the pattern in IsValidUrlFormat instead.
 */
using System;
using System.Text.RegularExpressions;

namespace RensaFen.Core.UrlProcessing
{
    public class UrlValidator : IUrlValidator
    {
        private static readonly string[] _uriSchemes = new[]
        {
            Uri.UriSchemeFile + Uri.SchemeDelimiter,
            Uri.UriSchemeFtp + Uri.SchemeDelimiter,
            Uri.UriSchemeGopher + Uri.SchemeDelimiter,
            Uri.UriSchemeHttp + Uri.SchemeDelimiter,
            Uri.UriSchemeHttps + Uri.SchemeDelimiter,
            Uri.UriSchemeMailto + Uri.SchemeDelimiter,
            Uri.UriSchemeNetPipe + Uri.SchemeDelimiter,
            Uri.UriSchemeNetTcp + Uri.SchemeDelimiter,
            Uri.UriSchemeNews + Uri.SchemeDelimiter,
            Uri.UriSchemeNntp + Uri.SchemeDelimiter
        };

        public bool IsValidUrl(string url)
        {
            // Trim runs before the empty check, so a null argument throws NullReferenceException
            // rather than returning false.
            url = url.Trim();

            if (string.IsNullOrEmpty(url))
                return false;

            string scheme;

            if (UrlHasScheme(url, out scheme))
            {
                if (!IsValidScheme(scheme))
                    return false;

                return Uri.IsWellFormedUriString(url, UriKind.Absolute);
            }

            return IsValidUrlFormat(url);
        }

        public bool UrlHasScheme(string url, out string scheme)
        {
            scheme = null;

            foreach (string uriScheme in _uriSchemes)
            {
                if (url.StartsWith(uriScheme, StringComparison.OrdinalIgnoreCase))
                {
                    scheme = uriScheme;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(scheme))
            {
                scheme = scheme.Replace(Uri.SchemeDelimiter, string.Empty);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The pattern must match at the start of the text, so a link inside text of another
        /// scheme does not count. The text must also be a well-formed relative or absolute URI.
        /// </summary>
        private static bool IsValidUrlFormat(string url)
        {
            const string pattern = @"^https?://(www.)?[a-z0-9-_.]+\.[a-z0-9]+/?";
            const RegexOptions options = RegexOptions.IgnoreCase;

            var regex = new Regex(pattern, options);

            return regex.IsMatch(url) && Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute);
        }

        private static bool IsValidScheme(string scheme)
        {
            return scheme.Equals(Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase) ||
                   scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase);
        }
    }
}
