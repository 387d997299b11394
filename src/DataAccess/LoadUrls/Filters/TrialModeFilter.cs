/*
 * Caps the URL pairs loaded in trial mode at 20 in total, counting those loaded before.
 */
using System.Collections.Generic;
using RensaFen.Data;

namespace RensaFen.DataAccess.LoadUrls.Filters
{
    public class TrialModeFilter
    {
        private static readonly int MaxUrlsInTrialMode = 20;
        private int _loadedUrlCount;

        private readonly bool _trialMode;

        public TrialModeFilter(bool trialMode, int loadedUrlCount)
        {
            _trialMode = trialMode;
            _loadedUrlCount = loadedUrlCount;
        }

        public IEnumerable<UrlPair> FilterUrls(IEnumerable<UrlPair> urls)
        {
            foreach (UrlPair urlPair in urls)
            {
                // Example: with 15 already loaded, five more pass and the sixth ends the sequence.
                // Outside trial mode all pass.
                if (_trialMode && _loadedUrlCount >= MaxUrlsInTrialMode)
                    break;
                // The count lives on the instance, so enumerating the same result again continues
                // from where the last pass stopped.
                _loadedUrlCount++;
                yield return urlPair;
            }
        }
    }
}
