// Stand-in for the CAD host's sketch manager (not the host's code): opens and closes the sketch
// being edited and adds points and segments to it, in metres. A fillet really rounds the corner
// of two lines; a trim is recorded in DocData.Records (Kind SketchTrim) and changes no geometry.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class SketchManager
    {
        private readonly ModelDoc2 doc;

        internal SketchManager(ModelDoc2 doc) { this.doc = doc; }

        /// <summary>Whether entities go straight into the sketch; the stand-in always adds them so.</summary>
        public bool AddToDB { get; set; }

        public Sketch ActiveSketch { get { return doc.EditingSketch; } }

        /// <summary>Closes the sketch being edited, or else opens a new sketch on the selected
        /// plane (with none selected, on the plane selected next).</summary>
        public void InsertSketch(bool updateEditRebuild)
        {
            if (doc.EditingSketch != null)
            {
                doc.EditingSketch = null;
                return;
            }
            var plane = doc.SelectionManager.Items.Select(s => s.Target).OfType<Feature>().FirstOrDefault(f => f.GetTypeName2() == "RefPlane");
            int n = 1;
            while (doc.Data.Features.Exists(f => f.Name == "Sketch" + n)) n++;
            var data = new FeatureData { Name = "Sketch" + n, Type = "ProfileFeature" };
            doc.Data.Features.Add(data);
            var sketch = (Sketch)doc.FeatureOf(data, null);
            sketch.Model.Plane = plane == null ? "" : plane.Name;
            doc.EditingSketch = sketch;
            doc.ClearSelection2(true);
        }

        public SketchPoint CreatePoint(double x, double y, double z)
        {
            var sketch = doc.EditingSketch ?? (doc is DrawingDoc ? ((DrawingDoc)doc).SheetSketch : null);
            if (sketch == null) return null;
            int first = sketch.Model.NextId;
            var point = sketch.AddPoint(new[] { x, y, z });
            sketch.RecordUndo(first);
            return sketch.PointOf(point.Id);
        }

        public SketchSegment CreateLine(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return Add("Line", false, new double[0], new[] { x1, y1, z1 }, new[] { x2, y2, z2 });
        }

        public SketchSegment CreateCenterLine(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return Add("Line", true, new double[0], new[] { x1, y1, z1 }, new[] { x2, y2, z2 });
        }

        public SketchSegment CreateCircleByRadius(double xc, double yc, double zc, double radius)
        {
            var start = new[] { xc + radius, yc, zc };
            return Add("Arc", false, new double[] { 1 }, start, start, new[] { xc, yc, zc });
        }

        /// <summary>An arc about the centre from the first point to the second; direction 1 is
        /// counter-clockwise, -1 clockwise.</summary>
        public SketchSegment CreateArc(double xc, double yc, double zc, double x1, double y1, double z1, double x2, double y2, double z2, short direction)
        {
            return Add("Arc", false, new double[] { direction }, new[] { x1, y1, z1 }, new[] { x2, y2, z2 }, new[] { xc, yc, zc });
        }

        internal SketchSegment CreateSpline(double[] points)
        {
            var list = Enumerable.Range(0, points.Length / 3).Select(i => new[] { points[3 * i], points[3 * i + 1], points[3 * i + 2] }).ToArray();
            return list.Length < 2 ? null : Add("Spline", false, new double[0], list);
        }

        /// <summary>Adds a segment through the points given; the same array twice is one point.</summary>
        private SketchSegment Add(string kind, bool construction, double[] values, params double[][] points)
        {
            var sketch = doc.EditingSketch;
            if (sketch == null) return null;
            int first = sketch.Model.NextId;
            var made = new Dictionary<double[], SketchData.Item>();
            foreach (var p in points)
                if (!made.ContainsKey(p)) made[p] = sketch.AddPoint(p);
            var segment = sketch.Add(kind, points.Select(p => made[p]).ToArray());
            segment.Construction = construction;
            segment.Values.AddRange(values);
            sketch.RecordUndo(first);
            return sketch.SegmentOf(segment);
        }

        /// <summary>Rounds the corner of the two selected lines, or of the two lines that end at
        /// the selected point: both are cut back to where an arc of the radius touches them, and
        /// that arc, tangent to both, is added. Null when the lines do not meet at an end or the
        /// radius does not fit.</summary>
        public SketchSegment CreateFillet(double radius, int constrainedCorners)
        {
            var sketch = doc.EditingSketch;
            if (sketch == null || radius <= 0) return null;
            var model = sketch.Model;
            var selected = doc.SelectedItems();
            var lines = selected.Where(i => i.Kind == "Line").ToList();
            var point = selected.FirstOrDefault(i => i.Kind == "Point");
            if (lines.Count == 0 && point != null)
                lines = model.Items.Where(i => i.Kind == "Line" && i.Points.Any(id => Sketch.Dist(model.Find(id).Values, point.Values) < 1e-9)).ToList();
            if (lines.Count != 2) return null;
            // The ends of the two lines that meet make the corner.
            var ends = from a in lines[0].Points from b in lines[1].Points
                       where Sketch.Dist(model.Find(a).Values, model.Find(b).Values) < 1e-9 select new[] { a, b };
            var corner = ends.FirstOrDefault();
            if (corner == null) return null;
            var c1 = model.Find(corner[0]);
            var c2 = model.Find(corner[1]);
            var far1 = model.Find(lines[0].Points.First(id => id != corner[0])).Values;
            var far2 = model.Find(lines[1].Points.First(id => id != corner[1])).Values;
            var p = c1.Values;
            double l1 = Sketch.Dist(p, far1), l2 = Sketch.Dist(p, far2);
            double[] u1 = { (far1[0] - p[0]) / l1, (far1[1] - p[1]) / l1 }, u2 = { (far2[0] - p[0]) / l2, (far2[1] - p[1]) / l2 };
            double half = Math.Acos(Math.Max(-1, Math.Min(1, u1[0] * u2[0] + u1[1] * u2[1]))) / 2;
            if (half < 1e-9 || Math.PI / 2 - half < 1e-9) return null;
            double along = radius / Math.Tan(half), apart = radius / Math.Sin(half);
            if (along > l1 || along > l2) return null;
            double bx = u1[0] + u2[0], by = u1[1] + u2[1], bl = Math.Sqrt(bx * bx + by * by);
            var t1 = new List<double> { p[0] + u1[0] * along, p[1] + u1[1] * along, p[2] };
            var t2 = new List<double> { p[0] + u2[0] * along, p[1] + u2[1] * along, p[2] };
            var center = new[] { p[0] + bx / bl * apart, p[1] + by / bl * apart, p[2] };
            double turn = (t1[0] - center[0]) * (t2[1] - center[1]) - (t1[1] - center[1]) * (t2[0] - center[0]);

            int first = model.NextId;
            var old1 = c1.Values;
            var old2 = c2.Values;
            c1.Values = t1;
            c2.Values = t2;
            var arc = sketch.Add("Arc", sketch.AddPoint(t1), sketch.AddPoint(t2), sketch.AddPoint(center));
            arc.Values.Add(turn > 0 ? 1 : -1);
            foreach (var line in lines) model.Relations.Add(new SketchData.Relation { Type = "sgTANGENT", Items = { line.Id, arc.Id } });
            sketch.RecordUndo(first, () => { c1.Values = old1; c2.Values = old2; });
            return sketch.SegmentOf(arc);
        }

        /// <summary>Trims the selected entities at the point (swSketchTrimChoice_e option); the
        /// stand-in records the trim and keeps the geometry.</summary>
        public bool SketchTrim(int option, double x, double y, double z)
        {
            var sketch = doc.EditingSketch;
            var items = doc.SelectedItems();
            if (sketch == null || items.Count == 0) return false;
            var record = new RecordData { Kind = "SketchTrim", Name = sketch.Name, Text = string.Join(" ", items.Select(i => i.Id)) };
            record.Values.AddRange(new[] { option, x, y, z });
            doc.Data.Records.Add(record);
            return true;
        }
    }
}
