// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public enum EdmCmdType
    {
        EdmCmd_Menu = 1
    }
}
