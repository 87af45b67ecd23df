// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swComponentSuppressionState_e
    {
        swComponentResolved = 0,
        swComponentSuppressed = 1
    }
}
