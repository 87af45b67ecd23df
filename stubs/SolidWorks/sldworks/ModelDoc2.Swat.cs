// Stand-in for the CAD host's documents (not the host's code): the task pane's visibility and
// the document events that the SWAT add-in's handlers listen to. A rebuild raises RegenNotify;
// BeginFeatureEdit is what the user does in the host to edit a feature.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public partial class ModelDoc2
    {
        private readonly HashSet<int> visibleToolbars = new HashSet<int>();

        public bool GetToolbarVisibility(int toolbar) { return visibleToolbars.Contains(toolbar); }

        public void SetToolbarVisibility(int toolbar, bool visible)
        {
            if (visible) visibleToolbars.Add(toolbar); else visibleToolbars.Remove(toolbar);
        }

        /// <summary>The user starts editing a feature: part and assembly documents raise
        /// FeatureEditPreNotify; the rebuilds that follow raise RegenNotify.</summary>
        public void BeginFeatureEdit(Feature feature) { RaiseFeatureEditPre(feature); }

        internal virtual void RaiseFeatureEditPre(object feature) { }

        internal virtual void RaiseRegen() { }
    }
}
