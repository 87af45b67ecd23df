// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swTableAnnotationType_e
    {
        swTableAnnotation_General = 0,
        swTableAnnotation_HoleChart = 1,
        swTableAnnotation_BillOfMaterials = 2,
        swTableAnnotation_RevisionBlock = 3
    }
}
