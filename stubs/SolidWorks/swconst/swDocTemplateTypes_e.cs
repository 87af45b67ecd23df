// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swDocTemplateTypes_e
    {
        swDocTemplateTypeASSEMBLY = 1,
        swDocTemplateTypeDRAWING = 2,
        swDocTemplateTypePART = 4
    }
}
