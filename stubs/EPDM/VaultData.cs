// Stand-in for the PDM vault (not the vault's code): the one XML file, Vault.xml in the vault's
// root folder, that holds what the vault's database would hold. The files themselves lie in the
// root folder and its subfolders, as in a vault view; each checked-in version keeps its content
// here so that a "get" can bring it back.
namespace EPDM.Interop.epdm
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    public class UserData
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name = "";
        /// <summary>EdmSysRightFlags the user holds.</summary>
        [XmlAttribute] public int SysRights;
    }

    public class VariableData
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public EdmVariableType Type = EdmVariableType.EdmVarType_Text;
    }

    /// <summary>A data card: the file extensions it is for and its controls, each bound to a variable.</summary>
    public class CardData
    {
        [XmlAttribute] public string Extensions = "";
        public List<ControlData> Controls = new List<ControlData>();
    }

    public class ControlData
    {
        [XmlAttribute] public string Variable = "";
        [XmlAttribute] public bool MultiLine;
        [XmlAttribute] public bool ReadOnly;
    }

    /// <summary>A folder, by its path below the root folder ("" is the root, "/" separates).</summary>
    public class FolderData
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Path = "";
    }

    public class VersionData
    {
        [XmlAttribute] public int No;
        [XmlAttribute] public string Comment = "";
        public byte[] Content;
    }

    /// <summary>A data-card value of a file for one configuration ("@" is the file itself).</summary>
    public class VarData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Config = "@";
        [XmlAttribute] public string Value = "";
    }

    /// <summary>A file the latest version points at, by its path below the root folder, and how often.</summary>
    public class RefData
    {
        [XmlAttribute] public string Path = "";
        [XmlAttribute] public int Count = 1;
    }

    public class FileData
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public int FolderId;
        [XmlAttribute] public string Name = "";
        /// <summary>Workflow state; empty until the first check-in.</summary>
        [XmlAttribute] public string State = "";
        [XmlAttribute] public string Revision = "";
        /// <summary>The user who has it checked out (0: checked in) and on which computer.</summary>
        [XmlAttribute] public int LockedBy;
        [XmlAttribute] public string LockedOn = "";
        public List<VersionData> Versions = new List<VersionData>();
        public List<VarData> Variables = new List<VarData>();
        public List<RefData> References = new List<RefData>();
    }

    [XmlRoot("Vault")]
    public class VaultData
    {
        public const string FILE_NAME = "Vault.xml";

        [XmlAttribute] public int NextId = 1;
        /// <summary>The state a file gets at its first check-in.</summary>
        [XmlAttribute] public string InitialState = "Editing";
        public List<UserData> Users = new List<UserData>();
        public List<VariableData> Variables = new List<VariableData>();
        public List<CardData> Cards = new List<CardData>();
        public List<FolderData> Folders = new List<FolderData>();
        public List<FileData> Files = new List<FileData>();

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(VaultData));

        /// <summary>The vault's data, or an empty vault when the root folder has no Vault.xml yet.</summary>
        public static VaultData Load(string root)
        {
            string path = System.IO.Path.Combine(root, FILE_NAME);
            if (!System.IO.File.Exists(path)) return new VaultData();
            using (var stream = System.IO.File.OpenRead(path))
                return (VaultData)serializer.Deserialize(stream);
        }

        public void Save(string root)
        {
            using (var stream = System.IO.File.Create(System.IO.Path.Combine(root, FILE_NAME)))
                serializer.Serialize(stream, this);
        }

        public FolderData Folder(string relative)
        {
            var folder = Folders.FirstOrDefault(f => string.Equals(f.Path, relative, System.StringComparison.OrdinalIgnoreCase));
            if (folder == null) Folders.Add(folder = new FolderData { Id = NextId++, Path = relative });
            return folder;
        }

        public FileData File(int folderId, string name)
        {
            return Files.FirstOrDefault(f => f.FolderId == folderId && string.Equals(f.Name, name, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
