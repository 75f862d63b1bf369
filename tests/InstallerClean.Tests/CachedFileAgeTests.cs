/*
 * Tests CachedFileAge. Judge sorts a file by its newest timestamp against a clock reading and
 * tolerates up to a day ahead. ClockWentBack compares the ticks that elapsed with how far the wall
 * clock moved. ReadWallClock takes repeated readings, each bracketed by two timestamps, and keeps
 * the narrowest. ScriptedClock supplies every timestamp and wall reading from a script, so each
 * result is fixed in advance.
 */
using InstallerClean.Services;

namespace InstallerClean.Tests;

public class CachedFileAgeTests
{
    /// <summary>A clock whose timestamps count ticks and come from a script, as do its wall readings.</summary>
    private sealed class ScriptedClock(IEnumerable<long> timestamps, IEnumerable<DateTimeOffset> walls) : TimeProvider
    {
        /// <summary>
        /// Each read dequeues the next scripted value, and an empty queue throws, so a test that
        /// passes no values would fail if the method under test read the clock.
        /// </summary>
        private readonly Queue<long> timestamps = new(timestamps);
        private readonly Queue<DateTimeOffset> walls = new(walls);

        /// <summary>
        /// With the frequency set to ticks per second, a difference between two timestamps is also
        /// a count of TimeSpan ticks.
        /// </summary>
        public override long TimestampFrequency => TimeSpan.TicksPerSecond;
        public override long GetTimestamp() => timestamps.Dequeue();
        public override DateTimeOffset GetUtcNow() => walls.Dequeue();
    }

    private static readonly DateTimeOffset Clock = new(2026, 1, 1, 12, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// The newest time is the middle of the three, so these tests only pass if Judge takes the
    /// maximum rather than reading one fixed position.
    /// </summary>
    private static FileTimes At(DateTimeOffset latest) =>
        new(latest.UtcDateTime.AddDays(-3), latest.UtcDateTime, latest.UtcDateTime.AddHours(-1));

    [Fact]
    public void JudgeSortsAFileByItsNewestTimestamp()
    {
        // A file one tick before the clock is BeforeTheClock, a file equal to it is
        // NotBeforeTheClock, one up to a full day ahead is still NotBeforeTheClock, and one tick
        // more is Unestablished. A failed read is Unestablished whatever the times say.
        Assert.Equal(CachedFileAgeVerdict.BeforeTheClock, CachedFileAge.Judge(FileTimesRead.Read, At(Clock.AddTicks(-1)), Clock));
        Assert.Equal(CachedFileAgeVerdict.NotBeforeTheClock, CachedFileAge.Judge(FileTimesRead.Read, At(Clock), Clock));
        Assert.Equal(CachedFileAgeVerdict.NotBeforeTheClock, CachedFileAge.Judge(FileTimesRead.Read, At(Clock.AddDays(1)), Clock));
        Assert.Equal(CachedFileAgeVerdict.Unestablished, CachedFileAge.Judge(FileTimesRead.Read, At(Clock.AddDays(1).AddTicks(1)), Clock));
        Assert.Equal(CachedFileAgeVerdict.Unestablished, CachedFileAge.Judge(FileTimesRead.Failed, At(Clock.AddDays(-5)), Clock));
    }

    /// <summary>
    /// Rows: after 10 s, a wall that moved 9 s has fallen 1 s behind and counts as going back,
    /// while 5 ms behind is tolerated. A wall ahead (11 s) never counts. After 200 s, a shortfall
    /// of only 150 ms already counts.
    /// </summary>
    [Theory]
    [InlineData(10, 9_000, true)]
    [InlineData(10, 9_995, false)]
    [InlineData(10, 11_000, false)]
    [InlineData(200, 199_850, true)]
    public void ClockWentBackWhenTheWallFallsBehindPastItsCappedAllowance(int seconds, int wallMilliseconds, bool expected)
    {
        var clock = new ScriptedClock([], []);
        var start = new WallClockReading(0, Clock, 0, 1);
        var end = new WallClockReading(0, Clock.AddMilliseconds(wallMilliseconds), seconds * TimeSpan.TicksPerSecond, 1);

        Assert.Equal(expected, CachedFileAge.ClockWentBack(clock, start, end));
    }

    [Fact]
    public void ReadWallClockKeepsTheNarrowestReadingAndCountsEveryTry()
    {
        // Widths of 100 µs, then 30 µs, then 30 µs over and over: none is narrow enough to stop early.
        long[] widths = [1000, .. Enumerable.Repeat(300L, 15)];
        // Each try takes two timestamps 10,000 ticks apart, bracketing one wall reading, so try i
        // has a width equal to widths[i].
        var clock = new ScriptedClock(
            widths.SelectMany((width, i) => new[] { i * 10_000L, i * 10_000L + width }),
            widths.Select((_, i) => Clock.AddSeconds(i)));

        var reading = CachedFileAge.ReadWallClock(clock);

        // Try 1 is the first 30 µs reading. The later readings of the same width do not replace
        // it, and the try count is the full WallClockTries because no reading was narrow enough to
        // stop early.
        Assert.Equal(new WallClockReading(10_000, Clock.AddSeconds(1), 10_300, CachedFileAge.WallClockTries), reading);
    }
}
