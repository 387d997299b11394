using System.Windows.Forms;

namespace RensaFen.Forms.EventHandlers
{
    /// <summary>
    /// Arguments are tied to the form type, so a handler only receives events from its own form.
    /// </summary>
    public interface IFormEventHandler<TForm, TEventArgs> where TForm : Form where TEventArgs : FormEventArgs<TForm>
    {
        /// <summary>Handles the form event.</summary>
        /// <param name="args">Event information.</param>
        void Handle(TEventArgs args);
    }
}
