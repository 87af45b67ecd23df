// Small working replacement for the TreeGridView control (not its code): a node is a row of
// the grid with child nodes.
namespace AdvancedDataGridView
{
    using System.Windows.Forms;

    public class TreeGridNode : DataGridViewRow
    {
        public TreeGridNode() { Nodes = new TreeGridNodeCollection(this, null); }

        public TreeGridNodeCollection Nodes { get; private set; }

        public TreeGridNode Parent { get; internal set; }

        internal TreeGridView Grid { get; set; }

        /// <summary>0 for a top-level node.</summary>
        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }

        public bool IsExpanded { get; private set; }

        /// <summary>Every node is shown; this records that the node was opened.</summary>
        public bool Expand()
        {
            IsExpanded = true;
            return true;
        }

        /// <summary>The last row of this node's branch.</summary>
        internal TreeGridNode LastDescendant { get { return Nodes.Count == 0 ? this : Nodes[Nodes.Count - 1].LastDescendant; } }
    }
}
