/*
 * Checks the localised wording of file-operation errors. RecycleFailed picks its phrase from the
 * HRESULT and shows the code as eight hex digits. Group headings are singular for one file and
 * include the count otherwise.
 */
using InstallerClean.Models;

namespace InstallerClean.Tests;

public class FileOperationErrorTests
{
    [Theory]
    [InlineData(unchecked((int)0x80070005), "access denied (0x80070005)")]
    [InlineData(unchecked((int)0x80070020), "in use (0x80070020)")]
    [InlineData(unchecked((int)0x80070021), "in use (0x80070021)")]
    [InlineData(0x00000001, "could not recycle the file (0x00000001)")]
    public void RecycleFailedWordingFollowsTheHResultWithItsEightDigitCode(int hr, string expected)
    {
        Assert.Contains(expected, new RecycleFailed("a.msi", hr).LocalisedMessage);
    }

    [Fact]
    public void GroupHeadingsAreSingularForOneAndCountTheRest()
    {
        Assert.Equal("Access was denied.", new AccessDenied("a.msi").LocalisedGroupHeading(1));
        Assert.Equal("Access was denied to 3 files.", new AccessDenied("a.msi").LocalisedGroupHeading(3));
        // A missing source file has no counted heading: for three files the heading is just its
        // message.
        Assert.Equal(new MissingSourceFile("a.msi").LocalisedMessage, new MissingSourceFile("a.msi").LocalisedGroupHeading(3));
    }
}
