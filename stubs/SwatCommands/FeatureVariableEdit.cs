// Stand-in for the FeatureVariableEdit command module, whose code is not in this source set: only the
// members that SwAddin uses. Run does nothing.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit
{
    public class FeatureVariableEdit
    {
        public FeatureVariableEdit(SldWorks swApp)
        {
        }

        public void Run()
        {
        }
    }
}
