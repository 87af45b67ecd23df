// Stand-in for the CAD host's assembly components (not the host's code): one component of
// the DocData model of an assembly, pointing at a document file.
namespace SolidWorks.Interop.sldworks
{
    using System.IO;
    using System.Linq;

    public partial class Component2
    {
        private readonly AssemblyDoc assembly;
        internal readonly ComponentData Data;

        internal Component2(AssemblyDoc assembly, ComponentData data)
        {
            this.assembly = assembly;
            Data = data;
        }

        public string Name2
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public string ReferencedConfiguration
        {
            get { return Data.Configuration; }
            set { Data.Configuration = value; }
        }

        public string GetPathName() { return Data.Path == "" ? "" : assembly.ResolvePath(Data.Path); }

        /// <summary>The open document of this component, or null when it is not loaded.</summary>
        public dynamic GetModelDoc2() { return Data.Path == "" ? (assembly.IsRoot(Data) ? assembly : null) : assembly.App.GetOpenDocumentByName(GetPathName()); }

        public object GetChildren()
        {
            return Data.Children.Select(c => assembly.ComponentOf(c)).ToArray();
        }

        public bool IsSuppressed() { return Data.Suppressed; }
    }

    public partial class AssemblyDoc
    {
        private readonly ComponentData root = new ComponentData();

        internal Component2 ComponentOf(ComponentData data) { return Wrap(data, () => new Component2(this, data)); }

        /// <summary>The root component: it has no file of its own and holds the top-level components.</summary>
        internal Component2 Root(string configuration)
        {
            root.Name = Path.GetFileNameWithoutExtension(GetTitle());
            root.Configuration = configuration;
            root.Children = Data.Components;
            return ComponentOf(root);
        }

        public object GetComponents(bool topLevelOnly)
        {
            var list = topLevelOnly ? Data.Components : AllComponents(Data.Components).ToList();
            return list.Select(ComponentOf).ToArray();
        }

        public int GetComponentCount(bool topLevelOnly) { return ((object[])GetComponents(topLevelOnly)).Length; }
    }
}
