// Stand-in for the CAD host's document extension object (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public partial class ModelDocExtension
    {
        internal readonly ModelDoc2 Doc;
        private readonly Dictionary<string, CustomPropertyManager> managers = new Dictionary<string, CustomPropertyManager>();

        internal ModelDocExtension(ModelDoc2 doc)
        {
            Doc = doc;
            CustomPropertyManager = new PropertyManagers(this);
        }

        /// <summary>The custom properties of a configuration, or of the file for "".</summary>
        public CustomPropertyManager get_CustomPropertyManager(string configuration)
        {
            configuration = configuration ?? "";
            CustomPropertyManager manager;
            if (!managers.TryGetValue(configuration, out manager))
                managers[configuration] = manager = new CustomPropertyManager(Doc, configuration);
            return manager;
        }

        /// <summary>The indexed form: CustomPropertyManager[configuration].</summary>
        public PropertyManagers CustomPropertyManager { get; private set; }

        public class PropertyManagers
        {
            private readonly ModelDocExtension owner;
            internal PropertyManagers(ModelDocExtension owner) { this.owner = owner; }
            public CustomPropertyManager this[string configuration] { get { return owner.get_CustomPropertyManager(configuration); } }
        }

        public bool SaveAs(string name, int version, int options, object exportData, ref int errors, ref int warnings)
        {
            warnings = 0;
            errors = Doc.SaveAs3(name, version, options);
            var pdf = exportData as ExportPdfData;
            if (errors == 0 && pdf != null && pdf.Sheets != null) System.IO.File.AppendAllText(name, "Sheets: " + string.Join(", ", pdf.Sheets) + System.Environment.NewLine);
            return errors == 0;
        }
    }
}
