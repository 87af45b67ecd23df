// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swCustomInfoAddResult_e
    {
        swCustomInfoAddResult_AddedOrChanged = 0,
        swCustomInfoAddResult_GenericFail = 1,
        swCustomInfoAddResult_MismatchAgainstExistingType = 2,
        swCustomInfoAddResult_MismatchAgainstSpecifiedType = 3,
        swCustomInfoAddResult_FailedToAdd = 4
    }
}
