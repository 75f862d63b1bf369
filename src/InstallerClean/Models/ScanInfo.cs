namespace InstallerClean.Models;

/// <summary>
/// Compact scan summary mirrored in the report header.
/// </summary>
/// <param name="DurationMs">Wall-clock scan duration in milliseconds.</param>
/// <param name="RegisteredCount">Number of registered packages found by the scan.</param>
/// <param name="OrphanedCount">Removable files that are neither superseded nor obsoleted patches.</param>
/// <param name="SupersededCount">Removable patch files that are not obsoleted.</param>
/// <param name="ObsoletedCount">Removable files flagged as obsoleted.</param>
/// <param name="MissingFromDiskCount">Registered patches whose cached package file is missing from disk.</param>
/// <param name="PendingReboot">Pending-reboot indicator as shown in the report.</param>
public sealed record ScanInfo(
    long   DurationMs,
    int    RegisteredCount,
    int    OrphanedCount,
    int    SupersededCount,
    int    ObsoletedCount,
    int    MissingFromDiskCount,
    string PendingReboot)
{
    /// <summary>
    /// Builds a <see cref="ScanInfo"/> from a finished <see cref="ScanResult"/>.
    /// </summary>
    public static ScanInfo From(ScanResult scan, long durationMs, string pendingReboot)
    {
        var obsoletedCount = scan.RemovableFiles.Count(static f => f.IsObsoleted);
        // Obsoleted files are taken out of the patch count so each removable file lands in only
        // one bucket; for example 6 patches with 2 obsoleted give 4 superseded.
        var superseded = scan.RemovableFiles.Count(static f => f.IsRemovablePatch) - obsoletedCount;
        // Orphaned is the remainder, so the three counts always sum to RemovableFiles.Count; 10
        // removable files with 4 superseded and 2 obsoleted leave 4 orphaned.
        return new ScanInfo(
            DurationMs: durationMs,
            RegisteredCount: scan.RegisteredPackages.Count,
            OrphanedCount: scan.RemovableFiles.Count - superseded - obsoletedCount,
            SupersededCount: superseded,
            ObsoletedCount: obsoletedCount,
            MissingFromDiskCount: scan.MissingFromDiskCount,
            PendingReboot: pendingReboot);
    }
}
