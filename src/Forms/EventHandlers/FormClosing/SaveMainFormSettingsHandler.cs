/*
 * A template for close handlers: each subclass copies its part of the main form into the shared
 * user settings, then this base saves them.
 */
using RensaFen.Properties;

namespace RensaFen.Forms.EventHandlers.FormClosing
{
    public abstract class SaveMainFormSettingsHandler : IFormEventHandler<MainForm,MainFormClosedEventArgs>
    {
        
         
        /// <summary>
        /// Each handler calls Save on its own, so every subclass's values are persisted even if
        /// other handlers run in any order.
        /// </summary>
        public void Handle(MainFormClosedEventArgs args)
        {
            MainForm form = args.Form;
            Settings settings = Settings.Default;
            SaveSettingsInternal(form, settings);
            settings.Save();
        }


        internal abstract void SaveSettingsInternal(MainForm form, Settings settings);

   }
}
