// Stand-in for the CAD host's faces (not the host's code): only the feature that made it.
namespace SolidWorks.Interop.sldworks
{
    public partial class Face2 : Entity
    {
        private readonly Feature feature;

        internal Face2(Feature feature) : base(feature == null ? null : feature.Doc, null, (int)swconst.swSelectType_e.swSelFACES) { this.feature = feature; }

        public object GetFeature() { return feature; }
    }
}
