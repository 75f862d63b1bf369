using InstallerClean.Helpers;

namespace InstallerClean.Models;

/// <summary>
/// In-flight feedback from a prune pass: a short human message plus milestone flag (big counts,
/// phase changes). Non-milestone updates update the current line in place; milestones persist
/// above it and are also queued for the end-of-run summary. Position/Total are the current
/// step's file index during a batch prune (0/0 while no step is active). When
/// IsWait is true, Wait carries the folder status snapshot for the renderer's wait block.
/// </summary>
public sealed record ScanProgressUpdate(
    string Message,
    bool IsMilestone = true,
    int Position = 0,
    int Total = 0,
    bool IsWait = false,
    SourceFolderWait? Wait = null)
{
    /// <summary>Wait-only update: Message is derived from the waited-on folder root (empty when
    /// no snapshot is given); the raw folder snapshot is carried in Wait.</summary>
    internal static ScanProgressUpdate Waiting(SourceFolderWait wait) => new(
        wait is null ? string.Empty : DisplayHelpers.WaitingFor(wait.Root),
        IsMilestone: false, IsWait: true, Wait: wait);
}
