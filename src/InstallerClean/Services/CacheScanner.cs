/*
 * Scan lists every product and every patch registration that Windows Installer returns for
 * EveryoneSid and MSIINSTALLCONTEXT_ALL, reading each one's LocalPackage and, for a patch, its
 * state, and then walks the .msi and .msp files directly in the Installer folder. A file named by
 * a product is kept. A file with no registration at all is reported as orphaned. A file whose
 * patch registrations are all superseded or obsoleted is reported as a removable patch. Every
 * other registered path, minus the removable ones, becomes a RegisteredPackage marked by whether
 * its file exists, and the sizes of the existing ones are summed.
 */
using InstallerClean.Helpers;
using InstallerClean.Models;
using static InstallerClean.Interop.Native.NativeMethods;

namespace InstallerClean.Services;

/// <summary>
/// Sorts the packages in the Installer folder by what Windows Installer still has registered: a
/// file that no registration names is orphaned, a patch whose every registration is superseded or
/// obsoleted is removable, and every other registered package stays.
/// </summary>
internal static class CacheScanner
{
    /// <summary>
    /// A braced GUID string is 38 characters, plus one for the terminating null the native call
    /// writes.
    /// </summary>
    private const int GuidLength = 39;
    private const int SidLength = 256;

    private delegate uint InfoCall(char[] buffer, ref uint length);

    private sealed record PatchRegistration(string LocalPackage, uint State);

    internal static ScanResult Scan()
    {
        // Paths are matched case-insensitively throughout, so a registration that names a file
        // with different casing still counts as naming it.
        var productPackages = ProductPackages().ToHashSet(StringComparer.OrdinalIgnoreCase);
        // The lookup groups registrations by package path because one patch file can be registered
        // against several products, each with its own state.
        var patchRegistrations = PatchRegistrations()
            .ToLookup(patch => patch.LocalPackage, StringComparer.OrdinalIgnoreCase);

        var removable = new List<OrphanedFile>();
        // EnumerateFiles does not descend into subfolders, so only packages lying directly in the
        // Installer folder are judged.
        foreach (var file in Directory.EnumerateFiles(InstallerFolderToken.InstallerFolder).Where(IsPackage))
        {
            if (productPackages.Contains(file))
            {
                continue;
            }

            // A lookup gives an empty group for a path it does not hold, so an unregistered file
            // reaches the orphan branch.
            var registrations = patchRegistrations[file].ToList();
            if (registrations.Count == 0)
            {
                removable.Add(new OrphanedFile(file, new FileInfo(file).Length));
            }
            else if (registrations.All(patch => patch.State is MSIPATCHSTATE_SUPERSEDED or MSIPATCHSTATE_OBSOLETED))
            {
                removable.Add(new OrphanedFile(file, new FileInfo(file).Length, IsRemovablePatch: true,
                    IsObsoleted: registrations.All(patch => patch.State == MSIPATCHSTATE_OBSOLETED)));
            }
        }

        var removablePaths = removable.Select(file => file.FilePath).ToHashSet(StringComparer.OrdinalIgnoreCase);
        // Empty LocalPackage values are dropped. Patch paths need not lie in the Installer folder,
        // so a registration whose file is gone still shows up here with FileExists false and is
        // counted in MissingAffectedCount.
        var registered = productPackages.Concat(patchRegistrations.Select(group => group.Key))
            .Where(path => path.Length > 0 && !removablePaths.Contains(path))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Select(path => new RegisteredPackage(path, File.Exists(path)))
            .ToList();

        return new ScanResult(
            removable,
            registered,
            registered.Where(package => package.FileExists).Sum(package => new FileInfo(package.FilePath).Length),
            MissingAffectedCount: registered.Count(package => !package.FileExists));
    }

    private static bool IsPackage(string path) =>
        Path.GetExtension(path).Equals(".msi", StringComparison.OrdinalIgnoreCase)
        || Path.GetExtension(path).Equals(".msp", StringComparison.OrdinalIgnoreCase);

    /// <summary>The LocalPackage of every product installed for any user.</summary>
    private static IEnumerable<string> ProductPackages()
    {
        var code = new char[GuidLength];
        var sid = new char[SidLength];
        for (uint index = 0; ; index++)
        {
            // The call overwrites sidLength with the SID's length, so it is reset to the buffer
            // size before every index.
            uint sidLength = SidLength;
            // Enumeration stops at the first non-success result, whether that is the end of the
            // list or an error, so a failure part way ends the list early.
            if (MsiEnumProductsEx(null, EveryoneSid, MSIINSTALLCONTEXT_ALL, index, code, out uint context, sid, ref sidLength) != ERROR_SUCCESS)
            {
                yield break;
            }

            string product = Terminated(code);
            // An empty SID means a machine-context product, which the info call takes as a null
            // user.
            string? user = sidLength == 0 ? null : new string(sid, 0, (int)sidLength);
            // Read gives null when the property cannot be read, so such a product adds no package.
            if (Read((char[] buffer, ref uint length) =>
                    MsiGetProductInfoEx(product, user, context, INSTALLPROPERTY_LOCALPACKAGE, buffer, ref length)) is { } package)
            {
                yield return package;
            }
        }
    }

    /// <summary>Every patch registration, in every state, with its LocalPackage and State.</summary>
    private static IEnumerable<PatchRegistration> PatchRegistrations()
    {
        var patchCode = new char[GuidLength];
        var productCode = new char[GuidLength];
        var sid = new char[SidLength];
        for (uint index = 0; ; index++)
        {
            uint sidLength = SidLength;
            if (MsiEnumPatchesEx(null, EveryoneSid, MSIINSTALLCONTEXT_ALL, MSIPATCHSTATE_ALL, index,
                    patchCode, productCode, out uint context, sid, ref sidLength) != ERROR_SUCCESS)
            {
                yield break;
            }

            string patch = Terminated(patchCode);
            string product = Terminated(productCode);
            string? user = sidLength == 0 ? null : new string(sid, 0, (int)sidLength);
            string? Info(string property) => Read((char[] buffer, ref uint length) =>
                MsiGetPatchInfoEx(patch, product, user, context, property, buffer, ref length));

            // A registration is skipped when either its LocalPackage or a numeric PatchState
            // cannot be read.
            if (Info(INSTALLPROPERTY_LOCALPACKAGE) is { } package && uint.TryParse(Info(INSTALLPROPERTY_PATCHSTATE), out uint state))
            {
                yield return new PatchRegistration(package, state);
            }
        }
    }

    /// <summary>A string property, read again into a larger buffer when the first was too small.</summary>
    private static string? Read(InfoCall call)
    {
        // Example: for a 100-character value, the first call returns ERROR_MORE_DATA with length
        // set to 100. The buffer is then sized 101 for the terminator, and the second call gives
        // length 100. If the second call still fails, the result is null.
        var buffer = new char[64];
        uint length = (uint)buffer.Length;
        uint result = call(buffer, ref length);
        if (result == ERROR_MORE_DATA)
        {
            buffer = new char[length + 1];
            length = (uint)buffer.Length;
            result = call(buffer, ref length);
        }

        return result == ERROR_SUCCESS ? new string(buffer, 0, (int)length) : null;
    }

    /// <summary>
    /// The string is cut at the first null character the native call wrote.
    /// </summary>
    private static string Terminated(char[] buffer) => new(buffer, 0, Array.IndexOf(buffer, '\0'));
}
