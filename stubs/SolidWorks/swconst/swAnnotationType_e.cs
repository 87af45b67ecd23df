// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swAnnotationType_e
    {
        swNote = 0,
        swTableAnnotation = 1,
        swDatumTag = 2
    }
}
