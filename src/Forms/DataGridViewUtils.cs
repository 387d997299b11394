using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RensaFen.Forms
{
    /// <summary>
    /// Selection helpers for grids that select cells rather than whole rows.
    /// </summary>
    public static class DataGridViewUtils
    {
        /// <summary>
        /// The rows that hold at least one selected cell, each once, in grid order.
        /// </summary>
        public static List<DataGridViewRow> GetSelectedRows(DataGridView grid)
        {
            return grid.SelectedCells.Cast<DataGridViewCell>()
                .Select(cell => grid.Rows[cell.RowIndex])
                .Where(row => !row.IsNewRow)
                .Distinct()
                .OrderBy(row => row.Index)
                .ToList();
        }

        /// <summary>
        /// The DataRows bound to the given grid rows; rows bound to no DataRow are left out.
        /// </summary>
        public static List<DataRow> GetDataRows(IEnumerable<DataGridViewRow> rows)
        {
            return rows.Select(row => row.DataBoundItem as DataRowView)
                .Where(view => view != null)
                .Select(view => view.Row)
                .ToList();
        }
    }
}
