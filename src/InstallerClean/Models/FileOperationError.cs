/*
 * Describes why a file operation failed on one path, as a closed set of records that each turn
 * into localised text. Callers read LocalisedMessage for a single error and
 * LocalisedGroupHeading(count) for a heading over several errors of one kind. By default the
 * heading is just the message, while access-denied, in-use and I/O failures pluralise by count.
 * Records carrying a shell HResult also implement IHasShellHResult, so that code can be read
 * without knowing the concrete record.
 */
using InstallerClean.Interop.Native;

namespace InstallerClean.Models;

public abstract record FileOperationError(string FilePath)
{
    /// <summary>
    /// The default ignores count; subclasses override it to choose singular or plural wording.
    /// </summary>
    public virtual string LocalisedGroupHeading(int count) => LocalisedMessage;

    /// <summary>User-facing message.</summary>
    public abstract string LocalisedMessage { get; }
}

public sealed record MissingSourceFile(string FilePath) : FileOperationError(FilePath)
{
    public override string LocalisedMessage => Resources.Strings.Error_MissingSourceFile;
}

public sealed record AccessDenied(string FilePath) : FileOperationError(FilePath)
{
    /// <summary>
    /// Pluralise chooses between the singular and plural strings using count.
    /// </summary>
    public override string LocalisedGroupHeading(int count) =>
        Helpers.DisplayHelpers.Pluralise(count, Resources.Strings.Error_AccessDenied_Singular, Resources.Strings.Error_AccessDenied_Plural, "Error.AccessDenied");

    public override string LocalisedMessage => Resources.Strings.Error_AccessDenied_Singular;
}

public sealed record DestinationCollision(string FilePath, string FileName) : FileOperationError(FilePath)
{
    public override string LocalisedMessage => string.Format(Resources.Strings.Error_NoUniqueFilename, FileName);
}

public sealed record RecycleFailed(string FilePath, int HResult) : FileOperationError(FilePath), IHasShellHResult
{
    /// <summary>
    /// Maps the shell HResult to wording: access denied, sharing or lock violation as file in use,
    /// and anything else as a generic failure. Each message shows the code as eight hex digits,
    /// e.g. 5 becomes 0x00000005.
    /// </summary>
    public override string LocalisedMessage => HResult switch
    {
        NativeMethods.HR_ACCESS_DENIED => string.Format(Resources.Strings.Error_RecycleAccessDenied, $"0x{HResult:X8}"),
        NativeMethods.HR_SHARING_VIOLATION or NativeMethods.HR_LOCK_VIOLATION => string.Format(Resources.Strings.Error_RecycleInUse, $"0x{HResult:X8}"),
        _ => string.Format(Resources.Strings.Error_ShellRecycleFailed, $"0x{HResult:X8}"),
    };
}

public sealed record PermanentlyDeleted(string FilePath, int HResult) : FileOperationError(FilePath), IHasShellHResult
{
    /// <summary>
    /// The HResult is kept for IHasShellHResult even though this message does not show it.
    /// </summary>
    public override string LocalisedMessage => Resources.Strings.Error_DeletedNotRecycled;
}

public sealed record SourceIsReparsePoint(string FilePath) : FileOperationError(FilePath)
{
    public override string LocalisedMessage => Resources.Strings.Error_SourceIsReparsePoint;
}

public sealed record CandidateOutsideCache(string FilePath) : FileOperationError(FilePath)
{
    public override string LocalisedMessage => Resources.Strings.Error_CandidateOutsideCache;
}

public sealed record FileInUse(string FilePath) : FileOperationError(FilePath)
{
    public override string LocalisedGroupHeading(int count) =>
        Helpers.DisplayHelpers.Pluralise(count, Resources.Strings.Error_FileInUse_Singular, Resources.Strings.Error_FileInUse_Plural, "Error.FileInUse");

    public override string LocalisedMessage => Resources.Strings.Error_FileInUse_Singular;
}

public sealed record IOFailure(string FilePath) : FileOperationError(FilePath)
{
    public override string LocalisedGroupHeading(int count) =>
        Helpers.DisplayHelpers.Pluralise(count, Resources.Strings.Error_IOFailure_Singular, Resources.Strings.Error_IOFailure_Plural, "Error.IOFailure");

    public override string LocalisedMessage => Resources.Strings.Error_IOFailure_Singular;
}
