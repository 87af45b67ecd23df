// Small working replacement for the TreeGridView control (not its code): the children of a
// node, or the top-level nodes of the grid. Adding a node puts its row in the grid after the
// branch of its parent.
namespace AdvancedDataGridView
{
    using System.Collections;
    using System.Collections.Generic;

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly List<TreeGridNode> list = new List<TreeGridNode>();
        private readonly TreeGridNode owner;
        private readonly TreeGridView grid;

        internal TreeGridNodeCollection(TreeGridNode owner, TreeGridView grid)
        {
            this.owner = owner;
            this.grid = grid;
        }

        public int Count { get { return list.Count; } }

        public TreeGridNode this[int index] { get { return list[index]; } }

        public TreeGridNode Add(TreeGridNode node)
        {
            var view = grid ?? owner.Grid;
            int at = owner == null ? view.Rows.Count : owner.LastDescendant.Index + 1;
            node.Parent = owner;
            node.Grid = view;
            list.Add(node);
            node.CreateCells(view);
            view.Rows.Insert(at, node);
            return node;
        }

        public IEnumerator<TreeGridNode> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
