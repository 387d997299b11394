/*
 * Holds three summary lines that exporters append after the results. Each is pre-formatted text.
 */
namespace RensaFen.DataAccess.ExportResults
{
    public class ResultStatistics
    {
        public string Status { get; set; }
        public string Follow { get; set; }
        public string OblCount { get; set; }
    }
}
