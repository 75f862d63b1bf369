using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace InstallerClean.Interop.Native;

/// <summary>
/// The program's calls into Windows: Windows Installer's records (msi.dll), the shell's file
/// operation (ole32, shell32) and the Application event log. Declarations only; a non-Windows build compiles stubs/NativeMethods.cs instead.
/// </summary>
[SupportedOSPlatform("windows")]
internal static partial class NativeMethods
{
    [LibraryImport("msi.dll", EntryPoint = "MsiEnumProductsExW", StringMarshalling = StringMarshalling.Utf16)]
    internal static partial uint MsiEnumProductsEx(string? szProductCode, string? szUserSid, uint dwContext, uint dwIndex,
        [Out] char[] szInstalledProductCode, out uint pdwInstalledContext, [Out] char[] szSid, ref uint pcchSid);

    [LibraryImport("msi.dll", EntryPoint = "MsiGetProductInfoExW", StringMarshalling = StringMarshalling.Utf16)]
    internal static partial uint MsiGetProductInfoEx(string szProductCode, string? szUserSid, uint dwContext, string szProperty,
        [Out] char[] szValue, ref uint pcchValue);

    [LibraryImport("msi.dll", EntryPoint = "MsiEnumPatchesExW", StringMarshalling = StringMarshalling.Utf16)]
    internal static partial uint MsiEnumPatchesEx(string? szProductCode, string? szUserSid, uint dwContext, uint dwFilter, uint dwIndex,
        [Out] char[] szPatchCode, [Out] char[] szTargetProductCode, out uint pdwTargetProductContext,
        [Out] char[] szTargetUserSid, ref uint pcchTargetUserSid);

    [LibraryImport("msi.dll", EntryPoint = "MsiGetPatchInfoExW", StringMarshalling = StringMarshalling.Utf16)]
    internal static partial uint MsiGetPatchInfoEx(string szPatchCode, string szProductCode, string? szUserSid, uint dwContext,
        string szProperty, [Out] char[] lpValue, ref uint pcchValue);

    [LibraryImport("ole32.dll")]
    internal static partial int CoCreateInstance(in Guid rclsid, nint pUnkOuter, uint dwClsContext, in Guid riid, out nint ppv);

    [LibraryImport("shell32.dll", StringMarshalling = StringMarshalling.Utf16)]
    internal static partial int SHCreateItemFromParsingName(string pszPath, nint pbc, in Guid riid, out nint ppv);

    /// <summary>Writes one entry to the Application event log under the program's name.</summary>
    internal static void WriteEventLog(string message, EventLogEntryType type, int eventId) =>
        EventLog.WriteEntry("InstallerClean", message, type, eventId);
}
