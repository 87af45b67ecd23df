/*
 * Parameterless delegate for a drawing document's destroy COM event, returning an int.
 */
namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    public delegate int DDrawingDocEvents_DestroyNotifyEventHandler();
}
