// Stand-in for the CAD host's assembly components (not the host's code): suppression state,
// the document of a component, its children.
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;

    public partial class Component2
    {
        public object GetModelDoc() { return GetModelDoc2(); }

        /// <summary>swComponentSuppressionState_e of the component.</summary>
        public int GetSuppression()
        {
            return (int)(Data.Suppressed ? swComponentSuppressionState_e.swComponentSuppressed : swComponentSuppressionState_e.swComponentResolved);
        }

        /// <summary>Suppresses the component or resolves it; a resolved one's document is opened
        /// as the host loads it.</summary>
        public int SetSuppression2(int state)
        {
            Data.Suppressed = state == (int)swComponentSuppressionState_e.swComponentSuppressed;
            if (!Data.Suppressed) assembly.LoadComponents();
            return 1;
        }

        public bool SetSuppression(int state) { return SetSuppression2(state) == 1; }

        public int IGetChildrenCount() { return Data.Children.Count; }
    }
}
