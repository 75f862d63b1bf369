/*
 * Thrown when a move stops part way, so a catcher can report the moved portion, where it went and
 * why it stopped.
 */
namespace InstallerClean.Services;

using InstallerClean.Models;

/// <summary>
/// A move was aborted part way. Carries the work that completed, the
/// destination and the reason for the abort.
/// </summary>
public sealed class MoveAbortedException : LocalisedInvalidOperationException {
    /// <summary>
    /// The base class takes the message, then all three properties are set in one tuple assignment,
    /// and none is checked for null.
    /// </summary>
    public MoveAbortedException(string message, MoveResult partial,
        string destination, MoveAbortReason reason)
        : base(message) => (Partial, Destination, Reason)
            = (partial, destination, reason);

    /// <summary>The partial work that DID complete before the abort.</summary>
    public MoveResult Partial { get; }

    /// <summary>
    /// The destination of the aborted move.
    /// </summary>
    public string Destination { get; }

    /// <summary>The reason for the abort.</summary>
    public MoveAbortReason Reason { get; }
}
