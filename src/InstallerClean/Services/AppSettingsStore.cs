using System.Text.Json;
using InstallerClean.Models;

namespace InstallerClean.Services;

/// <summary>
/// Reads the user's settings from settings.json in the program's folder under local application data.
/// </summary>
internal static class AppSettingsStore
{
    internal static string FilePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InstallerClean", "settings.json");

    /// <summary>The saved settings; defaults where the file or a value is absent.</summary>
    internal static AppSettings Load() =>
        File.Exists(FilePath) ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(FilePath)) ?? new AppSettings() : new AppSettings();
}
