// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swSelectType_e
    {
        swSelDATUMPLANES = 0,
        swSelDATUMTAGS = 1,
        swSelDRAWINGVIEWS = 2,
        swSelEDGES = 3,
        swSelEXTSKETCHPOINTS = 4,
        swSelSKETCHPOINTS = 5,
        swSelSKETCHSEGS = 6,
        swSelBODYFEATURES = 7,
        swSelFACES = 8
    }
}
