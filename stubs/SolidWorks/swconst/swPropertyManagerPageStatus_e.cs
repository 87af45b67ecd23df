// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swPropertyManagerPageStatus_e
    {
        swPropertyManagerPageStatus_Okay = 0,
        swPropertyManagerPageStatus_Failed = 1
    }
}
