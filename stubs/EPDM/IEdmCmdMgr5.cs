// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmCmdMgr5
    {
        void AddCmd(int lCmdID, string bsCmdName, int lEdmMenuFlags = 0);
    }
}
