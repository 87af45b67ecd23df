// Stand-in for the CAD host's entities (not the host's code): a selectable piece of the model
// that the API hands out, such as the plane a sketch lies on.
namespace SolidWorks.Interop.sldworks
{
    public partial class Entity
    {
        internal readonly ModelDoc2 Doc;
        internal readonly object Target;
        private readonly int type;

        internal Entity(ModelDoc2 doc, object target, int type)
        {
            Doc = doc;
            Target = target;
            this.type = type;
        }

        public bool Select4(bool append, SelectData data) { return Doc.Select(Target, type, append, data); }
    }
}
