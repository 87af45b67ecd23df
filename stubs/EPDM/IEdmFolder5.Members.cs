// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmFolder5
    {
        IEdmFile5 GetFile(string bsFileName);
        int AddFile(int hParentWnd, string bsSrcPath, string bsNewName = "", int lEdmAddFlags = 0);
        IEdmFolder5 CreateFolderPath(string bsFolderPath, int hParentWnd);
        IEdmCard5 GetCard(string bsExtension);
    }
}
