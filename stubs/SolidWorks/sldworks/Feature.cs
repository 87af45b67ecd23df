// Stand-in for the CAD host's features (not the host's code): one node of the feature tree
// of the DocData model.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public partial class Feature
    {
        internal readonly ModelDoc2 Doc;
        internal readonly FeatureData Data;
        private readonly FeatureData parent;

        internal Feature(ModelDoc2 doc, FeatureData data, FeatureData parent)
        {
            Doc = doc;
            Data = data;
            this.parent = parent;
        }

        private List<FeatureData> Siblings { get { return parent == null ? Doc.TopFeatures : parent.SubFeatures; } }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public string GetTypeName2() { return Data.Type; }

        public string GetTypeName() { return Data.Type; }

        public dynamic GetNextFeature()
        {
            int i = Siblings.IndexOf(Data);
            return i >= 0 && i + 1 < Siblings.Count ? Doc.FeatureOf(Siblings[i + 1], parent) : null;
        }

        public dynamic GetFirstSubFeature()
        {
            return Data.SubFeatures.Count == 0 ? null : Doc.FeatureOf(Data.SubFeatures[0], Data);
        }

        public dynamic GetNextSubFeature() { return GetNextFeature(); }
    }
}
