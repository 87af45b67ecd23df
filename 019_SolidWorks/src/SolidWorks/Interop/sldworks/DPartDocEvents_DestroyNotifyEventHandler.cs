namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Part document version of the destroy handler.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DPartDocEvents_DestroyNotifyEventHandler")]
  public delegate int DPartDocEvents_DestroyNotifyEventHandler();
}
