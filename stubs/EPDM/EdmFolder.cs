// Stand-in for the PDM vault (not the vault's code): a folder of a vault view. Its subfolders are
// the folders on disk; its files are those the vault holds (added through AddFile).
namespace EPDM.Interop.epdm
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    public class EdmFolder : IEdmFolder5
    {
        private readonly EdmVault5 vault;

        internal EdmFolder(EdmVault5 vault, int id)
        {
            this.vault = vault;
            ID = id;
        }

        public int ID { get; private set; }

        internal string RelativePath { get { return vault.Data.Folders.First(f => f.Id == ID).Path; } }

        public string Name { get { return RelativePath == "" ? vault.Name : Path.GetFileName(LocalPath); } }

        public string LocalPath { get { return vault.Full(RelativePath); } }

        public IEdmVault5 Vault { get { return vault; } }

        public IEdmPos5 GetFirstSubFolderPosition()
        {
            string relative = RelativePath;
            return new EdmPos(Directory.GetDirectories(LocalPath).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
                .Select(d => (object)vault.FolderOf((relative == "" ? "" : relative + "/") + Path.GetFileName(d))));
        }

        public IEdmFolder5 GetNextSubFolder(IEdmPos5 poPosition) { return (IEdmFolder5)((EdmPos)poPosition).Next(); }

        public IEdmPos5 GetFirstFilePosition()
        {
            return new EdmPos(vault.Data.Files.Where(f => f.FolderId == ID).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Select(f => (object)new EdmFile(vault, f.Id)));
        }

        public IEdmFile5 GetNextFile(IEdmPos5 poPosition) { return (IEdmFile5)((EdmPos)poPosition).Next(); }

        public IEdmFile5 GetFile(string bsFileName)
        {
            FileData file = vault.Data.File(ID, bsFileName);
            return file == null ? null : new EdmFile(vault, file.Id);
        }

        /// <summary>
        /// Copies the file into this folder (under bsNewName when given) and adds it to the vault,
        /// checked out to the logged-in user on this computer; its first version comes at check-in.
        /// </summary>
        public int AddFile(int hParentWnd, string bsSrcPath, string bsNewName = "", int lEdmAddFlags = 0)
        {
            string source = EdmVault5.Local(bsSrcPath);
            string name = string.IsNullOrEmpty(bsNewName) ? Path.GetFileName(source) : bsNewName;
            VaultData data = vault.Data;
            if (data.File(ID, name) != null) throw new COMException("The file is already in the vault: " + name);
            string target = Path.Combine(LocalPath, name);
            if (!string.Equals(Path.GetFullPath(source), target, StringComparison.OrdinalIgnoreCase)) File.Copy(source, target, true);
            var file = new FileData { Id = data.NextId++, FolderId = ID, Name = name, LockedBy = ((EdmUser)vault.GetLoggedInUser()).ID, LockedOn = Environment.MachineName };
            data.Files.Add(file);
            EdmFile.ReadReferences(vault, file, target);
            vault.Save();
            return file.Id;
        }

        /// <summary>Makes the folders of a path below this one (either separator) and gives the last.</summary>
        public IEdmFolder5 CreateFolderPath(string bsFolderPath, int hParentWnd)
        {
            string path = Path.Combine(LocalPath, EdmVault5.Local(bsFolderPath).TrimStart(Path.DirectorySeparatorChar));
            Directory.CreateDirectory(path);
            return vault.GetFolderFromPath(path);
        }

        /// <summary>The data card for files of this extension (without the dot), or null.</summary>
        public IEdmCard5 GetCard(string bsExtension)
        {
            CardData card = vault.Data.Cards.FirstOrDefault(c => c.Extensions.Split(',').Any(e => string.Equals(e.Trim().TrimStart('.'), bsExtension, StringComparison.OrdinalIgnoreCase)));
            return card == null ? null : new EdmCard(vault, card);
        }
    }
}
