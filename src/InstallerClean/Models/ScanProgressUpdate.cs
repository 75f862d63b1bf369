namespace InstallerClean.Models;

/// <summary>
/// Progress update emitted during the scan phase of a clean operation.
/// </summary>
/// <param name="Message">Human-readable description of the current scan step.</param>
/// <param name="IsMilestone">
///     Whether this update marks a significant scan milestone.
/// </param>
public sealed record ScanProgressUpdate(string Message, bool IsMilestone = true);
