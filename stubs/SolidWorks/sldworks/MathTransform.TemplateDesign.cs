// Stand-in for the CAD host's math transforms (not the host's code): the identity, applying a
// transform to a point (a row vector: p' = s * p * R + t) and the inverse.
namespace SolidWorks.Interop.sldworks
{
    public partial class MathTransform
    {
        internal static MathTransform Identity() { return new MathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 }); }

        internal double[] Apply(double[] p, bool translate)
        {
            var r = new double[3];
            for (int j = 0; j < 3; j++)
                r[j] = data[12] * (p[0] * data[j] + p[1] * data[3 + j] + p[2] * data[6 + j]) + (translate ? data[9 + j] : 0);
            return r;
        }

        /// <summary>The rotation transposed, the scale inverted, the translation undone.</summary>
        public MathTransform Inverse()
        {
            var d = new double[16];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++) d[i * 3 + j] = data[j * 3 + i];
            d[12] = 1 / data[12];
            var t = new MathTransform(d).Apply(new[] { -data[9], -data[10], -data[11] }, false);
            d[9] = t[0]; d[10] = t[1]; d[11] = t[2];
            return new MathTransform(d);
        }
    }
}
