// Stand-in for the CAD host's sketch points (not the host's code): one point item of a sketch,
// or, made while no sketch is edited, a point recorded in the document (Records, SketchPoint).
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
// Stand-in for the CAD host's sketch points (not the host's code): one point item of a sketch.
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public class SketchPoint
    {
        private readonly ModelDoc2 doc;
        internal readonly Sketch Owner;
        internal readonly SketchData.Item Item;
        internal readonly RecordData Record;

        internal SketchPoint(ModelDoc2 doc, RecordData record)
        {
            this.doc = doc;
            Record = record;
        }
        internal readonly Sketch Owner;
        internal readonly SketchData.Item Item;

        internal SketchPoint(Sketch owner, SketchData.Item item)
        {
            doc = owner.Doc;
            Owner = owner;
            Item = item;
        }

        private List<double> Values { get { return Item != null ? Item.Values : Record.Values; } }

        public double X { get { return Values[0]; } }

        public double Y { get { return Values[1]; } }

        public double Z { get { return Values[2]; } }

        public bool Select4(bool append, SelectData data)
        {
            return doc.Select(this, (int)swSelectType_e.swSelSKETCHPOINTS, append, data);
        }
    }
}
