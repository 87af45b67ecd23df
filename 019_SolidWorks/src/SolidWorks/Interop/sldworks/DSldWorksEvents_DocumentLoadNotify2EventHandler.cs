namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Both strings arrive marshalled as BStr.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DSldWorksEvents_DocumentLoadNotify2EventHandler")]
  public delegate int DSldWorksEvents_DocumentLoadNotify2EventHandler([MarshalAs (UnmanagedType.BStr)]  string docTitle, [MarshalAs (UnmanagedType.BStr)]  string docPath);
}
