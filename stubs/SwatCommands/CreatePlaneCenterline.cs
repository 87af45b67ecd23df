// Stand-in for the CreatePlaneCenterline command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CreatePlaneCenterline
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class CreatePlaneCenterline
    {
        public event CommandFinishedEventHandler CommandFinished;

        public CreatePlaneCenterline(SldWorks swApp, string iconPath)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
