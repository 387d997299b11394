namespace RensaFen.Core.UrlProcessing.Filters
{
    /// <summary>
    /// Decides which loaded addresses are accepted as expected link targets.
    /// </summary>
    public interface ITargetUrlFilter
    {
        /// <summary>Determines whether the url is a valid target link.</summary>
        /// <param name="url"></param>
        /// <returns>True if the <paramref name="url"/> is a valid target link.</returns>
        bool IsTargetUrl(string url);
    }
}
