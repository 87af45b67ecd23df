// Stand-in for the CAD host's faces (not the host's code). The stand-in keeps no solid, so a
// face has no area and no extent; its normal is the model's Z direction.
namespace SolidWorks.Interop.sldworks
{
    public partial class Face2
    {
        public double GetArea() { return 0; }

        public dynamic Normal { get { return new double[] { 0, 0, 1 }; } }

        /// <summary>Min x, y, z then max x, y, z, in metres.</summary>
        public dynamic GetBox() { return new double[6]; }
    }

    public partial class Entity
    {
        public object GetSafeEntity() { return this; }
    }
}
