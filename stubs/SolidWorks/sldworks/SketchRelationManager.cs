// Stand-in for the CAD host's relation manager of a sketch (not the host's code); the relations
// themselves are kept in the sketch's SketchData.
namespace SolidWorks.Interop.sldworks
{
    public class SketchRelationManager
    {
        internal readonly Sketch Sketch;

        internal SketchRelationManager(Sketch sketch) { Sketch = sketch; }
    }
}
