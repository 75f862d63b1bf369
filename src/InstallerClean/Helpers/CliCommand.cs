namespace InstallerClean.Helpers;

/// <summary>
/// What a command line asks for, as decided by <see cref="CliContract.ParseArguments"/>.
/// </summary>
public enum CliCommand
{
    NoArguments,
    Help,
    Version,
    UnknownArgument,
    TooManyArguments,
    ScanOnly,
    Delete,
    Move
}

/// <summary>
/// The class of a run's outcome, which <see cref="CliContract.EventIdFor"/> and
/// <see cref="CliContract.EntryTypeFor"/> turn into an event ID and a severity.
/// </summary>
public enum CliEventClass
{
    Ok,
    Partial,
    TransientSkip,
    HardError,
    ScanRecordsIncompleteNotice,
    ScanMissingFilesNotice,
    ScanNothingOfferedNotice,
    ScanSupersededHeldBackNotice,
    SourcesGivenUpNotice
}
