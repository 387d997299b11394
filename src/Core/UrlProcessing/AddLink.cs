using System;
using System.Collections.Specialized;
using System.Linq;
using RensaFen.Properties;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Tells whether a page seems to let visitors add a link, from the "Add link" settings.
    /// </summary>
    public static class AddLink
    {
        /// <summary>
        /// Sets addLink to "Yes" when the page holds, ignoring case, one of the keywords, one
        /// string of the first set and one of the second. An empty list (blank items do not
        /// count) asks nothing; with all three empty, or no match, addLink is left as it is.
        /// </summary>
        public static void CanAddLink(string html, ref string addLink)
        {
            Settings settings = Settings.Default;
            string[] keywords = Items(settings.AddLinkKeywords);
            string[] firstSet = Items(settings.AddLinkStringSet1);
            string[] secondSet = Items(settings.AddLinkStringSet2);

            if (string.IsNullOrEmpty(html) || keywords.Length + firstSet.Length + secondSet.Length == 0)
                return;

            if (HoldsAny(html, keywords) && HoldsAny(html, firstSet) && HoldsAny(html, secondSet))
                addLink = "Yes";
        }

        private static string[] Items(StringCollection items)
        {
            if (items == null)
                return new string[0];

            return items.Cast<string>().Where(item => !string.IsNullOrWhiteSpace(item)).ToArray();
        }

        private static bool HoldsAny(string html, string[] items)
        {
            return items.Length == 0 || items.Any(item => html.IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
