// Stand-in for the CAD host (not the host's code): the in-memory model of one document and
// the small XML file that holds it. Open reads this file, save writes it, and the Document
// Manager stand-in reads the same file.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>One custom property: name, type (swCustomInfoType_e) and text value.</summary>
    public class PropData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Type = (int)SolidWorks.Interop.swconst.swCustomInfoType_e.swCustomInfoText;
        [XmlAttribute] public string Value = "";
    }

    /// <summary>One configuration with its own custom properties and material.</summary>
    public class ConfigData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Material = "";
        [XmlAttribute] public string Database = "";
        public List<PropData> Properties = new List<PropData>();
    }

    /// <summary>A feature of the tree; sub features sit below it.</summary>
    public class FeatureData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Type = "";
        /// <summary>Configurations in which the feature is suppressed.</summary>
        public List<string> SuppressedIn = new List<string>();
        public List<FeatureData> SubFeatures = new List<FeatureData>();
        /// <summary>Free values the feature carries (for example the points of a sketch entity).</summary>
        public List<double> Values = new List<double>();
        [XmlAttribute] public string Text = "";
        /// <summary>A hole feature's wizard data; its holes' centres are the Values (x, y, z each).</summary>
        public WizardHoleFeatureData2 HoleWizard;
    }

    /// <summary>A component of an assembly: the file it points at and how it is used.</summary>
    public class ComponentData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Path = "";
        [XmlAttribute] public string Configuration = "";
        [XmlAttribute] public bool Suppressed;
        [XmlAttribute] public bool Hidden;
        public List<ComponentData> Children = new List<ComponentData>();
        /// <summary>Placement in the assembly (the host's 16 transform values); empty: at the origin.</summary>
        public List<double> Transform = new List<double>();
    }

    /// <summary>A drawing view and the model it shows.</summary>
    public class ViewData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Model = "";
        [XmlAttribute] public string Configuration = "";
        [XmlAttribute] public double Scale = 1;
        /// <summary>View type (swViewTypes_e), and the sheet point (metres) where the model's origin lands, and the size.</summary>
        [XmlAttribute] public int Type = (int)SolidWorks.Interop.swconst.swViewTypes_e.swDrawingNamedView;
        [XmlAttribute] public double X = 0.1;
        [XmlAttribute] public double Y = 0.1;
        [XmlAttribute] public double Width = 0.1;
        [XmlAttribute] public double Height = 0.1;
        [XmlAttribute] public bool Suppressed;
    }

    /// <summary>A drawing sheet and its views.</summary>
    public class SheetData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public double Width = 0.42;
        [XmlAttribute] public double Height = 0.297;
        [XmlAttribute] public double Scale1 = 1;
        [XmlAttribute] public double Scale2 = 1;
        public List<ViewData> Views = new List<ViewData>();
    }

    /// <summary>A named dimension (NAME@FEATURE) and its value in metres or radians.</summary>
    public class DimensionData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public double Value;
        [XmlAttribute] public bool Driven;
        /// <summary>Values set for single configurations.</summary>
        public List<PropData> ConfigValues = new List<PropData>();
    }

    /// <summary>Something an add-in created: kind, owner and values, as the host recorded it.</summary>
    public class RecordData
    {
        [XmlAttribute] public string Kind = "";
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Text = "";
        public List<double> Values = new List<double>();
    }

    /// <summary>The whole document as it is saved.</summary>
    [XmlRoot("Document")]
    public class DocData
    {
        [XmlAttribute] public int Type;
        [XmlAttribute] public string ActiveConfiguration = "Default";
        [XmlAttribute] public int SavedVersion = 31;
        public List<string> VersionHistory = new List<string>();
        public List<PropData> Properties = new List<PropData>();
        public List<ConfigData> Configurations = new List<ConfigData>();
        public List<FeatureData> Features = new List<FeatureData>();
        public List<ComponentData> Components = new List<ComponentData>();
        public List<SheetData> Sheets = new List<SheetData>();
        public List<DimensionData> Dimensions = new List<DimensionData>();
        public List<string> Equations = new List<string>();
        public List<RecordData> Records = new List<RecordData>();
        public List<AnnotationData> Annotations = new List<AnnotationData>();
        public List<BodyData> Bodies = new List<BodyData>();
        public List<SketchData> Sketches = new List<SketchData>();

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DocData));

        public static DocData Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (DocData)serializer.Deserialize(stream);
        }

        public void Save(string path)
        {
            using (var stream = File.Create(path))
                serializer.Serialize(stream, this);
        }

        public ConfigData Config(string name)
        {
            return Configurations.Find(c => string.Equals(c.Name, name, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
