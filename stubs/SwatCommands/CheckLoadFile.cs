// Stand-in for the CheckLoadFile command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CheckLoadFile
{
    public class CheckLoadFile
    {
        public CheckLoadFile(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
