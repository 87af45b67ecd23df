// Stand-in for the BatSimulation command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.BatSimulation
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class BatSimulation
    {
        public event CommandFinishedEventHandler CommandFinished;

        public BatSimulation(SldWorks swApp)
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
