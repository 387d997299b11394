using System;

namespace RensaFen.Core.UrlProcessing
{
    /// <summary>
    /// Plain text helpers.
    /// </summary>
    public static class TextTool
    {
        /// <summary>
        /// Counts non-overlapping ordinal occurrences of pattern; an empty text or pattern gives 0.
        /// </summary>
        public static int CountStringOccurrences(string text, string pattern)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(pattern))
                return 0;

            int count = 0;
            int index = text.IndexOf(pattern, StringComparison.Ordinal);
            while (index >= 0)
            {
                count++;
                index = text.IndexOf(pattern, index + pattern.Length, StringComparison.Ordinal);
            }
            return count;
        }
    }
}
