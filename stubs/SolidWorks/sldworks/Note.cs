// Stand-in for the CAD host's notes (not the host's code): the text of a note annotation.
namespace SolidWorks.Interop.sldworks
{
    public class Note
    {
        private readonly Annotation annotation;

        internal Note(Annotation annotation) { this.annotation = annotation; }

        public string GetText() { return annotation.Data.Text; }

        public string GetName() { return annotation.Data.Name; }

        public object GetAnnotation() { return annotation; }
    }
}
