using System.Windows.Forms;

namespace RensaFen.DataAccess.IO
{
    /// <summary>
    /// Restricted to dialog types derived from FileDialog, so the same selector shape serves both
    /// open and save dialogs.
    /// </summary>
    public interface IFileSelector<TFileDialog> where TFileDialog : FileDialog
    {
        /// <summary>Filter used by the file dialog.</summary>
        /// <example>"Txt file|*.txt|Word file|*.doc|JPEG file|*.jpg|All files (*.*)|*.*"</example>
        string Filter { get; set; }

        /// <summary>Opens a file dialog.</summary>
        /// <param name="fileName"></param>
        /// <returns>True if the file was selected; false otherwise.</returns>
        bool SelectFile(out string fileName);
    }

    /// <summary>Selects a file to read, with an open-file dialog.</summary>
    public interface IInputFileSelector : IFileSelector<OpenFileDialog>
    {
    }

    /// <summary>Selects a file to write, with a save-file dialog.</summary>
    public interface IOutputFileSelector : IFileSelector<SaveFileDialog>
    {
    }
}
