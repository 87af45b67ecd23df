// Stand-in for the CAD host's sketch points (not the host's code): a recorded point.
namespace SolidWorks.Interop.sldworks
{
    public class SketchPoint
    {
        private readonly ModelDoc2 doc;
        internal readonly RecordData Record;

        internal SketchPoint(ModelDoc2 doc, RecordData record)
        {
            this.doc = doc;
            Record = record;
        }

        public bool Select4(bool append, SelectData data)
        {
            return doc.SelectionManager.Select(this, null, append);
        }
    }
}
