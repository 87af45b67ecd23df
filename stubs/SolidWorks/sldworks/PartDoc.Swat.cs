// Stand-in for the CAD host's documents (not the host's code): the document events that the
// SWAT add-in's handlers listen to (see ModelDoc2.Swat.cs).
namespace SolidWorks.Interop.sldworks
{
    public partial class PartDoc
    {
        public event DPartDocEvents_RegenNotifyEventHandler RegenNotify;
        public event DPartDocEvents_FeatureEditPreNotifyEventHandler FeatureEditPreNotify;

        internal override void RaiseRegen() { RegenNotify?.Invoke(); }

        internal override void RaiseFeatureEditPre(object feature) { FeatureEditPreNotify?.Invoke(feature); }
    }
}
