// Stand-in for the CAD host's documents (not the host's code): the document events that the
// SWAT add-in's handlers listen to (see ModelDoc2.Swat.cs).
namespace SolidWorks.Interop.sldworks
{
    public partial class AssemblyDoc
    {
        public event DAssemblyDocEvents_RegenNotifyEventHandler RegenNotify;
        public event DAssemblyDocEvents_FeatureEditPreNotifyEventHandler FeatureEditPreNotify;

        internal override void RaiseRegen() { RegenNotify?.Invoke(); }

        internal override void RaiseFeatureEditPre(object feature) { FeatureEditPreNotify?.Invoke(feature); }
    }
}
