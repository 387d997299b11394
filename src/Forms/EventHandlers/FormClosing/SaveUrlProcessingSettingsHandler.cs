/*
 * Stores the main form's URL-checking options and processing mode in user settings when the form
 * closes.
 */
using RensaFen.Core.UrlProcessing;
using RensaFen.Properties;

namespace RensaFen.Forms.EventHandlers.FormClosing
{
    public class SaveUrlProcessingSettingsHandler : SaveMainFormSettingsHandler
    {
        internal override void SaveSettingsInternal(MainForm form, Settings settings)
        {
            settings.threads = form.MaxThreads;
            settings.delay = form.ProcessingDelay;
            settings.timeout = form.Timeout;
            settings.pagerank = form.CheckPageRank;
            settings.alexa = form.CheckAlexa;
            settings.dofollow = form.CheckDoFollow;
            settings.obl = form.CheckObl;
            settings.CheckAddLink = form.CheckAddLink;
            settings.mode = GetUrlProcessingMode(form.UrlProcessingType);
        }


        /// <summary>
        /// BackLink and Pattern get their own names. Regex and any other value are stored as
        /// "regex".
        /// </summary>
        private string GetUrlProcessingMode(UrlProcessingType urlProcessingType)
        {
            switch (urlProcessingType)
            {
                case UrlProcessingType.BackLink:
                    return "backlink";

                case UrlProcessingType.Pattern:
                    return "pattern";

                case UrlProcessingType.Regex:
                default:
                    return "regex";
            }
        }
    }
}
