using System;
using System.Net;
using RensaFen.Properties;

namespace RensaFen
{
    /// <summary>
    /// Builds the GET requests of the checks, with the user agent, Accept header and timeout
    /// from the settings.
    /// </summary>
    public static class WebRequestFactory
    {
        /// <summary>
        /// Uses the default proxy, which under Mono follows the http_proxy variable.
        /// </summary>
        public static WebRequest BuildRequest(string url)
        {
            return BuildRequest(url, null);
        }

        /// <summary>
        /// proxyUrl may be "http://host:port" or "host:port"; empty or null keeps the default
        /// proxy. A URL that is not http or https throws.
        /// </summary>
        public static WebRequest BuildRequest(string url, string proxyUrl)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";

            Settings settings = Settings.Default;
            if (!string.IsNullOrEmpty(settings.UserAgent))
                request.UserAgent = settings.UserAgent;
            if (!string.IsNullOrEmpty(settings.Accept))
                request.Accept = settings.Accept;

            // The setting is in seconds; zero or less keeps the framework's default.
            if (settings.timeout > 0)
            {
                request.Timeout = settings.timeout * 1000;
                request.ReadWriteTimeout = settings.timeout * 1000;
            }

            if (!string.IsNullOrWhiteSpace(proxyUrl))
            {
                proxyUrl = proxyUrl.Trim();
                if (proxyUrl.IndexOf("://", StringComparison.Ordinal) < 0)
                    proxyUrl = Uri.UriSchemeHttp + "://" + proxyUrl;
                request.Proxy = new WebProxy(new Uri(proxyUrl));
            }

            return request;
        }
    }
}
