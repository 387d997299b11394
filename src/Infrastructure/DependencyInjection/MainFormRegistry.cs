using System.Collections.Generic;
using StructureMap;
using StructureMap.Configuration.DSL;
using RensaFen.Forms;
using RensaFen.Core.UrlProcessing;
using RensaFen.DataAccess.ExportResults;
using RensaFen.DataAccess.LoadUrls;
using RensaFen.Forms.EventHandlers.FormClosing;
using RensaFen.Forms.EventHandlers;
using RensaFen.Forms.EventHandlers.FormLoad;
using RensaFen.Forms.Builders;

namespace RensaFen.Infrastructure.DependencyInjection
{
    /// <summary>
    /// Setter injection for MainForm; each listed property is filled with the container default for
    /// its type when MainForm is resolved.
    /// </summary>
    public class MainFormRegistry : Registry
    {
        public MainFormRegistry()
        {
            // The two IEnumerable setters receive every registered handler for the loaded and
            // closed events, so adding a handler class needs no change here.
            ForConcreteType<MainForm>().Configure

            .Setter<IUrlBrowser>(@_ => @_.UrlBrowser).IsTheDefault()
            .Setter<IResultsExporter>(@_ => @_.ResultsExporter).IsTheDefault()
            .Setter<IUrlProcessor>(@_ => @_.UrlProcessor).IsTheDefault()
            .Setter<IUrlValidator>(@_ => @_.UrlValidator).IsTheDefault()
            .Setter<IUrlFileReaderFactory>(@_ => @_.FileReaderFactory).IsTheDefault()
            .Setter<IEnumerable<IFormEventHandler<MainForm, MainFormLoadedEventArgs>>>(@_ => @_.FormLoadedHandlers).IsTheDefault()
            .Setter<ISourceUrlRemover>(@_ => @_.SourceUrlRemover).IsTheDefault()
            .Setter<IFormBuilder>(@_ => @_.FormBuilder).IsTheDefault()
            .Setter<IUrlLoader>(@_ => @_.UrlLoader).IsTheDefault()
            .Setter<IEnumerable<IFormEventHandler<MainForm, MainFormClosedEventArgs>>>(@_ => @_.FormClosedHandlers).IsTheDefault();

        }
    }
}
