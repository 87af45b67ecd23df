// Stand-in for the CAD host's assembly components (not the host's code): selecting a component
// in its assembly.
namespace SolidWorks.Interop.sldworks
{
    public partial class Component2
    {
        public bool Select3(bool append, SelectData data)
        {
            var selected = assembly.SelectionManager.Selected;
            if (!append) selected.Clear();
            if (!selected.Contains(this)) selected.Add(this);
            return true;
        }

        public bool DeSelect() { return assembly.SelectionManager.Selected.Remove(this); }
    }
}
