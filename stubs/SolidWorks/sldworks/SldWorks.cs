// Stand-in for the CAD host's application object (not the host's code). It keeps the open
// documents in memory, reads and writes them as the small XML files of DocData, and records
// what add-ins ask of it (messages, menus) so that a host or a test can see it.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public interface ISldWorks
    {
        object ActiveDoc { get; }
        string RevisionNumber();
    }

    public partial class SldWorks : ISldWorks
    {
        /// <summary>Open documents, in the order they were opened.</summary>
        public readonly List<ModelDoc2> Documents = new List<ModelDoc2>();
        /// <summary>Messages shown to the user through SendMsgToUser2.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The host's revision as RevisionNumber gives it ("major.sp.minor").</summary>
        public string Revision = "28.0.0";
        public readonly Dictionary<int, int> IntegerPreferences = new Dictionary<int, int>();
        public readonly Dictionary<int, string> StringPreferences = new Dictionary<int, string>();
        public readonly Dictionary<int, bool> TogglePreferences = new Dictionary<int, bool>();
        private readonly Dictionary<int, bool> documentVisible = new Dictionary<int, bool>();
        private ModelDoc2 active;

        public event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        public event DSldWorksEvents_DocumentLoadNotify2EventHandler DocumentLoadNotify2;

        public SldWorks()
        {
            // Documents measure in millimetres and degrees unless told otherwise.
            IntegerPreferences[(int)swUserPreferenceIntegerValue_e.swUnitSystem] = (int)swUnitSystem_e.swUnitSystem_MMGS;
            IntegerPreferences[(int)swUserPreferenceIntegerValue_e.swUnitsLinear] = (int)swLengthUnit_e.swMM;
            IntegerPreferences[(int)swUserPreferenceIntegerValue_e.swUnitsAngular] = (int)swAngleUnit_e.swDEGREES;
            ReadSettings();
        }

        public dynamic ActiveDoc { get { return active; } }

        public bool Visible { get; set; }

        public string RevisionNumber() { return Revision; }

        public int GetProcessID() { return System.Diagnostics.Process.GetCurrentProcess().Id; }

        public object GetFirstDocument() { return Documents.FirstOrDefault(); }

        public int GetDocumentCount() { return Documents.Count; }

        public object GetDocuments() { return Documents.Cast<object>().ToArray(); }

        internal ModelDoc2 NextOf(ModelDoc2 doc)
        {
            int i = Documents.IndexOf(doc);
            return i >= 0 && i + 1 < Documents.Count ? Documents[i + 1] : null;
        }

        public void DocumentVisible(bool visible, int type) { documentVisible[type] = visible; }

        /// <summary>Finds an open document by its path or its title.</summary>
        public dynamic GetOpenDocumentByName(string name)
        {
            return Documents.FirstOrDefault(d => string.Equals(d.GetPathName(), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.GetTitle(), name, StringComparison.OrdinalIgnoreCase));
        }

        public ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings)
        {
            warnings = 0;
            bool visible;
            if (!documentVisible.TryGetValue(type, out visible)) visible = true;
            var doc = Open(fileName, type, visible, out errors);
            if (doc != null && !string.IsNullOrEmpty(configuration)) doc.ShowConfiguration2(configuration);
            return doc;
        }

        /// <summary>Reads a document file into memory, or gives the open one; errors is a swFileLoadError_e value.</summary>
        internal ModelDoc2 Open(string fileName, int type, bool visible, out int errors)
        {
            errors = 0;
            var open = (ModelDoc2)GetOpenDocumentByName(fileName);
            if (open != null)
            {
                if (visible) active = open;
                return open;
            }
            if (!File.Exists(fileName))
            {
                errors = (int)swFileLoadError_e.swFileNotFoundError;
                return null;
            }
            DocData data;
            try { data = DocData.Load(fileName); }
            catch (InvalidOperationException)
            {
                errors = (int)swFileLoadError_e.swGenericError;
                return null;
            }
            if (type != (int)swDocumentTypes_e.swDocNONE && data.Type != type)
            {
                errors = (int)swFileLoadError_e.swInvalidFileTypeError;
                return null;
            }
            var doc = Add(ModelDoc2.Create(this, data, Path.GetFullPath(fileName)), visible);
            DocumentLoadNotify2?.Invoke(doc.GetTitle(), doc.GetPathName());
            return doc;
        }

        /// <summary>Opens a document that is not on disk yet: the model given, with the path given.</summary>
        public ModelDoc2 Add(ModelDoc2 doc, bool visible)
        {
            doc.Visible = visible;
            Documents.Add(doc);
            if (visible) active = doc;
            if (doc is AssemblyDoc) ((AssemblyDoc)doc).LoadComponents();
            return doc;
        }

        /// <summary>Creates a new, unsaved document whose type follows the template's extension.</summary>
        public object NewDocument(string templateName, int paperSize, double width, double height)
        {
            string ext = (Path.GetExtension(templateName ?? "") ?? "").ToLowerInvariant();
            var type = ext.StartsWith(".asm") ? swDocumentTypes_e.swDocASSEMBLY
                : ext.StartsWith(".drw") ? swDocumentTypes_e.swDocDRAWING : swDocumentTypes_e.swDocPART;
            var data = new DocData { Type = (int)type };
            data.Configurations.Add(new ConfigData { Name = "Default" });
            if (type == swDocumentTypes_e.swDocDRAWING) data.Sheets.Add(new SheetData { Name = "Sheet1", Width = width, Height = height });
            var doc = Add(ModelDoc2.Create(this, data, ""), true);
            FileNewNotify2?.Invoke(doc, (int)type, templateName);
            return doc;
        }

        public void CloseDoc(string name)
        {
            var doc = (ModelDoc2)GetOpenDocumentByName(name);
            if (doc == null) return;
            Documents.Remove(doc);
            doc.RaiseDestroy();
            if (active == doc) active = Documents.LastOrDefault(d => d.Visible);
        }

        public void QuitDoc(string name) { CloseDoc(name); }

        public bool CloseAllDocuments(bool includeUnsaved)
        {
            foreach (var doc in Documents.ToList()) CloseDoc(doc.GetPathName() == "" ? doc.GetTitle() : doc.GetPathName());
            return true;
        }

        public object ActivateDoc3(string name, bool useUserPreferences, int option, ref int errors)
        {
            var doc = (ModelDoc2)GetOpenDocumentByName(name);
            errors = doc == null ? 1 : 0;
            if (doc != null)
            {
                doc.Visible = true;
                active = doc;
            }
            return doc;
        }

        public bool SendMsgToUser2(string message, int icon, int buttons)
        {
            Messages.Add(message);
            return true;
        }

        public int GetUserPreferenceIntegerValue(int preference)
        {
            int value;
            return IntegerPreferences.TryGetValue(preference, out value) ? value : 0;
        }

        public bool SetUserPreferenceIntegerValue(int preference, int value)
        {
            IntegerPreferences[preference] = value;
            return true;
        }

        public string GetUserPreferenceStringValue(int preference)
        {
            string value;
            return StringPreferences.TryGetValue(preference, out value) ? value : "";
        }

        public bool SetUserPreferenceStringValue(int preference, string value)
        {
            StringPreferences[preference] = value;
            return true;
        }

        public bool GetUserPreferenceToggle(int preference)
        {
            bool value;
            return TogglePreferences.TryGetValue(preference, out value) && value;
        }

        public void SetUserPreferenceToggle(int preference, bool value) { TogglePreferences[preference] = value; }
    }
}
