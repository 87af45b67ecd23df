// Stand-in for the CAD host's pack-and-go (not the host's code): the document, the files it
// references (components, recursively) and, when asked, the drawings beside them that show one
// of these, written under new names with their references pointed at the new names.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using SolidWorks.Interop.swconst;

    public class PackAndGo
    {
        private readonly ModelDoc2 doc;
        private string[] saveTo;

        internal PackAndGo(ModelDoc2 doc) { this.doc = doc; }

        public bool IncludeDrawings { get; set; }

        public bool IncludeSimulationResults { get; set; }

        public bool IncludeToolboxComponents { get; set; }

        /// <summary>Every document goes into the save-to folder, without sub folders.</summary>
        public bool FlattenToSingleFolder { get; set; }

        private string saveToFolder;

        /// <summary>Saves the package into a folder, under the documents' own file names.</summary>
        public bool SetSaveToName(bool useFolder, string folder)
        {
            if (!useFolder || !Directory.Exists(folder)) return false;
            saveToFolder = folder;
            return true;
        }

        public int GetDocumentNamesCount() { return Names().Count; }

        /// <summary>The full paths of the documents in the package, the document first.</summary>
        internal List<string> Names()
        {
            var names = new List<string> { doc.GetPathName() };
            for (int i = 0; i < names.Count; i++)
            {
                if (!File.Exists(names[i])) continue;
                var data = DocData.Load(names[i]);
                foreach (var comp in AssemblyDoc.AllComponents(data.Components))
                {
                    string path = Resolve(names[i], comp.Path);
                    if (path != "" && !names.Contains(path, StringComparer.OrdinalIgnoreCase)) names.Add(path);
                }
            }
            if (IncludeDrawings)
            {
                foreach (var folder in names.Select(Path.GetDirectoryName).Distinct().ToList())
                    foreach (var drawing in Directory.GetFiles(folder, "*.SLDDRW"))
                    {
                        var data = DocData.Load(drawing);
                        if (data.Sheets.SelectMany(s => s.Views).Any(v => names.Contains(Resolve(drawing, v.Model), StringComparer.OrdinalIgnoreCase))
                            && !names.Contains(drawing, StringComparer.OrdinalIgnoreCase)) names.Add(drawing);
                    }
            }
            return names;
        }

        private static string Resolve(string owner, string path)
        {
            if (string.IsNullOrEmpty(path)) return "";
            return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(Path.GetDirectoryName(owner), path));
        }

        public bool GetDocumentNames(out object names)
        {
            names = Names().ToArray();
            return true;
        }

        /// <summary>New names, one per document (strings or BStrWrapper).</summary>
        public bool SetDocumentSaveToNames(object names)
        {
            saveTo = ((System.Collections.IEnumerable)names).Cast<object>()
                .Select(n => n is BStrWrapper ? ((BStrWrapper)n).WrappedObject : (string)n).ToArray();
            return true;
        }

        public bool GetDocumentSaveToNames(out object names, out object statuses)
        {
            var list = Names();
            names = saveTo != null && saveTo.Length == list.Count ? saveTo
                : saveToFolder != null ? list.Select(n => Path.Combine(saveToFolder, Path.GetFileName(n))).ToArray() : list.ToArray();
            statuses = list.Select(n => 0).ToArray();
            return true;
        }

        /// <summary>Writes each document under its new name, its references changed to the new names.</summary>
        internal int[] Save()
        {
            object names, statuses;
            var from = Names();
            GetDocumentSaveToNames(out names, out statuses);
            var to = ((string[])names).Select(Path.GetFullPath).ToList();
            var result = new int[from.Count];
            for (int i = 0; i < from.Count; i++)
            {
                if (!File.Exists(from[i])) { result[i] = (int)swPackAndGoSaveStatus_e.swPackAndGoSaveStatus_Fail; continue; }
                var data = DocData.Load(from[i]);
                Func<string, string> moved = p =>
                {
                    int j = from.FindIndex(f => string.Equals(f, Resolve(from[i], p), StringComparison.OrdinalIgnoreCase));
                    return j < 0 ? p : to[j];
                };
                foreach (var comp in AssemblyDoc.AllComponents(data.Components)) comp.Path = comp.Path == "" ? "" : moved(comp.Path);
                foreach (var view in data.Sheets.SelectMany(s => s.Views)) view.Model = view.Model == "" ? "" : moved(view.Model);
                Directory.CreateDirectory(Path.GetDirectoryName(to[i]));
                data.Save(to[i]);
            }
            return result;
        }
    }

    public partial class ModelDocExtension
    {
        public dynamic GetPackAndGo() { return new PackAndGo(Doc); }

        public object SavePackAndGo(PackAndGo packAndGo) { return packAndGo.Save(); }
    }
}
