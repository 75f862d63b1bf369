/*
 * A per-test fixture. The constructor creates a temporary root with an Installer folder and points
 * WINDIR and XDG_DATA_HOME into it; Dispose restores both, resets the UI culture and deletes the
 * tree. Registrations are appended as tab-separated lines to msi-registrations.txt, and EventLog
 * reads back Application.log. Because it changes process-wide environment variables and the
 * console, the test assembly turns off parallel execution.
 */
namespace InstallerClean.Tests;

/// <summary>
/// A stand-in Windows folder for one test: WINDIR points at it, settings are read from beside it,
/// and <see cref="Run"/> starts the program with its output captured.
/// </summary>
internal sealed class StandInWindows : IDisposable
{
    /// <summary>
    /// Both values are captured before the constructor overrides them, so Dispose can put back
    /// whatever was set, including unset (null).
    /// </summary>
    private readonly string? windir = Environment.GetEnvironmentVariable("WINDIR");
    private readonly string? dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

    public StandInWindows()
    {
        Root = Directory.CreateTempSubdirectory("installerclean-").FullName;
        Directory.CreateDirectory(Installer);
        Environment.SetEnvironmentVariable("WINDIR", Root);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
    }

    public string Root { get; }

    public string Installer => Path.Combine(Root, "Installer");

    /// <summary>
    /// Empty when nothing has been logged yet, so tests can compare the whole log without first
    /// checking that it exists.
    /// </summary>
    public string EventLog => File.Exists(Path.Combine(Root, "Application.log")) ? File.ReadAllText(Path.Combine(Root, "Application.log")) : "";

    /// <summary>Puts a file of <paramref name="size"/> bytes in the Installer folder and gives its path.</summary>
    public string Cached(string name, int size = 100)
    {
        string path = Path.Combine(Installer, name);
        File.WriteAllBytes(path, new byte[size]);
        return path;
    }

    /// <summary>
    /// A product line is "product", code, package; a patch line adds the product it belongs to and
    /// its state.
    /// </summary>
    public void Product(string code, string package) => Register($"product\t{code}\t{package}");

    public void Patch(string code, string product, string package, string state) => Register($"patch\t{code}\t{product}\t{package}\t{state}");

    public void Settings(string json)
    {
        // This matches the XDG_DATA_HOME that the constructor sets, so the program finds
        // settings.json there.
        Directory.CreateDirectory(Path.Combine(Root, "data", "InstallerClean"));
        File.WriteAllText(Path.Combine(Root, "data", "InstallerClean", "settings.json"), json);
    }

    public (int Exit, string Out, string Error) Run(params string[] args)
    {
        // Main's console output is captured in memory, and the finally block restores the real
        // writers even if Main throws.
        var (output, error) = (new StringWriter(), new StringWriter());
        var (oldOut, oldError) = (Console.Out, Console.Error);
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            return (Program.Main(args), output.ToString(), error.ToString());
        }
        finally
        {
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("WINDIR", windir);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        // A Language setting read during Run can change the UI culture, so it is reset here to
        // keep it from leaking into later tests.
        Helpers.Localisation.UiCulture = System.Globalization.CultureInfo.CurrentUICulture;
        Directory.Delete(Root, recursive: true);
    }

    private void Register(string line) => File.AppendAllText(Path.Combine(Root, "msi-registrations.txt"), line + "\n");
}
