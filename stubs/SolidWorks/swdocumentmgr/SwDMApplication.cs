// Stand-in for the CAD host's Document Manager (not the host's code): it reads the document
// files that the CAD stand-in writes (DocData XML) without the CAD application. It checks no
// licence key: any key that is not empty gives the application object.
namespace SolidWorks.Interop.swdocumentmgr
{
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.sldworks;

    public enum SwDmDocumentType
    {
        swDmDocumentUnknown = 0,
        swDmDocumentPart = 1,
        swDmDocumentAssembly = 2,
        swDmDocumentDrawing = 3
    }

    public enum SwDmDocumentOpenError
    {
        swDmDocumentOpenErrorNone = 0,
        swDmDocumentOpenErrorFail = 1,
        swDmDocumentOpenErrorFileNotFound = 2
    }

    public enum SwDmSearchFilters
    {
        swDmSearchExternalReference = 1
    }

    public class SwDMClassFactory
    {
        public SwDMApplication GetApplication(string licenseKey)
        {
            return string.IsNullOrEmpty(licenseKey) ? null : new SwDMApplication();
        }
    }

    public class SwDMClassFactoryClass : SwDMClassFactory { }

    public class SwDMSearchOption
    {
        public int SearchFilters { get; set; }
    }

    public class SwDMApplication
    {
        public SwDMSearchOption GetSearchOptionObject() { return new SwDMSearchOption(); }

        public SwDMDocument GetDocument(string fullPathName, SwDmDocumentType docType, bool allowReadOnly, out SwDmDocumentOpenError error)
        {
            error = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;
            if (!File.Exists(fullPathName))
            {
                error = SwDmDocumentOpenError.swDmDocumentOpenErrorFileNotFound;
                return null;
            }
            try
            {
                var data = DocData.Load(fullPathName);
                if (data.Type != (int)docType)
                {
                    error = SwDmDocumentOpenError.swDmDocumentOpenErrorFail;
                    return null;
                }
                return new SwDMDocument17(Path.GetFullPath(fullPathName), data);
            }
            catch (System.InvalidOperationException)
            {
                error = SwDmDocumentOpenError.swDmDocumentOpenErrorFail;
                return null;
            }
        }
    }

    public interface ISwDMDocument8
    {
        object GetAllExternalReferences2(SwDMSearchOption option, out object brokenRefVar);
        void CloseDoc();
    }

    public class SwDMDocument : ISwDMDocument8
    {
        public readonly string FullName;
        internal readonly DocData Data;

        internal SwDMDocument(string fullName, DocData data)
        {
            FullName = fullName;
            Data = data;
        }

        /// <summary>The full paths of the files an assembly's components point at, each once.</summary>
        public object GetAllExternalReferences(SwDMSearchOption option)
        {
            string dir = Path.GetDirectoryName(FullName);
            return AllPaths(Data.Components).Select(p => Path.IsPathRooted(p) ? p : Path.GetFullPath(Path.Combine(dir, p)))
                .Distinct(System.StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public object GetAllExternalReferences2(SwDMSearchOption option, out object brokenRefVar)
        {
            var refs = (string[])GetAllExternalReferences(option);
            brokenRefVar = refs.Select(p => File.Exists(p) ? 0 : 1).ToArray();
            return refs;
        }

        private static System.Collections.Generic.IEnumerable<string> AllPaths(System.Collections.Generic.IEnumerable<ComponentData> list)
        {
            foreach (var comp in list)
            {
                if (comp.Path != "") yield return comp.Path;
                foreach (var child in AllPaths(comp.Children)) yield return child;
            }
        }

        public void CloseDoc() { }

        public SwDMConfigurationMgr ConfigurationManager { get { return new SwDMConfigurationMgr(Data); } }

        /// <summary>The names of the file's custom properties, or null when it has none.</summary>
        public object GetCustomPropertyNames()
        {
            return Data.Properties.Count == 0 ? null : Data.Properties.Select(p => p.Name).ToArray();
        }

        /// <summary>A file custom property's value ("" when missing) and its type.</summary>
        public string GetCustomProperty(string fieldName, out SwDmCustomInfoType fieldType)
        {
            var prop = Data.Properties.FirstOrDefault(p => string.Equals(p.Name, fieldName, System.StringComparison.OrdinalIgnoreCase));
            fieldType = prop == null ? SwDmCustomInfoType.swDmCustomInfoUnknown : (SwDmCustomInfoType)prop.Type;
            return prop == null ? "" : prop.Value;
        }
    }

    public class SwDMDocument15 : SwDMDocument
    {
        internal SwDMDocument15(string fullName, DocData data) : base(fullName, data) { }
    }

    public class SwDMDocument17 : SwDMDocument15
    {
        internal SwDMDocument17(string fullName, DocData data) : base(fullName, data) { }
    }
}
