using System;
using System.Xml;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Asks the Alexa data service for a site's traffic rank.
    /// </summary>
    public static class Alexa
    {
        private const string ServiceUrl = "http://data.alexa.com/data?cli=10&url=";

        /// <summary>
        /// The TEXT attribute of the answer's POPULARITY element; 0 when there is no answer or
        /// element, it does not parse, or anything fails.
        /// </summary>
        public static int getAlexa(string url, string proxy)
        {
            try
            {
                var request = WebRequestFactory.BuildRequest(ServiceUrl + Uri.EscapeDataString(url), proxy);
                using (var response = request.GetResponse())
                {
                    var doc = new XmlDocument { XmlResolver = null };
                    doc.Load(response.GetResponseStream());

                    var popularity = doc.SelectSingleNode("//POPULARITY") as XmlElement;
                    int rank;
                    if (popularity != null && int.TryParse(popularity.GetAttribute("TEXT"), out rank))
                        return rank;
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }
    }
}
