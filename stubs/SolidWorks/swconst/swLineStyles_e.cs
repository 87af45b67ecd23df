// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swLineStyles_e
    {
        swLineCENTER = 0,
        swLineCHAIN = 1,
        swLineCHAINTHICK = 2,
        swLineCONTINUOUS = 3,
        swLineDEFAULT = 4,
        swLineHIDDEN = 5,
        swLinePHANTOM = 6,
        swLineSTITCH = 7
    }
}
