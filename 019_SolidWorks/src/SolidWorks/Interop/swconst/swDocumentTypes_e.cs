/*
 * Numbered document kinds; because every value is explicit, declaration order does not matter, and
 * an int such as IModelDoc2.GetType's result can be cast to this enum.
 */
namespace SolidWorks.Interop.swconst
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("55A9AAAE-97D1-4621-A5A9-21A67CDCE87A")]
    public enum swDocumentTypes_e
    {
        swDocASSEMBLY = 2,
        swDocDRAWING = 3,
        swDocIMPORTED_ASSEMBLY = 7,
        swDocIMPORTED_PART = 6,
        swDocLAYOUT = 5,
        swDocNONE = 0,
        swDocPART = 1,
        swDocSDM = 4
    }
}
