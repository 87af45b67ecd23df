// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmVariableMgr5
    {
        IEdmVariable5 GetVariable(ref object poIDOrName);
    }
}
