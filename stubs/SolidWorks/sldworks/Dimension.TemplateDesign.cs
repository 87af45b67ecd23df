// Stand-in for the CAD host's dimensions (not the host's code): values in the document's
// length unit, per configuration, and the dimensions each feature shows. The model keeps
// metres (SystemValue); a value set for some configurations only is kept for those.
namespace SolidWorks.Interop.sldworks
{
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class Dimension
    {
        /// <summary>NAME@FEATURE@DOCUMENT.</summary>
        public string FullName { get { return Data.Name + "@" + Path.GetFileNameWithoutExtension(doc.GetTitle()); } }

        public double SystemValue
        {
            get { return Data.Value; }
            set { Data.Value = value; doc.Dirty = true; }
        }

        /// <summary>The value in a configuration ("" for the active one), in document units.</summary>
        public double GetValue2(string configName)
        {
            if (string.IsNullOrEmpty(configName)) configName = doc.Data.ActiveConfiguration;
            var own = Data.ConfigValues.Find(c => c.Name == configName);
            return ToDocument(doc, own == null ? Data.Value : double.Parse(own.Value, CultureInfo.InvariantCulture));
        }

        /// <summary>Sets the value (document units) in this, all, or the named configurations; 0 when set.</summary>
        public int SetValue3(double newValue, int whichConfigurations, object configNames)
        {
            double value = ToSystem(doc, newValue);
            if (whichConfigurations == (int)swSetValueInConfiguration_e.swSetValue_InAllConfigurations)
            {
                Data.ConfigValues.Clear();
                Data.Value = value;
            }
            else
            {
                var names = whichConfigurations != (int)swSetValueInConfiguration_e.swSetValue_InSpecificConfigurations || configNames == null ? new[] { doc.Data.ActiveConfiguration }
                    : configNames is string ? new[] { (string)configNames } : ((System.Collections.IEnumerable)configNames).Cast<string>().ToArray();
                foreach (var name in names)
                {
                    Data.ConfigValues.RemoveAll(c => c.Name == name);
                    Data.ConfigValues.Add(new PropData { Name = name, Value = value.ToString("R", CultureInfo.InvariantCulture) });
                }
            }
            doc.Dirty = true;
            return 0;
        }

        private static double Scale(ModelDoc2 doc)
        {
            switch ((swLengthUnit_e)doc.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear))
            {
                case swLengthUnit_e.swCM: return 100;
                case swLengthUnit_e.swMETER: return 1;
                case swLengthUnit_e.swINCHES: return 1 / 0.0254;
                default: return 1000;
            }
        }

        internal static double ToDocument(ModelDoc2 doc, double metres) { return metres * Scale(doc); }

        internal static double ToSystem(ModelDoc2 doc, double value) { return value / Scale(doc); }
    }

    public partial class Feature
    {
        /// <summary>The dimensions named NAME@(this feature).</summary>
        private System.Collections.Generic.List<DimensionData> OwnDimensions
        {
            get { return Doc.Data.Dimensions.Where(d => d.Name.Split('@').Skip(1).FirstOrDefault() == Data.Name).ToList(); }
        }

        private DisplayDimension DisplayOf(DimensionData data)
        {
            return data == null ? null : Doc.Wrap(System.Tuple.Create("display", data), () => new DisplayDimension(Doc, data));
        }

        public object GetFirstDisplayDimension() { return DisplayOf(OwnDimensions.FirstOrDefault()); }

        public object GetNextDisplayDimension(object previous)
        {
            var own = OwnDimensions;
            int i = own.FindIndex(d => DisplayOf(d) == previous);
            return i >= 0 && i + 1 < own.Count ? DisplayOf(own[i + 1]) : null;
        }
    }
}
