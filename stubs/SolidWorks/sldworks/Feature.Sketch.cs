// Stand-in for the CAD host's features (not the host's code): selecting a feature and the
// links between features that the sketch tools read.
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public partial class Feature
    {
        /// <summary>The features this one is built on: a sketch's plane; none for the others.</summary>
        public virtual object GetParents() { return new object[0]; }

        /// <summary>The feature of an assembly component that owns this one; this stand-in's
        /// features belong to their own document.</summary>
        public Feature GetOwnerFeature() { return null; }

        public bool Select2(bool append, int mark)
        {
            var type = Data.Type == "RefPlane" ? swSelectType_e.swSelDATUMPLANES : swSelectType_e.swSelBODYFEATURES;
            return Doc.Select(this, (int)type, append, new SelectData { Mark = mark });
        }
    }
}
