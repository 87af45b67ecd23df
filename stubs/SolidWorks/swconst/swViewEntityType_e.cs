// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swViewEntityType_e
    {
        swViewEntityType_Edge = 1
    }
}
