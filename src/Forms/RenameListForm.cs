using System;
using RensaFen.Properties;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Renames the current master list: its entry in Settings.Default.lists, its file beside the
    /// executable and Settings.Default.currentlist. Returns DialogResult.OK only after a rename.
    /// </summary>
    public partial class RenameListForm : Form
    {
        public RenameListForm()
        {
            InitializeComponent();
        }

        #region Private methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _textBoxListName.Text = Settings.Default.currentlist ?? string.Empty;
        }

        /// <summary>
        /// An empty name is refused; otherwise the list's file follows the new name when it
        /// exists, then its entry in the settings.
        /// </summary>
        private void OnButtonOkClick(object sender, EventArgs e)
        {
            var newName = _textBoxListName.Text.Trim();
            if (newName == "")
            {
                MessageBox.Show("Please provide a list name");
                return;
            }

            var oldName = Settings.Default.currentlist ?? string.Empty;
            var oldPath = GetListPath(oldName);
            var newPath = GetListPath(newName);
            if (oldName != "" && oldPath != newPath && File.Exists(oldPath))
            {
                File.Move(oldPath, newPath);
            }

            var lists = Settings.Default.lists ?? new StringCollection();
            var index = lists.IndexOf(oldName);
            if (index >= 0)
            {
                lists[index] = newName;
            }
            else
            {
                lists.Add(newName);
            }
            Settings.Default.lists = lists;
            Settings.Default.currentlist = newName;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The same rule as MasterListForm: spaces become hyphens, ".txt" is added, and the file
        /// lies in the executable's folder.
        /// </summary>
        private static string GetListPath(string listName)
        {
            var exePath = Path.GetDirectoryName(Application.ExecutablePath);
            return Path.Combine(exePath, listName.Replace(" ", "-") + ".txt");
        }

        #endregion
    }
}
