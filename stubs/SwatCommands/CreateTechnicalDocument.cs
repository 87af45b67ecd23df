// Stand-in for the CreateTechnicalDocument command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CreateTechnicalDocument
{
    public class CreateTechnicalDocument
    {
        public CreateTechnicalDocument(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
