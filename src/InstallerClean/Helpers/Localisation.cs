using System.Globalization;

namespace InstallerClean.Helpers;

/// <summary>
/// The culture that localised strings are read in.
/// </summary>
public static class Localisation
{
    private static CultureInfo? uiCulture;

    /// <summary>The culture set from the settings' language, or the current UI culture when none is set.</summary>
    public static CultureInfo UiCulture
    {
        get => uiCulture ?? CultureInfo.CurrentUICulture;
        set => uiCulture = value;
    }
}
