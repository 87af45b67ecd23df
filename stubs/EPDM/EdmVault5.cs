// Stand-in for the PDM vault (not the vault's code). A vault is a local folder whose desktop.ini
// has "[Conisio] VaultID=" (its view on this computer); its name is that folder's name. The vault
// keeps its database in the folder's Vault.xml (VaultData). The views met on this computer are
// remembered in the registry, so that a log-in by name finds the folder again.
namespace EPDM.Interop.epdm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    public partial class EdmVault5 : IEdmVault8, IEdmUserMgr5, IEdmVariableMgr5
    {
        private const string VIEWS_KEY = @"Software\PDM vault stand-in\Views";
        private static readonly Dictionary<string, KeyValuePair<DateTime, VaultData>> cache = new Dictionary<string, KeyValuePair<DateTime, VaultData>>();
        private string root;
        private int userId;

        public string Name { get; private set; }

        public string RootFolderPath { get { return Root; } }

        public IEdmFolder5 RootFolder { get { return FolderOf(""); } }

        internal string Root
        {
            get
            {
                if (root == null) throw new COMException("Not logged in to a vault.");
                return root;
            }
        }

        /// <summary>The vault's database as it is on disk now.</summary>
        internal VaultData Data
        {
            get
            {
                string file = Path.Combine(Root, VaultData.FILE_NAME);
                DateTime time = File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
                KeyValuePair<DateTime, VaultData> entry;
                if (!cache.TryGetValue(root, out entry) || entry.Key != time)
                    cache[root] = entry = new KeyValuePair<DateTime, VaultData>(time, VaultData.Load(root));
                return entry.Value;
            }
        }

        internal void Save()
        {
            VaultData data = Data;
            data.Save(root);
            cache[root] = new KeyValuePair<DateTime, VaultData>(File.GetLastWriteTimeUtc(Path.Combine(root, VaultData.FILE_NAME)), data);
        }

        /// <summary>Logs in as the computer's user; the first user of a vault gets every right.</summary>
        public void LoginAuto(string bsVaultName, int hParentWnd)
        {
            string folder;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(VIEWS_KEY))
                folder = key == null ? null : key.GetValue(bsVaultName ?? "") as string;
            if (folder == null || ReadVaultId(folder) == null)
                throw new COMException("No vault view named '" + bsVaultName + "' on this computer.");
            root = folder;
            Name = bsVaultName;
            VaultData data = Data;
            UserData user = data.Users.FirstOrDefault(u => u.Name == Environment.UserName);
            if (user == null)
            {
                data.Users.Add(user = new UserData { Id = data.NextId++, Name = Environment.UserName, SysRights = data.Users.Count == 0 ? -1 : 0 });
                data.Folder("");
                Save();
            }
            userId = user.Id;
        }

        /// <summary>The name of the vault whose view holds the path; the view is remembered.</summary>
        public string GetVaultNameFromPath(string bsPath)
        {
            for (string dir = Path.GetFullPath(Local(bsPath)); dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (ReadVaultId(dir) == null) continue;
                string name = Path.GetFileName(dir);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(VIEWS_KEY))
                    key.SetValue(name, dir);
                return name;
            }
            throw new COMException("The path is not in a vault view: " + bsPath);
        }

        public void GetVaultViews(out EdmViewInfo[] ppoViews, bool bOnlyLoggedIn)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(VIEWS_KEY))
                ppoViews = (key == null ? new string[0] : key.GetValueNames())
                    .Where(name => ReadVaultId(key.GetValue(name) as string) != null)
                    .Select(name => new EdmViewInfo { mbsVaultName = name }).ToArray();
        }

        public IEdmFile5 GetFileFromPath(string bsFilePath, out IEdmFolder5 ppoRetParentFolder)
        {
            string path = Local(bsFilePath);
            ppoRetParentFolder = GetFolderFromPath(Path.GetDirectoryName(path));
            if (ppoRetParentFolder == null) return null;
            return ((EdmFolder)ppoRetParentFolder).GetFile(Path.GetFileName(path));
        }

        public IEdmFolder5 GetFolderFromPath(string bsFolderPath)
        {
            string relative = Relative(bsFolderPath);
            return relative == null || !Directory.Exists(Full(relative)) ? null : FolderOf(relative);
        }

        /// <summary>Nothing to do: the stand-in shows no folder view that could be out of date.</summary>
        public void RefreshFolder(string bsFolderPath) { }

        public object CreateUtility(EdmUtility eType)
        {
            switch (eType)
            {
                case EdmUtility.EdmUtil_UserMgr: return this;
                case EdmUtility.EdmUtil_RawReferenceMgr: return new EdmRawReferenceMgr();
                default: throw new COMException("Utility not available: " + eType);
            }
        }

        public IEdmUser5 GetLoggedInUser() { return UserOf(userId); }

        public IEdmVariable5 GetVariable(ref object poIDOrName)
        {
            object key = poIDOrName;
            VariableData variable = Data.Variables.FirstOrDefault(v => key is int ? v.Id == (int)key : v.Name == key as string);
            return variable == null ? null : new EdmVariable(variable);
        }

        internal EdmUser UserOf(int id)
        {
            UserData user = Data.Users.FirstOrDefault(u => u.Id == id);
            return user == null ? null : new EdmUser(user);
        }

        internal EdmFolder FolderOf(string relative)
        {
            VaultData data = Data;
            int count = data.Folders.Count;
            FolderData folder = data.Folder(relative);
            if (data.Folders.Count != count) Save();
            return new EdmFolder(this, folder.Id);
        }

        /// <summary>The folder's path below the root ("" for the root, "/" between names), or null outside the vault.</summary>
        internal string Relative(string path)
        {
            string full = Path.GetFullPath(Local(path)).TrimEnd(Path.DirectorySeparatorChar);
            if (string.Equals(full, Root, StringComparison.OrdinalIgnoreCase)) return "";
            if (!full.StartsWith(Root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)) return null;
            return full.Substring(Root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        internal string Full(string relative)
        {
            return relative == "" ? Root : Path.Combine(Root, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>The vault takes Windows paths: a backslash separates folders here too.</summary>
        internal static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string ReadVaultId(string folder)
        {
            string ini = folder == null ? null : Path.Combine(folder, "desktop.ini");
            if (ini == null || !File.Exists(ini)) return null;
            bool conisio = false;
            foreach (string line in File.ReadAllLines(ini).Select(l => l.Trim()))
            {
                if (line.StartsWith("[")) conisio = string.Equals(line, "[Conisio]", StringComparison.OrdinalIgnoreCase);
                else if (conisio && line.StartsWith("VaultID=", StringComparison.OrdinalIgnoreCase)) return line.Substring(8);
            }
            return null;
        }
    }
}
