// Stand-in for the CAD host's assembly documents (not the host's code): the selection event.
namespace SolidWorks.Interop.sldworks
{
    public partial class AssemblyDoc
    {
        public event DAssemblyDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;

        internal override void RaiseNewSelection() { NewSelectionNotify?.Invoke(); }
    }
}
