// Stand-in for src/InstallerClean/Interop/Native/NativeMethods.cs, compiled in its place on a
// non-Windows build. It answers as Windows would, from a stand-in Windows folder named by WINDIR:
// Windows Installer's records come from $WINDIR/msi-registrations.txt, one registered package a line,
//   product<TAB>{ProductCode}<TAB>local package path
//   patch<TAB>{PatchCode}<TAB>{ProductCode}<TAB>local package path<TAB>applied|superseded|obsoleted
// and the Application event log is $WINDIR/Application.log, a line an entry.
using System.Diagnostics;

namespace InstallerClean.Interop.Native;

internal static partial class NativeMethods
{
    private const uint ERROR_UNKNOWN_PRODUCT = 1605;
    private const uint ERROR_UNKNOWN_PROPERTY = 1608;
    private const uint ERROR_UNKNOWN_PATCH = 1647;
    private const uint MSIINSTALLCONTEXT_MACHINE = 4;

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
}
