// Stand-in for the CAD host's documents (not the host's code): rebuilding a document.
namespace SolidWorks.Interop.sldworks
{
    public partial class ModelDoc2
    {
        /// <summary>The stand-in keeps no geometry to regenerate: a rebuild always succeeds.</summary>
        public void Rebuild(int options) { EditRebuild3(); }
    }
}
