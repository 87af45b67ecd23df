// Stand-in for the CAD host's annotations (not the host's code): one note, table or datum tag
// of a drawing, kept as an AnnotationData of the document model.
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public partial class Annotation
    {
        internal readonly ModelDoc2 Doc;
        internal readonly AnnotationData Data;
        private object specific;

        internal Annotation(ModelDoc2 doc, AnnotationData data)
        {
            Doc = doc;
            Data = data;
        }

        /// <summary>swAnnotationType_e of the annotation.</summary>
        public new int GetType()
        {
            return (int)(Data.Kind == "Table" ? swAnnotationType_e.swTableAnnotation
                : Data.Kind == "DatumTag" ? swAnnotationType_e.swDatumTag : swAnnotationType_e.swNote);
        }

        /// <summary>The note, table or datum tag itself.</summary>
        public object GetSpecificAnnotation()
        {
            if (specific == null)
                specific = Data.Kind == "Table" ? new TableAnnotation(this)
                    : Data.Kind == "DatumTag" ? (object)new DatumTag(this) : new Note(this);
            return specific;
        }

        public string GetName() { return Data.Name; }

        /// <summary>Moves the annotation to a point of the sheet.</summary>
        public bool SetPosition(double x, double y, double z)
        {
            Data.X = x;
            Data.Y = y;
            return true;
        }

        /// <summary>The entities the annotation is attached to: a datum tag's edge.</summary>
        public object GetAttachedEntities3()
        {
            return Data.Values.Count == 6 ? new object[] { Edge.Line(Data.Values.ToArray()) } : new object[0];
        }
    }
}
