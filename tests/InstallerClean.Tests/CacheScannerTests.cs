using InstallerClean.Services;

namespace InstallerClean.Tests;

public class CacheScannerTests
{
    /// <summary>
    /// Two distinct product codes and one patch code, so that a single patch can be registered
    /// against both products.
    /// </summary>
    private const string ProductA = "{11111111-1111-1111-1111-111111111111}";
    private const string ProductB = "{22222222-2222-2222-2222-222222222222}";
    private const string Patch = "{33333333-3333-3333-3333-333333333333}";

    [Fact]
    public void APatchStillAppliedForOneProductStays()
    {
        using var windows = new StandInWindows();
        string patch = windows.Cached("shared.msp", 300);
        windows.Patch(Patch, ProductA, patch, "superseded");
        windows.Patch(Patch, ProductB, patch, "applied");

        var scan = CacheScanner.Scan();

        Assert.Empty(scan.RemovableFiles);
        // The two registrations name the same file, so they become one registered package and its
        // 300 bytes are counted once in the total.
        Assert.Equal((patch, true, 300L), (scan.RegisteredPackages.Single().FilePath, scan.RegisteredPackages.Single().FileExists, scan.RegisteredTotalBytes));
    }

    [Fact]
    public void APatchSupersededForOneProductAndObsoletedForAnotherIsNotObsoleted()
    {
        using var windows = new StandInWindows();
        string patch = windows.Cached("shared.msp");
        windows.Patch(Patch, ProductA, patch, "superseded");
        windows.Patch(Patch, ProductB, patch, "obsoleted");

        var removable = CacheScanner.Scan().RemovableFiles.Single();

        // The patch is removable because neither product applies it, yet it is not obsoleted
        // because only one of its two products calls it that.
        Assert.Equal((true, false), (removable.IsRemovablePatch, removable.IsObsoleted));
    }

    [Fact]
    public void OnlyMsiAndMspFilesDirectlyInTheFolderAreCandidates()
    {
        using var windows = new StandInWindows();
        windows.Cached("notes.txt");
        windows.Cached("setup.msix");
        Directory.CreateDirectory(Path.Combine(windows.Installer, "sub"));
        windows.Cached(Path.Combine("sub", "nested.msi"));
        string upper = windows.Cached("UPPER.MSP");

        // The text file, the .msix and the .msi inside a subfolder are all skipped, while
        // "UPPER.MSP" is still taken.
        Assert.Equal([upper], CacheScanner.Scan().RemovableFiles.Select(file => file.FilePath));
    }
}
