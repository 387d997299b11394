using System.Windows.Forms;
using RensaFen.Properties;

namespace RensaFen.Forms.EventHandlers.FormClosing
{
    /// <summary>
    /// Saves window position, size and maximized state for the next start.
    /// </summary>
    public class SaveFormStateHandler : SaveMainFormSettingsHandler
    {
        internal override void SaveSettingsInternal(MainForm form, Settings settings)
        {
            settings.maximized = form.WindowState == FormWindowState.Maximized;
            settings.x = form.Location.X;
            settings.y = form.Location.Y;
            settings.width = form.Width;
            settings.height = form.Height;
        }
    }
}
