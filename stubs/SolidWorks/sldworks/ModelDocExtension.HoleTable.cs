// Stand-in for the CAD host's document extension (not the host's code): selection by name.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDocExtension
    {
        /// <summary>Selects a note ("NOTE") or a table ("ANNOTATIONTABLES") by "name@view".</summary>
        public bool SelectByID2(string name, string type, double x, double y, double z, bool append, int mark, object callout, int options)
        {
            string kind = type == "NOTE" ? "Note" : type == "ANNOTATIONTABLES" ? "Table" : null;
            int at = (name ?? "").LastIndexOf('@');
            if (kind == null || at < 0) return false;
            var data = Doc.Data.Annotations.FirstOrDefault(a => a.Kind == kind && a.Name == name.Substring(0, at) && a.View == name.Substring(at + 1));
            var drawing = Doc as DrawingDoc;
            return data != null && Doc.SelectionManager.Select(Doc.AnnotationOf(data), drawing == null ? null : drawing.ViewNamed(data.View), append);
        }
    }
}
