// Stand-in for the CAD host's edges (not the host's code): start, end and parameters of an
// edge's curve. A line runs from its first point to its second; a circle is closed, starting
// and ending at the point at angle 0.
namespace SolidWorks.Interop.sldworks
{
    public partial class Edge
    {
        private double[] Ends()
        {
            if (curve.IsLine())
            {
                var l = (double[])curve.LineParams;
                return new[] { l[0], l[1], l[2], l[3], l[4], l[5], 0, Curve.Dist(l) };
            }
            double[] c = curve.CircleParams;
            return new[] { c[0] + c[6], c[1], c[2], c[0] + c[6], c[1], c[2], 0, 2 * System.Math.PI };
        }

        public CurveParamData GetCurveParams3()
        {
            var e = Ends();
            return new CurveParamData { StartPoint = new[] { e[0], e[1], e[2] }, EndPoint = new[] { e[3], e[4], e[5] } };
        }

        /// <summary>Start point (3), end point (3), start and end parameters.</summary>
        public dynamic GetCurveParams2() { return Ends(); }
    }

    public partial class Curve
    {
        internal static double Dist(double[] l)
        {
            double dx = l[3] - l[0], dy = l[4] - l[1], dz = l[5] - l[2];
            return System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>The length between two parameters: on a line the parameter is the distance, on a circle the angle.</summary>
        public double GetLength3(double start, double end)
        {
            return System.Math.Abs(end - start) * (IsCircle() ? ((double[])CircleParams)[6] : 1);
        }
    }
}
