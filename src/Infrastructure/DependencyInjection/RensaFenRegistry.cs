using StructureMap;
using StructureMap.Configuration.DSL;
using StructureMap.Graph;
using RensaFen.Core.UrlProcessing;
using RensaFen.DataAccess.ExportResults;
using RensaFen.DataAccess.LoadUrls;
using RensaFen.Forms;

namespace RensaFen.Infrastructure.DependencyInjection
{
    public class RensaFenRegistry : Registry
    {
        public RensaFenRegistry()
        {
            // Picked up by LookForRegistries, which also finds MainFormRegistry in the same
            // assembly.
            Scan(_ =>
            {
                _.AssemblyContainingType<MainForm>();
                _.WithDefaultConventions();
                _.RegisterConcreteTypesAgainstTheFirstInterface();
                _.LookForRegistries();
            });

            // FormBuilder gets the resolving context so it can create forms from the container.
            For<Forms.Builders.IFormBuilder>().Use(_ => new Forms.Builders.FormBuilder(_));

            ForConcreteType<Forms.MasterListForm>().Configure

            .Setter<IUrlBrowser>(@_ => @_.UrlBrowser).IsTheDefault();
        }
    }
}
