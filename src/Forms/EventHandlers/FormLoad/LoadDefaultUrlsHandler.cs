/*
 * On load, the handler refills the form's URL list from saved settings. Each saved source URL is
 * paired with the one saved target URL, and empty or malformed entries are skipped.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using RensaFen.Data;

using RensaFen.Properties;

namespace RensaFen.Forms.EventHandlers.FormLoad
{
    public class LoadDefaultUrlsHandler : IFormEventHandler<MainForm, MainFormLoadedEventArgs>
    {
        /// <summary>
        /// Each get returns a new enumerator, so the null check in Handle uses nothing up from the
        /// one passed to LoadUrls.
        /// </summary>
        public StringEnumerator UrlEnumerator
        { get { return (Settings.Default.urls == null) ? null : Settings.Default.urls.GetEnumerator(); } }
        public string TargetUrl
        { get { return Settings.Default.urltocheck; } }


        public void Handle(MainFormLoadedEventArgs args)
        {
            MainForm form = args.Form;

            // The list is cleared before the null check, so having no saved URLs leaves it empty.
            form.BindingListUrls.Clear();
            if (UrlEnumerator == null) return;

            foreach (UrlPair urlPair in LoadUrls(UrlEnumerator))
            {
                form.BindingListUrls.Add(urlPair);     
            } 
        }

        private IEnumerable<UrlPair> LoadUrls(StringEnumerator urlEnumerator)
        {
            while (urlEnumerator.MoveNext())
            {
                // Relative URLs are accepted too, since the check uses UriKind.RelativeOrAbsolute.
                if (!string.IsNullOrEmpty(urlEnumerator.Current) && Uri.IsWellFormedUriString(urlEnumerator.Current, UriKind.RelativeOrAbsolute))
                {
                    yield return new UrlPair(urlEnumerator.Current, TargetUrl);
                }
            }
        }
    }
}
