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
    }
}
