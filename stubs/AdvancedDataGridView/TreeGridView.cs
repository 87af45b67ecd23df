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
    }
}
