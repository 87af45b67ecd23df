// Stand-in for the RegistBomProperty command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class RegistBomProperty
    {
        public event CommandFinishedEventHandler CommandFinished;

        public RegistBomProperty(SldWorks swApp)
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
