// Stand-in for the CAD host's selection manager (not the host's code): adding an object to
// the selection as it is.
namespace SolidWorks.Interop.sldworks
{
    public partial class SelectionMgr
    {
        public bool AddSelectionListObject(object obj, object data) { return Select(obj, null, true); }
    }

    public partial class ModelDoc2
    {
        public void ClearSelection() { SelectionManager.Items.Clear(); }
    }
}
