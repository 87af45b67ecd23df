// Small working replacement for the TreeGridView control (not its code): a grid whose rows
// are nodes of a tree. Every node is a row, shown under its parent and indented by its level.
namespace AdvancedDataGridView
{
    using System.Windows.Forms;

    public class TreeGridView : DataGridView
    {
        public TreeGridView()
        {
            Nodes = new TreeGridNodeCollection(null, this);
            AllowUserToAddRows = false;
        }

        /// <summary>The top-level nodes.</summary>
        public TreeGridNodeCollection Nodes { get; private set; }

        public ImageList ImageList { get; set; }

        public TreeGridNode GetNodeForRow(int rowIndex) { return Rows[rowIndex] as TreeGridNode; }

        /// <summary>A check box cell keeps its column's TrueValue or FalseValue: Mono's grid writes
        /// true or false into the cell when it edits it.</summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            var cell = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : this[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
            if (cell != null && cell.Value is bool && cell.TrueValue != null)
            {
                cell.Value = (bool)cell.Value ? cell.TrueValue : cell.FalseValue;
                return;
            }
            base.OnCellValueChanged(e);
        }

        /// <summary>Mono's check box cell draws and toggles only a true/false value (or its editing
        /// value once marked changed), never its TrueValue/FalseValue: before a check box is drawn
        /// or clicked, its editing value is set from them.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) { ReadCheck(e.ColumnIndex, e.RowIndex); base.OnCellPainting(e); }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e) { ReadCheck(e.ColumnIndex, e.RowIndex); base.OnCellContentClick(e); }

        private void ReadCheck(int column, int row)
        {
            var cell = row < 0 || column < 0 ? null : this[column, row] as DataGridViewCheckBoxCell;
            if (cell == null || cell.TrueValue == null || cell.EditingCellValueChanged) return;
            cell.EditingCellFormattedValue = Equals(cell.Value, cell.TrueValue);
            cell.EditingCellValueChanged = true;
        }
    }
}
