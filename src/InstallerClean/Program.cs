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
            default:
                Scan();
                return 0;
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
