// Stand-in for the CAD host's event declarations (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    /// <summary>Raised after the user selected something in a drawing.</summary>
    public delegate int DDrawingDocEvents_UserSelectionPostNotifyEventHandler();
}
