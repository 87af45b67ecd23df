// Stand-in for the CAD host's edges (not the host's code). The stand-in keeps no solid: an
// edge is a hole's circle (centre and radius from the hole feature) or a straight line (the
// edge a datum tag marks), in model coordinates.
namespace SolidWorks.Interop.sldworks
{
    public partial class Edge
    {
        /// <summary>The hole feature whose edge this is; null for a line.</summary>
        internal readonly Feature Feature;
        private readonly Curve curve;

        private Edge(Feature feature, Curve curve)
        {
            Feature = feature;
            this.curve = curve;
        }

        /// <summary>The circle of one hole of a hole feature, about the model's Z axis.</summary>
        internal static Edge Circle(Feature feature, double x, double y, double z, double radius)
        {
            return new Edge(feature, new Curve(new[] { x, y, z, 0, 0, 1, radius }, null));
        }

        /// <summary>A straight edge: root point and direction.</summary>
        internal static Edge Line(double[] line)
        {
            return new Edge(null, new Curve(null, line));
        }

        public dynamic GetCurve() { return curve; }

        /// <summary>The faces that meet at the edge: for a hole, the hole's own face.</summary>
        public object GetTwoAdjacentFaces2()
        {
            return Feature == null ? new object[0] : new object[] { new Face2(Feature) };
        }
    }
}
