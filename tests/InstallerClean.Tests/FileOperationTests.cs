using InstallerClean.Models;
using InstallerClean.Services;

namespace InstallerClean.Tests;

public class FileOperationTests
{
    /// <summary>Reports progress as it happens, not through a synchronisation context as Progress does.</summary>
    private sealed class Immediately(Action<ScanProgressUpdate> report) : IProgress<ScanProgressUpdate>
    {
        /// <summary>
        /// The callback runs synchronously inside Report, so a test can change the file system
        /// between one file and the next.
        /// </summary>
        public void Report(ScanProgressUpdate value) => report(value);
    }

    [Fact]
    public void DeleteSendsTheRemovableFilesToTheRecycleBin()
    {
        using var windows = new StandInWindows();
        windows.Cached("a.msi");
        windows.Cached("b.msp");

        var (exit, output, _) = windows.Run("/d");

        Assert.Equal(0, exit);
        Assert.Contains("Files sent to the Recycle Bin: 2.", output);
        Assert.Empty(Directory.GetFiles(windows.Installer));
        // Recycled files keep their names in the bin. The names are sorted because GetFiles gives
        // no guaranteed order.
        Assert.Equal(["a.msi", "b.msp"], Directory.GetFiles(Path.Combine(windows.Root, "Recycle Bin")).Select(Path.GetFileName).Order());
        // Two files recycled with no failures is Ok, which is logged as Information 1000.
        Assert.EndsWith("Information 1000 Files sent to the Recycle Bin: 2; files that could not be: 0.\n", windows.EventLog);
    }

    [Fact]
    public void MoveTakesTheRemovableFilesIntoTheFolderItCreates()
    {
        using var windows = new StandInWindows();
        windows.Cached("a.msi");
        // Neither "kept" nor "cache" exists yet, so the move has to create both levels.
        string destination = Path.Combine(windows.Root, "kept", "cache");

        var (exit, output, _) = windows.Run("/m", destination);

        Assert.Equal(0, exit);
        Assert.Contains($"Files moved to {destination}: 1.", output);
        Assert.True(File.Exists(Path.Combine(destination, "a.msi")));
        Assert.Empty(Directory.GetFiles(windows.Installer));
    }

    [Fact]
    public void MoveReadsItsDestinationFromTheSettings()
    {
        using var windows = new StandInWindows();
        windows.Cached("a.msi");
        string destination = Path.Combine(windows.Root, "kept");
        // Because of the $$ raw string, single braces stay literal JSON and only {{destination}}
        // is filled in.
        windows.Settings($$"""{ "MoveDestination": "{{destination}}" }""");

        Assert.Equal(0, windows.Run("/m").Exit);
        Assert.True(File.Exists(Path.Combine(destination, "a.msi")));
    }

    [Fact]
    public void ALinkAmongTheCandidatesIsLeftAloneAndTheRestRecycled()
    {
        using var windows = new StandInWindows();
        windows.Cached("a.msi");
        string link = Path.Combine(windows.Installer, "link.msi");
        // The link carries a candidate name and points at a non-candidate file in the cache. It is
        // refused and left in place while a.msi is recycled.
        File.CreateSymbolicLink(link, windows.Cached("target.bin"));

        var (exit, _, error) = windows.Run("/d");

        Assert.Equal(2, exit);
        Assert.Equal($"Left alone: the file is a link, not a cached package.\n  {link}\n", error);
        Assert.True(File.Exists(link));
        // One file recycled and one refused is Partial: exit 2 and Warning 1002.
        Assert.EndsWith("Warning 1002 Files sent to the Recycle Bin: 1; files that could not be: 1.\n", windows.EventLog);
    }

