/*
 * Opens a URL through Process.Start with the system's default handler. If that fails with anything
 * but a Win32Exception, it retries with IExplore.exe. It reports through the displayError callback
 * only when both attempts fail.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace RensaFen.Core.UrlProcessing
{
    public class UrlBrowser : IUrlBrowser
    {
        public void OpenUrl(string url, DisplayError displayError)
        {
            // With no callback nothing is opened at all, even when no error would occur.
            if (string.IsNullOrEmpty(url) || displayError == null)
                return;

            try
            {
                // Open URL with default browser
                Process.Start(url);
            }
            catch (Win32Exception)
            {
                // User cancelled operation
            }
            catch (Exception)
            {
                // Win32Exception is caught first, so that case never reaches the fallback.
                OpenUrlWithInternetExplorer(url, displayError);
            }
        }

        private void OpenUrlWithInternetExplorer(string url, DisplayError displayError)
        {
            if (string.IsNullOrEmpty(url) || displayError == null)
                return;

            try
            {
                // Open URL with Internet Explorer
                Process.Start(new ProcessStartInfo("IExplore.exe", url));
            }
            catch (Exception)
            {
                displayError("Problem opening URL!");
            }
        }
    }
}
