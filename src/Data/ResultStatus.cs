/*
 * Three shared instances give the outcome of checking a page. Each carries a display label, and
 * strings convert back to an instance implicitly.
 */
using System;

namespace RensaFen.Data
{
    public class ResultStatus
    {
        public static readonly ResultStatus Ok = new ResultStatus("Ok");
        public static readonly ResultStatus LinkNotFound = new ResultStatus("Link not found");
        public static readonly ResultStatus SiteIsDown = new ResultStatus("Down");

        private readonly string _description;

        private ResultStatus(string description)
        {
            _description = description;
        }

        /// <summary>
        /// Any text other than "Ok" or "Link not found" (ignoring case) maps to SiteIsDown,
        /// including "Down", "" and misspellings. The text must not be null.
        /// </summary>
        public static implicit operator ResultStatus(string description)
        {
            if (description.Equals("Ok", StringComparison.OrdinalIgnoreCase)) return Ok;
            if (description.Equals("Link not found", StringComparison.OrdinalIgnoreCase)) return LinkNotFound;
            return SiteIsDown;
        }

        public override string ToString()
        {
            return _description;
        }
    }
}
