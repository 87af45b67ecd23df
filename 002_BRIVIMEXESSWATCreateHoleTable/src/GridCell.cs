using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Puts a cell in place of another in a grid row. Under Mono the row's cell collection inserts
    /// the new cell and keeps the old one, which shifts the rest of the row; the old one is then
    /// taken out.
    /// </summary>
    internal static class GridCell
    {
        internal static void Replace(DataGridViewRow row, int index, DataGridViewCell cell)
        {
            row.Cells[index] = cell;
            if (row.Cells.Count > row.DataGridView.ColumnCount)
            {
                row.Cells.RemoveAt(index + 1);
            }
        }
    }
}
