// Stand-in for the CAD host's selection data (not the host's code): the options passed with a
// selection.
// Stand-in for the CAD host's selection data (not the host's code): the mark a selection gets.
namespace SolidWorks.Interop.sldworks
{
    public class SelectData
    {
        public int Mark { get; set; }
    }
}
