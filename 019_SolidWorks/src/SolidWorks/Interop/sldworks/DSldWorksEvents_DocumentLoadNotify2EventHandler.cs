/*
 * Delegate for the application's document-load event, receiving the document's title and path as
 * BSTR strings.
 */
namespace SolidWorks.Interop.sldworks
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    public delegate int DSldWorksEvents_DocumentLoadNotify2EventHandler([MarshalAs (UnmanagedType.BStr)]  string docTitle, [MarshalAs (UnmanagedType.BStr)]  string docPath);
}
