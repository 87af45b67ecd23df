// Stand-in for the CAD host's features (not the host's code): the object behind a feature.
namespace SolidWorks.Interop.sldworks
{
    public partial class Feature
    {
        /// <summary>The component of a "Reference" feature, the sheet of a "DrSheet" feature;
        /// the feature itself (a Sketch for sketches) for the other features.</summary>
        public dynamic GetSpecificFeature2() { return Doc.SpecificOf(Data) ?? this; }
    }
}
