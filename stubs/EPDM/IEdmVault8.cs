// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmVault8 : IEdmVault7
    {
        void GetVaultViews(out EdmViewInfo[] ppoViews, bool bOnlyLoggedIn);
    }
}
