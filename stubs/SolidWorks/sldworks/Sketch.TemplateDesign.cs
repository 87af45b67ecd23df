// Stand-in for the CAD host's sketches (not the host's code): the sketch's points, and its
// place in the model (sketches lie in the model's own axes), and the layer of an entity.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class Sketch
    {
        public MathTransform ModelToSketchTransform { get { return MathTransform.Identity(); } }

        public object GetSketchPoints2()
        {
            var points = Model.Items.Where(i => i.Kind == "Point").Select(i => (object)PointOf(i.Id)).ToArray();
            return points.Length == 0 ? null : points;
        }
    }

    public partial class SketchSegment
    {
        public string Layer
        {
            get { return Item.Layer; }
            set { Item.Layer = value ?? ""; }
        }
    }

    public partial class SketchPoint
    {
        public string Layer
        {
            get { return Item.Layer; }
            set { Item.Layer = value ?? ""; }
        }
    }

    public partial class View
    {
        /// <summary>The sketch of the view: the drawing's sketch named after the view, or null.</summary>
        public Sketch GetSketch()
        {
            var feature = Drawing.Data.Features.FirstOrDefault(f => f.Type == "ProfileFeature" && f.Name == Name);
            return feature == null ? null : Drawing.FeatureOf(feature, null) as Sketch;
        }
    }
}
