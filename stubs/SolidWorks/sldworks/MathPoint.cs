// Stand-in for the CAD host's math points (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public class MathPoint
    {
        private readonly double[] data = new double[3];

        internal MathPoint(double[] values) { System.Array.Copy(values, data, System.Math.Min(3, values.Length)); }

        public dynamic ArrayData { get { return (double[])data.Clone(); } }

        /// <summary>The point moved by the transform: rotated, scaled, then translated.</summary>
        public object MultiplyTransform(object transform)
        {
            var t = (double[])((MathTransform)transform).ArrayData;
            var p = new double[3];
            for (int i = 0; i < 3; i++)
                p[i] = (data[0] * t[i] + data[1] * t[3 + i] + data[2] * t[6 + i]) * t[12] + t[9 + i];
            return new MathPoint(p);
        }
    }
}
