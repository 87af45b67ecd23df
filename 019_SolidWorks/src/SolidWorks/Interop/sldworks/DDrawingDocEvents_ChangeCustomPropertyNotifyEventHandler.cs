/*
 * Delegate for a drawing document's custom-property-change COM event: the four strings are
 * marshalled as BSTRs, the value type arrives as an int, and the handler returns an int.
 */
namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    public delegate int DDrawingDocEvents_ChangeCustomPropertyNotifyEventHandler([MarshalAs (UnmanagedType.BStr)]  string propName, [MarshalAs (UnmanagedType.BStr)]  string Configuration, [MarshalAs (UnmanagedType.BStr)]  string oldValue, [MarshalAs (UnmanagedType.BStr)]  string NewValue, int valueType);
}
