using System;
using System.IO;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Asks the PageRank toolbar service for a domain's rank.
    /// </summary>
    public static class GooglePR
    {
        private const string ServiceUrl = "http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:";

        /// <summary>
        /// N from the answer line "Rank_1:1:N"; 0 when there is no answer, it does not parse, or
        /// anything fails.
        /// </summary>
        public static int MyPR(string domain, string proxy)
        {
            try
            {
                var request = WebRequestFactory.BuildRequest(ServiceUrl + Uri.EscapeDataString(domain), proxy);
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (!line.StartsWith("Rank_", StringComparison.Ordinal))
                            continue;

                        int rank;
                        return int.TryParse(line.Substring(line.LastIndexOf(':') + 1), out rank) ? rank : 0;
                    }
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }
    }
}
