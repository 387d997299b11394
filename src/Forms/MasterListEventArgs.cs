using System;

namespace RensaFen.Forms
{
    /// <summary>
    /// Names the master list an event is about.
    /// </summary>
    public class MasterListEventArgs : EventArgs
    {
        public MasterListEventArgs(string listName)
        {
            ListName = listName;
        }

        public string ListName { get; private set; }
    }
}
