// Stand-in for the CAD host's documents (not the host's code): the sketch, selection and
// feature parts of a document. Selecting raises the document's NewSelectionNotify, as the host
// does for each selection; clearing does not.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class ModelDoc2
    {
        private SketchManager sketchManager;
        private SelectionMgr selectionManager;
        private FeatureManager featureManager;
        /// <summary>The sketch being edited, or null.</summary>
        internal Sketch EditingSketch;
        /// <summary>The steps EditUndo2 takes back, the last one last.</summary>
        internal readonly List<Action> UndoSteps = new List<Action>();

        public SketchManager SketchManager { get { return sketchManager ?? (sketchManager = new SketchManager(this)); } }

        public SelectionMgr SelectionManager { get { return selectionManager ?? (selectionManager = new SelectionMgr()); } }

        public FeatureManager FeatureManager { get { return featureManager ?? (featureManager = new FeatureManager(this)); } }

        public object GetActiveSketch2() { return EditingSketch; }

        public void ClearSelection2(bool all) { SelectionManager.Items.Clear(); }

        public void SetAddToDB(bool addToDB) { SketchManager.AddToDB = addToDB; }

        public object CreateSpline(object pointData) { return SketchManager.CreateSpline((double[])pointData); }

        internal bool Select(object target, int type, bool append, SelectData data)
        {
            if (!append) ClearSelection2(true);
            SelectionManager.Items.Add(new SelectionMgr.Selected { Target = target, Type = type, Mark = data == null ? 0 : data.Mark });
            // A plane picked while a sketch opened without one is being edited becomes its plane.
            var plane = target as Feature;
            if (type == (int)swSelectType_e.swSelDATUMPLANES && plane != null && EditingSketch != null && EditingSketch.Model.Plane == "")
                EditingSketch.Model.Plane = plane.Name;
            RaiseNewSelection();
            return true;
        }

        internal virtual void RaiseNewSelection() { }

        /// <summary>The selected points and segments of sketches, in selection order.</summary>
        internal List<SketchData.Item> SelectedItems()
        {
            return SelectionManager.Items.Select(s => s.Target is SketchSegment ? ((SketchSegment)s.Target).Item
                : s.Target is SketchPoint ? ((SketchPoint)s.Target).Item : null).Where(i => i != null).ToList();
        }

        /// <summary>Relates the selected sketch entities (sgCOINCIDENT, sgTANGENT, sgFIXED, ...).</summary>
        public void SketchAddConstraints(string idStr)
        {
            var items = SelectedItems();
            if (EditingSketch == null || items.Count == 0) return;
            var relation = new SketchData.Relation { Type = idStr };
            relation.Items.AddRange(items.Select(i => i.Id));
            EditingSketch.Model.Relations.Add(relation);
            if (idStr == "sgCOINCIDENT")
                foreach (var point in items.Where(i => i.Kind == "Point")) EditingSketch.Settle(point);
        }

        /// <summary>Deletes the relations of that type on the selected sketch entities.</summary>
        public void SketchConstraintsDel(int constrInd, string idStr)
        {
            var ids = SelectedItems().Select(i => i.Id).ToList();
            if (EditingSketch != null) EditingSketch.Model.Relations.RemoveAll(r => r.Type == idStr && r.Items.Any(ids.Contains));
        }

        /// <summary>Mirrors the selected segments about the selected centre line (the last line
        /// selected when none is construction geometry).</summary>
        public void SketchMirror()
        {
            var sketch = EditingSketch;
            var items = SelectedItems().Where(i => i.Kind != "Point").ToList();
            var axis = items.LastOrDefault(i => i.Kind == "Line" && i.Construction) ?? items.LastOrDefault(i => i.Kind == "Line");
            if (sketch == null || axis == null) return;
            int first = sketch.Model.NextId;
            foreach (var item in items.Where(i => i != axis))
            {
                var copy = sketch.Mirror(item, sketch.Model.Find(axis.Points[0]).Values, sketch.Model.Find(axis.Points[1]).Values);
                sketch.Model.Relations.Add(new SketchData.Relation { Type = "sgSYMMETRIC", Items = { item.Id, copy.Id, axis.Id } });
            }
            sketch.RecordUndo(first);
        }

        /// <summary>Dimensions the selected segment: a line's length, an arc's radius or a
        /// circle's diameter, named Dn@sketch.</summary>
        public object AddDimension2(double x, double y, double z)
        {
            var sketch = EditingSketch;
            var item = SelectedItems().FirstOrDefault(i => i.Kind == "Line" || i.Kind == "Arc");
            if (sketch == null || item == null) return null;
            var p = item.Points.Select(id => sketch.Model.Find(id).Values).ToList();
            double value = item.Kind == "Line" ? Sketch.Dist(p[0], p[1]) : Sketch.Dist(p[0], p[2]) * (item.Points[0] == item.Points[1] ? 2 : 1);
            int n = 1;
            while (Data.Dimensions.Exists(d => d.Name == "D" + n + "@" + sketch.Name)) n++;
            var dimension = new DimensionData { Name = "D" + n + "@" + sketch.Name, Value = value };
            Data.Dimensions.Add(dimension);
            return new DisplayDimension(this, dimension);
        }

        public bool EditUndo2(int steps)
        {
            for (int i = 0; i < steps && UndoSteps.Count > 0; i++)
            {
                UndoSteps[UndoSteps.Count - 1]();
                UndoSteps.RemoveAt(UndoSteps.Count - 1);
            }
            return true;
        }
    }
}
