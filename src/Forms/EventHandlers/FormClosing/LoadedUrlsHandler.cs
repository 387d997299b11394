/*
 * On close, the handler stores the loaded source URLs and the target URL in user settings, but
 * only when a target URL is entered.
 */
using System.Collections.Generic;
using System.Linq;

using RensaFen.Properties;
using System.Collections.Specialized;

namespace RensaFen.Forms.EventHandlers.FormClosing
{
    public class LoadedUrlsHandler : SaveMainFormSettingsHandler
    {
        /// <summary>
        /// Both settings are cleared first, so a close with a blank target URL erases the list
        /// saved by an earlier session.
        /// </summary>
        internal override void SaveSettingsInternal(MainForm form, Settings settings)
        {
            settings.urls = new StringCollection();
            settings.urltocheck = string.Empty;

            if (ShouldRememberLoadedUrls(form))
            {
                // Only source URLs are saved. On the next start each is paired again with the one
                // saved target URL.
                string[] sourceUrls = form.BindingListUrls.Select(urlPair => urlPair.SourceUrl).ToArray();
                settings.urls.AddRange(sourceUrls);
                settings.urltocheck = form.TargetUrlTextBox.Text;
            }
        }


        private bool ShouldRememberLoadedUrls(MainForm form)
        {
            return !string.IsNullOrWhiteSpace(form.TargetUrlTextBox.Text);
        }

    }
}
