// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>The command being run: its ID and the vault.</summary>
    public struct EdmCmd
    {
        public int mlCmdID;
        public object mpoVault;
    }
}
