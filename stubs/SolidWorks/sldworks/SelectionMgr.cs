// Stand-in for the CAD host's selection manager (not the host's code): what is selected in one
// document, in selection order, each with its swSelectType_e type and its mark. Indexes count
// from 1; the mark -1 stands for every mark. In a drawing each selection keeps the view it was
// made in.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class SelectionMgr
    {
        internal class Selected
        {
            public object Target;
            public int Type;
            public int Mark;
            public View View;
        }

        internal readonly List<Selected> Items = new List<Selected>();

        public bool EnableSelection { get; set; } = true;

        public int GetSelectedObjectCount() { return Items.Count; }

        public int GetSelectedObjectCount2(int mark) { return Marked(mark).Count; }

        /// <summary>The type of the selection, or -1 when there is none at that index.</summary>
        public int GetSelectedObjectType3(int index, int mark)
        {
            var item = At(index, mark);
            return item == null ? -1 : item.Type;
        }

        public object GetSelectedObject6(int index, int mark)
        {
            var item = At(index, mark);
            return item == null ? null : item.Target;
        }

        /// <summary>Takes the selection at that index off; gives the number taken off.</summary>
        public int DeSelect(int index)
        {
            var item = At(index, -1);
            return item != null && Items.Remove(item) ? 1 : 0;
        }

        /// <summary>The drawing view of the selection at that index.</summary>
        public object GetSelectedObjectsDrawingView2(int index, int mark)
        {
            var item = At(index, mark);
            return item == null ? null : item.View;
        }

        /// <summary>Selects an object picked in a drawing view (no type is kept).</summary>
        internal bool Select(object target, View view, bool append)
        {
            if (target == null) return false;
            if (!append) Items.Clear();
            if (!Items.Exists(i => i.Target == target)) Items.Add(new Selected { Target = target, View = view });
            return true;
        }

        public SelectData CreateSelectData() { return new SelectData(); }

        private List<Selected> Marked(int mark) { return Items.Where(i => mark == -1 || i.Mark == mark).ToList(); }

        private Selected At(int index, int mark)
        {
            var list = Marked(mark);
            return index >= 1 && index <= list.Count ? list[index - 1] : null;
        }
    }
}
