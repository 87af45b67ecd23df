/*
 * Declares a delegate signature for announcing that a command has finished.
 */
using System;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
