// Stand-in for the CreateGravityPoint command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CreateGravityPoint
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class CreateGravityPoint
    {
        public event CommandFinishedEventHandler CommandFinished;

        public CreateGravityPoint(SldWorks swApp, string iconPath)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
