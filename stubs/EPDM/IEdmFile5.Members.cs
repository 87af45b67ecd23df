// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmFile5
    {
        bool IsLocked { get; }
        IEdmUser5 LockedByUser { get; }
        int LockedByUserID { get; }
        IEdmState5 CurrentState { get; }
        int CurrentVersion { get; }
        string CurrentRevision { get; }
        string GetLocalPath(int lFolderID);
        void LockFile(int lParentFolderID, int lParentWnd, int lEdmLockFlags = 0);
        void UnlockFile(int lParentWnd, string bsComment, int lEdmUnlockFlags = 0, object poIEdmUnlockOpCallback = null);
        IEdmReference5 GetReferenceTree(int lParentFolderID, int lVersion = 0);
        IEdmEnumeratorVariable5 GetEnumeratorVariable(string bsCallbackArgs = "");
    }
}
