// Stand-in for the CAD host's documents (not the host's code): the document event that the
// SWAT add-in's drawing handler listens to.
namespace SolidWorks.Interop.sldworks
{
    public partial class DrawingDoc
    {
        public event DDrawingDocEvents_AddItemNotifyEventHandler AddItemNotify;
    }
}
