using System.Windows.Forms;
using RensaFen.Properties;

namespace RensaFen.Forms.EventHandlers.FormClosing
{
    /// <summary>
    /// Saves window position, size and maximized state for the next start; a maximized or
    /// minimized window saves the bounds it is restored to.
    /// </summary>
    public class SaveFormStateHandler : SaveMainFormSettingsHandler
    {
        internal override void SaveSettingsInternal(MainForm form, Settings settings)
        {
            settings.maximized = form.WindowState == FormWindowState.Maximized;
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            settings.x = bounds.X;
            settings.y = bounds.Y;
            settings.width = bounds.Width;
            settings.height = bounds.Height;
        }
    }
}
