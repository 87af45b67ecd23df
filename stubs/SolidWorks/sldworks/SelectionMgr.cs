// Stand-in for the CAD host's selection manager (not the host's code): what is selected in one
// document, in the order it was selected, each with its swSelectType_e type (-1 when not given)
// and its mark, and for a drawing the view each selection was made in. Indexes count from 1;
// the mark -1 stands for every mark.
// document, in selection order, each with its swSelectType_e type and its mark. Indexes count
// from 1; the mark -1 stands for every mark. In a drawing each selection keeps the view it was
// made in.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public class SelectionMgr
    {
        /// <summary>The selected objects (components, entities, features, annotations, views, sketch items).</summary>
        public readonly List<object> Selected = new List<object>();
        private readonly Dictionary<object, View> views = new Dictionary<object, View>();
        private readonly Dictionary<object, int> types = new Dictionary<object, int>();
        private readonly Dictionary<object, int> marks = new Dictionary<object, int>();

        internal bool Select(object item, View view, bool append, int type = -1, int mark = 0)
        {
            if (item == null) return false;
            if (!append) Clear();
            if (!Selected.Contains(item)) Selected.Add(item);
            if (view != null) views[item] = view;
            types[item] = type;
            marks[item] = mark;
            return true;
            public object Target;
            public int Type;
            public int Mark;
            public View View;
        }

        internal void Clear()
        {
            Selected.Clear();
            views.Clear();
            types.Clear();
            marks.Clear();
        }

        internal int MarkOf(object item)
        {
            int mark;
            return marks.TryGetValue(item, out mark) ? mark : 0;
        }

        public bool EnableSelection { get; set; } = true;

        public int GetSelectedObjectCount() { return Selected.Count; }

        public int GetSelectedObjectCount2(int mark) { return Marked(mark).Count; }

        /// <summary>The type of the selection at a 1-based index, or -1.</summary>
        public int GetSelectedObjectType3(int index, int mark)
        {
            var item = At(index, mark);
            int type;
            return item != null && types.TryGetValue(item, out type) ? type : -1;
        }

        /// <summary>The selection at a 1-based index.</summary>
        public object GetSelectedObject6(int index, int mark) { return At(index, mark); }

        /// <summary>The drawing view of the selection at a 1-based index.</summary>
        public object GetSelectedObjectsDrawingView2(int index, int mark)
        {
            var item = At(index, mark);
            View view;
            return item != null && views.TryGetValue(item, out view) ? view : null;
        }

        /// <summary>Takes the selection at that index off; gives the number taken off.</summary>
        public int DeSelect(int index)
        {
            var item = At(index, -1);
            return item != null && Selected.Remove(item) ? 1 : 0;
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

        private List<object> Marked(int mark) { return Selected.Where(i => mark == -1 || MarkOf(i) == mark).ToList(); }

        private object At(int index, int mark)
        {
            var list = Marked(mark);
            return index >= 1 && index <= list.Count ? list[index - 1] : null;
        }
    }
}
