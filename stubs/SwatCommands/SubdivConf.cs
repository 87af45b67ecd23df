// Stand-in for the SubdivConf command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SubdivConf
{
    public class SubdivConf
    {
        public SubdivConf(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
