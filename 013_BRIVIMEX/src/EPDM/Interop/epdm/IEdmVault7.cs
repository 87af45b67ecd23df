/*
 * COM interop declaration of a vault object that extends IEdmVault6 with login and lookups of
 * vault names, files and folders by path.
 */
namespace EPDM.Interop.epdm
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System;

  [ComImport]
  [Guid("B5D65607-3FF0-40EB-8086-54A1C9E2F4AD")]
  public partial interface IEdmVault7 : EPDM.Interop.epdm.IEdmVault6
  {
    /// <summary>
    /// The parent window handle is passed as a 32-bit int, not an IntPtr.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void LoginAuto([In, MarshalAs(UnmanagedType.BStr)] string bsVaultName, [In] int hParentWnd);
    /// <summary>
    /// Both the path argument and the returned name travel as BSTRs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetVaultNameFromPath([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
    /// <summary>
    /// Returns the file and, through the optional out argument, the folder that contains it; both
    /// come back as COM interface pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmFile5 GetFileFromPath([In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [Out, Optional, MarshalAs(UnmanagedType.Interface)] out EPDM.Interop.epdm.IEdmFolder5 ppoRetParentFolder);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EPDM.Interop.epdm.IEdmFolder5 GetFolderFromPath([In, MarshalAs(UnmanagedType.BStr)] string bsFolderPath);
  }
}
