// Stand-in for the CAD host's datum tags (not the host's code): the label of a datum tag
// annotation; the edge it marks is the annotation's attached entity.
namespace SolidWorks.Interop.sldworks
{
    public class DatumTag
    {
        private readonly Annotation annotation;

        internal DatumTag(Annotation annotation) { this.annotation = annotation; }

        public string GetLabel() { return annotation.Data.Text; }

        public object GetAnnotation() { return annotation; }
    }
}
