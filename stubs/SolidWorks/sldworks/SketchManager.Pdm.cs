// Stand-in for the CAD host (not the host's code): pictures inserted into a sketch.
namespace SolidWorks.Interop.sldworks
{
    using System.Drawing;
    using System.IO;

    public partial class SketchManager
    {
        /// <summary>
        /// Inserts an image at the origin in its own size at 96 dots an inch (in metres), or
        /// gives null when the file is no image.
        /// </summary>
        public object InsertSketchPicture(string fileName)
        {
            if (!File.Exists(fileName)) return null;
            double width, height;
            try
            {
                using (var image = Image.FromFile(fileName))
                {
                    width = image.Width * 0.0254 / 96;
                    height = image.Height * 0.0254 / 96;
                }
            }
            catch (System.Exception e) when (e is System.OutOfMemoryException || e is System.ArgumentException)
            {
                return null;
            }
            var record = new RecordData { Kind = "SketchPicture", Text = Path.GetFullPath(fileName) };
            record.Values.AddRange(new[] { 0, 0, width, height });
            doc.Data.Records.Add(record);
            doc.Dirty = true;
            return new SketchPicture(doc, record);
        }
    }
}
