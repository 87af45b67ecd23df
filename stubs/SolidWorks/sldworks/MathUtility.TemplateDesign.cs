// Stand-in for the CAD host's math utility (not the host's code): transforms from their
// 16 values.
namespace SolidWorks.Interop.sldworks
{
    public partial class MathUtility
    {
        public object CreateTransform(object arrayData) { return new MathTransform((double[])arrayData); }
    }
}
