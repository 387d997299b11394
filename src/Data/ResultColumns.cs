/*
 * Names the columns of the results table and adds DataRow extension methods that read and write
 * some of them by those names. The names must match the columns the table was built with, or row
 * indexing throws.
 */
using System;
using System.Data;

namespace RensaFen.Data
{
    public static class ResultColumns
    {
        /// <summary>
        /// These values are the same strings that InitializeResultsDataSourceHandler uses as column
        /// names.
        /// </summary>
        public const string Url = "URL";
        public const string Status = "Status";
        public const string Type = "Type";
        public const string Source = "Source";
        public const string AnchorText = "Anchor text";
        public const string DoFollow = "DoFollow";
        public const string PageRank = "PageRank";
        public const string Alexa = "Alexa";
        public const string OutBoundLinks = "OBLs";
        public const string AddLink = "Add link";
        public const string SearchText = "Search text";
        public const string TargetUrl = "Target URL";

        public static void SetUrl(this DataRow row, string url)
        {
            row[Url] = url;
        }

        /// <summary>
        /// Convert.ToString turns a DBNull cell into an empty string, so an unset URL reads as ""
        /// and not as null.
        /// </summary>
        public static string GetUrl(this DataRow row)
        {
            return Convert.ToString(row[Url]);
        }

        public static void SetTargetUrl(this DataRow row, string targetUrl)
        {
            row[TargetUrl] = targetUrl;
        }

        public static string GetTargetUrl(this DataRow row)
        {
            return Convert.ToString(row[TargetUrl]);
        }

        /// <summary>
        /// Status and DoFollow are stored as their display text, so the cell holds strings such as
        /// "Link not found" or "Yes", not the objects.
        /// </summary>
        public static void SetStatus(this DataRow row, ResultStatus status)
        {
            row[Status] = status.ToString();
        }

        public static void SetDoFollow(this DataRow row, DoFollow doFollow)
        {
            row[DoFollow] = doFollow.ToString();
        }

        public static void SetAnchorText(this DataRow row, string anchorText)
        {
            row[AnchorText] = anchorText;
        }

        public static void SetAddLinkText(this DataRow row, string addLinkText)
        {
            row[AddLink] = addLinkText;
        }
    }
}
