// Small working replacement for the TreeGridView control (not its code): the column that
// shows the tree, each node's text indented by its level.
namespace AdvancedDataGridView
{
    using System.Drawing;
    using System.Windows.Forms;

    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn() { CellTemplate = new TreeGridCell(); }

        public Image DefaultNodeImage { get; set; }
    }

    public class TreeGridCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var node = OwningRow as TreeGridNode;
            if (node != null) cellStyle.Padding = new Padding(node.Level * 16 + 2, 0, 0, 0);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
