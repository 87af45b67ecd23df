// Stand-in for the CAD host's assembly components (not the host's code): selecting a component
// in its assembly.
namespace SolidWorks.Interop.sldworks
{
    public partial class Component2
    {
        public bool Select3(bool append, SelectData data)
        {
            return assembly.SelectionManager.Select(this, null, append);
        }

        public bool DeSelect() { return assembly.SelectionManager.Items.RemoveAll(i => i.Target == this) > 0; }
    }
}
