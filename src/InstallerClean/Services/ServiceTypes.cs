namespace InstallerClean.Services;

/// <summary>
/// Installer activity found at scan time; <see cref="IsBlocked"/> means a clean-up must wait.
/// </summary>
public sealed record PendingRebootResult(bool IsBlocked);

/// <summary>How reading a file's timestamps went.</summary>
public enum FileTimesRead
{
    Read,
    Failed
}

/// <summary>What comparing a file's timestamps with the scan clock came to.</summary>
public enum CachedFileAgeVerdict
{
    BeforeTheClock,
    NotBeforeTheClock,
    Unestablished
}

/// <summary>
/// A clock that can read the wall time more precisely than <see cref="TimeProvider.GetUtcNow"/>.
/// </summary>
public interface IPreciseWallClock
{
    DateTimeOffset GetPreciseUtcNow();
}

/// <summary>What was found when the installer's session mutex was sampled.</summary>
public enum MutexSample
{
    Free,
    Held,
    AccessRefused,
    Unreadable
}

/// <summary>Why a move stopped part way.</summary>
public enum MoveAbortReason
{
    NotEnoughSpace,
    DestinationChangedMidBatch
}

/// <summary>
/// An <see cref="InvalidOperationException"/> whose message is already localised for the user.
/// </summary>
public class LocalisedInvalidOperationException(string message) : InvalidOperationException(message);
