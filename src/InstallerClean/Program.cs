using System.Globalization;
using InstallerClean.Helpers;
using InstallerClean.Interop.Native;
using InstallerClean.Models;
using InstallerClean.Resources;
using InstallerClean.Services;

namespace InstallerClean;

/// <summary>
/// The command line: runs the command that <see cref="CliContract.ParseArguments"/> finds, prints
/// its outcome and writes it to the Application event log.
/// </summary>
internal static class Program
{
    [STAThread]
    internal static int Main(string[] args)
    {
        AppSettings settings = AppSettingsStore.Load();
        if (!string.IsNullOrEmpty(settings.Language))
        {
            Localisation.UiCulture = CultureInfo.GetCultureInfo(settings.Language);
        }

        CliInvocation invocation = CliContract.ParseArguments(args);
        switch (invocation.Command)
        {
            case CliCommand.Help:
                Console.WriteLine(Usage());
                return 0;
            case CliCommand.Version:
                Console.WriteLine(Format(Strings.Version_Display, typeof(Program).Assembly.GetName().Version?.ToString(3)));
                return 0;
            case CliCommand.UnknownArgument:
                return BadArguments(Strings.Cli_UnknownArgument, invocation.OffendingArgument);
            case CliCommand.TooManyArguments:
                return BadArguments(Strings.Cli_TooManyArguments, invocation.OffendingArgument);
            case CliCommand.NoArguments:
                Console.WriteLine(Usage());
                WriteEvent(CliEventClass.HardError, Strings.Cli_EventLogNoArguments);
                return 1;
            case CliCommand.ScanOnly:
                Scan();
                return 0;
            case CliCommand.Delete:
                return Delete();
            default:
                return Move(invocation.MoveDestination ?? settings.MoveDestination);
        }
    }

    private static string Usage() => string.Join(Environment.NewLine,
        Strings.Cli_Help_Header, Strings.Cli_Help_Summary, string.Empty, Strings.Cli_Help_Usage,
        Strings.Cli_Help_ScanOnly, Strings.Cli_Help_Delete, Strings.Cli_Help_MovePath, Strings.Cli_Help_MoveDefault,
        Strings.Cli_Help_Help, Strings.Cli_Help_Version, string.Empty,
        Strings.Cli_Help_NoteLine1, Strings.Cli_Help_NoteLine2, Strings.Cli_Help_NoteLine3, Strings.Cli_Help_Elevation,
        string.Empty, Strings.Cli_Help_ExitCodesHeader, Strings.Cli_Help_ExitCodeOk, Strings.Cli_Help_ExitCodeError,
        Strings.Cli_Help_ExitCodePartial);

    private static int BadArguments(string message, string? argument)
    {
        Console.Error.WriteLine(Format(message, argument));
        WriteEvent(CliEventClass.HardError, Format(Strings.Cli_EventLogBadArguments, argument));
        return 1;
    }

    /// <summary>Scans, then lists the removable files and the registered packages missing from disk.</summary>
    private static ScanResult Scan()
    {
        Console.WriteLine(Strings.Cli_ScanningInstaller);
        ScanResult scan = CacheScanner.Scan();
        string total = DisplayHelpers.FormatSize(scan.RemovableTotalBytes);
        if (scan.RemovableFiles.Count > 0)
        {
            Console.WriteLine(Format(Strings.Cli_FoundOrphans, scan.RemovableFiles.Count, total));
            foreach (var file in scan.RemovableFiles)
            {
                string reason = file.IsObsoleted ? Strings.Reason_Obsoleted
                    : file.IsRemovablePatch ? Strings.Reason_Superseded
                    : Strings.Reason_Orphaned;
                Console.WriteLine($"  {reason,-12}{DisplayHelpers.FormatSize(file.SizeBytes),10}  {file.FilePath}");
            }

            WriteEvent(CliEventClass.Ok, Format(Strings.Cli_EventLogScanFound, scan.RemovableFiles.Count, total));
        }
        else
        {
            Console.WriteLine(Strings.Cli_FoundNoOrphans);
            WriteEvent(CliEventClass.Ok, Strings.Cli_EventLogScanNoOrphans);
        }

        int missing = scan.MissingFromDiskCount;
        if (missing > 0)
        {
            Console.WriteLine(DisplayHelpers.Pluralise(missing, Strings.Cli_MissingFromDisk_Singular, Strings.Cli_MissingFromDisk_Plural, "Cli.MissingFromDisk"));
            WriteEvent(CliEventClass.ScanMissingFilesNotice, DisplayHelpers.Pluralise(
                missing, Strings.Cli_EventLogMissingFromDisk_Singular, Strings.Cli_EventLogMissingFromDisk_Plural, "Cli.EventLogMissingFromDisk"));
        }

        return scan;
    }

