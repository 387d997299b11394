/*
 * Builds the master list window for a main form. It takes the URL browser from the StructureMap
 * context and wires the new form's ListCreated event to the parent.
 */
using System.Windows.Forms;
using RensaFen.Core.UrlProcessing;
using StructureMap;

namespace RensaFen.Forms.Builders
{
    public class FormBuilder : IFormBuilder
    {
        private readonly IContext _context;

        public FormBuilder(IContext context)
        {
            _context = context;
        }

        public MasterListForm BuildMasterListForm(MainForm parent)
        {
            var masterListForm = new MasterListForm(parent)
                                 {
                                     UrlBrowser = _context.GetInstance<IUrlBrowser>()
                                 };

            // The parent's handler is attached before the form is returned, so it catches every
            // list the form creates.
            masterListForm.ListCreated += parent.OnMasterListFormListCreated;

            return masterListForm;
        }
    }
}
