// Stand-in for the CAD host's text formats (not the host's code): font and character height.
namespace SolidWorks.Interop.sldworks
{
    public class TextFormat
    {
        public string TypeFaceName { get; set; } = "";
        public double CharHeightInPts { get; set; }
    }
}
