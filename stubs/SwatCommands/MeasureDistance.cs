// Stand-in for the MeasureDistance command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.MeasureDistance
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class MeasureDistance
    {
        public event CommandFinishedEventHandler CommandFinished;

        public MeasureDistance(SldWorks swApp, string iconPath)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
