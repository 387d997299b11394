/*
 * Carries the loading main form to the startup handlers.
 */
namespace RensaFen.Forms.EventHandlers.FormLoad
{
    public class MainFormLoadedEventArgs : FormEventArgs<MainForm>
    {
    }
}
