// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swSaveAsOptions_e
    {
        swSaveAsOptions_SaveReferenced = 1,
        swSaveAsOptions_Silent = 2
    }
}
