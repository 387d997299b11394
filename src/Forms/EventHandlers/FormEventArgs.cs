/*
 * Generic event data that carries the form an event concerns.
 */
using System.Windows.Forms;

namespace RensaFen.Forms.EventHandlers
{
    public class FormEventArgs<TForm> where TForm:Form
    {
        public TForm Form { get; set; }
    }
}
