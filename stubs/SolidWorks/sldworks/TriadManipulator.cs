// Stand-in for the CAD host's triad manipulators (not the host's code): origin, axes and the
// handles it hides.
namespace SolidWorks.Interop.sldworks
{
    public class TriadManipulator
    {
        public MathPoint Origin { get; set; }
        public MathVector XAxis { get; set; }
        public MathVector YAxis { get; set; }
        public int DoNotShow { get; set; }
    }
}
