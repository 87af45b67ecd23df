// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swPropertyManagerPageControlType_e
    {
        swControlType_WindowFromHandle = 0
    }
}
