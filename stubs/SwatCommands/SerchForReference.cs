// Stand-in for the SearchForReference command module, whose code is not in this source set:
// only the members that SwAddin uses. Run does nothing.
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SearchForReference
{
    public class SerchForReference
    {
        public SerchForReference(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
