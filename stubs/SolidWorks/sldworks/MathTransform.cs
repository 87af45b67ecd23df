// Stand-in for the CAD host's math transforms (not the host's code): rotation (9 values, row
// by row), translation (3), scale (1) and 3 unused values.
namespace SolidWorks.Interop.sldworks
{
    public partial class MathTransform
    {
        private readonly double[] data = new double[16];

        internal MathTransform(double[] values) { System.Array.Copy(values, data, System.Math.Min(16, values.Length)); }

        public dynamic ArrayData { get { return (double[])data.Clone(); } }
    }
}
