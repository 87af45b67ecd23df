// Stand-in for the CAD host's curves (not the host's code): a circle or a line.
namespace SolidWorks.Interop.sldworks
{
    public partial class Curve
    {
        private readonly double[] circle;
        private readonly double[] line;

        internal Curve(double[] circle, double[] line)
        {
            this.circle = circle;
            this.line = line;
        }

        public bool IsCircle() { return circle != null; }

        public bool IsLine() { return line != null; }

        /// <summary>Centre x, y, z, axis x, y, z, radius.</summary>
        public dynamic CircleParams { get { return circle == null ? null : (double[])circle.Clone(); } }

        /// <summary>Root point x, y, z, direction x, y, z.</summary>
        public object LineParams { get { return line == null ? null : (double[])line.Clone(); } }
    }
}
