namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Raised for a drawing document; the int result goes back to the host.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DDrawingDocEvents_DestroyNotifyEventHandler")]
  public delegate int DDrawingDocEvents_DestroyNotifyEventHandler();
}
