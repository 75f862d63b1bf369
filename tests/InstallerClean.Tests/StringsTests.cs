/*
 * Tests Strings.Get: a resource's installer-folder token is replaced by the Installer folder under
 * WINDIR, and an unknown key comes back unchanged. The assembly attribute turns off parallel tests
 * because tests change process-wide state.
 */
using InstallerClean.Resources;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstallerClean.Tests;

public class StringsTests
{
    [Fact]
    public void GetPutsTheInstallerFolderInPlaceOfItsToken()
    {
        var windows = Environment.GetEnvironmentVariable("WINDIR");
        // WINDIR is set to a fixed path and restored in the finally block so that the expected
        // message is fixed.
        Environment.SetEnvironmentVariable("WINDIR", "/stand-in/Windows");
        try
        {
            Assert.Equal("Left alone: the file is not in /stand-in/Windows/Installer.", Strings.Get("Error.CandidateOutsideCache"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("WINDIR", windows);
        }
    }

    [Fact]
    public void GetReturnsAMissingKeyItself()
    {
        Assert.Equal("No.Such.Key", Strings.Get("No.Such.Key"));
    }
}
