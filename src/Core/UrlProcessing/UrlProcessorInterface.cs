/*
 * Declares the contracts for removing nested source URLs, opening a URL in a browser, and running
 * URL checks with progress, row and finish callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RensaFen.Data;

namespace RensaFen.Core.UrlProcessing
{
    public interface ISourceUrlRemover
    {
        /// <summary>
        /// SourceUrlRemover edits the passed collection in place and returns nothing.
        /// </summary>
        void RemoveSourceUrls(ICollection<UrlPair> urls);
    }

    public interface IUrlBrowser
    {
        void OpenUrl(string url, DisplayError displayError);
    }

    public interface IUrlProcessor
    {
        event EventHandler Finish;

        Action<DataRow> AddRowDelegate { get; set; }
        Func<DataRow> BuildRow { get; set; }
        Action<int> PerformStepDelegate { get; set; }
        /// <summary>
        /// In UrlProcessor, setting it true also ends the wait for Finish early.
        /// </summary>
        bool CancellationPending { get; set; }
        UrlProcessingType ProcessingType { get; set; }
        IEnumerable<UrlPair> RemoveDuplicates(IEnumerable<UrlPair> urls);
        void ProcessUrls(IEnumerable<UrlPair> urls);
        void ProcessRows(IEnumerable<DataRow> rows);
    }
}
