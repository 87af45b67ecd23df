// Stand-in for the CAD host's curve parameters (not the host's code): where an edge starts
// and ends, in metres.
namespace SolidWorks.Interop.sldworks
{
    public class CurveParamData
    {
        public dynamic StartPoint { get; internal set; }
        public dynamic EndPoint { get; internal set; }
    }
}
