// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmVault5
    {
        string Name { get; }
        string RootFolderPath { get; }
        IEdmFolder5 RootFolder { get; }
        void LoginAuto(string bsVaultName, int hParentWnd);
        IEdmFile5 GetFileFromPath(string bsFilePath, out IEdmFolder5 ppoRetParentFolder);
        IEdmFolder5 GetFolderFromPath(string bsFolderPath);
        void RefreshFolder(string bsFolderPath);
        object CreateUtility(EdmUtility eType);
    }
}
