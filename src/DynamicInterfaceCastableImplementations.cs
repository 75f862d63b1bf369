/*
 * Lets native COM callers reach managed objects through IShellBrowser, IShellWindows and
 * IFileOperationProgressSink. It also supplies the identity entries for a shell view and a service
 * provider. Each native call lands in a static ABI_ method that receives a ComInterfaceDispatch
 * pointer, recovers the managed object behind it, forwards the arguments unchanged and turns any
 * exception into an HRESULT. Each marshaller class gives the ComWrappers machinery two things: an
 * interface identifier and the address of a fixed-location method-table struct, which native code
 * uses to find the entry points. The browser and windows wrappers return the managed method's int
 * as the HRESULT, while the progress-sink wrappers report 0 unless the managed call throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using Native = InstallerClean.Interop.Native;

// ============================================================
// ShellBrowser CCW - Implements IShellBrowser
// ============================================================

[DynamicInterfaceCastableImplementation]
internal interface IShellBrowserImpl
    : Native.IShellBrowser
{
    /// <summary>
    /// The field has a fixed address so that the pointer returned by
    /// ShellBrowserMarshaller.ManagedVirtualMethodTable stays valid while native code holds it. A
    /// static stored in a movable location could not be given out as a method table.
    /// </summary>
    [FixedAddressValueType]
    public static readonly ShellBrowserVtable Vtable;

    /// <summary>
    /// UnmanagedCallersOnly means this method can only be reached through a function pointer from
    /// native code, never by a direct C# call. CallConvMemberFunction matches the COM member-call
    /// convention, in which the interface pointer arrives first as __this_native.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_ContextSensitiveHelp(ComInterfaceDispatch* __this_native, int fEnterMode)
    {
        int __retVal;
        try
        {
            // GetInstance maps the dispatch pointer the caller used back to the managed object the
            // wrapper was made for. That object's int result is returned unchanged as the HRESULT,
            // so a managed 0 reads as success to the caller.
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .ContextSensitiveHelp(fEnterMode);
        }
        catch (Exception e)
        {
            // An exception must not escape an UnmanagedCallersOnly method, because the runtime
            // ends the process if one does. The marshaller returns the exception's HResult value
            // instead, so the native caller sees a failure code rather than a crash.
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The menu handle and the menu-widths pointer stay raw nint values. Nothing here reads, copies
    /// or takes ownership of them; that is left to the managed InsertMenusSB.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_InsertMenusSB(ComInterfaceDispatch* __this_native, nint hmenuShared, nint lpMenuWidths)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .InsertMenusSB(hmenuShared, lpMenuWidths);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// All three handles are forwarded untouched. A zero handle reaches the managed method as 0
    /// rather than being rejected at this boundary.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_SetMenuSB(ComInterfaceDispatch* __this_native, nint hmenuShared, nint holemenuRes, nint hwndActiveObject)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .SetMenuSB(hmenuShared, holemenuRes, hwndActiveObject);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The wrapper is the same as the others: a single handle in and the managed int back as the
    /// HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_RemoveMenusSB(ComInterfaceDispatch* __this_native, nint hmenuShared)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .RemoveMenusSB(hmenuShared);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// pszStatusText stays a raw pointer. This method neither reads the string nor checks it for
    /// zero, so reading the text and handling a null pointer are left to the managed
    /// SetStatusTextSB.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_SetStatusTextSB(ComInterfaceDispatch* __this_native, nint pszStatusText)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .SetStatusTextSB(pszStatusText);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// fEnable is forwarded as an int, not mapped to bool. Any nonzero value the caller uses
    /// reaches the managed method as it was sent.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_EnableModelessSB(ComInterfaceDispatch* __this_native, int fEnable)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .EnableModelessSB(fEnable);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// pmsg is a raw pointer and wID a 16-bit ushort; both pass through without checks. Whatever
    /// int the managed method returns goes back verbatim, including success codes other than 0.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_TranslateAcceleratorSB(ComInterfaceDispatch* __this_native, nint pmsg, ushort wID)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .TranslateAcceleratorSB(pmsg, wID);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The pidl pointer and the wFlags bit set are forwarded as given. Decoding the flags and
    /// reading the item list happen in the managed BrowseObject.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_BrowseObject(ComInterfaceDispatch* __this_native, nint pidl, uint wFlags)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellBrowser>(__this_native)
                .BrowseObject(pidl, wFlags);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

/// <summary>
/// Implements IIUnknownInterfaceType only through static members, giving the COM wrapper layer the
/// identifier and method table to use when exposing an object as this interface. The class holds no
/// instance state.
/// </summary>
internal class ShellBrowserMarshaller
    : IIUnknownInterfaceType
{
    /// <summary>
    /// Unsafe.AsPointer on the readonly static is sound only because the field has a fixed address,
    /// and every read returns the same pointer.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable => (void**)Unsafe.AsPointer(in IShellBrowserImpl.Vtable);

    /// <summary>
    /// The Guid is built from 16 bytes in Guid's byte-span layout, where the first three groups are
    /// little-endian. Reordering these bytes changes which interface the wrapper answers to. The
    /// value is created once and reused.
    /// </summary>
    public static Guid Iid { get; } = new Guid([0xE2, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46]);
}

// ============================================================
// ShellView CCW
// ============================================================

internal class ShellViewMarshaller
    : IIUnknownInterfaceType
{
    /// <summary>
    /// Follows the same pattern as the browser marshaller, except the pointer comes from the
    /// fixed-address table on IShellViewDynamicImpl.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable => (void**)Unsafe.AsPointer(in IShellViewDynamicImpl.Vtable);

    public static Guid Iid { get; } = new Guid([0xE3, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46]);
}

// ============================================================
// ServiceProvider CCW
// ============================================================

internal class ServiceProviderMarshaller
    : IIUnknownInterfaceType
{
    /// <summary>
    /// The service provider identity uses the table held on IServiceProviderImpl rather than one
    /// declared in this file.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable => (void**)Unsafe.AsPointer(in IServiceProviderImpl.Vtable);

    public static Guid Iid { get; } = new Guid([0xC1, 0x40, 0x51, 0x6D, 0x36, 0x74, 0xCE, 0x11, 0x80, 0x34, 0x00, 0xAA, 0x00, 0x60, 0x09, 0xFA]);
}

// ============================================================
// ShellWindows CCW - Implements IShellWindows
// ============================================================

[DynamicInterfaceCastableImplementation]
internal interface IShellWindowsImpl
    : Native.IShellWindows
{
    /// <summary>
    /// The table for the windows interface is fixed in place for the same reason as the browser
    /// table, because ShellWindowsMarshaller hands out its address.
    /// </summary>
    [FixedAddressValueType]
    public static readonly ShellWindowsVtable Vtable;

    /// <summary>
    /// lCookie is forwarded exactly as received. An unknown or repeated cookie is for the managed
    /// Revoke to deal with, and its return code reaches the caller unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_Revoke(ComInterfaceDispatch* __this_native, int lCookie)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellWindows>(__this_native)
                .Revoke(lCookie);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// fActive is a 16-bit short passed through without conversion to bool, so the caller's
    /// encoding of true and false reaches the managed method as is.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_OnActivated(ComInterfaceDispatch* __this_native, int lCookie, short fActive)
    {
        int __retVal;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<Native.IShellWindows>(__this_native)
                .OnActivated(lCookie, fActive);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

/// <summary>
/// Pairs the windows interface identifier with IShellWindowsImpl's table, so objects exposed under
/// this identity are dispatched through the two ABI_ methods above.
/// </summary>
internal class ShellWindowsMarshaller
    : IIUnknownInterfaceType
{
    public static unsafe void** ManagedVirtualMethodTable => (void**)Unsafe.AsPointer(in IShellWindowsImpl.Vtable);

    public static Guid Iid { get; } = new Guid([0x00, 0x69, 0xCB, 0x85, 0x95, 0x4D, 0xCF, 0x11, 0x96, 0x0C, 0x00, 0x80, 0xC7, 0xF4, 0xEE, 0x85]);
}

// ============================================================
// FileOperationProgressSink CCW - Implements IFileOperationProgressSink
// ============================================================

[DynamicInterfaceCastableImplementation]
internal interface IFileOperationProgressSinkImpl
    : Native.IFileOperationProgressSink
{
    /// <summary>
    /// Holds the method table for the progress sink; ManagedVirtualMethodTable hands its address to
    /// native code.
    /// </summary>
    [FixedAddressValueType]
    public static readonly FileOperationProgressSinkVtable Vtable;

    /// <summary>
    /// The progress sink's managed methods return nothing. Success is therefore reported by writing
    /// 0 after the call completes, and a failure can only be signalled by throwing.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_StartOperations(ComInterfaceDispatch* __this_native)
    {
        int __retVal;
        try
        {
            // If GetInstance or the call throws, the assignment of 0 below is skipped and the
            // catch block supplies the return code.
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .StartOperations();
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// hrResult is the outcome of the whole operation as reported by the caller. It is forwarded as
    /// data and does not affect this method's own return, which stays 0 unless the managed call
    /// throws.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_FinishOperations(ComInterfaceDispatch* __this_native, int hrResult)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .FinishOperations(hrResult);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The item and name arrive as raw nint pointers, so no interface references are added or
    /// released here. Any such handling belongs to the managed PreRenameItem.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PreRenameItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint pszNewName)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PreRenameItem(dwFlags, psiItem, pszNewName);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// hrRename is passed along as information only. A failed rename does not make this method
    /// fail; it still returns 0 when the managed call completes.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PostRenameItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint pszNewName, int hrRename, nint psiNewlyCreated)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PostRenameItem(dwFlags, psiItem, pszNewName, hrRename, psiNewlyCreated);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The source item, destination folder and new-name pointers are forwarded in declaration
    /// order, without being checked for zero.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PreMoveItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint psiDestFolder, nint pszNewName)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PreMoveItem(dwFlags, psiItem, psiDestFolder, pszNewName);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// As with the rename notification, hrMove is data for the managed method and not this method's
    /// result.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PostMoveItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint psiDestFolder, nint pszNewName, int hrMove, nint psiNewlyCreated)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PostMoveItem(dwFlags, psiItem, psiDestFolder, pszNewName, hrMove, psiNewlyCreated);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The wrapper is identical to the move case apart from the managed method it calls; the three
    /// pointers pass through untouched.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PreCopyItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint psiDestFolder, nint pszNewName)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PreCopyItem(dwFlags, psiItem, psiDestFolder, pszNewName);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// hrCopy and psiNewlyCreated are forwarded as received. The return is 0 unless the managed
    /// PostCopyItem throws.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PostCopyItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, nint psiDestFolder, nint pszNewName, int hrCopy, nint psiNewlyCreated)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PostCopyItem(dwFlags, psiItem, psiDestFolder, pszNewName, hrCopy, psiNewlyCreated);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Because the managed method is void, this wrapper can only ever report 0 or an exception's
    /// HResult. A sink that needs to signal anything other than success must throw.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PreDeleteItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PreDeleteItem(dwFlags, psiItem);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// hrDelete describes the outcome of the delete and is forwarded without affecting this
    /// method's own return value.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PostDeleteItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiItem, int hrDelete, nint psiNewlyCreated)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PostDeleteItem(dwFlags, psiItem, hrDelete, psiNewlyCreated);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// No source item exists for a new item, so only the flags, the destination folder and the name
    /// pointer are forwarded.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PreNewItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiDestFolder, nint pszNewName)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PreNewItem(dwFlags, psiDestFolder, pszNewName);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The seven arguments go through in declaration order. dwFileAttributes is a raw attribute bit
    /// set that is not interpreted here.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PostNewItem(ComInterfaceDispatch* __this_native, uint dwFlags, nint psiDestFolder, nint pszNewName, nint pszTemplateName, uint dwFileAttributes, int hrNew, nint psiNewItem)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PostNewItem(dwFlags, psiDestFolder, pszNewName, pszTemplateName, dwFileAttributes, hrNew, psiNewItem);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// iWorkTotal and iWorkSoFar are unsigned and forwarded without computing any ratio. For
    /// example, a total of 0 with 0 done reaches the managed method unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_UpdateProgress(ComInterfaceDispatch* __this_native, uint iWorkTotal, uint iWorkSoFar)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .UpdateProgress(iWorkTotal, iWorkSoFar);
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The timer notifications take no arguments beyond the dispatch pointer; like the other sink
    /// methods, they report 0 after the managed call returns.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_ResetTimer(ComInterfaceDispatch* __this_native)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .ResetTimer();
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// The wrapper is the same as ResetTimer; a throw from the managed PauseTimer becomes the
    /// returned HRESULT instead of reaching native code.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_PauseTimer(ComInterfaceDispatch* __this_native)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .PauseTimer();
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// This is the last timer notification and follows the same pattern: forward, then return 0, or
    /// the exception's HResult on failure.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe int ABI_ResumeTimer(ComInterfaceDispatch* __this_native)
    {
        int __retVal;
        try
        {
            ComInterfaceDispatch.GetInstance<Native.IFileOperationProgressSink>(__this_native)
                .ResumeTimer();
            __retVal = 0;
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}
