// Stand-in for the CAD host's selection manager (not the host's code): what is selected in one
// document, in the order it was selected, and for a drawing the view each selection was made in.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public class SelectionMgr
    {
        /// <summary>The selected objects (components, entities, features, annotations, views).</summary>
        public readonly List<object> Selected = new List<object>();
        private readonly Dictionary<object, View> views = new Dictionary<object, View>();

        internal bool Select(object item, View view, bool append)
        {
            if (item == null) return false;
            if (!append) Clear();
            if (!Selected.Contains(item)) Selected.Add(item);
            if (view != null) views[item] = view;
            return true;
        }

        internal void Clear()
        {
            Selected.Clear();
            views.Clear();
        }

        public int GetSelectedObjectCount2(int mark) { return Selected.Count; }

        /// <summary>The selection at a 1-based index.</summary>
        public object GetSelectedObject6(int index, int mark)
        {
            return index >= 1 && index <= Selected.Count ? Selected[index - 1] : null;
        }

        /// <summary>The drawing view of the selection at a 1-based index.</summary>
        public object GetSelectedObjectsDrawingView2(int index, int mark)
        {
            View view;
            return index >= 1 && index <= Selected.Count && views.TryGetValue(Selected[index - 1], out view) ? view : null;
        }
    }
}
