// Stand-in for the PDM vault (not the vault's code): a file the vault holds. Check-in
// (UnlockFile) stores the local file as a new version, and the references the CAD document
// points at; a get (GetFileCopy) writes a version back to disk.
namespace EPDM.Interop.epdm
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using SolidWorks.Interop.sldworks;

    public class EdmFile : IEdmFile6
    {
        private readonly EdmVault5 vault;

        internal EdmFile(EdmVault5 vault, int id)
        {
            this.vault = vault;
            ID = id;
        }

        public int ID { get; private set; }

        internal FileData Data
        {
            get
            {
                FileData file = vault.Data.Files.FirstOrDefault(f => f.Id == ID);
                if (file == null) throw new COMException("The file is no longer in the vault.");
                return file;
            }
        }

        public string Name { get { return Data.Name; } }

        public IEdmVault5 Vault { get { return vault; } }

        internal string LocalPath { get { return GetLocalPath(Data.FolderId); } }

        public string GetLocalPath(int lFolderID)
        {
            return Path.Combine(new EdmFolder(vault, Data.FolderId).LocalPath, Name);
        }

        public bool IsLocked { get { return Data.LockedBy != 0; } }

        public IEdmUser5 LockedByUser { get { return IsLocked ? vault.UserOf(Data.LockedBy) : null; } }

        public int LockedByUserID { get { return Data.LockedBy; } }

        public string LockedOnComputer { get { return Data.LockedOn; } }

        public IEdmState5 CurrentState { get { return new EdmState(Data.State); } }

        public int CurrentVersion { get { return Data.Versions.Count; } }

        public string CurrentRevision { get { return Data.Revision; } }

        /// <summary>Checks the file out to the logged-in user on this computer.</summary>
        public void LockFile(int lParentFolderID, int lParentWnd, int lEdmLockFlags = 0)
        {
            FileData file = Data;
            if (file.LockedBy != 0) throw new COMException("The file is already checked out: " + file.Name);
            file.LockedBy = ((EdmUser)vault.GetLoggedInUser()).ID;
            file.LockedOn = Environment.MachineName;
            vault.Save();
        }

        /// <summary>
        /// Checks the file in: the local file becomes the next version, the file leaves its
        /// check-out and, the first time, enters the vault's initial state.
        /// </summary>
        public void UnlockFile(int lParentWnd, string bsComment, int lEdmUnlockFlags = 0, object poIEdmUnlockOpCallback = null)
        {
            FileData file = Data;
            if (file.LockedBy == 0) throw new COMException("The file is not checked out: " + file.Name);
            if (file.LockedBy != ((EdmUser)vault.GetLoggedInUser()).ID && (lEdmUnlockFlags & (int)EdmUnlockFlag.EdmUnlock_ForceUnlock) == 0)
                throw new COMException("The file is checked out by another user: " + file.Name);
            string path = LocalPath;
            file.Versions.Add(new VersionData { No = file.Versions.Count + 1, Comment = bsComment ?? "", Content = File.ReadAllBytes(path) });
            if (file.State == "") file.State = vault.Data.InitialState;
            file.LockedBy = 0;
            file.LockedOn = "";
            ReadReferences(vault, file, path);
            vault.Save();
        }

        /// <summary>
        /// Writes a version (a number; null or 0 for the latest) into a folder, given by its path
        /// or its ID, under the file's name or bsNewName.
        /// </summary>
        public void GetFileCopy(int lParentWnd, ref object poVersionNoOrRevisionName, ref object poPathOrFolderID, int lEdmGetFlags = 1, string bsNewName = "")
        {
            FileData file = Data;
            int no = poVersionNoOrRevisionName is int ? (int)poVersionNoOrRevisionName : 0;
            VersionData version = no == 0 ? file.Versions.LastOrDefault() : file.Versions.FirstOrDefault(v => v.No == no);
            if (version == null) throw new COMException("The file has no such version: " + file.Name);
            string folder = poPathOrFolderID is int && (int)poPathOrFolderID != 0 ? new EdmFolder(vault, (int)poPathOrFolderID).LocalPath
                : poPathOrFolderID as string ?? Path.GetDirectoryName(LocalPath);
            File.WriteAllBytes(Path.Combine(EdmVault5.Local(folder), string.IsNullOrEmpty(bsNewName) ? file.Name : bsNewName), version.Content);
        }

        /// <summary>Renames the file on disk and in the vault.</summary>
        public void RenameEx(int hParentWnd, string bsNewName, int lEdmRenameFlags)
        {
            FileData file = Data;
            string folder = Path.GetDirectoryName(LocalPath);
            if (vault.Data.File(file.FolderId, bsNewName) != null) throw new COMException("A file of that name is already in the folder: " + bsNewName);
            if (File.Exists(Path.Combine(folder, file.Name))) File.Move(Path.Combine(folder, file.Name), Path.Combine(folder, bsNewName));
            string oldRelative = Relative(file.FolderId, file.Name), newRelative = Relative(file.FolderId, bsNewName);
            foreach (RefData reference in vault.Data.Files.SelectMany(f => f.References).Where(r => string.Equals(r.Path, oldRelative, StringComparison.OrdinalIgnoreCase)))
                reference.Path = newRelative;
            file.Name = bsNewName;
            vault.Save();
        }

        public IEdmReference5 GetReferenceTree(int lParentFolderID, int lVersion = 0)
        {
            return new EdmReference(vault, LocalPath, 1);
        }

        public IEdmEnumeratorVariable5 GetEnumeratorVariable(string bsCallbackArgs = "")
        {
            return new EdmEnumeratorVariable(vault, ID);
        }

        private string Relative(int folderId, string name)
        {
            string folder = vault.Data.Folders.First(f => f.Id == folderId).Path;
            return folder == "" ? name : folder + "/" + name;
        }

        /// <summary>
        /// Records the files a CAD document points at (an assembly's top-level components, a
        /// drawing's views), each with how often; a file of another kind points at nothing.
        /// </summary>
        internal static void ReadReferences(EdmVault5 vault, FileData file, string path)
        {
            file.References.Clear();
            DocData doc;
            try { doc = DocData.Load(path); }
            catch (InvalidOperationException) { return; }
            string dir = Path.GetDirectoryName(path);
            var targets = doc.Components.Select(c => c.Path).Concat(doc.Sheets.SelectMany(s => s.Views).Select(v => v.Model))
                .Where(p => p != "").Select(p => vault.Relative(Path.Combine(dir, EdmVault5.Local(p)))).Where(p => p != null);
            foreach (var group in targets.GroupBy(p => p, StringComparer.OrdinalIgnoreCase))
                file.References.Add(new RefData { Path = group.Key, Count = group.Count() });
        }
    }
}
