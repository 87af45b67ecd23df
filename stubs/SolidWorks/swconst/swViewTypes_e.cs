// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swViewTypes_e
    {
        swDrawingDetailView = 0,
        swDrawingNamedView = 1,
        swDrawingProjectedView = 2,
        swDrawingSheet = 3
    }
}
