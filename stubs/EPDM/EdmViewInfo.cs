// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>A vault view on this computer: the vault name and its local folder.</summary>
    public struct EdmViewInfo
    {
        public string mbsVaultName;
        public string mbsPath;
    }
}
