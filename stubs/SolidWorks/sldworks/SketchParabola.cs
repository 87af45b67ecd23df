// Stand-in for the CAD host's sketch parabolas (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public class SketchParabola : SketchSegment
    {
        internal SketchParabola(Sketch owner, SketchData.Item item) : base(owner, item) { }

        public object GetStartPoint2() { return PointAt(0); }

        public object GetEndPoint2() { return PointAt(1); }
    }
}
