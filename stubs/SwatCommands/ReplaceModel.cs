// Stand-in for the ReplaceModel command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.ReplaceModel
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class ReplaceModel
    {
        public event CommandFinishedEventHandler CommandFinished;

        public ReplaceModel(SldWorks swApp)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
