// Stand-in for the CAD host's model view (not the host's code): nothing is drawn; the view
// keeps its orientation and the box it was last zoomed to.
namespace SolidWorks.Interop.sldworks
{
    public class ModelView
    {
        public MathTransform Orientation3 { get; set; } = MathTransform.Identity();

        /// <summary>The last zoom box: two corners.</summary>
        public double[] ZoomBox { get; internal set; }
    }

    public partial class ModelDoc2
    {
        private readonly ModelView view = new ModelView();

        public object ActiveView { get { return view; } }

        public void ViewZoomTo2(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            view.ZoomBox = new[] { x1, y1, z1, x2, y2, z2 };
        }
    }
}
