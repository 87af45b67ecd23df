// Stand-in for the CAD host's feature manager (not the host's code): it works on the feature
// tree of one document's DocData model.
namespace SolidWorks.Interop.sldworks
{
    public class FeatureManager
    {
        internal readonly ModelDoc2 Doc;

        internal FeatureManager(ModelDoc2 doc) { Doc = doc; }

        /// <summary>The stand-in shows no tree, so there is nothing to redraw.</summary>
        public void UpdateFeatureTree() { }
    }
}
