// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swLengthUnit_e
    {
        swANGSTROM = 0,
        swCM = 1,
        swFEET = 2,
        swFEETINCHES = 3,
        swINCHES = 4,
        swMETER = 5,
        swMICRON = 6,
        swMIL = 7,
        swMM = 8,
        swNANOMETER = 9,
        swUIN = 10
    }
}
