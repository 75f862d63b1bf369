/*
 * Runs Program.Main end to end through StandInWindows. It covers help and version, an unknown
 * argument and no arguments (both exit 1 with a 4000 warning), and a /s scan that lists each
 * removable file with its reason, size and path. It also checks that the settings Language sets
 * the culture of the output.
 */
namespace InstallerClean.Tests;

public class ProgramTests
{
    private const string ProductA = "{11111111-1111-1111-1111-111111111111}";
    private const string ProductB = "{22222222-2222-2222-2222-222222222222}";

    [Fact]
    public void HelpPrintsTheUsageAndExitsZero()
    {
        using var windows = new StandInWindows();

        var (exit, output, _) = windows.Run("--help");

        Assert.Equal(0, exit);
        // Help exits 0 and shows the usage line together with the exit-code section.
        Assert.Contains("Usage: InstallerClean /s | /d | /m [folder]", output);
        Assert.Contains("Exit codes:", output);
    }

    [Fact]
    public void VersionPrintsTheProgramsVersion()
    {
        using var windows = new StandInWindows();

        var (exit, output, _) = windows.Run("-v");

        Assert.Equal((0, "InstallerClean 1.0.0"), (exit, output.Trim()));
    }

    [Fact]
    public void AnUnknownArgumentIsNamedOnStandardErrorAndLogged()
    {
        using var windows = new StandInWindows();

        var (exit, _, error) = windows.Run("/x");

        Assert.Equal(1, exit);
        Assert.StartsWith("Unknown argument: /x.", error);
        // The event log names the unknown argument as well as standard error does.
        Assert.Equal("Warning 4000 InstallerClean was started with an argument it does not understand: /x\n", windows.EventLog);
    }

    [Fact]
    public void NoArgumentsPrintsTheUsageAndExitsOne()
    {
        using var windows = new StandInWindows();

        // With no arguments the usage is still printed, but the exit code is 1 and a warning is
        // logged.
        var (exit, output, _) = windows.Run();

        Assert.Equal(1, exit);
        Assert.Contains("Usage: InstallerClean", output);
        Assert.StartsWith("Warning 4000 InstallerClean was started without arguments", windows.EventLog);
    }

    [Fact]
    public void ScanListsEachRemovableFileWithItsReason()
    {
        using var windows = new StandInWindows();
        // product.msi is registered and present, so it is kept; ProductB's gone.msi is registered
        // but never written, so it becomes the one missing package.
        windows.Product(ProductA, windows.Cached("product.msi"));
        windows.Product(ProductB, Path.Combine(windows.Installer, "gone.msi"));
        // The applied patch is kept. The superseded patch (2048 B), the obsoleted patch (100 B by
        // default) and the unregistered orphaned.msi (1536 B) are the three removable files.
        windows.Patch("{33333333-3333-3333-3333-333333333333}", ProductA, windows.Cached("applied.msp"), "applied");
        string superseded = windows.Cached("superseded.msp", 2048);
        windows.Patch("{44444444-4444-4444-4444-444444444444}", ProductA, superseded, "superseded");
        string obsoleted = windows.Cached("obsoleted.msp");
        windows.Patch("{55555555-5555-5555-5555-555555555555}", ProductA, obsoleted, "obsoleted");
        string orphaned = windows.Cached("orphaned.msi", 1536);

        var (exit, output, _) = windows.Run("/s");

        Assert.Equal(0, exit);
        // 100 + 1536 + 2048 = 3684 bytes, and 3684 / 1024 ≈ 3.6, which is shown as "3.6 KB".
        Assert.StartsWith($"Scanning {windows.Installer}...\nRemovable files: 3, 3.6 KB in all.\n", output);
        // Each line holds a padded reason, the size right-aligned, then the path. 1536 B shows as
        // 1.5 KB and 2048 B as 2 KB. Only membership is checked, not the order of the lines.
        Assert.Contains($"\n  Obsoleted        100 B  {obsoleted}\n", output);
        Assert.Contains($"\n  Orphaned        1.5 KB  {orphaned}\n", output);
        Assert.Contains($"\n  Superseded        2 KB  {superseded}\n", output);
        Assert.EndsWith("\n1 registered package is missing from disk.\n", output);
        // The scan logs an Information 1000 summary, then a 3001 notice for the missing package.
        Assert.Equal(
            "Information 1000 Scan found 3 removable files, 3.6 KB in all.\nInformation 3001 Scan found 1 registered package missing from disk.\n",
            windows.EventLog);
    }

    [Fact]
    public void TheSettingsLanguageIsTheCultureOfTheOutput()
    {
        using var windows = new StandInWindows();
        windows.Settings("""{ "Language": "fr-FR" }""");
        windows.Cached("orphaned.msi", 1536);

        var (_, output, _) = windows.Run("/s");

        // Under fr-FR the size uses a decimal comma ("1,5 KB") while the sentence around it stays
        // in English.
        Assert.Contains("Removable files: 1, 1,5 KB in all.", output);
    }
}
