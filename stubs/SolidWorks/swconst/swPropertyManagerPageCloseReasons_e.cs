// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swPropertyManagerPageCloseReasons_e
    {
        swPropertyManagerPageClose_UnknownReason = 0,
        swPropertyManagerPageClose_Okay = 1,
        swPropertyManagerPageClose_Cancel = 2
    }
}
