// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>A vault view on this computer, by the vault's name.</summary>
    public struct EdmViewInfo
    {
        public string mbsVaultName;
    }
}
