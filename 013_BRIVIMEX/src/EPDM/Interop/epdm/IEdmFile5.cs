/*
 * COM interop declaration of a file object, exposing a copy operation and one read-only string
 * property to managed code.
 */
namespace EPDM.Interop.epdm
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System;

  [ComImport]
  [Guid("BDFB0459-491E-4E29-9E86-A726B508766F")]
  public partial interface IEdmFile5 : EPDM.Interop.epdm.IEdmObject5
  {
    /// <summary>
    /// Both optional ref arguments are marshalled as VARIANTs and default to null, and lEdmGetFlags
    /// defaults to 1 when omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void GetFileCopy([In] int lParentWnd, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Struct)] ref object poVersionNoOrRevisionName, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Struct)] ref object poPathOrFolderID, [In] int lEdmGetFlags = 1, [In, MarshalAs(UnmanagedType.BStr)] string bsNewName = "");
    /// <summary>
    /// The BSTR returned by the server is converted to a .NET string.
    /// </summary>
    [DispId(22)]
    string LockedOnComputer { [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    
  }
}
