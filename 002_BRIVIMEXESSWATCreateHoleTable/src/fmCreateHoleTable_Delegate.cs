/*
 * Declares four delegate types: three take a sender and EventArgs, while SwitchAngleEventHandler
 * takes no arguments.
 */
using System;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    public delegate void CommitEventHandler(object sender, EventArgs e);
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
    public delegate void FinishEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Handlers of this delegate get no sender or event data.
    /// </summary>
    public delegate void SwitchAngleEventHandler();

}
