/*
 * Only the first token decides the command, compared in lowercase invariant form and checked in a
 * fixed order: help, version, then the operational switches. An unrecognised first token is
 * reported before any argument count is checked. The outcome classifiers return an event class,
 * which EventIdFor and EntryTypeFor then turn into a log ID and a severity.
 */
namespace InstallerClean.Helpers;

internal readonly record struct CliInvocation(
    CliCommand Command,
    string? OffendingArgument,
    string? MoveDestination);

internal readonly record struct CliOperationOutcome(
    int ExitCode,
    CliEventClass EventClass);

internal static class CliContract
{
    internal static CliInvocation ParseArguments(string[] args)
    {
        if (args.Length == 0)
        {
            return new CliInvocation(CliCommand.NoArguments, null, null);
        }

        string switchArg = args[0].ToLowerInvariant();

        bool helpRequested = switchArg is "--help" or "/?" or "-h";
        if (helpRequested)
        {
            return new CliInvocation(CliCommand.Help, null, null);
        }

        bool versionRequested = switchArg is "--version" or "-v";
        if (versionRequested)
        {
            return new CliInvocation(CliCommand.Version, null, null);
        }

        bool operationalSwitch = switchArg is "/d" or "/m" or "/s";
        if (!operationalSwitch)
        {
            return new CliInvocation(CliCommand.UnknownArgument, args[0], null);
        }

        // Only /m accepts a second token. For example, "/s x" gives TooManyArguments with "x", and
        // "/m D:\x y" gives TooManyArguments with "y".
        int maximumArgumentCount = switchArg == "/m" ? 2 : 1;
        if (args.Length > maximumArgumentCount)
        {
            return new CliInvocation(CliCommand.TooManyArguments, args[maximumArgumentCount], null);
        }

        CliCommand command = switchArg switch
        {
            "/s" => CliCommand.ScanOnly,
            "/d" => CliCommand.Delete,
            _ => CliCommand.Move
        };

        // A bare "/m" parses as Move with a null MoveDestination rather than as an error.
        string? moveDestination = command == CliCommand.Move && args.Length > 1 ? args[1] : null;
        return new CliInvocation(command, null, moveDestination);
    }

    internal static CliOperationOutcome ClassifyFileOperation(int processedCount, int errorCount)
    {
        // With no errors the result is success even if nothing was processed. For example, (3, 1)
        // gives exit 2 Partial and (0, 1) gives exit 1 HardError.
        if (errorCount == 0)
        {
            return new CliOperationOutcome(0, CliEventClass.Ok);
        }

        if (processedCount > 0)
        {
            return new CliOperationOutcome(2, CliEventClass.Partial);
        }

        return new CliOperationOutcome(1, CliEventClass.HardError);
    }

    internal static CliOperationOutcome ClassifyAbortedMove(int movedCount)
    {
        // An aborted move is never Ok, and the only distinction is whether any file was moved
        // before the abort.
        return movedCount > 0
            ? new CliOperationOutcome(2, CliEventClass.Partial)
            : new CliOperationOutcome(1, CliEventClass.HardError);
    }

    internal static int EventIdFor(CliEventClass outcome)
    {
        // Any class not listed here maps to event ID 0.
        return outcome switch
        {
            CliEventClass.Ok => 1000,
            CliEventClass.Partial => 1002,
            CliEventClass.TransientSkip => 2000,
            CliEventClass.HardError => 4000,
            CliEventClass.ScanRecordsIncompleteNotice => 3000,
            CliEventClass.ScanMissingFilesNotice => 3001,
            CliEventClass.ScanNothingOfferedNotice => 3002,
            CliEventClass.ScanSupersededHeldBackNotice => 3003,
            CliEventClass.SourcesGivenUpNotice => 3004,
            _ => 0
        };
    }

    internal static System.Diagnostics.EventLogEntryType EntryTypeFor(CliEventClass outcome)
    {
        // Only Ok and the missing-files notice are logged as Information; every other class,
        // including the other scan notices, is logged as Warning.
        return outcome == CliEventClass.Ok || outcome == CliEventClass.ScanMissingFilesNotice
            ? System.Diagnostics.EventLogEntryType.Information
            : System.Diagnostics.EventLogEntryType.Warning;
    }
}
