namespace InstallerClean.Models;

/// <summary>
/// A file in the Installer folder that the scan found removable.
/// </summary>
/// <param name="FilePath">Full path of the cached file.</param>
/// <param name="SizeBytes">Size of the file on disk.</param>
/// <param name="IsRemovablePatch">A patch package none of whose registrations is applied.</param>
/// <param name="IsObsoleted">A removable patch every registration of which is obsoleted.</param>
public sealed record OrphanedFile(string FilePath, long SizeBytes, bool IsRemovablePatch = false, bool IsObsoleted = false);

/// <summary>
/// A package that Windows Installer still has registered.
/// </summary>
/// <param name="FilePath">The local package path the registration records.</param>
/// <param name="FileExists">Whether that file is on disk.</param>
/// <param name="WithheldOnRecordedPathUnestablished">Withheld because its recorded path could not be established.</param>
/// <param name="WithheldScanWide">Withheld by a condition that applied to the whole scan.</param>
public sealed record RegisteredPackage(
    string FilePath,
    bool FileExists,
    bool WithheldOnRecordedPathUnestablished = false,
    bool WithheldScanWide = false);
