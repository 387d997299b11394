/*
 * Reduces a list of URL pairs in place. FilterSourceUrls drops every source that is a strict
 * prefix of another source in the list. RemoveSourceUrls then refills the collection with the
 * remaining pairs the validator accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RensaFen.Data;

namespace RensaFen.Core.UrlProcessing
{
    public class SourceUrlRemover : ISourceUrlRemover
    {
        private readonly IUrlValidator _urlValidator;

        public SourceUrlRemover(IUrlValidator urlValidator)
        {
            _urlValidator = urlValidator;
        }

        public void RemoveSourceUrls(ICollection<UrlPair> source)
        {
            IList<UrlPair> valuesInOrder = FilterSourceUrls(source);

            // Clearing comes after filtering, which worked on a ToList copy, so the pairs to
            // re-add are already held in valuesInOrder.
            source.Clear();

            foreach (UrlPair item in valuesInOrder.Where(url => _urlValidator.IsValidUrl(url.SourceUrl)))
            {
                source.Add(item);
            }
        }

        private IList<UrlPair> FilterSourceUrls(ICollection<UrlPair> source)
        {
            var urlPairList = source.ToList();
            IList<UrlPair> filtered = new List<UrlPair>();

            foreach (UrlPair url in urlPairList)
            {
                var isAdded = false;

                foreach (UrlPair subUrl in urlPairList)
                {
                    // Example: with sources a.com/x and a.com/x/y, the pass for a.com/x adds
                    // a.com/x/y and skips a.com/x. The pass for a.com/x/y finds it already
                    // present, so only a.com/x/y remains.
                    if (subUrl.SourceUrl.StartsWith(url.SourceUrl) &&
                        subUrl.SourceUrl.Length > url.SourceUrl.Length)
                    {
                        if (!Contains(filtered, subUrl))
                        {
                            filtered.Add(subUrl);
                        }
                        isAdded = true;
                    }
                }

                if (!isAdded && !Contains(filtered, url))
                    filtered.Add(url);
            }

            return filtered;
        }

        /// <summary>
        /// Only SourceUrl is compared, so of two pairs sharing a source with different targets just
        /// the first is kept.
        /// </summary>
        private bool Contains(IEnumerable<UrlPair> collection, UrlPair url)
        {
            return collection.Any(x => x.SourceUrl == url.SourceUrl);
        }
    }
}
