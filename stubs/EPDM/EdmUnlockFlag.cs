// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    [System.Flags]
    public enum EdmUnlockFlag
    {
        EdmUnlock_IgnoreRefsNotLockedByCaller = 1,
        EdmUnlock_ForceUnlock = 2
    }
}
