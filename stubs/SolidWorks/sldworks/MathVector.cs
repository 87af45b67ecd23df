// Stand-in for the CAD host's math vectors (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public class MathVector
    {
        private readonly double[] data = new double[3];

        internal MathVector(double[] values) { System.Array.Copy(values, data, System.Math.Min(3, values.Length)); }

        public dynamic ArrayData { get { return (double[])data.Clone(); } }
    }
}
