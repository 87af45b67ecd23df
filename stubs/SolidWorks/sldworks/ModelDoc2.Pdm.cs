// Stand-in for the CAD host (not the host's code): selection modes of a document window.
namespace SolidWorks.Interop.sldworks
{
    public partial class ModelDoc2
    {
        /// <summary>Nothing to do: the stand-in has no window whose pointer tool could change.</summary>
        public void SetPickMode() { }
    }
}
