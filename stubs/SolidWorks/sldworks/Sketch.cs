// Stand-in for the CAD host's sketches (not the host's code): a sketch feature of the tree and
// its SketchData (points, segments, relations). It is no sketch solver; the one rule it keeps is
// that a point made coincident with curves is moved onto them (onto their crossing for two).
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class Sketch : Feature
    {
        internal Sketch(ModelDoc2 doc, FeatureData data, FeatureData parent) : base(doc, data, parent) { }

        /// <summary>The model of the sketch, made on first use.</summary>
        internal SketchData Model
        {
            get
            {
                var model = Doc.Data.Sketches.Find(s => s.Name == Data.Name);
                if (model == null) Doc.Data.Sketches.Add(model = new SketchData { Name = Data.Name });
                return model;
            }
        }

        public object GetSketchSegments()
        {
            return Model.Items.Where(i => i.Kind != "Point").Select(i => (object)SegmentOf(i)).ToArray();
        }

        public int GetSketchPointsCount2() { return Model.Items.Count(i => i.Kind == "Point"); }

        public SketchRelationManager RelationManager
        {
            get { return Doc.Wrap(Model.Relations, () => new SketchRelationManager(this)); }
        }

        /// <summary>The plane the sketch lies on.</summary>
        public object GetReferenceEntity(ref int entityType)
        {
            entityType = (int)swSelectType_e.swSelDATUMPLANES;
            var plane = PlaneFeature();
            int type = entityType;
            return plane == null ? null : Doc.Wrap(plane, () => new Entity(Doc, plane, type));
        }

        public override object GetParents()
        {
            var plane = PlaneFeature();
            return plane == null ? new object[0] : new object[] { plane };
        }

        private Feature PlaneFeature()
        {
            var data = Doc.Data.Features.Find(f => f.Name == Model.Plane);
            return data == null ? null : Doc.FeatureOf(data, null);
        }

        internal SketchSegment SegmentOf(SketchData.Item item)
        {
            return Doc.Wrap(item, () => SketchSegment.Make(this, item));
        }

        internal SketchPoint PointOf(int id)
        {
            var item = Model.Find(id);
            return item == null ? null : Doc.Wrap(item, () => new SketchPoint(this, item));
        }

        internal SketchData.Item AddPoint(IList<double> xyz)
        {
            var item = Add("Point");
            item.Values.AddRange(xyz.Take(3));
            return item;
        }

        internal SketchData.Item Add(string kind, params SketchData.Item[] points)
        {
            var model = Model;
            var item = new SketchData.Item { Id = model.NextId++, Kind = kind };
            item.Points.AddRange(points.Select(p => p.Id));
            model.Items.Add(item);
            return item;
        }

        /// <summary>Lets EditUndo2 take back one step: the items made since firstId go, with their
        /// relations, and restore puts back what the step changed.</summary>
        internal void RecordUndo(int firstId, Action restore = null)
        {
            var model = Model;
            int end = model.NextId;
            Func<int, bool> made = id => id >= firstId && id < end;
            Doc.UndoSteps.Add(() =>
            {
                model.Items.RemoveAll(i => made(i.Id));
                model.Relations.RemoveAll(r => r.Items.Any(made));
                restore?.Invoke();
            });
        }

        /// <summary>Makes the mirror image of a segment about the line from a to b.</summary>
        internal SketchData.Item Mirror(SketchData.Item segment, IList<double> a, IList<double> b)
        {
            var copies = new Dictionary<int, SketchData.Item>();
            double dx = b[0] - a[0], dy = b[1] - a[1], len2 = dx * dx + dy * dy;
            foreach (int id in segment.Points.Distinct())
            {
                var p = Model.Find(id).Values;
                double t = ((p[0] - a[0]) * dx + (p[1] - a[1]) * dy) / len2;
                double fx = a[0] + t * dx, fy = a[1] + t * dy;
                copies[id] = AddPoint(new[] { 2 * fx - p[0], 2 * fy - p[1], p[2] });
            }
            var copy = Add(segment.Kind, segment.Points.Select(id => copies[id]).ToArray());
            copy.Construction = segment.Construction;
            copy.Style = segment.Style;
            copy.Width = segment.Width;
            copy.Color = segment.Color;
            // A mirror image turns the other way round.
            copy.Values.AddRange(segment.Kind == "Arc" ? segment.Values.Select(v => -v) : segment.Values);
            return copy;
        }

        /// <summary>Moves a point onto each curve it is coincident with, by projecting it onto
        /// them in turn until it settles.</summary>
        internal void Settle(SketchData.Item point)
        {
            var curves = Model.Relations.Where(r => r.Type == "sgCOINCIDENT" && r.Items.Contains(point.Id))
                .SelectMany(r => r.Items).Select(Model.Find)
                .Where(c => c != null && c.Kind != "Point" && !c.Points.Contains(point.Id)).Distinct().ToList();
            for (int n = 0; n < 200 && curves.Count > 0; n++)
                foreach (var curve in curves) Project(curve, point.Values);
        }

        /// <summary>Moves p to the nearest point of an arc's circle, a line (extended) or the
        /// polyline through a spline's points.</summary>
        private void Project(SketchData.Item curve, List<double> p)
        {
            var pts = curve.Points.Select(id => Model.Find(id).Values).ToList();
            if (curve.Kind == "Arc")
            {
                double r = Dist(pts[0], pts[2]), d = Dist(p, pts[2]);
                for (int k = 0; k < 2 && d > 0; k++) p[k] = pts[2][k] + (p[k] - pts[2][k]) * r / d;
                return;
            }
            double best = double.MaxValue, bx = p[0], by = p[1];
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                double vx = pts[i + 1][0] - pts[i][0], vy = pts[i + 1][1] - pts[i][1], len2 = vx * vx + vy * vy;
                if (len2 == 0) continue;
                double t = ((p[0] - pts[i][0]) * vx + (p[1] - pts[i][1]) * vy) / len2;
                if (curve.Kind != "Line") t = Math.Max(0, Math.Min(1, t));
                double x = pts[i][0] + t * vx, y = pts[i][1] + t * vy, d = (x - p[0]) * (x - p[0]) + (y - p[1]) * (y - p[1]);
                if (d < best) { best = d; bx = x; by = y; }
            }
            p[0] = bx;
            p[1] = by;
        }

        internal static double Dist(IList<double> a, IList<double> b)
        {
            return Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]));
        }
    }
}
