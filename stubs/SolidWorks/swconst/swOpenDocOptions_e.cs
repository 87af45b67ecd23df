// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swOpenDocOptions_e
    {
        swOpenDocOptions_Silent = 1
    }
}
