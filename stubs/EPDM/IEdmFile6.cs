// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmFile6 : IEdmFile5
    {
        void RenameEx(int hParentWnd, string bsNewName, int lEdmRenameFlags);
    }
}
