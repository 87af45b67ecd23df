// Stand-in for the SimilarCopy command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    public class SimilarCopy
    {
        public SimilarCopy(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
