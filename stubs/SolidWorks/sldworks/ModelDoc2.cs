// Stand-in for the CAD host's documents (not the host's code): a part, assembly or drawing
// kept as a DocData model in memory. Save writes the model back as XML; a save under another
// file type is an export that writes a file of that name and records it.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class ModelDoc2 : IModelDoc2
    {
        public readonly SldWorks App;
        public readonly DocData Data;
        private string path;
        private readonly string newTitle;
        private static int untitled;
        private readonly Dictionary<object, object> wrappers = new Dictionary<object, object>();
        private ModelDocExtension extension;
        private ConfigurationManager configurationManager;

        protected ModelDoc2(SldWorks app, DocData data, string path)
        {
            App = app;
            Data = data;
            this.path = path ?? "";
            if (Data.Configurations.Count == 0) Data.Configurations.Add(new ConfigData { Name = "Default" });
            if (Data.Config(Data.ActiveConfiguration) == null) Data.ActiveConfiguration = Data.Configurations[0].Name;
            newTitle = (data.Type == (int)swDocumentTypes_e.swDocASSEMBLY ? "Assem" : data.Type == (int)swDocumentTypes_e.swDocDRAWING ? "Draw" : "Part") + (++untitled);
        }

        /// <summary>Makes the document class that fits the model's type.</summary>
        public static ModelDoc2 Create(SldWorks app, DocData data, string path)
        {
            switch ((swDocumentTypes_e)data.Type)
            {
                case swDocumentTypes_e.swDocASSEMBLY: return new AssemblyDoc(app, data, path);
                case swDocumentTypes_e.swDocDRAWING: return new DrawingDoc(app, data, path);
                default: return new PartDoc(app, data, path);
            }
        }

        /// <summary>Gives the one wrapper object of a piece of the model, so that the same piece
        /// always comes back as the same object.</summary>
        internal T Wrap<T>(object data, Func<T> make) where T : class
        {
            if (data == null) return null;
            object wrapper;
            if (!wrappers.TryGetValue(data, out wrapper))
            {
                wrapper = make();
                wrappers[data] = wrapper;
            }
            return (T)wrapper;
        }

        public bool Visible { get; set; }

        public bool Dirty { get; set; }

        public string GetPathName() { return path; }

        public string GetTitle() { return path == "" ? newTitle : Path.GetFileName(path); }

        public new int GetType() { return Data.Type; }

        public object GetNext() { return App.NextOf(this); }

        public ModelDocExtension Extension { get { return extension ?? (extension = new ModelDocExtension(this)); } }

        public ConfigurationManager ConfigurationManager { get { return configurationManager ?? (configurationManager = new ConfigurationManager(this)); } }

        public dynamic GetConfigurationNames() { return Data.Configurations.Select(c => c.Name).ToArray(); }

        public int GetConfigurationCount() { return Data.Configurations.Count; }

        public object GetActiveConfiguration() { return ConfigurationManager.ActiveConfiguration; }

        public object GetConfigurationByName(string name)
        {
            var config = Data.Config(name);
            return config == null ? null : Wrap(config, () => new Configuration(this, config));
        }

        public bool ShowConfiguration2(string name)
        {
            var config = Data.Config(name);
            if (config == null) return false;
            Data.ActiveConfiguration = config.Name;
            return true;
        }

        public dynamic FirstFeature()
        {
            var first = TopFeatures.FirstOrDefault();
            return first == null ? null : FeatureOf(first, null);
        }

        internal Feature FeatureOf(FeatureData data, FeatureData parent)
        {
            return Wrap(data, () => data.Type.EndsWith("ProfileFeature") ? new Sketch(this, data, parent) : new Feature(this, data, parent));
        }

        public int GetUserPreferenceIntegerValue(int preference)
        {
            return App.GetUserPreferenceIntegerValue(preference);
        }

        public bool SetUserPreferenceIntegerValue(int preference, int value)
        {
            return App.SetUserPreferenceIntegerValue(preference, value);
        }

        public bool GetSaveFlag() { return Dirty; }

        public void SetSaveFlag() { Dirty = true; }

        public bool IsOpenedReadOnly() { return false; }

        public bool EditRebuild3() { RaiseRegen(); return true; }

        public bool ForceRebuild3(bool topOnly) { RaiseRegen(); return true; }

        public void EditRebuild() { RaiseRegen(); }

        public void WindowRedraw() { }

        public void ViewZoomtofit2() { }

        public bool Save3(int options, ref int errors, ref int warnings)
        {
            errors = 0;
            warnings = 0;
            if (path == "")
            {
                errors = (int)swFileSaveError_e.swGenericSaveError;
                return false;
            }
            Write(path);
            if ((options & (int)swSaveAsOptions_e.swSaveAsOptions_SaveReferenced) != 0 && this is AssemblyDoc) ((AssemblyDoc)this).SaveReferences(options);
            return true;
        }

        public bool Save() { int e = 0, w = 0; return Save3(0, ref e, ref w); }

        public int SaveAs3(string newName, int version, int options)
        {
            return SaveAsFile(newName) ? 0 : (int)swFileSaveError_e.swGenericSaveError;
        }

        public bool SaveAs4(string newName, int version, int options, ref int errors, ref int warnings)
        {
            warnings = 0;
            errors = SaveAs3(newName, version, options);
            return errors == 0;
        }

        /// <summary>Saves under a new name: the model itself for the host's own file types,
        /// otherwise an export of that name.</summary>
        internal bool SaveAsFile(string newName)
        {
            try
            {
                string ext = Path.GetExtension(newName).ToUpperInvariant();
                if (ext == ".SLDPRT" || ext == ".SLDASM" || ext == ".SLDDRW")
                {
                    Write(newName);
                    path = Path.GetFullPath(newName);
                }
                else
                    File.WriteAllText(newName, "Export of " + GetTitle() + " as " + ext.TrimStart('.') + Environment.NewLine);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        private void Write(string file)
        {
            Data.SavedVersion = int.Parse(App.Revision.Split('.')[0]);
            // One entry per release that saved the file: its save number, then [year/days from 1 January to the save].
            string release = (Data.SavedVersion - 15) * 1000 + "[" + DateTime.Now.Year + "/" + (DateTime.Now.DayOfYear - 1) + "]";
            if (Data.VersionHistory.LastOrDefault()?.Split('[')[0] != release.Split('[')[0]) Data.VersionHistory.Add(release);
            Data.Save(file);
            Dirty = false;
        }

        internal virtual void RaiseDestroy() { }
    }

    public partial class PartDoc : ModelDoc2
    {
        internal PartDoc(SldWorks app, DocData data, string path) : base(app, data, path) { }

        public event DPartDocEvents_DestroyNotifyEventHandler DestroyNotify;
        public event DPartDocEvents_ChangeCustomPropertyNotifyEventHandler ChangeCustomPropertyNotify;

        internal override void RaiseDestroy() { DestroyNotify?.Invoke(); }

        internal override void RaisePropertyChange(string name, string config, string oldValue, string newValue, int type)
        {
            ChangeCustomPropertyNotify?.Invoke(name, config, oldValue, newValue, type);
        }
    }

    public partial class AssemblyDoc : ModelDoc2
    {
        internal AssemblyDoc(SldWorks app, DocData data, string path) : base(app, data, path) { }

        public event DAssemblyDocEvents_DestroyNotifyEventHandler DestroyNotify;
        public event DAssemblyDocEvents_ChangeCustomPropertyNotifyEventHandler ChangeCustomPropertyNotify;

        internal override void RaiseDestroy() { DestroyNotify?.Invoke(); }

        /// <summary>Opens, hidden, the documents that the components point at, as the host loads them with the assembly.</summary>
        internal void LoadComponents()
        {
            foreach (var comp in AllComponents(Data.Components))
            {
                string file = ResolvePath(comp.Path);
                if (App.GetOpenDocumentByName(file) != null || !File.Exists(file)) continue;
                int errors;
                App.Open(file, (int)swDocumentTypes_e.swDocNONE, false, out errors);
            }
        }

        internal static IEnumerable<ComponentData> AllComponents(IEnumerable<ComponentData> list)
        {
            foreach (var comp in list)
            {
                yield return comp;
                foreach (var child in AllComponents(comp.Children)) yield return child;
            }
        }

        /// <summary>A component path is absolute or relative to the assembly's folder.</summary>
        internal string ResolvePath(string file)
        {
            if (Path.IsPathRooted(file) || GetPathName() == "") return file;
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(GetPathName()), file));
        }
    }

    public partial class DrawingDoc : ModelDoc2
    {
        internal DrawingDoc(SldWorks app, DocData data, string path) : base(app, data, path) { }

        public event DDrawingDocEvents_DestroyNotifyEventHandler DestroyNotify;
        public event DDrawingDocEvents_ChangeCustomPropertyNotifyEventHandler ChangeCustomPropertyNotify;

        internal override void RaiseDestroy() { DestroyNotify?.Invoke(); }
    }
}
