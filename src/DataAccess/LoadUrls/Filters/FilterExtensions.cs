/*
 * Wraps the two URL-pair filters as chainable extension methods. Each call builds a new filter, so
 * a trial count starts from the loadedUrlCount passed in.
 */
using System.Collections.Generic;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls.Filters
{
    public static class FilterExtensions
    {
        public static IEnumerable<UrlPair> FilterByTrialMode(this IEnumerable<UrlPair> urls, bool trialMode, int loadedUrlCount)
        {
            var trialModeFilter = new TrialModeFilter(trialMode, loadedUrlCount);
            return trialModeFilter.FilterUrls(urls);
        }

        /// <summary>
        /// A null or empty sourceUrl lets every pair through. Otherwise it is matched against each
        /// pair's TargetUrl.
        /// </summary>
        public static IEnumerable<UrlPair> FilterByTargetUrl(this IEnumerable<UrlPair> urls, string sourceUrl)
        {
            var targetUrlFilter = new TargetUrlFilter(sourceUrl);
            return targetUrlFilter.FilterUrls(urls);
        }
    }
}
