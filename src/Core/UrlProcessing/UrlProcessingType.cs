/*
 * Lists the three kinds of URL processing available to the core.
 */
namespace RensaFen.Core.UrlProcessing
{
    public enum UrlProcessingType
    {
        BackLink,
        Pattern,
        Regex
    }
}
