// Stand-in for the CAD host's math utility (not the host's code): makes points and vectors.
namespace SolidWorks.Interop.sldworks
{
    public partial class MathUtility
    {
        public object CreatePoint(object arrayData) { return new MathPoint((double[])arrayData); }

        public object CreateVector(object arrayData) { return new MathVector((double[])arrayData); }
    }
}
