// Stand-in for the CAD host's sketch manager (not the host's code): the sketch entities an
// add-in creates are recorded in the document model (Records, kind SketchPoint, ...).
namespace SolidWorks.Interop.sldworks
{
    public class SketchManager
    {
        private readonly ModelDoc2 doc;

        internal SketchManager(ModelDoc2 doc) { this.doc = doc; }

        public SketchPoint CreatePoint(double x, double y, double z)
        {
            var record = new RecordData { Kind = "SketchPoint" };
            record.Values.AddRange(new[] { x, y, z });
            doc.Data.Records.Add(record);
            return new SketchPoint(doc, record);
        }
    }
}
