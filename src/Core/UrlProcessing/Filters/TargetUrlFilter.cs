/*
 * Accepts only a bare site address as a target: an optional http or https scheme, optional www, a
 * dotted host and at most a trailing slash.
 */
using System;
using System.Text.RegularExpressions;

namespace RensaFen.Core.UrlProcessing.Filters
{
    public class TargetUrlFilter : ITargetUrlFilter
    {
        private const string ValidTargetUrlPattern = @"^(https?://)?(www\.)?[a-z0-9-_.]+\.[a-z0-9]+/?$";
        private const RegexOptions ValidTargetUrlPatternOptions = RegexOptions.IgnoreCase;

        public bool IsTargetUrl(string url)
        {
            if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
                return false;

            return Regex.IsMatch(url, ValidTargetUrlPattern, ValidTargetUrlPatternOptions);
        }
    }
}
