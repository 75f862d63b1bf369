// Stand-in for src/InstallerClean/Interop/Native/NativeMethods.cs, compiled in its place on a
// non-Windows build. It answers as Windows would, from a stand-in Windows folder named by WINDIR:
// Windows Installer's records come from $WINDIR/msi-registrations.txt, one registered package a line,
//   product<TAB>{ProductCode}<TAB>local package path
//   patch<TAB>{PatchCode}<TAB>{ProductCode}<TAB>local package path<TAB>applied|superseded|obsoleted
// The shell's file operation is a managed IFileOperation, handed out through StrategyBasedComWrappers,
// that deletes or moves on the real file system and tells each file's progress sink through the COM
// pointer it was given, by the slots of IFileOperationProgressSink's native order; a recycled file
// goes into $WINDIR/Recycle Bin/. The Application event log is $WINDIR/Application.log, a line an entry.
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace InstallerClean.Interop.Native;

internal static partial class NativeMethods
{
    private const uint ERROR_UNKNOWN_PRODUCT = 1605;
    private const uint ERROR_UNKNOWN_PROPERTY = 1608;
    private const uint ERROR_UNKNOWN_PATCH = 1647;
    private const uint MSIINSTALLCONTEXT_MACHINE = 4;

    private const int S_OK = 0;
    private const int E_NOTIMPL = unchecked((int)0x80004001);
    private const int E_FAIL = unchecked((int)0x80004005);
    private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
    private const int Cancelled = unchecked((int)0x800704C7);

    private static readonly StrategyBasedComWrappers Wrappers = new();

    private static readonly string[] PatchStates = ["applied", "superseded", "obsoleted"];

    private static string WindowsFolder => Environment.GetEnvironmentVariable("WINDIR") ?? string.Empty;

    /// <summary>The registration lines of one kind, split at their tabs; none when the file is missing.</summary>
    private static List<string[]> Registrations(string kind)
    {
        string path = Path.Combine(WindowsFolder, "msi-registrations.txt");
        return File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t')).Where(fields => fields[0] == kind).ToList()
            : [];
    }

    /// <summary>The MSIPATCHSTATE bit of a patch line's state word.</summary>
    private static uint StateBit(string[] patch) => 1u << Array.IndexOf(PatchStates, patch[4]);

    /// <summary>
    /// szUserSid and dwContext are ignored, and every product is reported in the machine context
    /// with an empty SID. Windows Installer filters by both and gives a per-user product's SID.
    /// </summary>
    internal static uint MsiEnumProductsEx(string? szProductCode, string? szUserSid, uint dwContext, uint dwIndex,
        char[] szInstalledProductCode, out uint pdwInstalledContext, char[] szSid, ref uint pcchSid)
    {
        pdwInstalledContext = 0;
        var products = Registrations("product").Where(p => szProductCode is null || p[1] == szProductCode).ToList();
        if (dwIndex >= products.Count)
        {
            return ERROR_NO_MORE_ITEMS;
        }

        pdwInstalledContext = MSIINSTALLCONTEXT_MACHINE;
        Terminated(products[(int)dwIndex][1], szInstalledProductCode);
        return CopyOut(string.Empty, szSid, ref pcchSid);
    }

    /// <summary>
    /// Only LocalPackage is answered here, whatever the user and context. Windows Installer also
    /// answers the other INSTALLPROPERTY names, which give ERROR_UNKNOWN_PROPERTY in this stub.
    /// </summary>
    internal static uint MsiGetProductInfoEx(string szProductCode, string? szUserSid, uint dwContext, string szProperty,
        char[] szValue, ref uint pcchValue)
    {
        var product = Registrations("product").FirstOrDefault(p => p[1] == szProductCode);
        if (product is null)
        {
            return ERROR_UNKNOWN_PRODUCT;
        }

        return szProperty == INSTALLPROPERTY_LOCALPACKAGE ? CopyOut(product[2], szValue, ref pcchValue) : ERROR_UNKNOWN_PROPERTY;
    }

