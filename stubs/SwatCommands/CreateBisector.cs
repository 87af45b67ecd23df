// Stand-in for the CreateBisector command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.CreateBisector
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class CreateBisector
    {
        public event CommandFinishedEventHandler CommandFinished;

        public CreateBisector(SldWorks swApp, string iconPath)
        {
        }

        public void Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
