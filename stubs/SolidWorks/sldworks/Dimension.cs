// Stand-in for the CAD host's dimensions (not the host's code): a DimensionData of the document
// (Name is NAME@OWNER).
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public partial class Dimension
    {
        internal readonly DimensionData Data;

        private readonly ModelDoc2 doc;

        internal Dimension(DimensionData data, ModelDoc2 doc = null)
        {
            Data = data;
            this.doc = doc;
        }

        /// <summary>The name before the '@'; setting it keeps the owner.</summary>
        public string Name
        {
            get { return Data.Name.Split('@')[0]; }
            set
            {
                int at = Data.Name.IndexOf('@');
                Data.Name = value + (at < 0 ? "" : Data.Name.Substring(at));
            }
        }

        public int DrivenState
        {
            set { Data.Driven = value == (int)swDimensionDrivenState_e.swDimensionDriven; }
        }
    }
}
