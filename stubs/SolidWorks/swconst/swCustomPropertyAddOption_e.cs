// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swCustomPropertyAddOption_e
    {
        swCustomPropertyOnlyIfNew = 0,
        swCustomPropertyDeleteAndAdd = 1,
        swCustomPropertyReplaceValue = 2
    }
}
