// Stand-in for the Sketch3DPoint command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class Sketch3DPoint
    {
        public event CommandFinishedEventHandler CommandFinished;

        public Sketch3DPoint(SldWorks swApp)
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
