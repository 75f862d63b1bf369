/*
 * Holds one scan's outcome as an immutable record of counts, byte totals and file lists, and works
 * out every summary figure from those on each read instead of storing it. Three reference
 * parameters that default to null are replaced with empty values by property initializers.
 * WithheldFiles and InstallerActivityAtScan stay nullable, so every read of them goes through a
 * null-conditional operator. The held-back figures come from subtraction: the withheld list less
 * the parts WithheldBy splits out, floored at zero, with the superseded hold-backs then added on.
 * IsAllClear and Withholding sit at the end of that chain, so changing any split count can change
 * which notice the user gets.
 */
namespace InstallerClean.Models;

/// <summary>
/// As a positional record, a caller passes only what its scan measured. Every other member keeps
/// its default: zero, the struct default, the string "unreadable", or null for the reference types.
/// Where an explicit property below shares a parameter's name, that parameter only seeds the
/// property's initializer.
/// </summary>
public record ScanResult(
    IReadOnlyList<OrphanedFile> RemovableFiles,
    IReadOnlyList<RegisteredPackage> RegisteredPackages,
    long RegisteredTotalBytes,
    int MissingAffectedCount = 0,
    int MissingUnaffectedCount = 0,
    int UnaccountedProductCount = 0,
    int WithheldCount = 0,
    EnumerationCensus Census = default,
    string ShortNameCreation = "unreadable",
    int RegisteredClaimedCount = 0,
    long RegisteredClaimedBytes = 0,
    int RegisteredWithheldCount = 0,
    int RegisteredUnjudgedCount = 0,
    int RegisteredSupersededCount = 0,
    long RegisteredSupersededBytes = 0,
    int SupersededRegistrationCount = 0,
    int ObsoletedRegistrationCount = 0,
    IReadOnlyList<OrphanedFile> WithheldFiles = null!,
    FileIdentityReadTally RegistrationIdentityReads = default,
    FileIdentityReadTally CandidateIdentityReads = default,
    WithholdingSplit WithheldBy = default,
    long WithheldDeclaredProductInstalledBytes = 0,
    long WithheldNotBeforeTheClockBytes = 0,
    long WithheldDeclaredPatchRegisteredBytes = 0,
    long SupersededWithheldBytes = 0,
    int SupersededContainmentRefusedCount = 0,
    int SupersededContainmentUnestablishedCount = 0,
    long SupersededContainmentBytes = 0,
    IReadOnlyList<SourceRootGivenUp> SourceRootsGivenUp = null!,
    int SourceWaitCount = 0,
    CachedPackageCensus CachedPackageCensus = null!,
    DeclaredProductInstalledCauses WithheldDeclaredProductInstalledCauses = null!,
    InstallerClean.Services.PendingRebootResult InstallerActivityAtScan = null!)
{
    // A null list reads as empty, and counting it fails safe: the notice still fires.
    public IReadOnlyList<SourceRootGivenUp> SourceRootsGivenUp { get; init; } =
        SourceRootsGivenUp ?? Array.Empty<SourceRootGivenUp>();

    // Normalized like the list above: a null reads as no causes, so the count is
    // an honest zero rather than a blank.
    public DeclaredProductInstalledCauses WithheldDeclaredProductInstalledCauses { get; init; } =
        WithheldDeclaredProductInstalledCauses ?? DeclaredProductInstalledCauses.None;

    // The packages the registry names as setup content. A null reads as the empty census.
    public CachedPackageCensus CachedPackageCensus { get; init; } =
        CachedPackageCensus ?? InstallerClean.Models.CachedPackageCensus.None;

    /// <summary>
    /// The source roots that gave up and kept files -- the ones that actually block
    /// an uninstall. A root that kept nothing is out.
    /// </summary>
    public IReadOnlyList<SourceRootGivenUp> SourceRootsGivenUpKeepingFiles =>
        SourceRootGivenUp.KeepingFiles(SourceRootsGivenUp);

    /// <summary>
    /// Whether any source root gave up while holding files the registry is counting
    /// on -- the case that stops an uninstall. False for a root that gave up empty.
    /// </summary>
    public bool HasSourceRootsGivenUpKeepingFiles => SourceRootsGivenUp.Any(root => root.KeptAnyFile);

    /// <summary>
    /// The registered packages missing from disk: the affected and the unaffected counts together.
    /// </summary>
    public int MissingFromDiskCount => MissingAffectedCount + MissingUnaffectedCount;

    // RemovableFiles is read without a null check, so every caller must pass a list; an empty list
    // sums to 0, and files of 100 and 250 bytes give 350.
    public long RemovableTotalBytes => RemovableFiles.Sum(f => f.SizeBytes);
    // WithheldFiles defaults to null, so a null list and an empty list both total 0 here.
    public long WithheldTotalBytes => WithheldFiles?.Sum(f => f.SizeBytes) ?? 0;

    // True only when a result is present and its IsBlocked is true; a missing result reads as not
    // blocked.
    public bool InstallerActivityAtScanBlocked => InstallerActivityAtScan?.IsBlocked == true;

    /// <summary>
    /// Files the scan withheld for a reason outside the three split conditions:
    /// the withheld total less the declared-product-installed, not-before-the-clock
    /// and declared-patch-registered counts, floored at zero.
    /// </summary>
    public int UnestablishedWithheldCount =>
        Math.Max(
            0,
            (WithheldFiles?.Count ?? 0)
                - WithheldBy.DeclaredProductInstalledCount
                - WithheldBy.NotBeforeTheClockCount
                - WithheldBy.DeclaredPatchRegisteredCount);

    /// <summary>
    /// The bytes of <see cref="UnestablishedWithheldCount"/>: the total less the three
    /// split parts, floored at zero. Counted the same way, so the two read together.
    /// </summary>
    public long UnestablishedWithheldBytes => Math.Max(
        0,
        WithheldTotalBytes
            - WithheldDeclaredProductInstalledBytes
            - WithheldNotBeforeTheClockBytes
            - WithheldDeclaredPatchRegisteredBytes);

    /// <summary>
    /// The withholding conditions that fired this scan.
    /// </summary>
    public IReadOnlyList<WithholdingLeg> WithholdingLegsFired =>
        WithholdingLegs.Fired(Census, RegistrationIdentityReads);

    /// <summary>
    /// The same withholding the section counts, resolved to the wording that reports
    /// it.
    /// </summary>
    public WithholdingAccount Withholding
    {
        // Returns the first match from four outcomes, tested in this order: Nothing,
        // WholeWalkOffer, KeptWithoutNotice, then PerFile as the fallback.
        get
        {
            // A null withheld list counts as zero withheld files, the same as an empty one.
            int withheld = WithheldFiles?.Count ?? 0;
            // With nothing withheld, the split counts are never looked at, whatever they hold.
            if (withheld == 0)
            {
                // Nothing makes HasWithholdingToReport false.
                return WithholdingAccount.Nothing;
            }

            // The whole walk on one shared condition, on a scan that offers it.
            bool wholeWalkOffer = WithheldBy.WholesaleCount == withheld
                && RemovableFiles.All(file => file.IsRemovablePatch);
            // Applies only when the wholesale condition withheld every file and every removable
            // file is a removable patch. All returns true on an empty list, so with no removable
            // files the count alone decides: 4 withheld with WholesaleCount 4 gives
            // WholeWalkOffer.
            if (wholeWalkOffer)
            {
                // This check runs before the split sum, so a scan whose three split counts also
                // add up to the total still gets the whole-walk offer.
                return WithholdingAccount.WholeWalkOffer;
            }

            // Adds only the three named conditions, which leaves out the wholesale and
            // unestablished counts.
            int split = WithheldBy.DeclaredProductInstalledCount + WithheldBy.NotBeforeTheClockCount
                + WithheldBy.DeclaredPatchRegisteredCount;
            // The match must be exact. With 5 withheld and the split at 2, 1 and 2, the sum is 5,
            // which gives KeptWithoutNotice. If the last part were 1, the sum would be 4, giving
            // PerFile, and a sum above the total also gives PerFile.
            return split == withheld
                ? WithholdingAccount.KeptWithoutNotice
                : WithholdingAccount.PerFile;
        }
    }

    // True only for WholeWalkOffer and PerFile, the two outcomes that show the user a hold-back
    // notice.
    public bool HasWithholdingToReport =>
        Withholding is not (WithholdingAccount.Nothing or WithholdingAccount.KeptWithoutNotice);

    /// <summary>
    /// Whether the named conditions together account for every file in
    /// <see cref="UnestablishedWithheldCount"/> -- so the banner's named<c>+</c>other
    /// equals its total.
    /// </summary>
    public bool NamedConditionsCoverEveryHeldBackFile =>
        WithheldBy.WholesaleCount + WithheldBy.IdentityUnestablishedCount
            + WithheldBy.DeclaredProductUnestablishedCount + WithheldBy.ScreenUnansweredCount
            + WithheldBy.DeclaredPatchUnestablishedCount
            + WithheldBy.SecondCopyUnestablishedCount == UnestablishedWithheldCount;

    /// <summary>
    /// The files the scan set aside that are not yet settled: the withheld files less
    /// those kept for a declared installed product or a declared registered patch,
    /// floored at zero, plus what superseded packages held back.
    /// </summary>
    public int UnsettledHeldBackCount =>
        Math.Max(
            0,
            (WithheldFiles?.Count ?? 0)
                - WithheldBy.DeclaredProductInstalledCount
                - WithheldBy.DeclaredPatchRegisteredCount)
        + SupersededHeldBackCount;

    /// <summary>
    /// The bytes of <see cref="UnsettledHeldBackCount"/>, by the same subtraction.
    /// </summary>
    public long UnsettledHeldBackBytes =>
        Math.Max(
            0,
            WithheldTotalBytes
                - WithheldDeclaredProductInstalledBytes
                - WithheldDeclaredPatchRegisteredBytes)
        + SupersededHeldBackBytes;

    /// <summary>
    /// What superseded packages left on disk that the withholdings set back from
    /// the walk -- counted onto <see cref="UnsettledHeldBackCount"/>.
    /// </summary>
    public int SupersededHeldBackCount =>
        WithheldCount + SupersededContainmentRefusedCount
        + SupersededContainmentUnestablishedCount;

    // The byte side of the superseded hold-backs, summed from the two superseded byte totals the
    // scan recorded. It is added to UnsettledHeldBackBytes after that figure is floored, so it is
    // never itself floored.
    public long SupersededHeldBackBytes =>
        SupersededWithheldBytes + SupersededContainmentBytes;

    /// <summary>
    /// The registered packages still on disk that were withheld on the recorded-path
    /// condition because their state is unestablished.
    /// </summary>
    public int SupersededRecordedPathUnestablishedCount =>
        RegisteredPackages.Count(p => p.WithheldOnRecordedPathUnestablished && p.FileExists);

    /// <summary>
    /// The registered packages still on disk that were withheld by the scan-wide
    /// condition.
    /// </summary>
    public int SupersededScanWideWithheldCount =>
        RegisteredPackages.Count(p => p.WithheldScanWide && p.FileExists);

    /// <summary>
    /// Whether files were set back that are not yet settled, by
    /// <see cref="UnsettledHeldBackCount"/>.
    /// </summary>
    public bool HasUnsettledHeldBack => UnsettledHeldBackCount > 0;

    /// <summary>
    /// Whether the managed folder shows nothing to clean: nothing unsettled held back
    /// AND no source root that gave up while keeping files.
    /// </summary>
    public bool IsAllClear => !HasUnsettledHeldBack && !HasSourceRootsGivenUpKeepingFiles;

    /// <summary>
    /// Whether the wholesale condition accounts for every unsettled held-back file.
    /// </summary>
    public bool UnsettledHeldBackIsWholesale =>
        UnsettledHeldBackCount > 0 && WithheldBy.WholesaleCount == UnsettledHeldBackCount;

    /// <summary>
    /// Whether any file was set back because it changed too recently for the clock
    /// to vouch for it. Drives the banner's note that a second scan may come up clean.
    /// </summary>
    public bool HasRecentChangeLine => WithheldBy.NotBeforeTheClockCount > 0;

    /// <summary>
    /// Whether every file the support line covers was set back for the recent-change
    /// reason, so the banner can say exactly that rather than naming part and hiding
    /// the rest behind an "also" the count then contradicts.
    /// </summary>
    public bool RecentChangeLineCoversUnsettledHeldBack =>
        HasRecentChangeLine && WithheldBy.NotBeforeTheClockCount == UnsettledHeldBackCount;
}
