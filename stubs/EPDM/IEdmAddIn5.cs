// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>What a PDM add-in implements: it registers its commands, then runs them.</summary>
    public partial interface IEdmAddIn5
    {
        void GetAddInInfo(ref EdmAddInInfo poInfo, IEdmVault5 poVault, IEdmCmdMgr5 poCmdMgr);
        void OnCmd(ref EdmCmd poCmd, ref EdmCmdData[] ppoData);
    }
}
