// Stand-in for the DataPack command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.DataPack
{
    public class DataPack
    {
        public DataPack(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
