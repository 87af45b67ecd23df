// Stand-in for the PDMWGPropertyEdit command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.PDMWGPropertyEdit
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class PDMWGPropertyEdit
    {
        public event CommandFinishedEventHandler CommandFinished;

        public PDMWGPropertyEdit(SldWorks swApp, object vault)
        {
        }

        /// <summary>No Workgroup PDM vault is reachable here.</summary>
        public static object GetPDMWGInstance()
        {
            return null;
        }

        /// <summary>Gives false: nothing is left running.</summary>
        public bool Run()
        {
            CommandFinished?.Invoke(this, EventArgs.Empty);
            return false;
        }
    }
}
