namespace InstallerClean.Interop.Native;

/// <summary>
/// The Windows return codes and flag values that the calls in <c>NativeMethods</c> take and give.
/// </summary>
internal static partial class NativeMethods
{
    internal const uint ERROR_SUCCESS = 0;
    internal const uint ERROR_MORE_DATA = 234;
    internal const uint ERROR_NO_MORE_ITEMS = 259;

    internal const uint MSIINSTALLCONTEXT_ALL = 7;

    internal const uint MSIPATCHSTATE_SUPERSEDED = 2;
    internal const uint MSIPATCHSTATE_OBSOLETED = 4;
    internal const uint MSIPATCHSTATE_ALL = 15;

    /// <summary>The SID that asks Windows Installer about every user's installations.</summary>
    internal const string EveryoneSid = "s-1-1-0";

    internal const string INSTALLPROPERTY_LOCALPACKAGE = "LocalPackage";
    internal const string INSTALLPROPERTY_PATCHSTATE = "State";
}
