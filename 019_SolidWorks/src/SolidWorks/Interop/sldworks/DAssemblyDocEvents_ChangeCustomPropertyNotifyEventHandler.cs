namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// An embedded interop type; the type identifier ties it to the host's type library, so the name
  /// must stay unchanged.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DAssemblyDocEvents_ChangeCustomPropertyNotifyEventHandler")]
  public delegate int DAssemblyDocEvents_ChangeCustomPropertyNotifyEventHandler([MarshalAs (UnmanagedType.BStr)]  string propName, [MarshalAs (UnmanagedType.BStr)]  string Configuration, [MarshalAs (UnmanagedType.BStr)]  string oldValue, [MarshalAs (UnmanagedType.BStr)]  string NewValue, int valueType);
}
