namespace InstallerClean.Models;

/// <summary>
/// What enumerating the installer's records came to: the records that could not be read.
/// </summary>
public readonly record struct EnumerationCensus(int RecordsUnreadable);

/// <summary>
/// How many file identities could not be established.
/// </summary>
public readonly record struct FileIdentityReadTally(int Unestablished);

/// <summary>
/// The withheld files, counted by the condition that withheld them.
/// </summary>
public readonly record struct WithholdingSplit
{
    public int DeclaredProductInstalledCount { get; init; }
    public int NotBeforeTheClockCount { get; init; }
    public int DeclaredPatchRegisteredCount { get; init; }
    public int WholesaleCount { get; init; }
    public int IdentityUnestablishedCount { get; init; }
    public int DeclaredProductUnestablishedCount { get; init; }
    public int ScreenUnansweredCount { get; init; }
    public int DeclaredPatchUnestablishedCount { get; init; }
    public int SecondCopyUnestablishedCount { get; init; }
}

/// <summary>
/// A condition that withholds files from the removable list.
/// </summary>
public enum WithholdingLeg
{
    FileIdentity,
    RecordedPath
}

/// <summary>
/// Works out which scan-wide withholding conditions fired.
/// </summary>
public static class WithholdingLegs
{
    /// <summary>
    /// RecordedPath when any installer record could not be read, FileIdentity when any
    /// registration's file identity could not be established.
    /// </summary>
    public static IReadOnlyList<WithholdingLeg> Fired(EnumerationCensus census, FileIdentityReadTally reads)
    {
        var fired = new List<WithholdingLeg>();
        if (census.RecordsUnreadable > 0)
        {
            fired.Add(WithholdingLeg.RecordedPath);
        }

        if (reads.Unestablished > 0)
        {
            fired.Add(WithholdingLeg.FileIdentity);
        }

        return fired;
    }
}

/// <summary>
/// How a scan's withheld files are reported.
/// </summary>
public enum WithholdingAccount
{
    Nothing,
    WholeWalkOffer,
    KeptWithoutNotice,
    PerFile
}

/// <summary>
/// A source root whose install source was given up, and how many files it kept.
/// </summary>
public sealed record SourceRootGivenUp(string Root, int KeptFileCount)
{
    public bool KeptAnyFile => KeptFileCount > 0;

    /// <summary>The roots in <paramref name="roots"/> that kept any file.</summary>
    public static IReadOnlyList<SourceRootGivenUp> KeepingFiles(IReadOnlyList<SourceRootGivenUp> roots) =>
        roots.Where(root => root.KeptAnyFile).ToList();
}

/// <summary>
/// The packages the registry names as setup content.
/// </summary>
public sealed record CachedPackageCensus(IReadOnlyList<string> Paths)
{
    public static CachedPackageCensus None { get; } = new(Array.Empty<string>());
}

/// <summary>
/// Why files were withheld for a declared product that is installed.
/// </summary>
public sealed record DeclaredProductInstalledCauses(IReadOnlyList<string> Causes)
{
    public static DeclaredProductInstalledCauses None { get; } = new(Array.Empty<string>());
}

/// <summary>
/// The reasons files were left in place.
/// </summary>
[Flags]
public enum HeldBackReasons
{
    None = 0
}

/// <summary>
/// A registration that claims a patch for a product.
/// </summary>
public sealed record PatchClaim(string PatchCode, string ProductCode);

/// <summary>
/// A source folder the scan is waiting on.
/// </summary>
public sealed record SourceFolderWait(string Root);

/// <summary>
/// An error that carries the shell's HRESULT.
/// </summary>
public interface IHasShellHResult
{
    int HResult { get; }
}
