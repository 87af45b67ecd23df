// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swMenuItemFlags_e
    {
        swMenuItem_Disabled = 1,
        swMenuItem_Enabled = 2
    }
}
