using System.Data;

namespace RensaFen.DataAccess
{
    /// <summary>
    /// Deep copies, so a copied table can change without touching its source.
    /// </summary>
    public static class ObjectCopier
    {
        /// <summary>
        /// A new table with the same columns and copies of every row.
        /// </summary>
        public static DataTable Clone(DataTable source)
        {
            return source.Copy();
        }
    }
}
