// Stand-in for the CAD host's selection manager (not the host's code): what is selected in one
// document, in the order it was selected.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public class SelectionMgr
    {
        /// <summary>The selected objects (components, entities, features).</summary>
        public readonly List<object> Selected = new List<object>();
    }
}
