// Stand-in for the CAD host (not the host's code): the sketch manager of a document. What it
// inserts is recorded in the document's Records.
namespace SolidWorks.Interop.sldworks
{
    public partial class SketchManager
    {
        internal readonly ModelDoc2 Doc;

        internal SketchManager(ModelDoc2 doc) { Doc = doc; }
    }

    public partial class ModelDoc2
    {
        private SketchManager sketchManager;

        public SketchManager SketchManager { get { return sketchManager ?? (sketchManager = new SketchManager(this)); } }
    }
}
