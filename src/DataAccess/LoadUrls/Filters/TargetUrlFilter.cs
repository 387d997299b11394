/*
 * Lazily keeps URL pairs whose target contains a given text, or all pairs when that text is null
 * or empty.
 */
using System.Collections.Generic;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls.Filters
{
    public class TargetUrlFilter
    {
        private readonly string _targetUrl;

        public TargetUrlFilter(string targetUrl)
        {
            _targetUrl = targetUrl;
        }

        public IEnumerable<UrlPair> FilterUrls(IEnumerable<UrlPair> urls)
        {
            foreach (UrlPair url in urls)
            {
                if (string.IsNullOrEmpty(_targetUrl))
                    yield return url;

                else if (url.TargetUrl.Contains(_targetUrl))
                    yield return url;
            }
        }
    }
}
