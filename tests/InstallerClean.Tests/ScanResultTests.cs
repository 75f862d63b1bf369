/*
 * Tests the properties ScanResult derives: which WithholdingAccount explains the withheld files,
 * UnsettledHeldBackCount, when IsAllClear holds, and how ScanInfo.From sorts removable files into
 * buckets. File builds a 100-byte entry. Scan builds a result with the given number of withheld
 * files and the split that accounts for them.
 */
using InstallerClean.Models;

namespace InstallerClean.Tests;

public class ScanResultTests
{
    private static OrphanedFile File(bool patch = false, bool obsoleted = false) =>
        new("x.msp", 100, patch, obsoleted);

    /// <summary>
    /// The positional arguments are the removable files, the registered packages and their total
    /// bytes, all empty or zero unless a test supplies them.
    /// </summary>
    private static ScanResult Scan(int withheld, WithholdingSplit split, IReadOnlyList<OrphanedFile>? removable = null) =>
        new(removable ?? [], [], 0, WithheldFiles: Enumerable.Range(0, withheld).Select(_ => File()).ToList(), WithheldBy: split);

    [Fact]
    public void WithholdingResolvesToTheFirstMatchingAccount()
    {
        // An empty result is Nothing. Four wholesale files with a removable patch give
        // WholeWalkOffer, but the same four with only a plain removable file give PerFile.
        Assert.Equal(WithholdingAccount.Nothing, new ScanResult([], [], 0).Withholding);
        Assert.Equal(WithholdingAccount.WholeWalkOffer,
            Scan(4, new WithholdingSplit { WholesaleCount = 4, DeclaredProductInstalledCount = 4 }, [File(patch: true)]).Withholding);
        Assert.Equal(WithholdingAccount.PerFile,
            Scan(4, new WithholdingSplit { WholesaleCount = 4 }, [File()]).Withholding);
        // A split of 2+1+2 covers all five withheld files and is KeptWithoutNotice; 2+1+1 leaves
        // one unaccounted for and falls to PerFile.
        Assert.Equal(WithholdingAccount.KeptWithoutNotice,
            Scan(5, new WithholdingSplit { DeclaredProductInstalledCount = 2, NotBeforeTheClockCount = 1, DeclaredPatchRegisteredCount = 2 }).Withholding);
        Assert.Equal(WithholdingAccount.PerFile,
            Scan(5, new WithholdingSplit { DeclaredProductInstalledCount = 2, NotBeforeTheClockCount = 1, DeclaredPatchRegisteredCount = 1 }).Withholding);
    }

    [Fact]
    public void UnsettledHeldBackIsFlooredBeforeTheSupersededHoldBacksAreAdded()
    {
        // WithheldCount is overridden to 2 while the split declares 3 installed products; the
        // unsettled count comes out as 2, and a non-zero count rules out all-clear.
        var scan = Scan(1, new WithholdingSplit { DeclaredProductInstalledCount = 3 }) with { WithheldCount = 2 };

        Assert.Equal(2, scan.UnsettledHeldBackCount);
        Assert.False(scan.IsAllClear);
    }

    [Fact]
    public void AllClearNeedsNothingHeldBackAndNoSourceRootKeepingFiles()
    {
        // A given-up source root blocks all-clear only when it still keeps at least one file.
        Assert.True(new ScanResult([], [], 0, SourceRootsGivenUp: [new SourceRootGivenUp(@"D:\", 0)]).IsAllClear);
        Assert.False(new ScanResult([], [], 0, SourceRootsGivenUp: [new SourceRootGivenUp(@"D:\", 1)]).IsAllClear);
    }

    [Fact]
    public void ScanInfoPutsEachRemovableFileInOneBucket()
    {
        // The two plain files are orphaned, the two patches are superseded, and the obsoleted
        // patch counts only as obsoleted, so the buckets add up to five.
        var removable = new[] { File(), File(), File(patch: true), File(patch: true), File(patch: true, obsoleted: true) };
        var info = ScanInfo.From(new ScanResult(removable, [], 0), 5, "no");

        Assert.Equal((2, 2, 1), (info.OrphanedCount, info.SupersededCount, info.ObsoletedCount));
    }
}
