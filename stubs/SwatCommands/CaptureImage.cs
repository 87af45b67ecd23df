// Stand-in for the CaptureImage command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class CaptureImage
    {
        public event CommandFinishedEventHandler CommandFinished;

        public CaptureImage(SldWorks swApp)
        {
        }

        /// <summary>Gives false: nothing is left running.</summary>
        public bool Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
            return false;
        }
    }
}
