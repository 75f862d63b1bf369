using System.Text.Json.Serialization;

namespace InstallerClean.Models;

/// <summary>
/// One row of the per-reason error table.
/// </summary>
/// <param name="Category">Short reason label.</param>
/// <param name="Count">Number of paths that fell into the category.</param>
/// <param name="Codes">Optional code distribution; omitted from JSON when null.</param>
public sealed record ErrorBucket(
    string Category,
    int Count,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    IReadOnlyDictionary<string, int>? Codes = null);
