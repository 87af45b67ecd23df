// Stand-in for the CAD host's sketch splines (not the host's code): the points it runs through.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public class SketchSpline : SketchSegment
    {
        internal SketchSpline(Sketch owner, SketchData.Item item) : base(owner, item) { }

        public int GetPointCount() { return Item.Points.Count; }

        public object GetPoints2() { return Item.Points.Select(id => (object)Owner.PointOf(id)).ToArray(); }
    }
}
