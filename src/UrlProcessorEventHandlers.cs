using System.Windows.Forms;

namespace RensaFen
{
    /// <summary>
    /// This parameterless Action is in the RensaFen namespace and can hide System.Action in code
    /// inside that namespace.
    /// </summary>
    public delegate void Action();

    public delegate DialogResult DisplayError(string message);
}
