// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swEndConditions_e
    {
        swEndCondBlind = 0,
        swEndCondOffsetFromSurface = 1,
        swEndCondThroughAll = 2,
        swEndCondUpToNext = 3,
        swEndCondUpToSurface = 4,
        swEndCondUpToVertex = 5
    }
}