    /// <summary>
    /// Only the product code and dwFilter are honoured. Unlike Windows Installer, the user SID and
    /// context are ignored, and each patch comes back in the machine context with an empty SID.
    /// </summary>
    internal static uint MsiEnumPatchesEx(string? szProductCode, string? szUserSid, uint dwContext, uint dwFilter, uint dwIndex,
        char[] szPatchCode, char[] szTargetProductCode, out uint pdwTargetProductContext,
        char[] szTargetUserSid, ref uint pcchTargetUserSid)
    {
        pdwTargetProductContext = 0;
        var patches = Registrations("patch")
            .Where(p => (szProductCode is null || p[2] == szProductCode) && (StateBit(p) & dwFilter) != 0)
            .ToList();
        if (dwIndex >= patches.Count)
        {
            return ERROR_NO_MORE_ITEMS;
        }

        var patch = patches[(int)dwIndex];
        pdwTargetProductContext = MSIINSTALLCONTEXT_MACHINE;
        Terminated(patch[1], szPatchCode);
        Terminated(patch[2], szTargetProductCode);
        return CopyOut(string.Empty, szTargetUserSid, ref pcchTargetUserSid);
    }

    /// <summary>
    /// Only LocalPackage and PatchState are answered. Windows Installer also gives the other patch
    /// properties, and it tells registrations apart by user and context, which this stub ignores.
    /// </summary>
    internal static uint MsiGetPatchInfoEx(string szPatchCode, string szProductCode, string? szUserSid, uint dwContext,
        string szProperty, char[] lpValue, ref uint pcchValue)
    {
        var patch = Registrations("patch").FirstOrDefault(p => p[1] == szPatchCode && p[2] == szProductCode);
        if (patch is null)
        {
            return ERROR_UNKNOWN_PATCH;
        }

        return szProperty switch
        {
            INSTALLPROPERTY_LOCALPACKAGE => CopyOut(patch[3], lpValue, ref pcchValue),
            INSTALLPROPERTY_PATCHSTATE => CopyOut(StateBit(patch).ToString(), lpValue, ref pcchValue),
            _ => ERROR_UNKNOWN_PROPERTY,
        };
    }

    /// <summary>
    /// Only CLSID_FileOperation can be created here, and pUnkOuter and dwClsContext are ignored.
    /// Real COM creates any registered class.
    /// </summary>
    internal static int CoCreateInstance(in Guid rclsid, nint pUnkOuter, uint dwClsContext, in Guid riid, out nint ppv)
    {
        ppv = 0;
        if (rclsid != CLSID_FileOperation)
        {
            return REGDB_E_CLASSNOTREG;
        }

        nint unknown = Wrappers.GetOrCreateComInterfaceForObject(new StandInFileOperation(), CreateComInterfaceFlags.None);
        int hr = Marshal.QueryInterface(unknown, riid, out ppv);
        Marshal.Release(unknown);
        return hr;
    }

    /// <summary>A COM object standing for <paramref name="pszPath"/>; ERROR_FILE_NOT_FOUND where nothing is there.</summary>
    internal static int SHCreateItemFromParsingName(string pszPath, nint pbc, in Guid riid, out nint ppv)
    {
        ppv = Path.Exists(pszPath) ? ShellItemFor(pszPath) : 0;
        return ppv == 0 ? HR_FILE_NOT_FOUND : S_OK;
    }

    private static nint ShellItemFor(string path) =>
        Wrappers.GetOrCreateComInterfaceForObject(new StandInShellItem(path), CreateComInterfaceFlags.None);

    /// <summary>Appends <c>&lt;EntryType&gt; &lt;EventId&gt; &lt;message&gt;</c> to $WINDIR/Application.log.</summary>
    internal static void WriteEventLog(string message, EventLogEntryType type, int eventId) =>
        File.AppendAllText(Path.Combine(WindowsFolder, "Application.log"), $"{type} {eventId} {message}{Environment.NewLine}");

