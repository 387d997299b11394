/*
 * Carries the closing main form to the settings-saving handlers.
 */
namespace RensaFen.Forms.EventHandlers.FormClosing
{
    public class MainFormClosedEventArgs : FormEventArgs<MainForm>
    {
    }
}
