// Stand-in for the CAD host's faces (not the host's code): only the feature that made it.
namespace SolidWorks.Interop.sldworks
{
    public class Face2
    {
        private readonly Feature feature;

        internal Face2(Feature feature) { this.feature = feature; }

        public object GetFeature() { return feature; }
    }
}
