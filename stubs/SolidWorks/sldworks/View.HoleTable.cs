// Stand-in for the CAD host's drawing views (not the host's code): place, scale and outline on
// the sheet, the annotations of a view, and the hole edges of the model it shows. A view shows
// the model from the front: a model point x, y lands on the sheet at the view's point plus
// scale times x, y.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class View
    {
        /// <summary>swViewTypes_e of the view; the sheet's own view is swDrawingSheet.</summary>
        public int Type { get { return Data == null ? (int)swViewTypes_e.swDrawingSheet : Data.Type; } }

        public double ScaleDecimal { get { return Data == null ? Sheet.Scale1 / Sheet.Scale2 : Data.Scale; } }

        /// <summary>Where the model's origin lands on the sheet.</summary>
        public object Position
        {
            get { return Data == null ? new double[2] : new[] { Data.X, Data.Y }; }
        }

        /// <summary>The box the view takes on the sheet: x min, y min, x max, y max.</summary>
        public object GetOutline()
        {
            if (Data == null) return new[] { 0, 0, Sheet.Width, Sheet.Height };
            return new[] { Data.X - Data.Width / 2, Data.Y - Data.Height / 2, Data.X + Data.Width / 2, Data.Y + Data.Height / 2 };
        }

        internal bool Contains(double x, double y)
        {
            var box = (double[])GetOutline();
            return x >= box[0] && x <= box[2] && y >= box[1] && y <= box[3];
        }

        /// <summary>Model to sheet: rotation, translation, scale.</summary>
        public MathTransform ModelToViewTransform
        {
            get
            {
                var xy = (double[])Position;
                return new MathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, xy[0], xy[1], 0, ScaleDecimal, 0, 0, 0 });
            }
        }

        /// <summary>The document the view shows, opened hidden when it is not open.</summary>
        public object ReferencedDocument
        {
            get
            {
                string file = GetReferencedModelName();
                if (file == "") return null;
                int errors;
                return Drawing.App.GetOpenDocumentByName(file) ?? Drawing.App.Open(file, (int)swDocumentTypes_e.swDocNONE, false, out errors);
            }
        }

        private IEnumerable<AnnotationData> AnnotationData { get { return Drawing.Data.Annotations.Where(a => a.View == Name); } }

        public int GetAnnotationCount() { return AnnotationData.Count(); }

        public object GetAnnotations() { return AnnotationData.Select(a => (object)Drawing.AnnotationOf(a)).ToArray(); }

        public int GetDatumTagCount() { return AnnotationData.Count(a => a.Kind == "DatumTag"); }

        /// <summary>The edges seen in the view: one circle for each hole of the model's hole features.</summary>
        public object GetVisibleEntities2(object component, int entityType)
        {
            var model = ReferencedDocument as ModelDoc2;
            var edges = new List<object>();
            if (model != null) AddHoleEdges(model, model.Data.Features, null, edges);
            return edges.ToArray();
        }

        private static void AddHoleEdges(ModelDoc2 model, List<FeatureData> features, FeatureData parent, List<object> edges)
        {
            foreach (var feature in features)
            {
                if (feature.HoleWizard != null)
                    for (int i = 0; i + 2 < feature.Values.Count; i += 3)
                        edges.Add(Edge.Circle(model.FeatureOf(feature, parent), feature.Values[i], feature.Values[i + 1], feature.Values[i + 2], feature.HoleWizard.Radius));
                AddHoleEdges(model, feature.SubFeatures, feature, edges);
            }
        }

        private double[] ToSheet(double x, double y)
        {
            var xy = (double[])Position;
            return new[] { xy[0] + ScaleDecimal * x, xy[1] + ScaleDecimal * y };
        }

        /// <summary>The hole edge whose circle, as drawn, lies at or around the sheet point.</summary>
        internal Edge EdgeAt(double x, double y)
        {
            const double reach = 0.001;
            foreach (Edge edge in (object[])GetVisibleEntities2(null, (int)swViewEntityType_e.swViewEntityType_Edge))
            {
                var circle = (double[])((Curve)edge.GetCurve()).CircleParams;
                var centre = ToSheet(circle[0], circle[1]);
                if (Math.Sqrt(Math.Pow(x - centre[0], 2) + Math.Pow(y - centre[1], 2)) <= circle[6] * ScaleDecimal + reach) return edge;
            }
            return null;
        }

        /// <summary>The datum tag drawn at the sheet point.</summary>
        internal DatumTag DatumTagAt(double x, double y)
        {
            const double reach = 0.005;
            var tag = AnnotationData.FirstOrDefault(a => a.Kind == "DatumTag" && Math.Abs(a.X - x) <= reach && Math.Abs(a.Y - y) <= reach);
            return tag == null ? null : (DatumTag)Drawing.AnnotationOf(tag).GetSpecificAnnotation();
        }
    }
}
