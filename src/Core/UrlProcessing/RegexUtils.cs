using System;
using System.Text.RegularExpressions;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Checks user text before it is used as a regular expression.
    /// </summary>
    public static class RegexUtils
    {
        /// <summary>
        /// False, with regex null, when text does not parse as a pattern (or is null).
        /// </summary>
        public static bool TryParse(string text, out Regex regex)
        {
            try
            {
                regex = new Regex(text);
                return true;
            }
            catch (ArgumentException)
            {
                regex = null;
                return false;
            }
        }
    }
}
