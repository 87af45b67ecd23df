// Stand-in for the CAD host's sketch lines (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public class SketchLine : SketchSegment
    {
        internal SketchLine(Sketch owner, SketchData.Item item) : base(owner, item) { }

        public object GetStartPoint2() { return PointAt(0); }

        public object GetEndPoint2() { return PointAt(1); }
    }
}
