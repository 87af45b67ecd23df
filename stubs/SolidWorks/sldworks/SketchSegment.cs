// Stand-in for the CAD host's sketch segments (not the host's code): one segment item of a
// sketch's SketchData; the classes of the kinds derive from it.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using SolidWorks.Interop.swconst;

    public partial class SketchSegment
    {
        internal readonly Sketch Owner;
        internal readonly SketchData.Item Item;

        internal SketchSegment(Sketch owner, SketchData.Item item)
        {
            Owner = owner;
            Item = item;
        }

        internal static SketchSegment Make(Sketch owner, SketchData.Item item)
        {
            switch (item.Kind)
            {
                case "Line": return new SketchLine(owner, item);
                case "Arc": return new SketchArc(owner, item);
                case "Spline": return new SketchSpline(owner, item);
                case "Ellipse": return new SketchEllipse(owner, item);
                case "Parabola": return new SketchParabola(owner, item);
                default: return new SketchSegment(owner, item);
            }
        }

        /// <summary>The kind, as swSketchSegments_e.</summary>
        public new int GetType()
        {
            return (int)Enum.Parse(typeof(swSketchSegments_e), "swSketch" + Item.Kind.ToUpperInvariant());
        }

        public bool ConstructionGeometry
        {
            get { return Item.Construction; }
            set { Item.Construction = value; }
        }

        public int Style
        {
            get { return Item.Style; }
            set { Item.Style = value; }
        }

        public int Width
        {
            get { return Item.Width; }
            set { Item.Width = value; }
        }

        public int Color
        {
            get { return Item.Color; }
            set { Item.Color = value; }
        }

        /// <summary>The sketch's place in the document and the segment's Id in the sketch.</summary>
        public object GetID() { return new[] { Owner.Doc.Data.Sketches.IndexOf(Owner.Model), Item.Id }; }

        public Sketch GetSketch() { return Owner; }

        public bool Select4(bool append, SelectData data)
        {
            return Owner.Doc.Select(this, (int)swSelectType_e.swSelSKETCHSEGS, append, data);
        }

        internal SketchPoint PointAt(int index) { return Owner.PointOf(Item.Points[index]); }
    }
}
