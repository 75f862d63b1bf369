namespace InstallerClean;

internal static class Program
{
    internal static int Main(string[] args) => 0;
}
