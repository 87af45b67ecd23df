// Stand-in for the CAD host's feature manager (not the host's code): the features it makes are
// added to the document's feature tree with what defines them (the sketch or the features used
// in Text, the sizes in Values); no solid is computed.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public class FeatureManager
    {
        private readonly ModelDoc2 doc;

        internal FeatureManager(ModelDoc2 doc) { this.doc = doc; }

        /// <summary>Extrudes the sketch of the selected segment (or the sketch being edited):
        /// Values are depth 1, depth 2, end condition 1, flip (1/0) and merge (1/0).</summary>
        public Feature FeatureExtrusion2(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2,
            bool dchk1, bool dchk2, bool ddir1, bool ddir2, double dang1, double dang2,
            bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2,
            bool merge, bool useFeatScope, bool useAutoSelect, int t0, double startOffset, bool flipStartOffset)
        {
            var segment = doc.SelectionManager.Items.Select(s => s.Target).OfType<SketchSegment>().FirstOrDefault();
            var sketch = segment != null ? segment.Owner : doc.EditingSketch;
            if (sketch == null || !sketch.Model.Items.Any(i => i.Kind != "Point")) return null;
            if (doc.EditingSketch == sketch) doc.EditingSketch = null;
            return Add("Boss-Extrude", "Extrusion", sketch.Name, d1, d2, t1, flip ? 1 : 0, merge ? 1 : 0);
        }

        /// <summary>Patterns the features selected with mark 4 about the axis selected with mark 1:
        /// Text is "axis: seeds", Values are number, spacing (radians) and equal spacing (1/0).</summary>
        public Feature FeatureCircularPattern4(int number, double spacing, bool flipDirection, string dName, bool geometryPattern, bool equalSpacing, bool varyInstance)
        {
            var selected = doc.SelectionManager.Items;
            var axis = selected.FirstOrDefault(s => s.Mark == 1);
            var seeds = selected.Where(s => s.Mark == 4).Select(s => s.Target).OfType<Feature>().ToList();
            if (axis == null || seeds.Count == 0 || number < 1) return null;
            string axisName = axis.Target is Feature ? ((Feature)axis.Target).Name : axis.Target.GetType().Name;
            return Add("CirPattern", "CirPattern", axisName + ": " + string.Join(", ", seeds.Select(f => f.Name)), number, spacing, equalSpacing ? 1 : 0);
        }

        /// <summary>The stand-in shows no tree, so there is nothing to redraw.</summary>
        public void UpdateFeatureTree() { }

        private Feature Add(string name, string type, string text, params double[] values)
        {
            int n = 1;
            while (doc.Data.Features.Exists(f => f.Name == name + n)) n++;
            var data = new FeatureData { Name = name + n, Type = type, Text = text };
            data.Values.AddRange(values);
            doc.Data.Features.Add(data);
            doc.ClearSelection2(true);
            return doc.FeatureOf(data, null);
        }
    }
}
