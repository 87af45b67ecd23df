// Stand-in for the Convert2Dto3D command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class Convert2Dto3D
    {
        public event CommandFinishedEventHandler CommandFinished;

        public Convert2Dto3D(SldWorks swApp)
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
