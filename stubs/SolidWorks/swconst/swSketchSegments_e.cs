// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swSketchSegments_e
    {
        swSketchARC = 0,
        swSketchELLIPSE = 1,
        swSketchLINE = 2,
        swSketchPARABOLA = 3,
        swSketchSPLINE = 4
    }
}
