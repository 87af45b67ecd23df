// Stand-in for the CAD host's documents (not the host's code): deleting the selection, the
// selected components too.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDoc2
    {
        /// <summary>Raises the document's ChangeCustomPropertyNotify.</summary>
        internal virtual void RaisePropertyChange(string name, string config, string oldValue, string newValue, int type) { }

        public bool DeleteSelection(bool confirm)
        {
            var selected = SelectionManager.Items.Select(i => i.Target).ToList();
            foreach (var comp in selected.OfType<Component2>()) RemoveComponent(Data.Components, comp.Data);
            EditDelete();
            if (selected.Count > 0) Dirty = true;
            return selected.Count > 0;
        }

        private static bool RemoveComponent(System.Collections.Generic.List<ComponentData> list, ComponentData data)
        {
            return list.Remove(data) || list.Any(c => RemoveComponent(c.Children, data));
        }
    }

    public partial class AssemblyDoc
    {
        internal override void RaisePropertyChange(string name, string config, string oldValue, string newValue, int type)
        {
            ChangeCustomPropertyNotify?.Invoke(name, config, oldValue, newValue, type);
        }
    }

    public partial class DrawingDoc
    {
        internal override void RaisePropertyChange(string name, string config, string oldValue, string newValue, int type)
        {
            ChangeCustomPropertyNotify?.Invoke(name, config, oldValue, newValue, type);
        }
    }
}
