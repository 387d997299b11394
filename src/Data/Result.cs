/*
 * Holds the data gathered for one checked source page. It has no behaviour of its own.
 */
using System.Web;

namespace RensaFen.Data
{
    public class Result
    {
        public string SourceUrl { get; set; }
        public string SearchString { get; set; }
        public ResultStatus Status { get; set; }
        public LinkType LinkType { get; set; }
        public string Source { get; set; }
        public string AnchorText { get; set; }
        /// <summary>
        /// This is a bool. The DoFollow class accepts it through its implicit conversion when a
        /// label is needed.
        /// </summary>
        public bool DoFollow { get; set; }
        public int PageRank { get; set; }
        public int Alexa { get; set; }
        public int OutBoundLinks { get; set; }
        public string AddLinkText { get; set; }
        public string TargetUrl { get; set; }
    }
}
