// Stand-in for the PDM vault (not the vault's code): reads and writes a file's data-card values,
// per configuration; written values reach the vault at Flush.
namespace EPDM.Interop.epdm
{
    using System.Collections.Generic;
    using System.Linq;

    public class EdmEnumeratorVariable : IEdmEnumeratorVariable5
    {
        private readonly EdmVault5 vault;
        private readonly int fileId;
        private readonly List<VarData> written = new List<VarData>();

        internal EdmEnumeratorVariable(EdmVault5 vault, int fileId)
        {
            this.vault = vault;
            this.fileId = fileId;
        }

        public bool GetVar(string bsVarName, string bsCfgName, out object poRetValue)
        {
            VarData value = written.Concat(vault.Data.Files.First(f => f.Id == fileId).Variables)
                .FirstOrDefault(v => v.Name == bsVarName && v.Config == Config(bsCfgName));
            poRetValue = value == null ? null : value.Value;
            return value != null;
        }

        public void SetVar(string bsVarName, string bsCfgName, ref object poValue, bool bOnlyIfPartOfCard = false)
        {
            written.RemoveAll(v => v.Name == bsVarName && v.Config == Config(bsCfgName));
            written.Insert(0, new VarData { Name = bsVarName, Config = Config(bsCfgName), Value = poValue == null ? "" : poValue.ToString() });
        }

        public void Flush()
        {
            FileData file = vault.Data.Files.First(f => f.Id == fileId);
            foreach (VarData value in written)
            {
                file.Variables.RemoveAll(v => v.Name == value.Name && v.Config == value.Config);
                file.Variables.Add(value);
            }
            written.Clear();
            vault.Save();
        }

        private static string Config(string name) { return string.IsNullOrEmpty(name) ? "@" : name; }
    }
}