    /// <summary>Scans, then sends the removable files to the Recycle Bin.</summary>
    private static int Delete()
    {
        ScanResult scan = Scan();
        if (scan.RemovableFiles.Count == 0)
        {
            Console.WriteLine(Strings.Cli_NothingToDo);
            return 0;
        }

        Console.WriteLine(Format(Strings.Cli_DeletingFiles, scan.RemovableFiles.Count));
        var (recycled, errors) = ShellFileOperations.Recycle(scan.RemovableFiles.Select(file => file.FilePath).ToList());
        Console.WriteLine(Format(Strings.Cli_DeletedFiles, recycled));
        PrintErrors(errors);
        CliOperationOutcome outcome = CliContract.ClassifyFileOperation(recycled, errors.Count);
        WriteEvent(outcome.EventClass, Format(Strings.Cli_EventLogDeleteSummary, recycled, errors.Count));
        return outcome.ExitCode;
    }

    /// <summary>Checks the destination, scans, then moves the removable files into the destination.</summary>
    private static int Move(string destination)
    {
        string installer = Path.GetFullPath(InstallerFolderToken.InstallerFolder);
        (string Message, string EventMessage)? refused =
            string.IsNullOrEmpty(destination) ? (Strings.Cli_NoMoveDestination, Strings.Cli_EventLogMoveNoDestination)
            : !Path.IsPathFullyQualified(destination) ? (Strings.Cli_MoveDestinationRelative, Strings.Cli_EventLogMoveDestinationRelative)
            : IsSameOrInside(Path.GetFullPath(destination), installer) ? (Strings.Cli_MoveDestinationInsideInstaller, Strings.Cli_EventLogMoveDestinationInsideInstaller)
            : null;
        if (refused is var (message, eventMessage))
        {
            Console.Error.WriteLine(Format(message, destination));
            WriteEvent(CliEventClass.HardError, Format(eventMessage, destination));
            return 1;
        }

        ScanResult scan = Scan();
        if (scan.RemovableFiles.Count == 0)
        {
            Console.WriteLine(Strings.Cli_NothingToDo);
            return 0;
        }

        Directory.CreateDirectory(destination);
        Console.WriteLine(Format(Strings.Cli_MovingFiles, scan.RemovableFiles.Count, destination));
        MoveResult result;
        try
        {
            result = ShellFileOperations.Move(scan.RemovableFiles.Select(file => file.FilePath).ToList(), destination);
        }
        catch (MoveAbortedException aborted)
        {
            Console.Error.WriteLine(Format(
                aborted.Reason == MoveAbortReason.NotEnoughSpace ? Strings.Cli_MoveNotEnoughSpace : Strings.Cli_DestinationChangedMidBatch,
                aborted.Partial.MovedCount, aborted.Destination));
            PrintErrors(aborted.Partial.Errors);
            CliOperationOutcome abortedOutcome = CliContract.ClassifyAbortedMove(aborted.Partial.MovedCount);
            WriteEvent(abortedOutcome.EventClass, Format(Strings.Cli_EventLogMoveAborted, aborted.Partial.MovedCount, aborted.Destination, aborted.Message));
            return abortedOutcome.ExitCode;
        }

        Console.WriteLine(Format(Strings.Cli_MovedFiles, result.MovedCount, destination));
        PrintErrors(result.Errors);
        CliOperationOutcome outcome = CliContract.ClassifyFileOperation(result.MovedCount, result.Errors.Count);
        WriteEvent(outcome.EventClass, Format(Strings.Cli_EventLogMoveSummary, result.MovedCount, destination, result.Errors.Count));
        return outcome.ExitCode;
    }

    private static bool IsSameOrInside(string path, string folder) =>
        Path.TrimEndingDirectorySeparator(path).Equals(folder, StringComparison.OrdinalIgnoreCase)
        || path.StartsWith(Path.TrimEndingDirectorySeparator(folder) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);

    /// <summary>The errors grouped by kind, each group under its heading with its files' paths.</summary>
    private static void PrintErrors(IEnumerable<FileOperationError> errors)
    {
        foreach (var group in errors.GroupBy(error => error.GetType()))
        {
            Console.Error.WriteLine(group.First().LocalisedGroupHeading(group.Count()));
            foreach (var error in group)
            {
                Console.Error.WriteLine($"  {error.FilePath}");
            }
        }
    }

    /// <summary>One Application event-log entry of the class's ID and severity; a notice on standard error when it cannot be written.</summary>
    private static void WriteEvent(CliEventClass eventClass, string message)
    {
        try
        {
            NativeMethods.WriteEventLog(message, CliContract.EntryTypeFor(eventClass), CliContract.EventIdFor(eventClass));
        }
        catch (Exception)
        {
            Console.Error.WriteLine(Strings.Cli_EventLogUnavailable);
        }
    }

    private static string Format(string format, params object?[] args) => string.Format(Localisation.UiCulture, format, args);
}
