namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// NewDoc comes in as an IDispatch object and must be cast before use.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DSldWorksEvents_FileNewNotify2EventHandler")]
  public delegate int DSldWorksEvents_FileNewNotify2EventHandler([MarshalAs (UnmanagedType.IDispatch)]  object NewDoc, int DocType, [MarshalAs (UnmanagedType.BStr)]  string TemplateName);
}
