// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swAngleUnit_e
    {
        swDEGREES = 0,
        swDEG_MIN = 1,
        swDEG_MIN_SEC = 2,
        swRADIANS = 3
    }
}
