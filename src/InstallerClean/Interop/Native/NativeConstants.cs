namespace InstallerClean.Interop.Native;

/// <summary>
/// The Windows return codes and flag values that the calls in <c>NativeMethods</c> take and give.
/// </summary>
internal static partial class NativeMethods
{
    internal const uint ERROR_SUCCESS = 0;
    internal const uint ERROR_MORE_DATA = 234;
    internal const uint ERROR_NO_MORE_ITEMS = 259;

    // HRESULT_FROM_WIN32 of the Win32 errors that the shell reports for a file.
    internal const int HR_FILE_NOT_FOUND = unchecked((int)0x80070002);
    internal const int HR_PATH_NOT_FOUND = unchecked((int)0x80070003);
    internal const int HR_ACCESS_DENIED = unchecked((int)0x80070005);
    internal const int HR_SHARING_VIOLATION = unchecked((int)0x80070020);
    internal const int HR_LOCK_VIOLATION = unchecked((int)0x80070021);
    internal const int HR_DISK_FULL = unchecked((int)0x80070070);

    internal const uint MSIINSTALLCONTEXT_ALL = 7;

    internal const uint MSIPATCHSTATE_SUPERSEDED = 2;
    internal const uint MSIPATCHSTATE_OBSOLETED = 4;
    internal const uint MSIPATCHSTATE_ALL = 15;

    /// <summary>The SID that asks Windows Installer about every user's installations.</summary>
    internal const string EveryoneSid = "s-1-1-0";

    internal const string INSTALLPROPERTY_LOCALPACKAGE = "LocalPackage";
    internal const string INSTALLPROPERTY_PATCHSTATE = "State";

    internal static readonly Guid CLSID_FileOperation = new("3AD05575-8857-4850-9277-11B85BDB8E09");
    internal static readonly Guid IID_IFileOperation = new("947AAB5F-0A5C-4C13-B4D6-4BF7836FC9F8");
    internal static readonly Guid IID_IShellItem = new("43826D1E-E718-42EE-BC55-A1E261C37BFE");
    internal const uint CLSCTX_ALL = 0x17;

    internal const uint FOF_SILENT = 0x4;
    internal const uint FOF_NOCONFIRMATION = 0x10;
    internal const uint FOF_ALLOWUNDO = 0x40;
    internal const uint FOF_NOCONFIRMMKDIR = 0x200;
    internal const uint FOF_NOERRORUI = 0x400;
    internal const uint FOFX_RECYCLEONDELETE = 0x80000;
}
