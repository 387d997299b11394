namespace RensaFen.Core.UrlProcessing.Filters
{
    /// <summary>
    /// Decides which loaded addresses are accepted as linking pages.
    /// </summary>
    public interface ISourceUrlFilter
    {
        /// <summary>Determines whether the url is a valid source link.</summary>
        /// <param name="url"></param>
        /// <returns>True if the <paramref name="url"/> is a valid source link.</returns>
        bool IsSourceUrl(string url);
    }
}
