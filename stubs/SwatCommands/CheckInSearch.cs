// Stand-in for the CheckInSearch command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CheckInSearch
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class CheckInSearch
    {
        public event CommandFinishedEventHandler CommandFinished;

        public CheckInSearch(SldWorks swApp)
        {
        }

        public void Run(string mode)
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
        }
    }
}
