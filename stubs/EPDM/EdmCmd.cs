// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>The command being run: its ID, the vault and the window to own dialogs.</summary>
    public struct EdmCmd
    {
        public EdmCmdType meCmdType;
        public int mlCmdID;
        public object mpoVault;
        public int mlParentWnd;
    }
}
