using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

/// <summary>IShellView</summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IShellViewDynamicImpl :
    global::InstallerClean.Interop.Native.IShellView
{
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly ShellViewVtable Vtable;
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_ContextSensitiveHelp(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Int32 fEnterMode)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).ContextSensitiveHelp(fEnterMode);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_TranslateAccelerator(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.IntPtr pmsg)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).TranslateAccelerator(pmsg);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_EnableModeless(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Int32 fEnable)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).EnableModeless(fEnable);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_UIActivate(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.UInt32 uState)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).UIActivate(uState);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_Refresh(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).Refresh();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_DestroyViewWindow(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).DestroyViewWindow();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_GetCurrentInfo(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.IntPtr pfs)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).GetCurrentInfo(pfs);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_AddPropertySheetPages(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.UInt32 dwReserved, global::System.IntPtr pfn, global::System.IntPtr lparam)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).AddPropertySheetPages(dwReserved, pfn, lparam);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_SaveViewState(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).SaveViewState();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_SelectItem(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.IntPtr pidlItem, global::System.UInt32 uFlags)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellView>(__this_native).SelectItem(pidlItem, uFlags);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
}

internal class ShellViewInterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    public static unsafe void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer<ShellViewVtable>(in IShellViewDynamicImpl.Vtable);

    public static global::System.Guid Iid { get; } = new(0x000214E3, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);
}
