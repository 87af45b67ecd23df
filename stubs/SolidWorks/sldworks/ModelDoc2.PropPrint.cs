// Stand-in for the CAD host's documents (not the host's code): the feature tree as the host
// shows it (an assembly's components and a drawing's sheets are features of the tree), the
// design table and the page setup of a document.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class ModelDoc2
    {
        private readonly Dictionary<object, FeatureData> treeFeatures = new Dictionary<object, FeatureData>();
        private readonly Dictionary<object, object> specifics = new Dictionary<object, object>();

        /// <summary>The top level of the feature tree.</summary>
        internal virtual List<FeatureData> TopFeatures { get { return Data.Features; } }

        /// <summary>The feature of the tree that stands for a piece of the model kept elsewhere
        /// (a component, a sheet): always the same one for the same piece.</summary>
        internal FeatureData TreeFeature(object piece, string type, string name, System.Func<object> specific)
        {
            FeatureData data;
            if (!treeFeatures.TryGetValue(piece, out data))
            {
                treeFeatures[piece] = data = new FeatureData { Type = type };
                specifics[data] = specific();
            }
            data.Name = name;
            return data;
        }

        /// <summary>The object behind a feature of the tree (a component, a sheet), or null.</summary>
        internal object SpecificOf(FeatureData data)
        {
            object specific;
            return specifics.TryGetValue(data, out specific) ? specific : null;
        }

        private DesignTable designTable;

        /// <summary>The design table: a feature of type "DesignTable" whose text holds the rows
        /// (lines) and cells (tabs); null when the document has none.</summary>
        public object GetDesignTable()
        {
            var data = Data.Features.FirstOrDefault(f => f.Type == "DesignTable");
            if (data == null) return null;
            if (designTable == null || designTable.Data != data) designTable = new DesignTable(data);
            return designTable;
        }

        private PageSetup pageSetup;

        /// <summary>The document's own page setup; printing uses it unless the extension's
        /// UsePageSetup asks for the application's.</summary>
        public PageSetup PageSetup { get { return pageSetup ?? (pageSetup = new PageSetup()); } }
    }

    public partial class AssemblyDoc
    {
        /// <summary>The features of the file followed by one "Reference" feature per top-level component.</summary>
        internal override List<FeatureData> TopFeatures
        {
            get { return Data.Features.Concat(Data.Components.Select(c => TreeFeature(c, "Reference", c.Name, () => ComponentOf(c)))).ToList(); }
        }
    }

    public partial class DrawingDoc
    {
        /// <summary>One "DrSheet" feature per sheet, followed by the features of the file.</summary>
        internal override List<FeatureData> TopFeatures
        {
            get { return Data.Sheets.Select(s => TreeFeature(s, "DrSheet", s.Name, () => new Sheet(this, s))).Concat(Data.Features).ToList(); }
        }

        internal Sheet SheetOf(SheetData sheet) { return (Sheet)SpecificOf(TreeFeature(sheet, "DrSheet", sheet.Name, () => new Sheet(this, sheet))); }

        public object GetCurrentSheet()
        {
            var sheet = CurrentSheetData;
            return sheet == null ? null : SheetOf(sheet);
        }
    }
}
