// Stand-in for the CAD host's assembly documents (not the host's code): raising the selection
// event (declared in AssemblyDoc.Swat.cs).
namespace SolidWorks.Interop.sldworks
{
    public partial class AssemblyDoc
    {
        internal override void RaiseNewSelection() { NewSelectionNotify?.Invoke(); }
    }
}
