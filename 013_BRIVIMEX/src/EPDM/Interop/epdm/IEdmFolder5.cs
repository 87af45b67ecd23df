/*
 * COM interop declaration of a folder object: its local path plus two cursor-style enumerations,
 * one over subfolders and one over files.
 */
namespace EPDM.Interop.epdm
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System;

  [ComImport]
  [Guid("050E7719-E0B4-4824-824F-6055B41B52FD")]
  public partial interface IEdmFolder5 : EPDM.Interop.epdm.IEdmObject5
  {
    /// <summary>
    /// Read-only; the returned BSTR is marshalled to a .NET string.
    /// </summary>
    [DispId(7)]
    string LocalPath { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// The returned position is handed to GetNextSubFolder, which takes a position object rather
    /// than an index.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmPos5 GetFirstSubFolderPosition();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmFolder5 GetNextSubFolder([In, MarshalAs(UnmanagedType.Interface)] EPDM.Interop.epdm.IEdmPos5 poPosition);
    /// <summary>
    /// Same pattern as the subfolder pair: this position is passed to GetNextFile, and
    /// IEdmPos5.IsNull tells whether it still holds an item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmPos5 GetFirstFilePosition();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmFile5 GetNextFile([In, MarshalAs(UnmanagedType.Interface)] EPDM.Interop.epdm.IEdmPos5 poPosition);
  }
}
