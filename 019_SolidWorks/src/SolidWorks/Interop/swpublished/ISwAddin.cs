/*
 * IUnknown-based add-in contract: the host passes its application object as IDispatch plus an int
 * cookie to ConnectToSW, and calls DisconnectFromSW to detach; both return a bool.
 */
namespace SolidWorks.Interop.swpublished
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DA306A0D-EAC5-4406-8610-B1DA805D9270")]
    public interface ISwAddin
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ConnectToSW([In, MarshalAs(UnmanagedType.IDispatch)] object ThisSW, [In] int Cookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DisconnectFromSW();
    }
}
