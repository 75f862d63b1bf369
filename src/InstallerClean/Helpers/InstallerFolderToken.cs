namespace InstallerClean.Helpers;

/// <summary>
/// The placeholder that localised strings use for the Windows Installer cache folder, and the
/// folder itself.
/// </summary>
public static class InstallerFolderToken
{
    /// <summary>The placeholder as it stands in Strings.resx.</summary>
    public const string Token = "{InstallerFolderToken}";

    /// <summary>The Windows Installer cache: the Installer folder under the Windows folder.</summary>
    public static string InstallerFolder => Path.Combine(
        Environment.GetEnvironmentVariable("WINDIR") ?? Environment.GetFolderPath(Environment.SpecialFolder.Windows),
        "Installer");

    /// <summary><paramref name="text"/> with every placeholder replaced by the Installer folder.</summary>
    public static string Resolve(string text) => text.Replace(Token, InstallerFolder, StringComparison.Ordinal);
}
