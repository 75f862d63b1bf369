/*
 * Judges whether a cached file is older than the scan clock, and checks whether that clock's wall
 * time slipped backwards during a scan. A wall-clock reading is taken between two monotonic
 * timestamps, and the tightest such bracket is kept. `ClockWentBack` compares two of these
 * readings. `Judge` takes the newest of a file's three timestamps and sorts the file into before
 * the clock, not before it, or unestablished. The remaining records carry the outcome of a move,
 * including held-back files, and the outcome of sampling the session mutex.
 */
using System;
using System.Collections.Generic;
using InstallerClean.Models;

namespace InstallerClean.Services;

/// <summary>Represents the on-disk identity information of a file.</summary>
public readonly record struct FileIdentity(ulong VolumeSerialNumber, ulong FileIdLow, ulong FileIdHigh);

/// <summary>Represents the MFT creation, write, and change timestamps of a file in UTC.</summary>
public readonly record struct FileTimes(DateTime CreationUtc, DateTime LastWriteUtc, DateTime ChangeUtc);

/// <summary>
/// Provides utilities for determining the age of cached files relative to the current system time.
/// </summary>
public static class CachedFileAge
{
    /// <summary>
    /// How far a file's latest timestamp may lie ahead of the scan clock before its age counts as unestablished.
    /// </summary>
    public static readonly TimeSpan AheadLimit = TimeSpan.FromDays(1);

    /// <summary>
    /// Hard ceiling on the allowance <see cref="ClockWentBack(TimeProvider, WallClockReading, WallClockReading)"/>
    /// grants for the wall clock falling behind the monotonic timestamps.
    /// </summary>
    public static readonly TimeSpan FallBehindLimit = TimeSpan.FromMilliseconds(100);

    /// <summary>
    /// The reading width at or below which <see cref="ReadWallClock"/> stops reading the clock again.
    /// </summary>
    public static readonly TimeSpan NarrowReading = TimeSpan.FromMicroseconds(20);

    /// <summary>The most times over which <see cref="ReadWallClock"/> reads the clock to get a narrow reading.</summary>
    public const int WallClockTries = 16;

    /// <summary>
    /// The fraction of the elapsed monotonic time by which the wall clock may fall behind before
    /// <see cref="ClockWentBack(TimeProvider, WallClockReading, WallClockReading)"/> reports it.
    /// </summary>
    public const double SlowRateAllowance = 0.001;

    /// <summary>
    /// Reads the scan clock between two timestamps, and keeps the narrowest of however few tries it took.
    /// </summary>
    /// <param name="clock">The scan clock.</param>
    public static WallClockReading ReadWallClock(TimeProvider clock)
    {
        // The default value is only a placeholder, because the first try always replaces it.
        var best = default(WallClockReading);

        // The narrowest reading is kept even if no try gets down to `NarrowReading`, so the method
        // never fails.
        for (var tries = 1; tries <= WallClockTries; tries++)
        {
            var timestampBefore = clock.GetTimestamp();
            // `GetPreciseUtcNow` is used when the provider implements `IPreciseWallClock`, and
            // `GetUtcNow` otherwise.
            var wall = clock is IPreciseWallClock precise
                ? precise.GetPreciseUtcNow()
                : clock.GetUtcNow();
            var timestampAfter = clock.GetTimestamp();

            var reading = new WallClockReading(timestampBefore, wall, timestampAfter, tries);
            // A strictly narrower reading replaces the best one, and a tie keeps the earlier one.
            // In both cases `Tries` is updated, so the result records how many reads were made,
            // not which read won.
            best = tries == 1 || reading.Width(clock) < best.Width(clock) ? reading : best with { Tries = tries };

            // Once the bracket is 20 µs or less, more reads cannot make the comparison in
            // `ClockWentBack` much more exact.
            if (best.Width(clock) <= NarrowReading)
            {
                break;
            }
        }

        return best;
    }

    /// <summary>
    /// Whether the wall clock fell behind the monotonic timestamps by more than the allowance between
    /// <paramref name="atStart"/> and now.
    /// </summary>
    /// <param name="clock">The scan clock.</param>
    /// <param name="atStart">The reading the window was opened with.</param>
    public static bool ClockWentBack(TimeProvider clock, WallClockReading atStart)
    {
        // A fresh reading taken now closes the window.
        return ClockWentBack(clock, atStart, ReadWallClock(clock));
    }

    /// <summary>
    /// Whether the wall clock fell behind the monotonic timestamps by more than the allowance between the two
    /// readings. See <see cref="ClockWentBack(TimeProvider, WallClockReading)"/>.
    /// </summary>
    /// <param name="clock">The scan clock.</param>
    /// <param name="atStart">The reading the window was opened with.</param>
    /// <param name="atEnd">The reading the window was closed with.</param>
    public static bool ClockWentBack(TimeProvider clock, WallClockReading atStart, WallClockReading atEnd)
    {
        // The monotonic span runs from the start reading's first timestamp to the end reading's
        // last. It therefore includes both brackets' widths, so even a steady clock shows
        // `byTimestamps` ahead of `byWall` by up to those widths. Narrow readings keep this slack
        // small.
        var byTimestamps = clock.GetElapsedTime(atStart.TimestampBefore, atEnd.TimestampAfter);
        var byWall = atEnd.Wall - atStart.Wall;

        // The allowance grows with the elapsed monotonic time, up to the hard ceiling.
        var allowance = byTimestamps * SlowRateAllowance;

        // Over 10 s the allowance is 10 ms. Over 200 s it would be 200 ms, so it is capped at 100
        // ms.
        if (allowance > FallBehindLimit)
        {
            allowance = FallBehindLimit;
        }

        // Suppose 10 s pass by the timestamps while the wall clock shows only 9 s. The shortfall
        // is 1 s, which is more than the 10 ms allowance, so the result is true. A wall clock that
        // jumps forward gives a negative shortfall and returns false.
        return byTimestamps - byWall > allowance;
    }

