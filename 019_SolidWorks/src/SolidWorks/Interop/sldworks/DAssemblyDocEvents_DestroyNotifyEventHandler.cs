namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Takes no arguments; the int result goes back to the host.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DAssemblyDocEvents_DestroyNotifyEventHandler")]
  public delegate int DAssemblyDocEvents_DestroyNotifyEventHandler();
}
