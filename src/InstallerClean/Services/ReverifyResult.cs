namespace InstallerClean.Services;

using System.Collections.Generic;
using InstallerClean.Models;

/// <summary>
/// Outcome of the cycle's closing re-verification. Each deletion candidate
/// that survived the earlier checks is checked again, and the roots that are
/// no longer justified are dropped.
/// </summary>
/// <param name="Surviving">The surviving wrapper paths.</param>
/// <param name="Dropped">The keys of the roots this pass dropped.</param>
/// <param name="Reasons">The hold reasons found by this pass.</param>
/// <param name="SurvivingPatchClaims">The surviving patch claims.</param>
/// <param name="SiblingPatchClaims">The surviving per-MSI patch-list claims.</param>
/// <param name="SourceRootsGivenUp">The roots whose install source was given up.</param>
/// <param name="SourceWaitCount">The number of roots whose source verdict is withheld for now.</param>
/// <param name="InstallerActivity">Installer activity detected during this cycle, if any.</param>
public record ReverifyResult(
    IReadOnlyList<string> Surviving,
    IReadOnlyList<string> Dropped,
    HeldBackReasons Reasons = default,
    IReadOnlyList<PatchClaim>? SurvivingPatchClaims = null,
    IReadOnlyList<PatchClaim>? SiblingPatchClaims = null,
    IReadOnlyList<SourceRootGivenUp>? SourceRootsGivenUp = null,
    int SourceWaitCount = 0,
    PendingRebootResult? InstallerActivity = null
) {
    /// <summary>
    /// The surviving patch claims. Never <c>null</c>.
    /// </summary>
    public IReadOnlyList<PatchClaim> SurvivingPatchClaims { get; init; } = SurvivingPatchClaims ?? [];

    /// <summary>
    /// The per-MSI patch-list claims. Never <c>null</c>.
    /// </summary>
    public IReadOnlyList<PatchClaim> SiblingPatchClaims { get; init; } = SiblingPatchClaims ?? [];

    /// <summary>
    /// The roots whose install source was given up. Never <c>null</c>.
    /// </summary>
    public IReadOnlyList<SourceRootGivenUp> SourceRootsGivenUp { get; init; } = SourceRootsGivenUp ?? [];

    /// <summary>
    /// The subset of <see cref="SourceRootsGivenUp"/> whose files are kept.
    /// </summary>
    public IReadOnlyList<SourceRootGivenUp> SourceRootsGivenUpKeepingFiles
        => SourceRootGivenUp.KeepingFiles(SourceRootsGivenUp);
}
