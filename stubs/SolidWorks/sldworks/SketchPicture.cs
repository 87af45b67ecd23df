// Stand-in for the CAD host (not the host's code): a picture in a sketch, recorded in the
// document's Records as Kind "SketchPicture", Text the image file, Values x, y, width, height
// (lower-left corner and size, in metres).
namespace SolidWorks.Interop.sldworks
{
    public class SketchPicture
    {
        private readonly ModelDoc2 doc;
        private readonly RecordData record;

        internal SketchPicture(ModelDoc2 doc, RecordData record)
        {
            this.doc = doc;
            this.record = record;
        }

        /// <summary>Sets the size; with keepAspectRatio the height follows the width.</summary>
        public bool SetSize(double width, double height, bool keepAspectRatio)
        {
            if (width <= 0 || height <= 0) return false;
            if (keepAspectRatio) height = width * record.Values[3] / record.Values[2];
            record.Values[2] = width;
            record.Values[3] = height;
            doc.Dirty = true;
            return true;
        }

        /// <summary>Moves the lower-left corner.</summary>
        public bool SetOrigin(double x, double y)
        {
            record.Values[0] = x;
            record.Values[1] = y;
            doc.Dirty = true;
            return true;
        }
    }
}
