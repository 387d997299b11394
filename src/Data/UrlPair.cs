/*
 * Pairs a source page URL with the target URL expected to be linked from it. The With methods give
 * a new pair unless the value already matches ignoring case, in which case they return the same
 * instance.
 */
using System;
using System.Diagnostics;

namespace RensaFen.Data
{
    [DebuggerDisplay("SourceUrl = {SourceUrl} TargetUrl = {TargetUrl}")]
    public class UrlPair
    {
        /// <summary>
        /// A shared pair with both URLs empty, so IsEmpty is true for it.
        /// </summary>
        public static readonly UrlPair Empty = new UrlPair(string.Empty, string.Empty);

        public UrlPair(string url)
            : this(url, string.Empty)
        {            
        }

        public UrlPair(string sourceUrl, string targetUrl)
        {
            SourceUrl = sourceUrl;
            TargetUrl = targetUrl;
        }

        public string SourceUrl { get; protected set; }
        public string TargetUrl { get; set; }

        /// <summary>
        /// Null and empty count alike. A pair with only one URL set is neither empty nor fully
        /// built.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(TargetUrl) && string.IsNullOrEmpty(SourceUrl); }
        }

        public bool IsFullyBuilt
        {
            get { return !string.IsNullOrEmpty(TargetUrl) && !string.IsNullOrEmpty(SourceUrl); }
        }

        /// <summary>
        /// Returns this when the URLs differ only in case. A new pair is created only when the text
        /// really changes.
        /// </summary>
        public UrlPair WithTargetUrl(string url)
        {
            if (string.Equals(TargetUrl, url, StringComparison.OrdinalIgnoreCase)) return this;

            return new UrlPair(SourceUrl, url);
        }

        public UrlPair WithSourceUrl(string url)
        {
            if (string.Equals(SourceUrl, url, StringComparison.OrdinalIgnoreCase)) return this;

            return new UrlPair(url, TargetUrl);
        }
    }       
}
