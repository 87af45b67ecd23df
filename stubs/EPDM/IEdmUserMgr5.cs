// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmUserMgr5
    {
        IEdmUser5 GetLoggedInUser();
    }
}
