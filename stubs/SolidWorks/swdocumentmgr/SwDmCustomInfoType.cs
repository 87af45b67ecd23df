// Stand-in for the CAD host's Document Manager (not the host's code): the type of a custom
// property, with the values of swCustomInfoType_e that DocData stores.
namespace SolidWorks.Interop.swdocumentmgr
{
    public enum SwDmCustomInfoType
    {
        swDmCustomInfoUnknown = 0,
        swDmCustomInfoNumber = 3,
        swDmCustomInfoDouble = 5,
        swDmCustomInfoYesOrNo = 11,
        swDmCustomInfoText = 30,
        swDmCustomInfoDate = 64
    }
}
