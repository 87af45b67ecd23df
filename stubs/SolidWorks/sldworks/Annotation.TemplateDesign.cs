// Stand-in for the CAD host's annotations (not the host's code): the layer of an annotation,
// and going through a view's annotations and tables in order.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class Annotation
    {
        public string Layer
        {
            get { return Data.Layer; }
            set { Data.Layer = value ?? ""; }
        }

        public object GetNext3()
        {
            var list = Doc.Data.Annotations.Where(a => a.View == Data.View).ToList();
            int i = list.IndexOf(Data);
            return i >= 0 && i + 1 < list.Count ? Doc.AnnotationOf(list[i + 1]) : null;
        }
    }

    public partial class TableAnnotation
    {
        /// <summary>swTableAnnotationType_e: a table that is a hole table, else a general one.</summary>
        public int Type { get { return (int)(Data.Name.StartsWith("HoleTable") ? swconst.swTableAnnotationType_e.swTableAnnotation_HoleChart : swconst.swTableAnnotationType_e.swTableAnnotation_General); } }

        public object GetNext()
        {
            var tables = annotation.Doc.Data.Annotations.Where(a => a.View == Data.View && a.Kind == "Table").ToList();
            int i = tables.IndexOf(Data);
            return i >= 0 && i + 1 < tables.Count ? annotation.Doc.AnnotationOf(tables[i + 1]).GetSpecificAnnotation() : null;
        }
    }

    public partial class View
    {
        private List<AnnotationData> OwnAnnotations { get { return Drawing.Data.Annotations.Where(a => a.View == Name).ToList(); } }

        public object GetFirstAnnotation3()
        {
            var first = OwnAnnotations.FirstOrDefault();
            return first == null ? null : Drawing.AnnotationOf(first);
        }

        public object GetFirstTableAnnotation()
        {
            var first = OwnAnnotations.FirstOrDefault(a => a.Kind == "Table");
            return first == null ? null : Drawing.AnnotationOf(first).GetSpecificAnnotation();
        }
    }
}