    /// <summary>
    /// Windows Installer's buffer rule: <paramref name="length"/> comes in as the buffer's size and goes
    /// out as the value's length without its terminator; ERROR_MORE_DATA when the value and its
    /// terminator do not fit.
    /// </summary>
    private static uint CopyOut(string value, char[] buffer, ref uint length)
    {
        bool fits = length > value.Length && buffer.Length > value.Length;
        length = (uint)value.Length;
        if (!fits)
        {
            return ERROR_MORE_DATA;
        }

        Terminated(value, buffer);
        return ERROR_SUCCESS;
    }

    private static void Terminated(string value, char[] buffer)
    {
        value.CopyTo(buffer);
        buffer[value.Length] = '\0';
    }

    /// <summary>The stand-in for a shell item: a path, seen from native code as IUnknown alone.</summary>
    private sealed class StandInShellItem(string path)
    {
        public string Path => path;

        public static string Of(nint item) =>
            ComWrappers.TryGetObject(item, out object? instance) && instance is StandInShellItem shellItem ? shellItem.Path : string.Empty;
    }

    /// <summary>
    /// The stand-in for the shell's file operation: queues deletes and moves, then carries them out
    /// in order, calling each file's sink before and after. A sink that fails its Pre call stops
    /// the batch, and PerformOperations then gives ERROR_CANCELLED.
    /// </summary>
    [GeneratedComClass]
    private sealed unsafe partial class StandInFileOperation : IFileOperation
    {
        private const int PreMoveItemSlot = 7;
        private const int PostMoveItemSlot = 8;
        private const int PreDeleteItemSlot = 11;
        private const int PostDeleteItemSlot = 12;

        private readonly List<(nint Item, nint Folder, nint Sink)> queue = [];
        private uint flags;

        public int SetOperationFlags(uint dwOperationFlags)
        {
            flags = dwOperationFlags;
            return S_OK;
        }

        public int DeleteItem(nint psiItem, IFileOperationProgressSink? pfopsItem)
        {
            nint sink = pfopsItem is null ? 0 : (nint)ComInterfaceMarshaller<IFileOperationProgressSink>.ConvertToUnmanaged(pfopsItem);
            queue.Add((AddRef(psiItem), 0, sink));
            return S_OK;
        }

        /// <summary>
        /// pszNewName is ignored, so a moved item always keeps its name, whereas the shell gives it
        /// that name when one is passed.
        /// </summary>
        public int MoveItem(nint psiItem, nint psiDestFolder, nint pszNewName, nint pfopsItem)
        {
            queue.Add((AddRef(psiItem), AddRef(psiDestFolder), AddRef(pfopsItem)));
            return S_OK;
        }

        public int PerformOperations()
        {
            try
            {
                foreach (var (item, folder, sink) in queue)
                {
                    int hr;
                    nint created;
                    if (folder == 0)
                    {
                        if (Call(sink, PreDeleteItemSlot, item) < 0)
                        {
                            return Cancelled;
                        }

                        (hr, created) = Delete(StandInShellItem.Of(item));
                        Call(sink, PostDeleteItemSlot, item, hr, created);
                    }
                    else
                    {
                        if (Call(sink, PreMoveItemSlot, item, folder) < 0)
                        {
                            return Cancelled;
                        }

                        (hr, created) = MoveInto(StandInShellItem.Of(item), StandInShellItem.Of(folder));
                        Call(sink, PostMoveItemSlot, item, folder, hr, created);
                    }

                    Release(created);
                }

                return S_OK;
            }
            finally
            {
                foreach (var (item, folder, sink) in queue)
                {
                    Release(item);
                    Release(folder);
                    Release(sink);
                }

                queue.Clear();
            }
        }

        /// <summary>Recycles where the flags ask it and it can; deletes otherwise, giving no new item.</summary>
        private (int, nint) Delete(string source)
        {
            if (!File.Exists(source))
            {
                return (HR_FILE_NOT_FOUND, 0);
            }

            if ((flags & FOFX_RECYCLEONDELETE) != 0)
            {
                try
                {
                    string bin = Directory.CreateDirectory(Path.Combine(WindowsFolder, "Recycle Bin")).FullName;
                    string recycled = Path.Combine(bin, Path.GetFileName(source));
                    for (int copy = 2; Path.Exists(recycled); copy++)
                    {
                        recycled = Path.Combine(bin, $"{Path.GetFileNameWithoutExtension(source)} ({copy}){Path.GetExtension(source)}");
                    }

                    File.Move(source, recycled);
                    return (S_OK, ShellItemFor(recycled));
                }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException)
                {
                }
            }

