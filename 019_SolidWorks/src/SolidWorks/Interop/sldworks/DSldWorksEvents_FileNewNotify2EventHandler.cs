/*
 * Delegate for the new-file event: the new document arrives as an IDispatch object, and its type
 * as a plain int rather than an enum.
 */
namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    public delegate int DSldWorksEvents_FileNewNotify2EventHandler([MarshalAs (UnmanagedType.IDispatch)]  object NewDoc, int DocType, [MarshalAs (UnmanagedType.BStr)]  string TemplateName);
}
