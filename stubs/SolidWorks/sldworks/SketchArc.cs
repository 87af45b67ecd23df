// Stand-in for the CAD host's sketch arcs and circles (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public class SketchArc : SketchSegment
    {
        internal SketchArc(Sketch owner, SketchData.Item item) : base(owner, item) { }

        public object GetStartPoint2() { return PointAt(0); }

        public object GetEndPoint2() { return PointAt(1); }

        public object GetCenterPoint2() { return PointAt(2); }

        /// <summary>1 counter-clockwise, -1 clockwise.</summary>
        public int GetRotationDir() { return (int)Item.Values[0]; }

        public double GetRadius() { return Sketch.Dist(PointAt(0).Item.Values, PointAt(2).Item.Values); }

        /// <summary>Moves both ends along their rays from the centre to the new radius.</summary>
        public bool SetRadius(double radius)
        {
            var center = PointAt(2).Item.Values;
            foreach (int id in Item.Points.GetRange(0, 2))
            {
                var p = Owner.Model.Find(id).Values;
                double d = Sketch.Dist(p, center);
                if (d == 0 || radius <= 0) return false;
                for (int k = 0; k < 3; k++) p[k] = center[k] + (p[k] - center[k]) * radius / d;
                if (Item.Points[0] == Item.Points[1]) break;
            }
            return true;
        }
    }
}
