// Stand-in for the PDM vault (not the vault's code): one node of a file's reference tree, from
// the references recorded at the file's last add or check-in.
namespace EPDM.Interop.epdm
{
    using System;
    using System.IO;
    using System.Linq;

    public class EdmReference : IEdmReference6
    {
        private readonly EdmVault5 vault;

        internal EdmReference(EdmVault5 vault, string path, int count)
        {
            this.vault = vault;
            FoundPath = path;
            RefCount = count;
        }

        public string FoundPath { get; private set; }

        public int RefCount { get; private set; }

        /// <summary>The referenced file, or null when the vault does not hold it.</summary>
        public IEdmFile5 File
        {
            get
            {
                IEdmFolder5 folder;
                return vault.GetFileFromPath(FoundPath, out folder);
            }
        }

        public IEdmPos5 GetFirstChildPosition(ref string pbsProjectName, bool bTop, bool bAllConfigs, int lEdmRefFlags = 0)
        {
            EdmFile file = (EdmFile)File;
            return new EdmPos(file == null ? new object[0] : file.Data.References
                .Select(r => (object)new EdmReference(vault, vault.Full(r.Path), r.Count)));
        }

        public IEdmReference5 GetNextChild(IEdmPos5 poPos) { return (IEdmReference5)((EdmPos)poPos).Next(); }
    }
}
