// Stand-in for the PDM vault (not the vault's code): reads and rewrites the file paths a CAD
// document itself points at (the components of an assembly, the models of a drawing's views).
namespace EPDM.Interop.epdm
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.sldworks;

    public class EdmRawReferenceMgr : IEdmRawReferenceMgr
    {
        private string path;
        private DocData doc;
        private List<string> includes;

        public bool Open(string bsFilePath)
        {
            path = EdmVault5.Local(bsFilePath);
            try { doc = DocData.Load(path); }
            catch (System.Exception) { doc = null; }
            if (doc != null) includes = Paths().Distinct(System.StringComparer.OrdinalIgnoreCase).ToList();
            return doc != null;
        }

        /// <summary>One entry for each file the document points at, with its full path.</summary>
        public void GetReferences(ref EdmRawReference[] ppoReferences)
        {
            ppoReferences = includes.Select(p => new EdmRawReference { mbsIncludePath = p }).ToArray();
        }

        /// <summary>Points the document at the changed paths (entries in GetReferences' order) and saves it.</summary>
        public void UpdateReferences(EdmRawReference[] poReferences)
        {
            for (int i = 0; i < includes.Count && i < poReferences.Length; i++)
            {
                string old = includes[i], now = poReferences[i].mbsIncludePath;
                foreach (ComponentData comp in AllComponents(doc.Components).Where(c => c.Path != "" && string.Equals(Full(c.Path), old, System.StringComparison.OrdinalIgnoreCase)))
                    comp.Path = now;
                foreach (ViewData view in doc.Sheets.SelectMany(s => s.Views).Where(v => v.Model != "" && string.Equals(Full(v.Model), old, System.StringComparison.OrdinalIgnoreCase)))
                    view.Model = now;
            }
            doc.Save(path);
            includes = Paths().Distinct(System.StringComparer.OrdinalIgnoreCase).ToList();
        }

        public void Close() { doc = null; }

        private IEnumerable<string> Paths()
        {
            return AllComponents(doc.Components).Select(c => c.Path).Concat(doc.Sheets.SelectMany(s => s.Views).Select(v => v.Model))
                .Where(p => p != "").Select(Full);
        }

        private string Full(string file)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), EdmVault5.Local(file)));
        }

        private static IEnumerable<ComponentData> AllComponents(IEnumerable<ComponentData> list)
        {
            return list.SelectMany(c => new[] { c }.Concat(AllComponents(c.Children)));
        }
    }
}
