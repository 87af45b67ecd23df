// Stand-in for the CAD host's display dimensions (not the host's code): the shown form of one
// dimension of the document.
namespace SolidWorks.Interop.sldworks
{
    public class DisplayDimension
    {
        private readonly ModelDoc2 doc;
        internal readonly DimensionData Data;

        internal DisplayDimension(ModelDoc2 doc, DimensionData data)
        {
            this.doc = doc;
            Data = data;
        }

        public Dimension GetDimension2(int index) { return doc.Wrap(Data, () => new Dimension(Data, doc)); }
    }
}
