/*
 * COM interface over a model document that exposes its title, its type as an int, and the next
 * document as an IDispatch object; each call is routed through its DispId.
 */
namespace SolidWorks.Interop.sldworks
{
    using SolidWorks.Interop.swconst;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B90793FB-EF3D-4B80-A5C4-99959CDB6CEB")]
    public interface IModelDoc2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10047)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitle();
        /// <summary>
        /// On a variable typed IModelDoc2, GetType() binds to this int-returning COM method rather
        /// than to object.GetType.
        /// </summary>
        [DispId(0x10049), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x101C1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetNext();
    }
}
