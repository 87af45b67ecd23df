// Stand-in for the DesignTableEditSupport command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class DesignTableEditSupport
    {
        public event CommandFinishedEventHandler CommandFinished;

        public DesignTableEditSupport(SldWorks swApp)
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
