/*
 * Tests the command-line contract. ParseArguments maps the first token, in any case and through
 * its aliases, to a command; it reports an unknown first token or the first surplus argument, and
 * lets /m take one optional destination. ClassifyFileOperation and ClassifyAbortedMove turn counts
 * into an exit code and an event class. EventIdFor and EntryTypeFor give each event class its
 * event log id and severity.
 */
using System.Diagnostics;
using InstallerClean.Helpers;

namespace InstallerClean.Tests;

public class CliContractTests
{
    /// <summary>
    /// Switches are given in upper or mixed case here and in lower case elsewhere, which checks
    /// that matching ignores case.
    /// </summary>
    [Theory]
    [InlineData("--HELP", CliCommand.Help)]
    [InlineData("/?", CliCommand.Help)]
    [InlineData("-H", CliCommand.Help)]
    [InlineData("--Version", CliCommand.Version)]
    [InlineData("-V", CliCommand.Version)]
    [InlineData("/S", CliCommand.ScanOnly)]
    [InlineData("/D", CliCommand.Delete)]
    [InlineData("/M", CliCommand.Move)]
    public void EachSwitchAndAliasParsesInAnyCase(string arg, CliCommand expected)
    {
        var parsed = CliContract.ParseArguments([arg]);

        // The second field names an offending argument and the third holds the /m destination;
        // neither is set for a valid switch on its own.
        Assert.Equal(new CliInvocation(expected, null, null), parsed);
    }

    [Fact]
    public void AnUnknownFirstTokenIsReportedBeforeTheArgumentCount()
    {
        // There are three tokens, but the unknown first one is what gets reported, not the excess
        // count.
        var parsed = CliContract.ParseArguments(["/X", "a", "b"]);

        Assert.Equal(new CliInvocation(CliCommand.UnknownArgument, "/X", null), parsed);
    }

    [Fact]
    public void ExtraArgumentsNameTheFirstOneTooMany()
    {
        // /s takes no operand, so "x" is the first argument too many; /m takes one, so "y" is.
        Assert.Equal(new CliInvocation(CliCommand.TooManyArguments, "x", null), CliContract.ParseArguments(["/s", "x"]));
        Assert.Equal(new CliInvocation(CliCommand.TooManyArguments, "y", null), CliContract.ParseArguments(["/m", @"D:\x", "y"]));
    }

    [Fact]
    public void MoveTakesAnOptionalDestination()
    {
        Assert.Equal(new CliInvocation(CliCommand.Move, null, null), CliContract.ParseArguments(["/m"]));
        Assert.Equal(new CliInvocation(CliCommand.Move, null, @"D:\x"), CliContract.ParseArguments(["/m", @"D:\x"]));
        // An empty argument array is its own command rather than an error about count.
        Assert.Equal(CliCommand.NoArguments, CliContract.ParseArguments([]).Command);
    }

    /// <summary>
    /// With no errors the result is 0 and Ok, even when nothing was done. Errors alongside some
    /// progress give 2 and Partial. Errors with no progress give 1 and HardError.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0, CliEventClass.Ok)]
    [InlineData(3, 0, 0, CliEventClass.Ok)]
    [InlineData(3, 1, 2, CliEventClass.Partial)]
    [InlineData(0, 1, 1, CliEventClass.HardError)]
    public void FileOperationOutcomeFollowsErrorsThenProgress(int done, int errors, int exit, CliEventClass eventClass)
    {
        Assert.Equal(new CliOperationOutcome(exit, eventClass), CliContract.ClassifyFileOperation(done, errors));
    }

    [Fact]
    public void AnAbortedMoveIsPartialOnlyWhenSomethingMoved()
    {
        // An aborted move that already moved one file is partial (2); one that moved nothing is a
        // hard error (1).
        Assert.Equal(new CliOperationOutcome(2, CliEventClass.Partial), CliContract.ClassifyAbortedMove(1));
        Assert.Equal(new CliOperationOutcome(1, CliEventClass.HardError), CliContract.ClassifyAbortedMove(0));
    }

    /// <summary>
    /// Only Ok and the missing-files notice are Information; every other class, including the
    /// notices in the 3000 range, is logged as a Warning.
    /// </summary>
    [Theory]
    [InlineData(CliEventClass.Ok, 1000, EventLogEntryType.Information)]
    [InlineData(CliEventClass.Partial, 1002, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.TransientSkip, 2000, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.HardError, 4000, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.ScanRecordsIncompleteNotice, 3000, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.ScanMissingFilesNotice, 3001, EventLogEntryType.Information)]
    [InlineData(CliEventClass.ScanNothingOfferedNotice, 3002, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.ScanSupersededHeldBackNotice, 3003, EventLogEntryType.Warning)]
    [InlineData(CliEventClass.SourcesGivenUpNotice, 3004, EventLogEntryType.Warning)]
    public void EachEventClassHasItsIdAndSeverity(CliEventClass eventClass, int id, EventLogEntryType type)
    {
        Assert.Equal(id, CliContract.EventIdFor(eventClass));
        Assert.Equal(type, CliContract.EntryTypeFor(eventClass));
    }
}
