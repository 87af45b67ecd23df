// Stand-in for the CAD host (not the host's code): the properties of a drawing sheet.
namespace SolidWorks.Interop.sldworks
{
    public partial class Sheet
    {
        /// <summary>Paper size, template, scale (two values), first angle, width, height.</summary>
        public object GetProperties()
        {
            double width = 0, height = 0;
            return new double[] { GetSize(ref width, ref height), 0, Data.Scale1, Data.Scale2, 0, width, height };
        }
    }
}
