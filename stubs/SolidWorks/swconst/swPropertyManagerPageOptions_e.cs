// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swPropertyManagerPageOptions_e
    {
        swPropertyManagerOptions_LockedPage = 1
    }
}
