// Stand-in for the CAD host's selection data (not the host's code): the options passed with a
// selection: the mark it gets.
namespace SolidWorks.Interop.sldworks
{
    public class SelectData
    {
        public int Mark { get; set; }
    }
}
