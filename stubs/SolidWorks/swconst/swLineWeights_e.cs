// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swLineWeights_e
    {
        swLW_NONE = 0,
        swLW_NORMAL = 1,
        swLW_THICK = 2,
        swLW_THICK2 = 3,
        swLW_THICK3 = 4,
        swLW_THICK4 = 5,
        swLW_THICK5 = 6,
        swLW_THICK6 = 7,
        swLW_THIN = 8
    }
}
