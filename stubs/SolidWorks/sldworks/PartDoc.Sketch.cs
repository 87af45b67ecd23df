// Stand-in for the CAD host's part documents (not the host's code): the selection event.
namespace SolidWorks.Interop.sldworks
{
    public partial class PartDoc
    {
        public event DPartDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;

        internal override void RaiseNewSelection() { NewSelectionNotify?.Invoke(); }
    }
}
