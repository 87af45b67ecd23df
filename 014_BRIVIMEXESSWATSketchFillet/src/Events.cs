/*
 * Delegate types for commit, finish and command-finished notifications, each taking a sender and
 * EventArgs.
 */
namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    //イベント
    public delegate void CommitEventHandler(object sender, System.EventArgs e);
    public delegate void FinishEventHandler(object sender, System.EventArgs e);
    public delegate void CommandFinishedEventHandler(object sender, System.EventArgs e);
}
