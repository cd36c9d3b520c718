/// <summary>
/// Stand-in for the hidden string table of the main window (shared-memory name, menu and message
/// texts, property names). Its values are not in the first commit and are not recovered: each is
/// empty. An empty property name makes PropertyChanged refresh every binding.
/// </summary>
internal static partial class Strings
{
    internal static string SharedMmf => string.Empty;
    internal static string AboutMenu => string.Empty;
    internal static string NewVersionAvailable => string.Empty;
    internal static string VersionFormat => string.Empty;
    internal static string VersionSuffix => string.Empty;
    internal static string Both => string.Empty;
    internal static string Expires => string.Empty;
    internal static string ExpiresFor => string.Empty;
    internal static string Details => string.Empty;
    internal static string Establishing458 => string.Empty;
    internal static string Mono458Connection => string.Empty;
    internal static string IsActive => string.Empty;
    internal static string ExitCommand => string.Empty;
}
