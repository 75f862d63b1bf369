using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

/// <summary>IShellDispatch2</summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IShellDispatch2DynamicImpl :
    global::InstallerClean.Interop.Native.IShellDispatch2
{
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly ShellDispatch2Vtable Vtable;
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_Open(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::InstallerClean.Interop.Native.VARIANT vDir)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).Open(vDir);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_Explore(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::InstallerClean.Interop.Native.VARIANT vDir)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).Explore(vDir);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_MinimizeAll(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).MinimizeAll();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_UndoMinimizeALL(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).UndoMinimizeALL();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_FileRun(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).FileRun();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_CascadeWindows(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).CascadeWindows();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_TileVertically(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).TileVertically();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_TileHorizontally(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).TileHorizontally();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_ShutdownWindows(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).ShutdownWindows();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_Suspend(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).Suspend();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_EjectPC(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).EjectPC();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_SetTime(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).SetTime();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_TrayProperties(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).TrayProperties();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_Help(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).Help();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_FindFiles(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).FindFiles();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_FindComputer(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).FindComputer();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_RefreshMenu(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).RefreshMenu();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_ControlPanelItem(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.IntPtr bstrDir)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).ControlPanelItem(bstrDir);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_ShellExecute(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.IntPtr File, global::InstallerClean.Interop.Native.VARIANT vArgs, global::InstallerClean.Interop.Native.VARIANT vDir, global::InstallerClean.Interop.Native.VARIANT vOperation, global::InstallerClean.Interop.Native.VARIANT vShow)
    {
        global::System.Int32 __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::InstallerClean.Interop.Native.IShellDispatch2>(__this_native).ShellExecute(File, vArgs, vDir, vOperation, vShow);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<global::System.Int32>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
}

internal class ShellDispatch2InterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    public static unsafe void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer<ShellDispatch2Vtable>(in IShellDispatch2DynamicImpl.Vtable);

    public static global::System.Guid Iid { get; } = new(0xA4C6892C, 0x3BA9, 0x11D2, 0x9D, 0xEA, 0x00, 0xC0, 0x4F, 0xB1, 0x61, 0x62);
}
