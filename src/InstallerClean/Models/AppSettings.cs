/*
 * Settings holder: update checks default on, while language and move destination start unset.
 */
namespace InstallerClean.Models;

public sealed class AppSettings
{
    public bool AutoUpdateCheck { get; set; } = true;
    public bool HasSentResultLog { get; set; } = false;
    public string? Language { get; set; } = null;
    public string MoveDestination { get; set; } = string.Empty;
}
