// Stand-in for the SketchInvoluteCurve command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SketchInvoluteCurve
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class SketchInvoluteCurve
    {
        public event CommandFinishedEventHandler CommandFinished;

        public SketchInvoluteCurve(SldWorks swApp)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
        }
    }
}
