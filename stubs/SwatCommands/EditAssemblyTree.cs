// Stand-in for the EditAssemblyTree command module, whose code is not in this source set: only the
// members that SwAddin uses. Run ends the command at once (CommandFinished) and does nothing else.
using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.EditAssemblyTree
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    public class EditAssemblyTree
    {
        public event CommandFinishedEventHandler CommandFinished;

        public EditAssemblyTree(SldWorks swApp)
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
