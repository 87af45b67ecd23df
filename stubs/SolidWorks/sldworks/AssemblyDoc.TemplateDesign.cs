// Stand-in for the CAD host's assemblies (not the host's code): editing, replacing and
// suppressing the selected components of the DocData model.
namespace SolidWorks.Interop.sldworks
{
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class AssemblyDoc
    {
        /// <summary>The component being edited in context, or null while the assembly itself is.</summary>
        public Component2 EditTarget { get; private set; }

        public void EditAssembly() { EditTarget = null; }

        /// <summary>Edits the selected component in context; 0 when one is selected.</summary>
        public int EditPart2(bool silent, bool allowReadOnly, ref int information)
        {
            EditTarget = SelectionManager.Items.Select(i => i.Target).OfType<Component2>().FirstOrDefault();
            information = 0;
            return EditTarget == null ? 1 : 0;
        }

        public void ResolveAllLightweight() { LoadComponents(); }

        /// <summary>Points the selected components at another file and configuration.</summary>
        public bool ReplaceComponents(string fileName, string configName, bool replaceAllInstance, bool reAttachMates)
        {
            var selected = SelectionManager.Items.Select(i => i.Target).OfType<Component2>().ToList();
            if (selected.Count == 0 || !File.Exists(fileName)) return false;
            foreach (var comp in selected)
            {
                comp.Data.Path = Path.GetFullPath(fileName);
                comp.Data.Configuration = configName ?? "";
                comp.Data.Name = Path.GetFileNameWithoutExtension(fileName) + "-" + comp.Data.Name.Split('-').Last();
            }
            Dirty = true;
            LoadComponents();
            return true;
        }

        /// <summary>Suppresses or resolves the selected components.</summary>
        public bool SetComponentSuppression(int state)
        {
            var selected = SelectionManager.Items.Select(i => i.Target).OfType<Component2>().ToList();
            foreach (var comp in selected) comp.Data.Suppressed = state == (int)swComponentSuppressionState_e.swComponentSuppressed;
            Dirty = true;
            return selected.Count > 0;
        }
    }
}
