// Stand-in for the CAD host's sketch points (not the host's code): one point item of a sketch.
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public partial class SketchPoint
    {
        internal readonly Sketch Owner;
        internal readonly SketchData.Item Item;

        internal SketchPoint(Sketch owner, SketchData.Item item)
        {
            Owner = owner;
            Item = item;
        }

        public double X { get { return Item.Values[0]; } }

        public double Y { get { return Item.Values[1]; } }

        public double Z { get { return Item.Values[2]; } }

        public bool Select4(bool append, SelectData data)
        {
            return Owner.Doc.Select(this, (int)swSelectType_e.swSelSKETCHPOINTS, append, data);
        }
    }
}
