namespace RensaFen.Forms.Builders
{
    /// <summary>
    /// Each call builds a new master list form tied to the given main form.
    /// </summary>
    public interface IFormBuilder
    {
        /// <summary>Builds master list form with the given parent.</summary>
        /// <param name="parent">Main form instance.</param>
        /// <returns>A new copy of master list form instance.</returns>
        MasterListForm BuildMasterListForm(MainForm parent);
    }
}