            try
            {
                File.Delete(source);
                return (S_OK, 0);
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                return (HResultOf(e), 0);
            }
        }

        private static (int, nint) MoveInto(string source, string folder)
        {
            string target = Path.Combine(folder, Path.GetFileName(source));
            try
            {
                File.Move(source, target);
                return (S_OK, ShellItemFor(target));
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                return (HResultOf(e), 0);
            }
        }

        private static int HResultOf(Exception e) => e switch
        {
            FileNotFoundException => HR_FILE_NOT_FOUND,
            DirectoryNotFoundException => HR_PATH_NOT_FOUND,
            UnauthorizedAccessException => HR_ACCESS_DENIED,
            IOException { HResult: 28 } => HR_DISK_FULL, // ENOSPC, as .NET reports it on Linux
            _ => e.HResult < 0 ? e.HResult : E_FAIL,
        };

        private int Call(nint sink, int slot, nint item) => sink == 0 ? S_OK
            : ((delegate* unmanaged[MemberFunction]<nint, uint, nint, int>)Slot(sink, slot))(sink, flags, item);

        private int Call(nint sink, int slot, nint item, int hr, nint created) => sink == 0 ? S_OK
            : ((delegate* unmanaged[MemberFunction]<nint, uint, nint, int, nint, int>)Slot(sink, slot))(sink, flags, item, hr, created);

        private int Call(nint sink, int slot, nint item, nint folder) => sink == 0 ? S_OK
            : ((delegate* unmanaged[MemberFunction]<nint, uint, nint, nint, nint, int>)Slot(sink, slot))(sink, flags, item, folder, 0);

        private int Call(nint sink, int slot, nint item, nint folder, int hr, nint created) => sink == 0 ? S_OK
            : ((delegate* unmanaged[MemberFunction]<nint, uint, nint, nint, nint, int, nint, int>)Slot(sink, slot))(sink, flags, item, folder, 0, hr, created);

        private static nint Slot(nint pointer, int slot) => (*(nint**)pointer)[slot];

        private static nint AddRef(nint pointer)
        {
            if (pointer != 0)
            {
                Marshal.AddRef(pointer);
            }

            return pointer;
        }

        private static void Release(nint pointer)
        {
            if (pointer != 0)
            {
                Marshal.Release(pointer);
            }
        }

        /// <summary>
        /// These return E_NOTIMPL, whereas the shell's IFileOperation carries them out.
        /// </summary>
        public int Advise(nint pfops, nint pdwCookie) => E_NOTIMPL;
        public int Unadvise(uint dwCookie) => E_NOTIMPL;
        public int SetProgressMessage(nint pszMessage) => E_NOTIMPL;
        public int SetProgressDialog(nint popd) => E_NOTIMPL;
        public int SetProperties(nint pproparray) => E_NOTIMPL;
        public int SetOwnerWindow(nint hwndOwner) => E_NOTIMPL;
        public int ApplyPropertiesToItem(nint psiItem) => E_NOTIMPL;
        public int ApplyPropertiesToItems(nint punkItems) => E_NOTIMPL;
        public int RenameItem(nint psiItem, nint pszNewName, nint pfopsItem) => E_NOTIMPL;
        public int RenameItems(nint pUnkItems, nint pszNewName) => E_NOTIMPL;
        public int MoveItems(nint punkItems, nint psiDestFolder) => E_NOTIMPL;
        public int CopyItem(nint psiItem, nint psiDestFolder, nint pszCopyName, nint pfopsItem) => E_NOTIMPL;
        public int CopyItems(nint punkItems, nint psiDestFolder) => E_NOTIMPL;
        public int DeleteItems(nint punkItems) => E_NOTIMPL;
        public int NewItem(nint psiDestFolder, uint dwFileAttributes, nint pszName, nint pszTemplateName, nint pfopsItem) => E_NOTIMPL;
    }
}
