/*
 * Keeps a failed mount-point query apart from a query that found no mount points, so callers must
 * check Answered before reading an empty Paths as "none". The private constructor means the only
 * ways to get an instance are the shared NoAnswer value and the Answer factory.
 */
using System.Collections.Generic;

namespace InstallerClean.Services;

/// <summary>
/// The mount-point paths of a volume. <see cref="Answered"/> <c>false</c>
/// means the query failed and nothing is known; a query that answered with
/// no mount points has <c>Answered == true</c> and an empty <see cref="Paths"/>.
/// </summary>
public sealed record VolumeMountPoints {
    /// <summary>
    /// Answer stores the caller's list itself, not a copy, so later changes to that list show
    /// through Paths.
    /// </summary>
    private VolumeMountPoints(bool answered, IReadOnlyList<string> paths)
        => (Answered, Paths) = (answered, paths);

    /// <summary>
    /// <c>True</c> when the query completed; <c>false</c> means nothing is known.
    /// </summary>
    public bool Answered { get; }

    /// <summary>
    /// The mount-point paths; empty when answered but the volume has none.
    /// </summary>
    public IReadOnlyList<string> Paths { get; }

    /// <summary>
    /// The "nothing to say" sentinel for scanners that cannot see volumes.
    /// </summary>
    public static VolumeMountPoints NoAnswer { get; } = new(false, System.Array.Empty<string>());

    /// <summary>A definite (possibly empty) answer from a real query.</summary>
    public static VolumeMountPoints Answer(IReadOnlyList<string> paths) => new(true, paths);
}
