// Stand-in for the CAD host's event declarations (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public delegate int DPartDocEvents_FeatureEditPreNotifyEventHandler(object EditFeature);
}