    [Fact]
    public void AFileTheRecycleBinCannotTakeIsDeletedAndReported()
    {
        using var windows = new StandInWindows();
        string file = windows.Cached("a.msi");
        // A plain file where the bin folder should be makes recycling fail, so the file is deleted
        // outright and reported as PermanentlyDeleted rather than counted as recycled.
        File.WriteAllText(Path.Combine(windows.Root, "Recycle Bin"), "not a folder");

        var (recycled, errors) = ShellFileOperations.Recycle([file]);

        Assert.Equal(0, recycled);
        Assert.Equal([new PermanentlyDeleted(file, 0)], errors);
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void AFileOutsideTheCacheIsNeverHandedToTheShell()
    {
        using var windows = new StandInWindows();
        // The file sits in Root, not in Installer, so it is rejected as outside the cache and left
        // untouched.
        string outside = Path.Combine(windows.Root, "elsewhere.msi");
        File.WriteAllText(outside, "x");

        var (recycled, errors) = ShellFileOperations.Recycle([outside]);

        Assert.Equal(0, recycled);
        Assert.Equal([new CandidateOutsideCache(outside)], errors);
        Assert.True(File.Exists(outside));
    }

    [Fact]
    public void ACandidateThatVanishedIsAMissingSourceFile()
    {
        using var windows = new StandInWindows();
        string present = windows.Cached("a.msi");
        // b.msi is named but never created, so it stands for a candidate that disappeared after
        // the scan.
        string vanished = Path.Combine(windows.Installer, "b.msi");
        string destination = Directory.CreateDirectory(Path.Combine(windows.Root, "kept")).FullName;

        var result = ShellFileOperations.Move([present, vanished], destination);

        Assert.Equal(1, result.MovedCount);
        Assert.Equal([new MissingSourceFile(vanished)], result.Errors);
    }

    [Fact]
    public void ANameAlreadyAtTheDestinationIsNotMovedOver()
    {
        using var windows = new StandInWindows();
        string file = windows.Cached("a.msi");
        windows.Cached("b.msi");
        string destination = Directory.CreateDirectory(Path.Combine(windows.Root, "kept")).FullName;
        // The existing a.msi keeps its "earlier" content, and only the clash is reported on
        // standard error; b.msi is still moved, which makes the exit code 2.
        File.WriteAllText(Path.Combine(destination, "a.msi"), "earlier");

        var (exit, _, error) = windows.Run("/m", destination);

        Assert.Equal(2, exit);
        Assert.Equal($"A file named a.msi is already at the destination.\n  {file}\n", error);
        Assert.Equal("earlier", File.ReadAllText(Path.Combine(destination, "a.msi")));
    }

    [Fact]
    public void ADestinationThatIsMissingRelativeOrInsideTheCacheIsRefused()
    {
        using var windows = new StandInWindows();
        windows.Cached("a.msi");

        // A missing destination, a relative one and one inside the cache are each refused with
        // exit 1 and a 4000 warning, and nothing is moved.
        Assert.Equal(1, windows.Run("/m").Exit);
        Assert.Equal(1, windows.Run("/m", "kept").Exit);
        Assert.Equal(1, windows.Run("/m", Path.Combine(windows.Installer, "kept")).Exit);

        Assert.Equal(
            "Warning 4000 /m was given no destination; nothing was moved.\n"
            + "Warning 4000 /m was given a relative destination, kept; nothing was moved.\n"
            + $"Warning 4000 /m was given a destination inside {windows.Installer}, {windows.Installer}/kept; nothing was moved.\n",
            windows.EventLog);
        Assert.Single(Directory.GetFiles(windows.Installer));
    }

    [Fact]
    public void AMoveWhoseDestinationGoesAwayStopsWithWhatItMoved()
    {
        using var windows = new StandInWindows();
        string[] files = [windows.Cached("a.msi"), windows.Cached("b.msi"), windows.Cached("c.msi")];
        string destination = Directory.CreateDirectory(Path.Combine(windows.Root, "kept")).FullName;
        // Once the first file has been reported, the destination is deleted, so the next move
        // finds it gone.
        var gone = new Immediately(update =>
        {
            if (update.Position == 1)
            {
                Directory.Delete(destination, recursive: true);
            }
        });

        // The abort carries what was done before it: one file moved, no per-file errors, and the
        // reason and destination. The third file is still in the cache.
        var aborted = Assert.Throws<MoveAbortedException>(() => ShellFileOperations.Move(files, destination, gone));

        Assert.Equal((1, MoveAbortReason.DestinationChangedMidBatch, destination), (aborted.Partial.MovedCount, aborted.Reason, aborted.Destination));
        Assert.Empty(aborted.Partial.Errors);
        Assert.True(File.Exists(files[2]));
    }
}
