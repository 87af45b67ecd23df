/*
 * Parameterless delegate for a part document's destroy COM event, returning an int.
 */
namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    public delegate int DPartDocEvents_DestroyNotifyEventHandler();
}
