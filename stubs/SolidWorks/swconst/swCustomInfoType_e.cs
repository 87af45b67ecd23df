// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swCustomInfoType_e
    {
        swCustomInfoUnknown = 0,
        swCustomInfoNumber = 3,
        swCustomInfoDouble = 5,
        swCustomInfoYesOrNo = 11,
        swCustomInfoText = 30,
        swCustomInfoDate = 64
    }
}
