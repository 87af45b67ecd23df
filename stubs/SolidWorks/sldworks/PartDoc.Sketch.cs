// Stand-in for the CAD host's part documents (not the host's code): raising the selection
// event (declared in PartDoc.Swat.cs).
namespace SolidWorks.Interop.sldworks
{
    public partial class PartDoc
    {
        internal override void RaiseNewSelection() { NewSelectionNotify?.Invoke(); }
    }
}
