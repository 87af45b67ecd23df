namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The int valueType identifies the kind of the property value.
  /// </summary>
  [TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", 
      "SolidWorks.Interop.sldworks.DPartDocEvents_ChangeCustomPropertyNotifyEventHandler")]
  public delegate int DPartDocEvents_ChangeCustomPropertyNotifyEventHandler([MarshalAs (UnmanagedType.BStr)]  string propName, [MarshalAs (UnmanagedType.BStr)]  string Configuration, [MarshalAs (UnmanagedType.BStr)]  string oldValue, [MarshalAs (UnmanagedType.BStr)]  string NewValue, int valueType);
}
