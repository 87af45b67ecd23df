// Stand-in for the DXFFileOutput command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.DXFFileOutput
{
    public class DXFFileOutput
    {
        public DXFFileOutput(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
