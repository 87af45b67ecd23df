// Stand-in for the CAD host's selection data (not the host's code): the options passed with a
// selection.
namespace SolidWorks.Interop.sldworks
{
    public class SelectData
    {
    }
}
