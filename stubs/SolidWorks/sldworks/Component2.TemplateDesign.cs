// Stand-in for the CAD host's assembly components (not the host's code): placement and
// children.
namespace SolidWorks.Interop.sldworks
{
    public partial class Component2
    {
        public MathTransform Transform2
        {
            get { return Data.Transform.Count == 16 ? new MathTransform(Data.Transform.ToArray()) : MathTransform.Identity(); }
            set { Data.Transform = new System.Collections.Generic.List<double>((double[])value.ArrayData); }
        }
    }

}

namespace SolidWorks.Interop.sldworks
{
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class Component2
    {
        /// <summary>swComponentVisibilityState_e: hidden or visible.</summary>
        public int Visible
        {
            get { return (int)(Data.Hidden ? swComponentVisibilityState_e.swComponentHidden : swComponentVisibilityState_e.swComponentVisible); }
            set { Data.Hidden = value == (int)swComponentVisibilityState_e.swComponentHidden; assembly.Dirty = true; }
        }

        public int GetSuppression2() { return (int)(Data.Suppressed ? swComponentSuppressionState_e.swComponentSuppressed : swComponentSuppressionState_e.swComponentResolved); }


        public bool Select(bool append) { return Select3(append, null); }

        /// <summary>The solid bodies of the component's part, in the assembly's space: the stand-in keeps none.</summary>
        public object GetBodies3(int bodyType, out object visibility)
        {
            visibility = new int[0];
            return new object[0];
        }

        public bool Select4(bool append, SelectData data, bool showPopup) { return Select3(append, data); }
    }

    public partial class AssemblyDoc
    {
        internal bool IsRoot(ComponentData data) { return data == root; }

        /// <summary>Adds top-level components for files, placed by the transforms (16 values each).</summary>
        public object AddComponents(object names, object transforms)
        {
            var files = ((System.Collections.IEnumerable)names).Cast<string>().ToList();
            var values = ((System.Collections.IEnumerable)transforms).Cast<double>().ToList();
            var added = new System.Collections.Generic.List<object>();
            for (int i = 0; i < files.Count; i++)
            {
                if (!System.IO.File.Exists(files[i])) continue;
                string baseName = System.IO.Path.GetFileNameWithoutExtension(files[i]);
                int n = 1;
                while (AllComponents(Data.Components).Any(c => c.Name == baseName + "-" + n)) n++;
                var data = new ComponentData { Name = baseName + "-" + n, Path = System.IO.Path.GetFullPath(files[i]), Configuration = DocData.Load(files[i]).ActiveConfiguration, Transform = values.Skip(i * 16).Take(16).ToList() };
                Data.Components.Add(data);
                added.Add(ComponentOf(data));
            }
            Dirty = true;
            LoadComponents();
            return added.ToArray();
        }

        /// <summary>Components are never fixed in the stand-in: the selected ones stay free.</summary>
        public void UnfixComponent() { }
    }
}
