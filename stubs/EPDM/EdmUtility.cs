// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public enum EdmUtility
    {
        EdmUtil_UserMgr = 1,
        EdmUtil_RawReferenceMgr = 2
    }
}