    /// <summary>
    /// The most recent of a file's three timestamps.
    /// </summary>
    public static DateTime Latest(FileTimes times)
    {
        // The creation time is the starting point. A later write or change time replaces it, and
        // equal times change nothing.
        var result = times.CreationUtc;

        if (times.LastWriteUtc > result)
        {
            result = times.LastWriteUtc;
        }

        if (times.ChangeUtc > result)
        {
            result = times.ChangeUtc;
        }

        return result;
    }

    /// <summary>
    /// Whether a file whose timestamps amount to <paramref name="times"/>, read with the scan clock showing
    /// <paramref name="scanClock"/>, is from before that clock.
    /// </summary>
    public static bool IsBeforeTheClock(FileTimesRead outcome, FileTimes times, DateTimeOffset scanClock)
        => Judge(outcome, times, scanClock) == CachedFileAgeVerdict.BeforeTheClock;

    /// <summary>
    /// What comparing a file's timestamps with the scan clock came to.
    /// </summary>
    /// <param name="outcome">The read that produced <paramref name="times"/>; anything but <c>Read</c> makes it
    /// <see cref="CachedFileAgeVerdict.Unestablished"/> whatever the timestamps say.</param>
    /// <param name="times">The three timestamps that were read.</param>
    /// <param name="scanClock">The scan clock, at the moment of the read.</param>
    public static CachedFileAgeVerdict Judge(FileTimesRead outcome, FileTimes times, DateTimeOffset scanClock)
    {
        // Timestamps that were not read successfully are never trusted, even if they look
        // plausible.
        if (outcome != FileTimesRead.Read)
        {
            return CachedFileAgeVerdict.Unestablished;
        }

        // A positive gap means the file's newest timestamp lies strictly earlier than the scan
        // clock.
        var gap = scanClock.UtcDateTime - Latest(times);

        // A timestamp exactly equal to the scan clock gives a zero gap, so it does not count as
        // before the clock.
        if (gap > TimeSpan.Zero)
        {
            return CachedFileAgeVerdict.BeforeTheClock;
        }

        // If a file's newest timestamp is 2 days ahead of the clock, the verdict is Unestablished.
        // At 1 hour ahead, or exactly 1 day ahead, it is NotBeforeTheClock.
        if (-gap > AheadLimit)
        {
            return CachedFileAgeVerdict.Unestablished;
        }

        return CachedFileAgeVerdict.NotBeforeTheClock;
    }
}

/// <summary>
/// A reading of the scan clock's wall time, bracketed by two monotonic timestamps.
/// </summary>
public readonly record struct WallClockReading(long TimestampBefore, DateTimeOffset Wall, long TimestampAfter, int Tries)
{
    /// <summary>
    /// How wide the reading is: the time that elapsed between the two timestamps.
    /// </summary>
    public TimeSpan Width(TimeProvider clock) => clock.GetElapsedTime(TimestampBefore, TimestampAfter);
}

/// <summary>Defines the results of a file move operation.</summary>
/// <param name="MovedCount">The number of files successfully moved.</param>
/// <param name="Errors">The list of collected file operation errors.</param>
/// <param name="Cancelled">Whether the move operation was cancelled.</param>
/// <param name="InstallerBusy">Whether the move operation failed because the installer is in progress.</param>
/// <param name="InstallerLockUnavailable">
/// Whether the installer-busy check could not be made (a shared lock handle could not be obtained).
/// </param>
/// <param name="InstallerLockAccessRefused">
/// Whether the installer-busy check could not be made because the lock file exists but could not be opened.
/// </param>
/// <param name="HeldBack">The files left in place.</param>
/// <param name="HeldBackReasons">The reasons behind the files left in place.</param>
public record MoveResult(int MovedCount, IReadOnlyList<FileOperationError> Errors, bool Cancelled = false, bool InstallerBusy = false, bool InstallerLockUnavailable = false, bool InstallerLockAccessRefused = false, IReadOnlyList<string>? HeldBack = null, HeldBackReasons HeldBackReasons = default)
{
    /// <summary>
    /// A null `HeldBack` argument becomes an empty list, so readers of `HeldBack` never get null.
    /// </summary>
    public IReadOnlyList<string> HeldBack { get; init; } = HeldBack ?? [];
}

/// <summary>
/// What the kernel said when the session mutex was sampled, paired with the code behind the refusal where
/// there was one. <see cref="WindowsError"/> is set only for a refusal.
/// </summary>
/// <param name="State">What was found when the mutex was sampled.</param>
/// <param name="WindowsError">The kernel's answer, where <paramref name="State"/> is a refusal.</param>
public readonly record struct MutexSampling(MutexSample State, int? WindowsError = null)
{
    /// <summary>
    /// This lets a bare `MutexSample` be passed or returned where a `MutexSampling` is expected,
    /// with `WindowsError` left null.
    /// </summary>
    public static implicit operator MutexSampling(MutexSample state) => new(state);
}
