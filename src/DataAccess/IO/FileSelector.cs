/*
 * Shows a Windows Forms open or save dialog with the set Filter and reports whether the user
 * confirmed it. The two subclasses only fix which dialog type is created.
 */
using System.Windows.Forms;

namespace RensaFen.DataAccess.IO
{
    public abstract class FileSelector<TFileDialog> : IFileSelector<TFileDialog> where TFileDialog : FileDialog, new()
    {
        public string Filter { get; set; }

        public bool SelectFile(out string fileName)
        {
            using (TFileDialog dialog = new TFileDialog())
            {
                dialog.Filter = Filter;           
                // ShowDialog blocks until the dialog closes.
                DialogResult result = dialog.ShowDialog();
                // fileName is assigned even when the result is not OK, so callers go by the return
                // value.
                fileName = dialog.FileName;
                return result == DialogResult.OK;
            }
        }
    }

    public class InputFileSelector : FileSelector<OpenFileDialog>, IInputFileSelector
    {
    }

    public class OutputFileSelector : FileSelector<SaveFileDialog>, IOutputFileSelector
    {
    }
}
